/*
 * Holds one edge's classification: its geometric direction, how many faces meet at it, a face
 * constraint, its enclosing angles and its position in the structure.
 */
using Kernel.dotnet.MathUtils;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeEdgeCategory
    {
        public enum EdgeGeometries
        {
            General,
            Vertical,
            Horizontal
        }

        public enum FaceConstraints
        {
            None,
            OneIsVertical,
            OneIsHorizontal
        }

        public enum EdgePositions
        {
            Undefined,
            TopEdge,
            BottomEdge,
            MiddleEdge,
            HipEdge,
            ValleyEdge
        }
        

        public EdgeGeometries      EdgeGeometry;
        public int                 ConnectionFaceCount;
        public FaceConstraints     FaceConstraint;
        public double              EnclosingAngle;
        public double              OuterEnclosingAngle;
        public double              InnerEnclosingAngle;
        public EdgePositions       EdgePosition;

        public override string ToString()
        {
            // Prints the angle in degrees rounded to a whole number, so an EnclosingAngle of π/2
            // shows as 90; the outer and inner angles are left out.
            return string.Format("{0} {1} {2} {3:0} {4}",EdgeGeometry,ConnectionFaceCount,FaceConstraint,BaseMath.Rad2Deg(EnclosingAngle),EdgePosition);
        }

    }
}
