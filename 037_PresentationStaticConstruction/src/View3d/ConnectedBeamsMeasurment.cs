/*
 * Groups beam measurements that meet end to end into one measurement. Its length is the sum of the
 * beam sizes, and its ends are the outer nodes of the chain. The constructor orders the input with
 * GetBeamsInLine and rejects beams that do not form one chain. It can also link all the beams'
 * edge measurements into one previous/next sequence. Refresh draws the whole span, and StretchBy
 * resizes every edge by one shared factor before passing the change on to connected measurements.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Presentation.StaticConstruction.View3d
{
  public class ConnectedBeamsMeasurment : StaticMeasurment
  {
    public StaticNode BeginNode { get; private set; }
    public StaticNode EndNode { get; private set; }

    /// <summary>
    /// Beams in chain order, starting from the beam passed to the constructor.
    /// </summary>
    List<BeamMeasurment> _beamMeasurments;
    /// <summary>
    /// Beams already placed by GetBeamsInLine, so the walk never returns to a beam or loops.
    /// </summary>
    List<BeamMeasurment> _visitedBeamMeasurments = new List<BeamMeasurment>();
    public virtual List<BeamMeasurment> PinnedMeasurments => _beamMeasurments;

    /// <summary>
    /// Measurements stretched by the same value when StretchBy runs with
    /// includeConnectedMeasurements set.
    /// </summary>
    public List<ConnectedBeamsMeasurment> ConnectedMeasurements = new List<ConnectedBeamsMeasurment>();
    /// <summary>
    /// Exclusion nodes handed to ResizeTo when StretchBy excludes common nodes without a list of
    /// its own.
    /// </summary>
    public List<StaticNode> CommonNodes = new List<StaticNode>();
    public bool ReverseOrder = false;
    public ConnectedBeamsMeasurment(int id, vec3 dir, BeamMeasurment beginMeasurment, List<BeamMeasurment> beamMeasurments, bool edgesConnected) : base(id, dir, true, StaticMeasurmentType.ConnectedBeams) {
      if (beamMeasurments != null && beamMeasurments.Count > 0) {
        _beamMeasurments = GetBeamsInLine(beginMeasurment, ref beamMeasurments);
      }
      else {
        throw new System.Exception("ConnectedBeamsMeasurment::ConnectedBeamsMeasurment input beams not found");
      }

      // The walk reaches only beams that continue the chain, so a shorter result means an input
      // beam branches off or is detached.
      if (_beamMeasurments.Count != beamMeasurments.Count) 
        throw new System.Exception("ConnectedBeamsMeasurment::ConnectedBeamsMeasurment input beams are not in line");
      

      for (int i = 0; i < _beamMeasurments.Count; i++) {
        _beamMeasurments[i].IsInConnectedBeamsMeasurment = true;
      }

      if (beamMeasurments.Count == 1) {
        BeginNode = beginMeasurment.Beam.BeginNode;
        EndNode = beginMeasurment.Beam.EndNode;
        return;
      }

      // Links the last edge of each beam to the first edge of the next beam, forming one sequence
      // along the chain.
      if (edgesConnected) {
        EdgeMeasurement lastEdge = null;
        foreach (BeamMeasurment bm in _beamMeasurments) {
          foreach (EdgeMeasurement em in bm.PinnedMeasurments) {
            if (lastEdge != null) {
              lastEdge.NextMeasurmentInLine = em;
              em.PreviousMeasurmentInLine = lastEdge;
            }
            lastEdge = em;
          }
        }
      }

      // The outer node of the first beam is the one it does not share with the second beam. For
      // beams n1-n2 then n2-n3, n1 matches neither n2 nor n3, so BeginNode is n1. The same test on
      // the last pair gives n3 as EndNode.
      if (_beamMeasurments[0].Beam.BeginNode.ID == _beamMeasurments[1].Beam.BeginNode.ID || _beamMeasurments[0].Beam.BeginNode.ID == _beamMeasurments[1].Beam.EndNode.ID)
        BeginNode = _beamMeasurments[0].Beam.EndNode;
      else
        BeginNode = _beamMeasurments[0].Beam.BeginNode;

      if (_beamMeasurments[_beamMeasurments.Count - 1].Beam.BeginNode.ID == _beamMeasurments[_beamMeasurments.Count - 2].Beam.BeginNode.ID || _beamMeasurments[_beamMeasurments.Count - 1].Beam.BeginNode.ID == _beamMeasurments[_beamMeasurments.Count - 2].Beam.EndNode.ID)
        EndNode = _beamMeasurments[_beamMeasurments.Count - 1].Beam.EndNode;
      else
        EndNode = _beamMeasurments[_beamMeasurments.Count - 1].Beam.BeginNode;
    }

    /// <summary>
    /// Adds current, then follows the first unvisited input beam that touches it and recurses with
    /// current as previous. The first call searches both nodes. Later calls search only the node
    /// not shared with previous, so the walk keeps moving forward.
    /// </summary>
    List<BeamMeasurment> GetBeamsInLine(BeamMeasurment current, ref List<BeamMeasurment> beamsMeasurments, BeamMeasurment previous = null)
    {

      List<BeamMeasurment> tmp = new List<BeamMeasurment>();
      BeamMeasurment currentBeamMeasurment = null;

      tmp.Add(current);
      _visitedBeamMeasurments.Add(current);

      List<StaticBeam> currConntected;
      if (previous == null)
      {
        currConntected = new List<StaticBeam>(current.Beam.BeginNode.ConnectedBeams);
        currConntected.AddRange(current.Beam.EndNode.ConnectedBeams);
      }
      else
      {
        if (current.Beam.BeginNode == previous.Beam.BeginNode || current.Beam.BeginNode == previous.Beam.EndNode)
          currConntected = current.Beam.EndNode.ConnectedBeams;
        else
          currConntected = current.Beam.BeginNode.ConnectedBeams;
      }

      foreach (StaticBeam beam in currConntected)
      {
        if (beam.ID != current.Beam.ID)
        {
          for (int i = 0; i < beamsMeasurments.Count; i++)
          {
            if (beam.ID == beamsMeasurments[i].Beam.ID && !_visitedBeamMeasurments.Contains(beamsMeasurments[i]))
            {
              currentBeamMeasurment = beamsMeasurments[i];
              break;
            }
          }
          if (currentBeamMeasurment != null)
            break;
        }
      }

      if (currentBeamMeasurment != null)
        tmp.AddRange(GetBeamsInLine(currentBeamMeasurment, ref beamsMeasurments, current));

      return tmp;
    }

    /// <summary>
    /// Shifts both outer node positions by measurmentOffset along _dir; y and z are placed into
    /// Vect3 in swapped order.
    /// </summary>
    public override void Refresh()
    {
      Vect3 begin = new Vect3(
        Begin.x + _dir.x * measurmentOffset,
        Begin.z + _dir.z * measurmentOffset,
        Begin.y + _dir.y * measurmentOffset);

      Vect3 end = new Vect3(
        End.x + _dir.x * measurmentOffset,
        End.z + _dir.z * measurmentOffset,
        End.y + _dir.y * measurmentOffset);

      _measurment.Refresh(begin, end, ShowTextbox, ShowButtons);
    }
    public override double GetSize()
    {
      double tmp = 0;
      for (int i = 0; i < _beamMeasurments.Count; i++)
      {
        tmp += _beamMeasurments[i].GetSize();
      }
      return tmp;
    }

    public override double GetMinimumSize()
    {
      double size = 0;
      foreach (var measurment in _beamMeasurments)
        size += measurment.GetMinimumSize();
      // The result is never below 100: minimums of 30 and 40 sum to 70, so 100 is returned.
      return Math.Max(100, size);
    }

    public override int GetPanelID()
    {
      // An empty chain gives -100; otherwise the chain uses the first beam's panel.
      if (_beamMeasurments.Count == 0) return -100;
      return _beamMeasurments[0].GetPanelID();
    }

    protected override vec3 GetBegin() => SConv.Vect(BeginNode.GetPosition());

    protected override vec3 GetEnd() => SConv.Vect(EndNode.GetPosition());

    /// <summary>
    /// Every edge is multiplied by (size + value) / size, so a chain of 1000 stretched by 200
    /// scales each edge by 1.2 and ends at 1200.
    /// </summary>
    public void StretchBy(double value, bool includeConnectedMeasurements = true, bool excludeCommonNodes = false, List<StaticNode> excludeNodes = null)
    {
      List<EdgeMeasurement> ems = new List<EdgeMeasurement>();
      for (int i = 0; i < _beamMeasurments.Count; i++)
      {
        ems.AddRange(_beamMeasurments[i].PinnedMeasurments);
      }
      double actualSize = GetSize();
      double resize = (actualSize + value) / actualSize;
      if (ReverseOrder) ems.Reverse();
      for (int i = 0; i < ems.Count; i++)
      {
        EdgeMeasurement em = ems[i];
        if (excludeCommonNodes)
        {
          if (excludeNodes == null)
            em.ResizeTo(em.GetSize() * resize, false, CommonNodes);
          else
            em.ResizeTo(em.GetSize() * resize, false, excludeNodes);
        }
        else
          em.ResizeTo(em.GetSize() * resize, false, null);
      }
      if (includeConnectedMeasurements)
      {
        foreach (ConnectedBeamsMeasurment beamsMeasurment in ConnectedMeasurements)
        {
          // Connected measurements get the same absolute value, exclude their own CommonNodes and
          // do not propagate further, so mutual links do not recurse.
          beamsMeasurment.StretchBy(value, false, true);
        }
      }
    }
  }
}
