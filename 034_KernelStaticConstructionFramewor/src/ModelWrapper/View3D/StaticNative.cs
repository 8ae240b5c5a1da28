using Kernel.dotnet.MathUtils.LinearAlgebra;
using StaticCalcModule;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    // The managed framework elements read from their native records.

    public partial class StaticNode
    {
        /// <summary>
        /// Takes the id and position of the native node.
        /// </summary>
        private unsafe void FromNative(H_StaticNode* native)
        {
            NodeRecord* n = (NodeRecord*)native;
            _id = n->Id;
            _position = new Vect3(n->X, n->Y, n->Z);
        }
    }

    public partial class StaticLineLoad
    {
        /// <summary>
        /// Takes the id, direction, distances and forces of the native line load.
        /// </summary>
        private unsafe void FromNative(H_StaticLineLoad* native)
        {
            LineLoadRecord* l = (LineLoadRecord*)native;
            _id = l->Id;
            _isTrapezoidal = l->Trapezoidal != 0;
            _direction = new Vect3(l->DirX, l->DirY, l->DirZ);
            _distance1 = l->Distance1;
            _distance2 = l->Distance2;
            _force1 = l->Force1;
            _force2 = l->Force2;
        }
    }

    public partial class StaticPointLoad
    {
        /// <summary>
        /// Distance of the load from a new start point of its beam.
        /// </summary>
        private unsafe double GetDistanceFromNewStartPoint(H_Point3D* newStartPoint)
        {
            PointRecord* p = (PointRecord*)newStartPoint;
            Vect3 position = GetPosition();
            return new Vect3(position.x - p->X, position.y - p->Y, position.z - p->Z).Length;
        }
    }
}

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    public partial class StaticNode
    {
        /// <summary>
        /// The node's coordinates, under the names that the view reads them by.
        /// </summary>
        public double x { get { return _position.x; } }

        public double y { get { return _position.y; } }

        public double z { get { return _position.z; } }
    }
}
