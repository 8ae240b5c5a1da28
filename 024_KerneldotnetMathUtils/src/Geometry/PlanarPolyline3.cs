/*
 * Places a 2D polyline on a 3D plane. Vertices live in the plane's XY frame and are lifted into 3D
 * on demand through BasePlane.FromXY. Length, count, closedness and angle queries go straight to
 * the 2D polyline. MatchClosestProjectedSegment works the other way: it maps a 3D point into the
 * XY frame with ToXY to find the segment whose 2D image is closest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {
  public class PlanarPolyline3 : IEquatable<PlanarPolyline3>, IApproximateEquatable<PlanarPolyline3> {
    public Polyline2 Polyline2D { get; }

    public IEnumerable<double> SegmentLengths {
      get { return Polyline2D.SegmentLengths; }
    }

    public int SegmentCount {
      get { return Polyline2D.SegmentCount; }
    }

    public bool IsClosed {
      get { return Polyline2D.IsClosed;}
    }

    public double TotalLength {
      get { return Polyline2D.TotalLength; }
    }

    public Plane3 BasePlane { get; }

    public IEnumerable<LineSegment3> Segments {
      // Lazy: every enumeration rebuilds each 3D segment through GetSegmentAt.
      get { for (int i = 0; i < SegmentCount; i++) {
        yield return GetSegmentAt(i);
      } }
    }

    /// <summary>
    /// Uses vertices index and index + 1, so index must leave room for the next vertex.
    /// </summary>
    public LineSegment3 GetSegmentAt(int index) {
      Vect2 u = Polyline2D.Vertices[index];
      Vect2 v = Polyline2D.Vertices[index + 1];
      Matrix4x4 trafo = BasePlane.FromXY;
      return new LineSegment3(trafo.HomogeneTransform(new Vect3(u, 0)), trafo.HomogeneTransform(new Vect3(v, 0)));
    }

    public IEnumerable<Vect3> Vertices {
      get { 
        Matrix4x4 planeTrafo = BasePlane.FromXY;
        // Deferred Select: the points are transformed anew on each enumeration, using the matrix
        // captured here.
        return Polyline2D.Vertices.Select(v2 => planeTrafo.HomogeneTransform(new Vect3(v2, 0)));
      }
    }

    public PlanarPolyline3(Plane3 basePlane, Polyline2 polyline2D) {
      BasePlane = basePlane;
      Polyline2D = polyline2D;
    }

    public bool Equals(PlanarPolyline3 other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(this, other)) return true;
      // Exact equality of both parts; ApproximateEquals below is the tolerant variant.
      return object.Equals(Polyline2D, other.Polyline2D) && object.Equals(BasePlane, other.BasePlane);
    }

    public override bool Equals(object obj) {
      if (ReferenceEquals(obj, null)) return false;
      if (ReferenceEquals(this, obj)) return true;
      return obj.GetType() == this.GetType() && Equals((PlanarPolyline3) obj);
    }

    public override int GetHashCode() {
      unchecked {
        return ((Polyline2D != null ? Polyline2D.GetHashCode() : 0) * 397) ^ (BasePlane != null ? BasePlane.GetHashCode() : 0);
      }
    }

    public bool ApproximateEquals(PlanarPolyline3 other) {
      return ApproximateEquals(other, ref ApproximateComparer.Default);
    }

    public bool ApproximateEquals(PlanarPolyline3 other, ref ApproximateComparer apx) {
      return 
        Polyline2D.ApproximateEquals(other.Polyline2D, ref apx) &&
        BasePlane.ApproximateEquals(other.BasePlane, ref apx);
    }

    public double GetVertexAngleAt(int vertexIdx) {
      return Polyline2D.GetVertexAngleAt(vertexIdx);
    }

    /// <summary>
    /// Scans segments in order, and the first hit wins. The first test is 3D containment; the
    /// second is the projected point lying on the segment in 2D. Otherwise the nearest segment is
    /// remembered. A point at vertex 1 lies on the end of segment 0, which is not the last segment,
    /// so the result is index 0 with Strict | InnerBoundary.
    /// </summary>
    public SegmentMatch MatchClosestProjectedSegment(ref Vect3 point, ref ApproximateComparer apx) {
      Matrix4x4 trafo = BasePlane.ToXY;
      Vect3 proj = BasePlane.Project(point);
      Vect2 vect = trafo.HomogeneTransform(ref proj).XY;
      double minInPlane = Double.MaxValue;
      double minOutOfPlane = Double.MaxValue;
      // If there are no segments, -1 and Double.MaxValue are returned unchanged.
      int minIdx = -1;

      for (int i = 0; i < SegmentCount; ++i) {
        LineSegment3 seg3D = GetSegmentAt(i);
        if (seg3D.ContainsPoint(point, ref apx)) {
          var segmentInclusion = Inclusion.Strict;
          if (seg3D.Start.ApproximateEquals(ref point, ref apx)) {
            // Only the polyline's first vertex gets Start; the start of any later segment is a
            // shared inner vertex.
            if (i == 0) segmentInclusion |= Inclusion.Start;
            else segmentInclusion |= Inclusion.InnerBoundary;
          }
          else if (seg3D.End.ApproximateEquals(ref point, ref apx)) {
            if (i == SegmentCount - 1) segmentInclusion |= Inclusion.End;
            else segmentInclusion |= Inclusion.InnerBoundary;
          }
          return new SegmentMatch(index: i, distanceFromReferencePlane: 0.0, inclusion: segmentInclusion);
        }

        LineSegment2 seg = Polyline2D.GetSegmentAt(i);
        double cand = seg.SquaredDistance(vect);
        // The projection lies on segment i in 2D. The match reports SegmentPlane without Strict's
        // extra bit, with distance 0.
        if (apx.IsZero2(cand)) {
          // Co-planar point was matched.
          var segmentInclusion = Inclusion.SegmentPlane;
          if (seg.Start.ApproximateEquals(ref vect, ref apx)) {
            if (i == 0) segmentInclusion |= Inclusion.Start;
            else segmentInclusion |= Inclusion.InnerBoundary;
          }
          else if (seg.End.ApproximateEquals(ref vect, ref apx)) {
            if (i == SegmentCount - 1) segmentInclusion |= Inclusion.End;
            else segmentInclusion |= Inclusion.InnerBoundary;
          }
          return new SegmentMatch(index: i, distanceFromReferencePlane: 0.0, inclusion: segmentInclusion);
        }
        else if(cand < minInPlane) {
          minInPlane = cand;
          minIdx = i;
          // This is the distance to the infinite 2D line through the closest segment, not to the
          // segment, and it is updated only together with minIdx.
          minOutOfPlane = seg.Line.Distance(vect);
        }
      }
      // With no containing segment, the result carries Inclusion.None.
      return new SegmentMatch(index: minIdx, distanceFromReferencePlane: minOutOfPlane, inclusion: Inclusion.None);
    }

    public SegmentMatch MatchClosestProjectedSegment(Vect3 point) {
      return MatchClosestProjectedSegment(ref point, ref ApproximateComparer.Default);
    }

    [Flags]
    public enum Inclusion {
      None = 0, 
      InnerBoundary = 1, 
      Start = 2, 
      End = 4, 
      SegmentPlane = 8,
      /// <summary>
      /// 24 is SegmentPlane (8) plus 16, so HasFlag(SegmentPlane) holds for both kinds of match.
      /// </summary>
      Strict = 24,
    }

    public struct SegmentMatch {
      public readonly int Index;
      public readonly Inclusion Inclusion;
      public double DistanceFromReferencePlane;

      public SegmentMatch(int index, double distanceFromReferencePlane, Inclusion inclusion) {
        Index = index;
        Inclusion = inclusion;
        DistanceFromReferencePlane = distanceFromReferencePlane;
      }

      /// <summary>
      /// Lets a match be used directly as a segment index, which is -1 when no segment was found.
      /// </summary>
      public static implicit operator int(SegmentMatch idx) { return idx.Index; }
    }
  } 
}
