/*
 * Builds the dimension measurements for beams and their edges in the 3D view, then links them to
 * each other. CreateMeasurments or CreateBeamConstructionMeasurments runs first: it makes a
 * BeamMeasurment per beam and EdgeMeasurement objects chained through NextMeasurmentInLine and
 * PreviousMeasurmentInLine, and stores every one in _measurments under an id from GetNextIndex and
 * as a child element. ConnectMeasurments comes after SetShape and the creation calls. Depending on
 * _shape, it merges beam measurements that lie in line into ConnectedBeamsMeasurment objects, then
 * links measurements from different panels that span the same x range and records the nodes they
 * share. Refresh, Cleanup and TryGetEdgeMeasurment all work on the same dictionary.
 */
using DevComponents.DotNetBar.Controls;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.View3d;
using Presentation.StaticConstruction.View3d.Tool;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Presentation.StaticConstruction.View3d
{
  public class EdgeMeasurmentGroup : StaticGraphElement
  {
    /// <summary>
    /// Id counter; GetNextIndex increments before returning, so the first id handed out is 1.
    /// </summary>
    private int _index = 0;
    /// <summary>
    /// Keyed by MeasurmentId; Dictionary.Add throws if an id repeats, so every id must come from
    /// GetNextIndex.
    /// </summary>
    private Dictionary<int, StaticMeasurment> _measurments = new Dictionary<int, StaticMeasurment>();

    /// <summary>
    /// Picks the linking path in ConnectMeasurments, so SetShape has to be called before that
    /// method.
    /// </summary>
    private ShapeType _shape;

    public EdgeMeasurmentGroup()
    {

    }

    public void SetShape(ShapeType shape)
    {
      _shape = shape;
    }

    public virtual Dictionary<int, StaticMeasurment> Measurments => _measurments;


    /// <summary>
    /// One beam measurement (offset 300) plus one edge measurement per edge, all pinned to the beam
    /// measurement. The beam dimension is shown only when the beam has two or more edges. Edges are
    /// walked backwards when reverseMoveDirection is set, so the in-line chain follows the move
    /// direction. The line a-b and dir are only read; they are passed by ref.
    /// </summary>
    public void CreateMeasurments(StaticBeam beam, List<StaticNode> panelNodes, Vect3 a, Vect3 b, Vect3 dir, bool reverseMoveDirection)
    {
      var mBeam = new BeamMeasurment(GetNextIndex(), beam, dir);
      mBeam.measurmentOffset = 300;
      mBeam.Show = beam.Edges.Count > 1;
      mBeam.ReverseMoveDirection = reverseMoveDirection;
      mBeam.Refresh();
      _measurments.Add(mBeam.MeasurmentId, mBeam);
      Add(mBeam);

      // Passed by ref through each call so every new edge measurement can be linked to the one
      // made just before it.
      EdgeMeasurement previousMes = null;
      if (reverseMoveDirection)
      {
        for (int i = beam.Edges.Count - 1; i >= 0; i--)
          CreateEdgeMeasurments(beam.Edges[i], ref previousMes, ref mBeam, ref panelNodes, ref a, ref b, ref dir, reverseMoveDirection);
      }
      else
      {
        for (int i = 0; i < beam.Edges.Count; i++)
          CreateEdgeMeasurments(beam.Edges[i], ref previousMes, ref mBeam, ref panelNodes, ref a, ref b, ref dir, reverseMoveDirection);
      }
    }
    /// <summary>
    /// Builds a four-point outline of the edge: begin, end, and each of them moved along -dir by
    /// its distance to line a-b. Panel nodes inside that outline's x/y box, and not on the
    /// reference line p-v, become ConnectedNodes with their distance from p-v divided by the edge
    /// length.
    /// </summary>
    private void CreateEdgeMeasurments(StaticEdge edge, ref EdgeMeasurement previousMes, ref BeamMeasurment mBeam, ref List<StaticNode> panelNodes, ref Vect3 a, ref Vect3 b, ref Vect3 dir, bool reverseMoveDirection)
    {
      var mEdge = new EdgeMeasurement(edge, GetNextIndex(), dir);
      mEdge.measurmentOffset = 100;
      mEdge.Show = false;
      mEdge.ReverseMoveDirection = reverseMoveDirection;
      mEdge.Refresh();
      var posBeginEnd = new List<Vect3>();
      posBeginEnd.Add(edge.BeginNode.GetPosition());
      posBeginEnd.Add(edge.EndNode.GetPosition());
      var distanceEnd = ViewTool.GetDistanceFromPointToLine(edge.EndNode.GetPosition(), a, b);
      var distanceBegin = ViewTool.GetDistanceFromPointToLine(edge.BeginNode.GetPosition(), a, b);
      // Index 2 is the end node moved back along dir and index 3 is the begin node; the p/v choice
      // below depends on this order.
      posBeginEnd.Add(ViewTool.GetPointOnVector(edge.EndNode.GetPosition(), -dir, distanceEnd));
      posBeginEnd.Add(ViewTool.GetPointOnVector(edge.BeginNode.GetPosition(), -dir, distanceBegin));
      Vect3 p, v;
      // The reference line runs through the begin node when moving in reverse and through the end
      // node otherwise, so ratios are measured from the side where the move starts.
      if (reverseMoveDirection)
      {
        p = posBeginEnd[0];
        v = posBeginEnd[3];
      }
      else
      {
        p = posBeginEnd[1];
        v = posBeginEnd[2];
      }
      foreach (var n in panelNodes)
      {
        var pos = n.GetPosition();
        if (IsPointOnFace(pos, ref posBeginEnd))
        {
          if (!ViewTool.IsPointOnLine(pos, p, v))
          {
            var distance = ViewTool.GetDistanceFromPointToLine(pos, p, v);
            // Example: edge length 2000 and a node 500 from p-v gives 0.25, rounded to 5 decimals.
            // Add throws if panelNodes holds the same ID twice.
            mEdge.ConnectedNodes.Add(n.ID, new Tuple<StaticNode, double>(n, System.Math.Round(distance / (posBeginEnd[0] - posBeginEnd[1]).Length, 5)));
          }
        }
      }
      // The new measurement's NextMeasurmentInLine points to the one created earlier, so following
      // Next walks back toward the first edge processed.
      if (previousMes != null)
      {
        mEdge.NextMeasurmentInLine = previousMes;
        previousMes.PreviousMeasurmentInLine = mEdge;
      }
      previousMes = mEdge;
      _measurments.Add(mEdge.MeasurmentId, mEdge);
      mBeam.PinnedMeasurments.Add(mEdge);
      Add(mEdge);
    }

    /// <summary>
    /// Bolted-construction path. It uses a fixed +z direction and makes a hidden beam measurement
    /// for each beam, plus one edge measurement for its first edge only, so a beam with no edges
    /// throws. Edge measurements are chained across beams in list order, and each gets the beam's
    /// begin node with ratio 1.
    /// </summary>
    public void CreateBeamConstructionMeasurments(List<StaticBeam> beams)
    {
      var dir = new Vect3(0, 0, 1);
      EdgeMeasurement previousMes = null;
      foreach (var beam in beams)
      {
        var mBeam = new BeamMeasurment(GetNextIndex(), beam, dir);
        mBeam.Show = false;
        _measurments.Add(mBeam.MeasurmentId, mBeam);
        Add(mBeam);

        var mEdge = new EdgeMeasurement(beam.Edges[0], GetNextIndex(), dir);
        mEdge.measurmentOffset = 100;
        mEdge.Show = false;
        mEdge.ReverseMoveDirection = false;
        mEdge.Refresh();
        _measurments.Add(mEdge.MeasurmentId, mEdge);
        Add(mEdge);

        if (previousMes != null)
        {
          mEdge.NextMeasurmentInLine = previousMes;
          previousMes.PreviousMeasurmentInLine = mEdge;
        }
        previousMes = mEdge;

        mEdge.ConnectedNodes.Add(beam.BeginNode.ID, new Tuple<StaticNode, double>(beam.BeginNode, 1));

        mBeam.PinnedMeasurments.Add(mEdge);
      }
    }

    /// <summary>
    /// Runs after all measurements exist. If panelCorners is null, every shape except
    /// BoltedBeamConstruction returns without linking anything. Shapes other than the four named
    /// ones only get the merging step.
    /// </summary>
    public void ConnectMeasurments(List<List<StaticNode>> panelCorners = null)
    {
      // Snapshot taken before merging. The ConnectedBeamsMeasurment objects added to _measurments
      // during the merge are not in this list, so the pairwise passes below see only beam and edge
      // measurements.
      var measurments = _measurments.Values.ToList();
      var mergedMeasurments = new List<ConnectedBeamsMeasurment>();

      if (_shape != ShapeType.BoltedBeamConstruction)
      {
        if (panelCorners == null)
          return;

        foreach (var pC in panelCorners)
        {
          var c = pC.ConvertAll(x => x.GetPosition());
          mergedMeasurments.AddRange(MergeBeamMeasurments(ref measurments, ref c));
        }
      }

      switch (_shape)
      {
        case ShapeType.Straight:
        case ShapeType.CurveLeft:
        case ShapeType.CurveRight:
          ConnectEdgeMeasurments(ref measurments);
          break;
        case ShapeType.BoltedBeamConstruction:
          ConnectBeamConstructionMeasurments();
          break;
      }

      // Beam linking runs after merging, so merged groups are linked separately through
      // mergedMeasurments.
      if (_shape == ShapeType.Straight || _shape == ShapeType.CurveLeft || _shape == ShapeType.CurveRight)
        ConnectBeamMeasurments(ref measurments, ref mergedMeasurments);
    }
    /// <summary>
    /// Each unordered pair of edge measurements is tried once (j starts at i + 1), and
    /// TryConnectEdges links both sides. An edge that still has no partner, including partners
    /// added while earlier i were processed, falls back to trying every beam measurement.
    /// </summary>
    private void ConnectEdgeMeasurments(ref List<StaticMeasurment> measurments)
    {
      for (int i = 0; i < measurments.Count; i++)
      {
        var mes1 = measurments[i];
        if (mes1.Type == StaticMeasurmentType.Edge)
        {
          var edgeMes = mes1 as EdgeMeasurement;
          for (int j = i + 1; j < measurments.Count; j++)
          {
            var mes2 = measurments[j];
            if (mes2.Type == StaticMeasurmentType.Edge)
            {
              TryConnectEdges(edgeMes, mes2 as EdgeMeasurement);
            }
          }
          if (edgeMes.ConnectedEdgeMeasurements.Count == 0)
          {
            for (int j = 0; j < measurments.Count; j++)
            {
              var mes2 = measurments[j];
              if (mes2.Type == StaticMeasurmentType.Beam)
              {
                TryConnectEdgesToBeams(edgeMes, mes2 as BeamMeasurment);
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Gathers every beam measurement into one ConnectedBeamsMeasurment, with the first one
    /// enumerated as its reference and its direction. The new entry is added only after the loop,
    /// because adding to the dictionary while enumerating it would throw. If the dictionary has
    /// entries but none is a beam measurement, beams[0] throws.
    /// </summary>
    private void ConnectBeamConstructionMeasurments()
    {
      if (_measurments.Count == 0)
        return;

      var beams = new List<BeamMeasurment>();
      foreach (var mes in _measurments)
      {
        if (mes.Value is BeamMeasurment)
        {
          var beam = mes.Value as BeamMeasurment;
          beams.Add(beam);
        }
      }
      var mBeam = new ConnectedBeamsMeasurment(GetNextIndex(), beams[0].Dir, beams[0], beams, false);
      mBeam.measurmentOffset = 300;
      mBeam.ReverseOrder = false;
      mBeam.Refresh();
      _measurments.Add(mBeam.MeasurmentId, mBeam);
      Add(mBeam);
    }
    /// <summary>
    /// Links two edge measurements from different panels when both have an x span of at least 0.1
    /// and their begin x and end x agree within 0.1. Example: 0..1000 and 0.05..999.95 link. After
    /// linking, nodes found in both are removed from mes2, so each shared node stays only with
    /// mes1.
    /// </summary>
    private void TryConnectEdges(EdgeMeasurement mes1, EdgeMeasurement mes2)
    {
      if (mes1 == null || mes2 == null)
        return;
      if (mes1.GetPanelID() == mes2.GetPanelID())
        return;
      if (Math.Abs(mes1.Begin.x - mes1.End.x) < 0.1 || Math.Abs(mes2.Begin.x - mes2.End.x) < 0.1)
        return;
      if (Math.Abs(mes1.Begin.x - mes2.Begin.x) > 0.1 || Math.Abs(mes1.End.x - mes2.End.x) > 0.1)
        return;
      if (!mes1.ConnectedEdgeMeasurements.Contains(mes2))
      {
        mes1.ConnectedEdgeMeasurements.Add(mes2);
      }
      if (!mes2.ConnectedEdgeMeasurements.Contains(mes1))
      {
        mes2.ConnectedEdgeMeasurements.Add(mes1);
      }

      //check for common nodes
      foreach (var node1 in mes1.ConnectedNodes)
      {
        if (mes2.ConnectedNodes.TryGetValue(node1.Value.Item1.ID, out var node2))
        {
          if (node2.Item1.ID == node1.Value.Item1.ID)
            mes2.ConnectedNodes.Remove(node1.Key);
        }
      }
    }

    /// <summary>
    /// Unlike TryConnectEdges, no x positions need to match: any beam from another panel with a
    /// non-zero x span is linked. It then walks mes1 and every measurement reached through
    /// NextMeasurmentInLine and records on mes1 the nodes that also appear in any edge measurement
    /// pinned to the beam. The foreach cast throws if a pinned item is not an EdgeMeasurement.
    /// </summary>
    private void TryConnectEdgesToBeams(EdgeMeasurement mes1, BeamMeasurment mes2)
    {
      if (mes1 == null || mes2 == null)
        return;
      if (mes1.GetPanelID() == mes2.GetPanelID())
        return;
      if (Math.Abs(mes1.Begin.x - mes1.End.x) < 0.1 || Math.Abs(mes2.Begin.x - mes2.End.x) < 0.1)
        return;
      if (!mes1.ConnectedBeamMeasurements.Contains(mes2))
      {
        mes1.ConnectedBeamMeasurements.Add(mes2);
      }

      EdgeMeasurement mEdge = mes1;
      while (mEdge != null)
      {
        //check for common nodes
        foreach (var node1 in mEdge.ConnectedNodes)
        {
          foreach (EdgeMeasurement edgeMes2 in mes2.PinnedMeasurments)
          {
            if (edgeMes2.ConnectedNodes.TryGetValue(node1.Value.Item1.ID, out var node2))
            {
              if (node2.Item1.ID == node1.Value.Item1.ID)
                mes1.CommonBeamNodes.Add(node2.Item1);
            }
          }
        }
        mEdge = mEdge.NextMeasurmentInLine;
      }
    }

    /// <summary>
    /// Tries every unordered pair of panel corners: 4 corners give 6 pairs, diagonals included. It
    /// collects the beam measurements whose beam lies in line with the pair. Two or more become one
    /// ConnectedBeamsMeasurment and are hidden. A single one is shown again, if it was hidden.
    /// </summary>
    private List<ConnectedBeamsMeasurment> MergeBeamMeasurments(ref List<StaticMeasurment> measurments, ref List<Vect3> panelCorners)
    {
      List<ConnectedBeamsMeasurment> mergedMeasurments = new List<ConnectedBeamsMeasurment>();
      for (int i = 0; i < panelCorners.Count; i++)
      {
        for (int j = i + 1; j < panelCorners.Count; j++)
        {
          var p1 = panelCorners[i];
          var p2 = panelCorners[j];

          var connectedBeams = new List<BeamMeasurment>();

          for (int k = 0; k < measurments.Count; k++)
          {
            var mes1 = measurments[k];
            if (mes1.Type == StaticMeasurmentType.Beam)
            {
              var beamMes = (mes1 as BeamMeasurment);
              if (ViewTool.AreSegmentsInLine(beamMes.Beam.BeginNode.GetPosition(), beamMes.Beam.EndNode.GetPosition(), p1, p2))
              {
                connectedBeams.Add(beamMes);
              }
            }
          }
          if (connectedBeams.Count > 1)
          {
            // The reference beam is the one whose Begin or End lies farthest from the origin. On a
            // tie the earlier one wins because the comparison is strict.
            var m = connectedBeams[0];
            var s = Math.Max(m.Begin.Length, m.End.Length);
            for (int i1 = 1; i1 < connectedBeams.Count; i1++)
            {
              var m1 = connectedBeams[i1];
              var s1 = Math.Max(m1.Begin.Length, m1.End.Length);
              if (s1 > s)
              {
                s = s1;
                m = m1;
              }
            }
            var mes2 = new ConnectedBeamsMeasurment(GetNextIndex(), connectedBeams[0].Dir, m, connectedBeams, true);
            mes2.measurmentOffset = 300;
            mes2.Refresh();
            _measurments.Add(mes2.MeasurmentId, mes2);
            Add(mes2);

            mergedMeasurments.Add(mes2);
            foreach (var mb in connectedBeams)
            {
              mb.Show = false;
              mb.Refresh();
            }
          }
          else if (connectedBeams.Count == 1)
          {
            var mb = connectedBeams[0];
            if (!mb.Show)
            {
              mb.Show = true;
              mb.Refresh();
            }
          }
        }
      }
      return mergedMeasurments;
    }
    /// <summary>
    /// First links pairs of plain beam measurements that are not part of a merged group, then links
    /// pairs of merged groups; each pair is tried once in both passes.
    /// </summary>
    private void ConnectBeamMeasurments(ref List<StaticMeasurment> measurments, ref List<ConnectedBeamsMeasurment> mergedMeasurments)
    {

      for (int i = 0; i < measurments.Count; i++)
      {
        var mes1 = measurments[i];
        if (mes1.Type == StaticMeasurmentType.Beam)
        {
          var beamMes1 = mes1 as BeamMeasurment;
          if (beamMes1 != null && !beamMes1.IsInConnectedBeamsMeasurment)
          {
            for (int j = i + 1; j < measurments.Count; j++)
            {
              var mes2 = measurments[j];
              if (mes2.Type == StaticMeasurmentType.Beam)
              {
                var beamMes2 = mes2 as BeamMeasurment;
                if (beamMes2 != null && !beamMes2.IsInConnectedBeamsMeasurment)
                {
                  TryConnectBeams(beamMes1, beamMes2);
                }
              }
            }
          }
        }
      }


      for (int i = 0; i < mergedMeasurments.Count; i++)
      {
        var cMes = mergedMeasurments[i];

        for (int j = i + 1; j < mergedMeasurments.Count; j++)
        {
          var cMes2 = mergedMeasurments[j];

          TryConnectMergedBeams(cMes, cMes2);
        }
      }
    }
    /// <summary>
    /// Same-panel pairs and beams with no x extent are skipped, and both begin x and end x must
    /// match within 0.00001, a much tighter tolerance than the 0.1 used for edges. Nodes held by
    /// edge measurements pinned to both beams are stored once on each side's CommonNodes.
    /// </summary>
    private void TryConnectBeams(BeamMeasurment mes1, BeamMeasurment mes2)
    {
      if (mes1.GetPanelID() == mes2.GetPanelID())
        return;
      if (Math.Abs(mes1.Beam.BeginNode.x - mes1.Beam.EndNode.x) < 0.00001 || Math.Abs(mes2.Beam.BeginNode.x - mes2.Beam.EndNode.x) < 0.00001)
        return;
      if (Math.Abs(mes1.Beam.BeginNode.x - mes2.Beam.BeginNode.x) > 0.00001 || Math.Abs(mes1.Beam.EndNode.x - mes2.Beam.EndNode.x) > 0.00001)
        return;

      if (!mes1.ConnectedMeasurements.Contains(mes2))
      {
        mes1.ConnectedMeasurements.Add(mes2);
      }
      if (!mes2.ConnectedMeasurements.Contains(mes1))
      {
        mes2.ConnectedMeasurements.Add(mes1);
      }
      var nodesM1 = new List<StaticNode>();
      foreach (EdgeMeasurement m in mes1.PinnedMeasurments)
      {
        foreach(var node1 in m.ConnectedNodes)
        {
          nodesM1.Add(node1.Value.Item1);
        }
      }
      var nodesM2 = new List<StaticNode>();
      foreach (EdgeMeasurement m in mes2.PinnedMeasurments)
      {
        foreach(var node2 in m.ConnectedNodes)
        {
          nodesM2.Add(node2.Value.Item1);
        }
      }
      for (int i = 0; i < nodesM1.Count; i++)
      {
        for (int j = 0; j < nodesM2.Count; j++)
        {
          if(nodesM1[i] == nodesM2[j])
          {
            var node = nodesM1[i];
            if (!mes1.CommonNodes.Contains(node)) mes1.CommonNodes.Add(node);
            if (!mes2.CommonNodes.Contains(node)) mes2.CommonNodes.Add(node);
          }
        }
      }
    }
    /// <summary>
    /// Mirrors TryConnectBeams one level up. The x test uses the group's own Begin and End, and
    /// nodes are gathered through the group's pinned beam measurements and then their pinned edge
    /// measurements. The casts throw if a pinned item has another type.
    /// </summary>
    private void TryConnectMergedBeams(ConnectedBeamsMeasurment mes1, ConnectedBeamsMeasurment mes2)
    {
      if (mes1.GetPanelID() == mes2.GetPanelID())
        return;
      if (Math.Abs(mes1.Begin.x - mes1.End.x) < 0.00001 || Math.Abs(mes2.Begin.x - mes2.End.x) < 0.00001)
        return;
      if (Math.Abs(mes1.Begin.x - mes2.Begin.x) > 0.00001 || Math.Abs(mes1.End.x - mes2.End.x) > 0.00001)
        return;


      if (!mes1.ConnectedMeasurements.Contains(mes2))
      {
        mes1.ConnectedMeasurements.Add(mes2);
      }
      if (!mes2.ConnectedMeasurements.Contains(mes1))
      {
        mes2.ConnectedMeasurements.Add(mes1);
      }
      var nodesM1 = new List<StaticNode>();
      foreach (BeamMeasurment bM in mes1.PinnedMeasurments)
      {
        foreach (EdgeMeasurement m in bM.PinnedMeasurments)
        {
          foreach (var node1 in m.ConnectedNodes)
          {
            nodesM1.Add(node1.Value.Item1);
          }
        }
      }
      var nodesM2 = new List<StaticNode>();
      foreach (BeamMeasurment bM in mes2.PinnedMeasurments)
      {
        foreach (EdgeMeasurement m in bM.PinnedMeasurments)
        {
          foreach (var node2 in m.ConnectedNodes)
          {
            nodesM2.Add(node2.Value.Item1);
          }
        }
      }
      for (int i = 0; i < nodesM1.Count; i++)
      {
        for (int j = 0; j < nodesM2.Count; j++)
        {
          if (nodesM1[i] == nodesM2[j])
          {
            var node = nodesM1[i];
            if (!mes1.CommonNodes.Contains(node))  mes1.CommonNodes.Add(node);
            if (!mes2.CommonNodes.Contains(node))  mes2.CommonNodes.Add(node);
          }
        }
      }
    }


    /// <summary>
    /// Tests only x and y against the outline's bounding box, widened by 0.1 on every side; z is
    /// ignored. A point 0.05 outside the box still counts as on the face.
    /// </summary>
    private bool IsPointOnFace(Vect3 pnt, ref List<Vect3> coords)
    {
      double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;

      foreach (Vect3 coord in coords)
      {
        if (minX > coord.x)
          minX = coord.x;
        if (maxX < coord.x)
          maxX = coord.x;

        if (minY > coord.y)
          minY = coord.y;
        if (maxY < coord.y)
          maxY = coord.y;
      }

      minX -= 0.1;
      minY -= 0.1;

      maxX += 0.1;
      maxY += 0.1;

      return pnt.x >= minX && pnt.x <= maxX && pnt.y >= minY && pnt.y <= maxY;
    }

    /// <summary>
    /// Wraps to 0 at Int32.MaxValue, so the next id returned is 1 again.
    /// </summary>
    public int GetNextIndex()
    {
      if (_index == Int32.MaxValue)
        _index = 0;
      return ++_index;
    }

    public void Refresh()
    {
      foreach (var val in _measurments.Values)
        val.Refresh();
    }

    /// <summary>
    /// An id that is not in the dictionary is ignored.
    /// </summary>
    public void Refresh(int id)
    {
      _measurments.TryGetValue(id, out StaticMeasurment val);
      if (val != null)
        val.Refresh();
    }

    /// <summary>
    /// Each measurement is disposed, which unhooks its button handlers, and removed as a child. The
    /// dictionary is emptied after the loop, because clearing it during enumeration would throw.
    /// </summary>
    public void Cleanup()
    {
      foreach (var val in _measurments.Values)
      {
        val.Dispose();
        Remove(val);
      }
      _measurments.Clear();
      Clear();
    }

    /// <summary>
    /// Linear scan that returns the first edge measurement with a matching EdgeId, or false with a
    /// null out value.
    /// </summary>
    public bool TryGetEdgeMeasurment(int edgeId, out EdgeMeasurement measurment)
    {
      measurment = null;
      foreach (var mes in _measurments)
      {
        if (mes.Value is EdgeMeasurement)
        {
          var edgeMes = mes.Value as EdgeMeasurement;
          if (edgeMes.EdgeId == edgeId)
          {
            measurment = edgeMes;
            return true;
          }
        }
      }
      return false;
    }
  }
}
