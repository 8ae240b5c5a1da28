/*
 * Receives one callback per case of a triangle meeting a plane, reporting intersection points,
 * apex indices and which parts lie behind the plane.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Intersection
{
    public interface ITriangle2PlaneIntersectionHandler
    {
        void LineTwoApexesBehind(Vect3F ip1, Vect3F ip2, int frontApexIdx);
        void LineOneApexBehind(Vect3F ip1, Vect3F ip2, int apexIdxBehind);
        void Apex(int apexIdx, bool othersBehind);
        void EdgeIsOnPlane(int oppositeApexIdx, bool oppositeApexBehind);
        void LineThroughApex(Vect3F ip, int apexIdxOnPlane, bool previousApexBehind);
        void Coplanar();
        void NoIntersection(bool triangleBehind);
    }
}
