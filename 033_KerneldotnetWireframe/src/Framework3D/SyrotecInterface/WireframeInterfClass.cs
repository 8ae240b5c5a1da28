/*
 * Virtual hooks for fetching a wireframe model for an infill type, filling an edge drawing's shape
 * and rotation, and inserting a line into a drawing. The base versions return null or change
 * nothing.
 */
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Framework;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;

namespace Framework3D.SyrotecInterface
{
    /// <summary>
    /// Default implementation with no behaviour; an application replaces it through the static
    /// syrotecInterface instance.
    /// </summary>
    public class WireframeInterfClass
    {
        virtual public Kernel.dotnet.Wireframe.WireframeModel GetWireframeModel(InfillTypeReferencePtr infillType)
        {
            return null;
        }

        virtual public void GetEdgeDrawing(EndEdgeType pEETAdress, ComplexShape CShape, ref double aRotation)
        {
        }

        virtual public HG_BasePtr InsertLineIntoDrawing(EndEdgeType endEdgeType, H_DrawingPtr drawing, double offset, bool horizontal)
        {
            return null;
        }

        /// <summary>
        /// Null until an application assigns it, so readers must check it before calling.
        /// </summary>
        public static WireframeInterfClass syrotecInterface = null;
    }
}
