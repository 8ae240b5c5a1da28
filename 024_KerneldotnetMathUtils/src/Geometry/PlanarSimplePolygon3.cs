using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry {
  /// <summary>
  /// 3D polygon class with all of its vertices simply connected (no holes) and co-planar.
  /// </summary>
  public class PlanarSimplePolygon3 : AGeometricObject<Vect3> {
    private Vect3[] _vertices3D;

    /// <summary>
    /// Filled lazily from the 2D polygon when it was not set by the vertex-list constructor.
    /// </summary>
    public IEnumerable<Vect3> Vertices3D {
      get {
        if (_vertices3D == null) Calculate3DVertices();
        return _vertices3D;
      }
    }

    public SimplePolygon2 Polygon2D { get; }
    public Plane3 BasePlane { get; }

    public Vect3 Center {
      get { return BasePlane.FromXY.HomogeneTransform(Polygon2D.Centroid.ToVect3());}
    }

    /// <summary>
    /// Leaves Polygon2D and BasePlane null, so the geometric members fail on such an instance.
    /// </summary>
    public PlanarSimplePolygon3() {
    }

    /// <summary>
    /// Creates the polygon.
    /// </summary>
    /// <param name="polygon2D">The 2D polygon.</param>
    /// <param name="basePlane">The Co-ordinate system.</param>
    public PlanarSimplePolygon3(SimplePolygon2 polygon2D, Plane3 basePlane) {
      Polygon2D = polygon2D;
      BasePlane = basePlane;
    }

    /// <summary>
    /// Create a face from an ordered list of vertices.
    /// </summary>
    public PlanarSimplePolygon3(IList<Vect3> vertices)
      : this(vertices, vertices[0])
    {
    }

    /// <summary>
    /// Creates a face from an ordered list of co-planar vertices. 
    /// A closing edge must not be provided. I.e.: The first and
    /// the last vertices must not be the same, since a closing edge from the last to the first one is assumed.
    /// The face is oriented according to the right hand rule: When one sweeps the vertices
    /// on a left-handed (counter-clockwise) direction then the normal points towards the 
    /// observer. I.e.: The vertices go from the convex parts of the polygon to the concave
    /// parts. When sweeping in a right-handed direction (clockwise) the normal of the 
    /// plane points away from the observer. 
    /// 
    /// The first argument must contain at leas three vertices.
    /// </summary>
    /// <param name="vertices">Ordered collection of co-planar vertices, WITHOUT the closing edge!</param>
    /// <param name="origin">This will be the origin of the plane. Must lie on the vertices' plane!</param>
    /// <exception cref="ArgumentException">Not enough vertices.</exception>
    public PlanarSimplePolygon3(IEnumerable<Vect3> vertices, Vect3 origin) {
      // Find three -- not collinear -- vertices first.
      Vect3 v0, v1, v2;
      var verts = vertices.ToArray();
      if (!TryGetThreeNonCollinearVertices(verts, ref _collinearityApx, out v0, out v1, out v2))
        throw new ArgumentException("You must provide at least 3 non-collinear vertices to form a polygon!", "vertices");

      // Remove the closing edge, if provided.
      if (verts[0].ApproximateEquals(verts[verts.Length - 1]))
        Array.Resize(ref verts, verts.Length - 1);

      var facePlane = new Plane3(v0, v1, v2);
      if (!facePlane.ContainsPoint(origin))
        throw new ArgumentException("You must provide an origo that lies on the polygon's plane!", "vertices");

      // Plane to XY for 2D operations.
      var plane = new Plane3(origin, TopologyUtils.CalculateNormal(verts));
      var planeXYTrafo = plane.ToXY;
      var vertices2D = new Vect2[verts.Length + 1];

      // Plane population test!
      var populationApproximator = new ApproximateComparer(1.0);
      for (int i = 0; i < verts.Length; ++i) {
        var v = verts[i];
        if (!facePlane.ContainsPoint(v, ref populationApproximator))
          throw new ArgumentException(
            "The provided vertices are not co-planar! Outlying vertex: " + v.ToString(), "vertices");
        vertices2D[i] = planeXYTrafo.HomogeneTransform(v).XY;
      }
      // The 2D polygon is stored closed, with the first vertex repeated at the end.
      vertices2D[vertices2D.Length - 1] = vertices2D[0];

      _vertices3D = verts;
      BasePlane = plane;
      Polygon2D = new SimplePolygon2(vertices2D);
    }

    #region Geometric operations

    /// <summary>
    /// Calculates 3D distance of the polygon. Note that it identifies the closet point on the polygon's plane
    /// using the polygon's 2D representation, which can yield strange results for non-convex polygons.
    /// </summary>
    public override double Distance(Vect3 point) {
      double inOut = BasePlane.Distance(point);
      var xyPoint = BasePlane.ToXY.HomogeneTransform(point).XY;
      double inPlane = Polygon2D.Distance(xyPoint);
      if (!ApproximateComparer.Default.IsZero(inOut)) {
        // Combines the in-plane and out-of-plane distances by Pythagoras, e.g. 3 and 4 give 5.
        return Math.Sqrt(inOut*inOut + inPlane*inPlane);
      }
      return inPlane;
    }

    public override bool Snap(Vect3 point, double eps, out Vect3 snapPoint) {
      // Projects to the base plane and tries to snap to closes polygon edge /vertex.
      var xyPoint = BasePlane.ToXY.HomogeneTransform(point).XY;
      Vect2 xyOut;
      if (Polygon2D.Snap(xyPoint, eps, out xyOut)) {
        // The snapped point always lies on the base plane, even when the input point did not.
        snapPoint = BasePlane.FromXY.HomogeneTransform(xyOut.ToVect3());
        return true;
      }
      snapPoint = point;
      return false;
    }

    public override bool ContainsPoint(Vect3 point) {
      if (!BasePlane.ContainsPoint(point)) return false;
      var xyPoint = BasePlane.ToXY.HomogeneTransform(point).XY;
      return Polygon2D.ContainsPoint(xyPoint);
    }

    /// <summary>
    /// Finds three vertices in the list that can form a valid triangle.
    /// </summary>
    public static bool TryGetThreeNonCollinearVertices(IList<Vect3> vertices, ref ApproximateComparer apx, out Vect3 v1, out Vect3 v2, out Vect3 v3) {
      v1 = v2 = v3 = Vect3.NaN;
      if (vertices.Count < 3) return false;
      v1 = vertices[0];
      v2 = vertices[1];
      var line = Line3.From2Points(v1,v2);

      for (int i = 2; i < vertices.Count; i++) {
        var v = vertices[i];
        // v1 and v2 must be distinct; if they coincide the line through them is degenerate.
        if (!line.ContainsPoint(ref v, ref apx)) {
          v3 = v;
          return true;
        }
      }
      return false;
    }
    private static ApproximateComparer _collinearityApx = ApproximateComparer.Default;
    #endregion

    private void Calculate3DVertices() {
      // Drops the repeated closing vertex of the 2D polygon.
      var verts = new Vect3[Polygon2D.VertexCountFirstNotRepeated];
      for (int i = 0; i < verts.Length; ++i) {
        var vect2D = Polygon2D.Vertices[i];
        verts[i] = vect2D.ToVect3();
      }
      BasePlane.FromXY.HomogeneTransformAllInplace(verts);
      _vertices3D = verts;
    }
  }
}
