/*
 * Thins a ring of 2D vertices by dropping each vertex that lies within the minimum curve length of
 * the last kept one, then returns a closed SimplePolygon2. FilterVertices resets the shared
 * _filteredVertices list on each call, and AddVertexIfNotTooClose appends to that list by
 * comparing against its last element.
 */
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils
{
  public class RevitPolygonBuilder
  {
    /// <summary>
    /// Memorizes the min curve length value used for filtering. 
    /// Based on this value, the approximate comparer used for filtering is initialized.
    /// </summary>
    private ApproximateComparer _shortCurveApx;
    private List<Vect2> _filteredVertices;

    public RevitPolygonBuilder(double minimumCurveLength)
    {
      _shortCurveApx = new ApproximateComparer(minimumCurveLength);
    }

    private bool AddVertexIfNotTooClose(Vect2 candidateVertex)
    {
      var lastVertex = _filteredVertices.Last();
      var distFromLastVertex = Vect2.Distance(lastVertex, candidateVertex);

      if (_shortCurveApx.IsZero(distFromLastVertex))
        return false;

      _filteredVertices.Add(candidateVertex);
      return true;
    }

    public SimplePolygon2 FilterVertices(IList<Vect2> vertices)
    {
      // vertices must hold at least one element, since vertices[0] seeds the list.
      _filteredVertices = new List<Vect2>(vertices.Count);
      _filteredVertices.Add(vertices[0]);

      int i = 0;
      int j = 1;

      while (i < vertices.Count)
      {
        AddVertexIfNotTooClose(vertices[j]);

        i++;
        // j runs 1..Count-1 and then wraps to 0, so the final candidate is vertices[0] again; for
        // Count 4 it visits indices 1, 2, 3, 0.
        j = (j + 1) % vertices.Count;
      }
    
      // close the polygon
      if (!_filteredVertices[0].ApproximateEquals(_filteredVertices[_filteredVertices.Count - 1]))
      {
        _filteredVertices.Add(_filteredVertices[0]);
      }

      int lastVertex = _filteredVertices.Count - 2;
      // Walks backwards from just before the closing vertex, removing vertices within the minimum
      // length of the first one; index 0 is never removed.
      while (lastVertex > 0 && _shortCurveApx.IsZero(Vect2.Distance(_filteredVertices[0], _filteredVertices[lastVertex])))
      {
        _filteredVertices.RemoveAt(lastVertex);
        lastVertex--;
      }

      return new SimplePolygon2(_filteredVertices, true);
    }
  }
}
