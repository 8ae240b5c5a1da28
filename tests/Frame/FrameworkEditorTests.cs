using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using SolraVio;
using Xunit;

namespace Tests.Frame
{
    public class FrameworkEditorTests
    {
        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        [Fact]
        public unsafe void TheEditorOpensOnASavedFrameworkAndGivesTheSelectedNodeAType()
        {
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var cFramework = new FrameworkPtr(block);
            var framework = new Framework3D.VirtualDatabase.Framework(cFramework);
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, 1000)), d = model.AddVertex(new Vect3(0, 0, 1000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, a);
            model.EndOperation();
            model.UpdateCoveringFaces();
            framework.SaveWireframeToSyrotec();
            var corner = new NodeTypeReferencePtr();
            corner.PtrName = "Corner";
            cFramework.NodeTypes.Add(corner);

            using (var dlg = new SolraVioDlg(cFramework, new M_Error()))
            {
                dlg.Show();
                Application.DoEvents();
                MainForm editor = All(dlg).OfType<MainForm>().Single();
                WireframeVertex node = editor.Framework3D.Wireframe.Verts.First();
                Assert.Equal(4, editor.Framework3D.Wireframe.Verts.Count());

                editor.selectTool.Select(node.SceneNode);
                All(editor.TPFormNode).OfType<NodeTypeItem>().Single(i => i.NodeType == corner).ApplyTypeOnSelection();

                Assert.Same(corner, node.NodeType);
            }
        }
    }
}
