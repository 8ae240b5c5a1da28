/*
 * Builds a one-pane wireframe, a 1000 by 1000 square in the x-z plane, inside a zero-filled
 * framework block. It then joins corners a and c through the editor's diagonal tool, created by
 * reflection from its type name. The test expects the new edge to join a and c and the square to
 * split into one more covering face. It also expects a second identical call to return false.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Frame
{
    public class DiagonalToolTests
    {
        private static unsafe Framework3D.VirtualDatabase.Framework NewFramework()
        {
            // The block is unmanaged memory zeroed byte by byte, so the framework wrapper starts
            // from an all-zero structure.
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            return new Framework3D.VirtualDatabase.Framework(new FrameworkPtr(block));
        }

        private static bool AddDiagonal(Framework3D.VirtualDatabase.Framework framework, WireframeVertex from, WireframeVertex to)
        {
            // The editor's diagonal tool, as MainForm creates it for the modeler's diagonal button.
            Type toolType = typeof(Framework3D.VirtualDatabase.Framework).Assembly.GetType("SolraVio.Tools.Modeler.DiagonalTool", true);
            // Passing NonPublic lets CreateInstance use a non-public constructor; the arguments
            // are the framework and null.
            object tool = Activator.CreateInstance(toolType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { framework, null }, null);
            return (bool)toolType.GetMethod("AddDiagonal").Invoke(tool, new object[] { from, to });
        }

        [Fact]
        public void ADiagonalAcrossAPaneSplitsItInTwo()
        {
            // The program hands the wireframe its interface at start; the default one has no infill models.
            if (Framework3D.SyrotecInterface.WireframeInterfClass.syrotecInterface == null)
                Framework3D.SyrotecInterface.WireframeInterfClass.syrotecInterface = new Framework3D.SyrotecInterface.WireframeInterfClass();
            var framework = NewFramework();
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0));
            WireframeVertex b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, 1000));
            WireframeVertex d = model.AddVertex(new Vect3(0, 0, 1000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, a);
            model.EndOperation();
            // The face count is taken only after faces are computed from the closed four-edge
            // loop, so the split can be measured as exactly one more face.
            model.UpdateCoveringFaces();
            int faces = model.Faces.Count();

            Assert.True(AddDiagonal(framework, a, c));
            // The edge may point either way, so c is accepted at either end.
            Assert.Contains(a.Edges, x => x.StartVertex == c || x.EndVertex == c);
            Assert.Equal(faces + 1, model.Faces.Count());
            // The same diagonal again finds its edge already there and adds nothing.
            Assert.False(AddDiagonal(framework, a, c));
        }
    }
}
