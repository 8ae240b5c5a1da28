/*
 * Adds normals that respect orientation, and a self-intersection test, to a planar polyline.
 * GetNormal projects a 3D point onto the base plane and maps it into the plane's XY frame. It asks
 * the 2D polyline for the normal there, then rotates that normal from +Z onto the plane normal.
 * The self-intersection test checks distinct pairs of 3D segments for crossings.
 */
using System;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {
  public class OrientablePlanarPolyline3 : PlanarPolyline3, IEquatable<OrientablePlanarPolyline3> {
    public new OrientablePolyline2 Polyline2D {
      // The only constructor passes an OrientablePolyline2 to the base, so this downcast holds.
      get { return (OrientablePolyline2) base.Polyline2D; }
    }

    public OrientablePlanarPolyline3(Plane3 basePlane, OrientablePolyline2 polyline2D) : base(basePlane, polyline2D) {}

    public bool Equals(OrientablePlanarPolyline3 other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(this, other)) return true;
      return object.Equals(Polyline2D, other.Polyline2D) && object.Equals(BasePlane, other.BasePlane);
    }

    public override bool Equals(object obj) {
      if (ReferenceEquals(obj, null)) return false;
      if (ReferenceEquals(this, obj)) return true;
      // The exact runtime type must match, so a subclass instance is never equal to a base
      // instance.
      return obj.GetType() == this.GetType() && Equals((OrientablePlanarPolyline3) obj);
    }

    public override int GetHashCode() {
      unchecked {
        // unchecked lets the multiply-and-XOR hash wrap on overflow instead of throwing.
        return ((Polyline2D != null ? Polyline2D.GetHashCode() : 0) * 397) ^ (BasePlane != null ? BasePlane.GetHashCode() : 0);
      }
    }

    public Vect3 GetNormal(Vect3 pointOnCurve, PlaneRegionKind kind) {
      return GetNormal(pointOnCurve, kind, ref ApproximateComparer.Default);
    }

    public Vect3 GetNormal(Vect3 pointOnCurve, PlaneRegionKind kind, ref ApproximateComparer apx) {
      Vect3 proj = BasePlane.Project(pointOnCurve);
      Vect2 xypoint = BasePlane.ToXY.HomogeneTransform(proj).XY;
      Vect2 xyNormalVect = Polyline2D.GetNormal(xypoint, kind, ref apx);
      // The rotation maps +Z onto the plane normal; the 2D normal is lifted with z = 0 before it
      // is rotated.
      Quat quat = new Quat(Vect3.UnitZ, BasePlane.Normal);
      return quat.Rotate(xyNormalVect.ToVect3());
    }

    public bool IsSelfIntersecting {
      get { return DetectSelfIntersection(); }
    }

    private bool DetectSelfIntersection() {
      return NaiveAlgorithm();
    }

    /// <summary>
    /// Quadratic scan in which each pair is tested twice. Segments equal to each other in either
    /// direction are skipped. Only a point hit that is not end-point-to-end-point counts, so
    /// neighbours meeting at a shared vertex do not count.
    /// </summary>
    private bool NaiveAlgorithm() {
      foreach (var thisSegment in Segments) {
        foreach (var sgmnt in Segments) {
          if (!sgmnt.Equals(thisSegment)) {
            var result = IntersectionUtil.Intersect(sgmnt, thisSegment);
            if (result.IntersectionType == IntersectionType.Point
                && !result.Info.HasFlag(IntersectionInfo.EndPointOnEndPoint)) {
              return true;
            }
          }
        }
      }
      return false;
    }
  }
}
