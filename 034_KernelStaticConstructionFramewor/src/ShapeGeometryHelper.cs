/*
 * Builds and queries the static-analysis geometry that is shared between managed model objects and
 * native drawing structures. GenerateGeometry hides the active native drawing, hands the shape
 * model to a per-shape generator and then restores the drawing. Static helpers walk the managed
 * node and beam graph of a finished framework. They find collinear beam chains, measure member
 * spacing along panel edges and write it back into the shape model, resolve limit-displacement
 * ids, and create support fixations. Instance state holds the id counters, the native wind-load
 * block and the dead loads, and Dispose releases the native side.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using StaticCalcModule;

namespace Kernel.StaticConstruction.FrameworkHelper {
  public partial class ShapeGeometryHelper : IDisposable {
    //--------------------------------------------------------------------------
    internal int nodeId;
    internal int beamId;
    internal int panelId;
    internal int supportId;
    /// <summary>
    /// Native wind-load block created in the constructor. It stays null if the 32-byte native
    /// allocation fails, so code that reads it must check for null first.
    /// </summary>
    internal unsafe NativeWindLoadData* windLoadSettings;
    /// <summary>
    /// Limit table applied by AddLimitTypeToBeam to each beam that gets a limit type. The
    /// constructor leaves it null.
    /// </summary>
    internal StaticLimitChannelDisplacement limitChannelDisplacement;
    /// <summary>
    /// Both dead loads start at 0.2 * 1000.0, which is 200.
    /// </summary>
    internal double roofDeadLoad;
    internal double facadeDeadLoad;
    //--------------------------------------------------------------------------
    public unsafe ShapeGeometryHelper() {
      // The node, beam, panel and support id counters all start at 1, not 0.
      nodeId = 1;
      beamId = 1;
      panelId = 1;
      supportId = 1;
      // The wind-load data is built in place in raw native memory. It is constructed only when the
      // allocation returned a non-null pointer.
      NativeWindLoadData* memory = (NativeWindLoadData*)Geometry.AllocateNative(32ul);
      if(memory != null)
        windLoadSettings = Geometry.ConstructWindLoadData(memory);
      else
        windLoadSettings = null;
      limitChannelDisplacement = null;
      roofDeadLoad = 0.2 * 1000.0;
      facadeDeadLoad = 0.2 * 1000.0;
    }

    public unsafe H_StaticsObject* GenerateGeometry(ShapeModel shapeModel) {
      // The current native drawing is saved and then cleared, so the generators below build their
      // objects with no drawing active. It is put back afterwards.
      H_Drawing* previousDrawing = Geometry.GetActiveDrawing();
      Geometry.SetActiveDrawing(null);
      H_StaticsObject* result;
      switch(shapeModel.ShapeType) {
      // Each case converts the model with "as", so a model whose runtime type does not match its
      // ShapeType reaches the generator as null. Any ShapeType without a case, such as an unknown
      // value, goes to the not-supported generator.
      case ShapeType.Window:
        result = GenerateGeometryForWindow(shapeModel as WindowModel);
        break;
      case ShapeType.CompositeConstruction:
        result = GenerateGeometryForCompositeConstruction(shapeModel as CompositeConstructionModel);
        break;
      case ShapeType.OnePane:
        result = GenerateGeometryForOnePane(shapeModel as OnePaneModel);
        break;
      case ShapeType.TwoPanes:
        result = GenerateGeometryForTwoPanes(shapeModel as TwoPanesModel);
        break;
      case ShapeType.Facade:
        result = GenerateGeometryForFacade(shapeModel as FacadeModel);
        break;
      case ShapeType.SloppedFacade:
        result = GenerateGeometryForSlopedFacade(shapeModel as SloppedFacadeModel);
        break;
      case ShapeType.Veranda:
        result = GenerateGeometryForVeranda(shapeModel as VerandaModel);
        break;
      case ShapeType.Beam:
        result = GenerateGeometryForBeam(shapeModel as BeamModel);
        break;
      default:
        result = GenerateGeometryForNotSupportedShape();
        break;
      }
      // The previous drawing is restored only on a normal return. If a generator throws, the
      // active drawing stays cleared.
      Geometry.SetActiveDrawing(previousDrawing);
      // Keeps this instance, and with it the native wind-load pointer, reachable until every
      // native call above has finished.
      System.GC.KeepAlive(this);
      return result;
    }

    //--------------------------------------------------------------------------
    public static List<StaticBeam> GetPanelCornerBeams(List<StaticNode> panelNodes) {
      // Tries every unordered pair of nodes, so n nodes give n*(n-1)/2 calls to GetBeamsInLine.
      // Pairs with no collinear beam chain add nothing, and any beam reached from more than one
      // pair appears more than once in the result.
      List<StaticBeam> ret = new List<StaticBeam>();
      for(int i = 0;i < panelNodes.Count;i++) {
        for(int j = i + 1;j < panelNodes.Count;j++) {
          ret.AddRange(GetBeamsInLine(panelNodes[i], panelNodes[j]));
        }
      }
      return ret;
    }
    //--------------------------------------------------------------------------
    public static List<StaticBeam> GetBeamsInLine(StaticNode begin, StaticNode end) {
      List<StaticBeam> outList = new List<StaticBeam>();
      // The reference direction points from end back toward begin. Each beam below is tested
      // against this same orientation.
      Vect3 vect1 = new Vect3(begin.PositionX - end.PositionX, begin.PositionY - end.PositionY, begin.PositionZ - end.PositionZ);
      Vect3 vect2 = Vect3.Normalize(vect1);
      List<StaticBeam>.Enumerator list = begin.ConnectedBeams.GetEnumerator();
      while(list.MoveNext()) {
        StaticBeam current = list.Current;
        // Whichever way the beam is stored, outNode2 ends up as the node at the far side from
        // begin. The vector outNode1 - outNode2 then points toward begin, like the reference
        // direction.
        StaticNode obj = current._begin, outNode1, outNode2;
        if(obj == begin) {
          outNode1 = obj;
          outNode2 = current._end;
        } else {
          outNode1 = current._end;
          outNode2 = obj;
        }
        Vect3 vect3 = new Vect3(outNode1.PositionX - outNode2.PositionX, outNode1.PositionY - outNode2.PositionY, outNode1.PositionZ - outNode2.PositionZ);
        Vect3 vect4 = Vect3.Normalize(vect3);
        Vect3 vect5 = new Vect3(vect2.x - vect4.x, vect2.y - vect4.y, vect2.z - vect4.z);
        // The two unit vectors match when their difference is shorter than 0.1, which is roughly
        // within 5.7 degrees. Only the first matching beam is taken; the walk then recurses from
        // its far node until it reaches end. If no beam at some node matches, the chain found so
        // far is returned.
        if(vect5.Length < 0.1) {
          outList.Add(current);
          if(outNode2 != end)
            outList.AddRange(GetBeamsInLine(outNode2, end));
          break;
        }
      }
      return outList;
    }
    //--------------------------------------------------------------------------
    public static void UpdateLimitChannelDisplacement(ModelWrapper.StaticConstruction staticConstruction) {
      // Forwards with the flag set to true.
      UpdateLimitChannelDisplacement(staticConstruction, true);
    }

    //--------------------------------------------------------------------------
    public static void UpdateModelDistances(ModelWrapper.StaticConstruction staticConstruction) {
      // Holds the first panel's spacing. For two-panel shapes the lists ending in 2 hold the
      // second panel's spacing.
      List<int> outDistMullions = null;
      List<int> outDistTransoms = null;
      outDistMullions = outDistTransoms = null;
      List<int> outDistMullions2 = null;
      List<int> outDistTransoms2 = null;
      switch(staticConstruction.ShapeModel.ShapeType) {
      case ShapeType.Window:
      case ShapeType.CompositeConstruction:
      case ShapeType.OnePane:
      case ShapeType.Facade:
        // One-panel shapes need exactly one panel in the framework, and two-panel shapes need
        // exactly two. On any other count the model is left unchanged.
        if(staticConstruction.Framework.Panels.Count != 1)
          return;
        StaticPanel panel1 = staticConstruction.Framework.Panels[0];
        GetDistancesForPanel(staticConstruction.Framework, panel1, ref outDistMullions, ref outDistTransoms);
        break;
      case ShapeType.TwoPanes:
      case ShapeType.SloppedFacade:
      case ShapeType.Veranda:
        if(staticConstruction.Framework.Panels.Count != 2)
          return;
        StaticPanel panel2 = staticConstruction.Framework.Panels[0];
        GetDistancesForPanel(staticConstruction.Framework, panel2, ref outDistMullions, ref outDistTransoms);
        StaticPanel panel3 = staticConstruction.Framework.Panels[1];
        GetDistancesForPanel(staticConstruction.Framework, panel3, ref outDistMullions2, ref outDistTransoms2);
        break;
      default:
        // Any other shape type, Beam among them, gets no spacing update.
        return;
      }
      switch(staticConstruction.ShapeModel.ShapeType) {
      case ShapeType.Window:
        ((WindowModel)staticConstruction.ShapeModel).VentDistances = outDistMullions;
        break;
      case ShapeType.CompositeConstruction:
        CompositeConstructionModel shapeModel1 = (CompositeConstructionModel)staticConstruction.ShapeModel;
        shapeModel1.MullionsDistances = outDistMullions;
        shapeModel1.TransomsDistances = outDistTransoms;
        break;
      case ShapeType.OnePane:
        OnePaneModel shapeModel2 = (OnePaneModel)staticConstruction.ShapeModel;
        shapeModel2.RaftersDistances = outDistMullions;
        shapeModel2.TransomsDistances = outDistTransoms;
        break;
      case ShapeType.TwoPanes:
        TwoPanesModel shapeModel3 = (TwoPanesModel)staticConstruction.ShapeModel;
        // For two panes, the rafter spacing is taken from the second panel's first-edge list, and
        // each panel's second-edge list feeds its own side's transoms.
        shapeModel3.RaftersDistances = outDistMullions2;
        shapeModel3.TransomsLeftDistances = outDistTransoms;
        shapeModel3.TransomsRightDistances = outDistTransoms2;
        break;
      case ShapeType.Facade:
        FacadeModel shapeModel4 = (FacadeModel)staticConstruction.ShapeModel;
        shapeModel4.MullionsDistances = outDistMullions;
        shapeModel4.TransomsDistances = outDistTransoms;
        break;
      case ShapeType.SloppedFacade:
        SloppedFacadeModel shapeModel5 = (SloppedFacadeModel)staticConstruction.ShapeModel;
        // In these two shapes the first panel supplies the rafters and the top transoms, and the
        // second panel supplies the mullions and the lower transoms.
        shapeModel5.RaftersDistances = outDistMullions;
        shapeModel5.TransomsTopDistances = outDistTransoms;
        shapeModel5.MullionsDistances = outDistMullions2;
        shapeModel5.TransomsDistances = outDistTransoms2;
        break;
      case ShapeType.Veranda:
        VerandaModel shapeModel6 = (VerandaModel)staticConstruction.ShapeModel;
        shapeModel6.RaftersDistances = outDistMullions;
        shapeModel6.TransomsTopDistances = outDistTransoms;
        shapeModel6.MullionsDistances = outDistMullions2;
        shapeModel6.TransomsDistances = outDistTransoms2;
        break;
      }
    }

    //--------------------------------------------------------------------------
    private static void DisableDeflectionOnFixedVerandaBeam(List<StaticBeam> beams) {
      // An empty list changes nothing.
      if(beams.Count == 0)
        return;
      StaticBeam staticBeam1 = beams[0];
      List<StaticBeam>.Enumerator list = beams.GetEnumerator();
      while(list.MoveNext()) {
        StaticBeam current = list.Current;
        // The candidate is replaced whenever either end of the current beam lies below either end
        // of the candidate. For example, with candidate ends at Y 500 and 300, a beam with ends at
        // 400 and 400 replaces it because 400 < 500. The beam that is last chosen this way has its
        // dislocation turned off.
        if(current._begin.PositionY < staticBeam1._begin.PositionY || current._end.PositionY < staticBeam1._begin.PositionY || current._begin.PositionY < staticBeam1._end.PositionY || current._end.PositionY < staticBeam1._end.PositionY) {
          StaticBeam staticBeam2 = current;
          staticBeam1 = staticBeam2;
        }
      }
      staticBeam1._dislocationEnabled = false;
    }

    //--------------------------------------------------------------------------
    private static void GetDistancesForPanel(Static3DFramework framework, StaticPanel panel, ref List<int> outDistMullions, ref List<int> outDistTransoms) {
      // Corner 1 is the shared vertex of the two edges measured. Corners past index 2 are not
      // read.
      StaticNode staticNode1 = panel.Corners[0];
      StaticNode begin = panel.Corners[1];
      StaticNode staticNode2 = panel.Corners[2];
      // Mullions are nodes on edge 1→0 that carry a beam running parallel to edge 1→2. Transoms
      // are the reverse: nodes on edge 1→2 carrying a beam parallel to edge 1→0. Both are measured
      // from corner 1.
      Vect3 vect3_1 = new Vect3(begin.PositionX - staticNode2.PositionX, begin.PositionY - staticNode2.PositionY, begin.PositionZ - staticNode2.PositionZ);
      Vect3 vect3_2 = Vect3.Normalize(vect3_1);
      outDistMullions = GetDistances(framework, begin, staticNode1, vect3_2);
      Vect3 vect3_3 = new Vect3(begin.PositionX - staticNode1.PositionX, begin.PositionY - staticNode1.PositionY, begin.PositionZ - staticNode1.PositionZ);
      Vect3 vect3_4 = Vect3.Normalize(vect3_3);
      outDistTransoms = GetDistances(framework, begin, staticNode2, vect3_4);
    }

    //--------------------------------------------------------------------------
    private static List<int> GetDistances(Static3DFramework framework, StaticNode beginNode, StaticNode endNode, Vect3 correctBeamDir) {
      // Gathers distances from beginNode to each interior node on the segment, turns them into
      // unique sorted values, and returns those values as consecutive integer gaps.
      List<double> doubleList1 = new List<double>();
      Vect3 position1 = beginNode.GetPosition();
      Vect3 position2 = endNode.GetPosition();
      List<StaticNode>.Enumerator node = framework.Nodes.GetEnumerator();
      while(node.MoveNext()) {
        StaticNode current1 = node.Current;
        // The segment's own end nodes are left out, so only intermediate members count.
        if(IsPointOnLine(current1.GetPosition(), position1, position2) && current1 != beginNode && current1 != endNode) {
          bool hasBeamInDirection = false;
          List<StaticBeam>.Enumerator beam = current1.ConnectedBeams.GetEnumerator();
          while(beam.MoveNext()) {
            StaticBeam current2 = beam.Current;
            StaticNode beamBegin = current2._begin;
            StaticNode beamEnd = current2._end;
            Vect3 beamDir;
            // Either way, beamDir points from the beam's far end toward the node being tested. It
            // matches the requested direction when the beam leaves the node heading away from it.
            if(beamBegin == current1)
              beamDir = Vect3.Normalize(new Vect3(beamBegin.PositionX - beamEnd.PositionX, beamBegin.PositionY - beamEnd.PositionY, beamBegin.PositionZ - beamEnd.PositionZ));
            else
              beamDir = Vect3.Normalize(new Vect3(beamEnd.PositionX - beamBegin.PositionX, beamEnd.PositionY - beamBegin.PositionY, beamEnd.PositionZ - beamBegin.PositionZ));
            Vect3 vect = new Vect3(correctBeamDir.x - beamDir.x, correctBeamDir.y - beamDir.y, correctBeamDir.z - beamDir.z);
            // Same 0.1 tolerance on the difference of unit vectors as in GetBeamsInLine.
            if(!(Math.Abs(vect.Length) > 0.1)) {
              hasBeamInDirection = true;
              break;
            }
          }
          if(hasBeamInDirection) {
            Vect3 vect1 = new Vect3(position1.x - current1.PositionX, position1.y - current1.PositionY, position1.z - current1.PositionZ);
            doubleList1.Add(vect1.Length);
          }
        }
      }
      // Drops every later entry within 0.1 of the entry at index1. The index is stepped back after
      // each removal so the element shifted into that slot is still checked. Comparisons are made
      // only against the anchor entry, so 10.0, 10.08 and 10.16 would keep 10.0 and 10.16.
      for(int index1 = 0;index1 < doubleList1.Count;index1++) {
        double nodeDistance = doubleList1[index1];
        int index2 = index1 + 1;
        for(int index3 = index2;index3 < doubleList1.Count;index3++) {
          if(Math.Abs(nodeDistance - doubleList1[index3]) < 0.1) {
            doubleList1.RemoveAt(index3);
            index3 += -1;
          }
        }
      }
      doubleList1.Sort();
      double previousDistance = 0.0;
      double carry = 0.0;
      List<int> intList = new List<int>();
      List<double>.Enumerator enumerator = doubleList1.GetEnumerator();
      while(enumerator.MoveNext()) {
        // The rounding error of each gap is carried into the next gap, so the integers add up
        // close to the last exact distance. For example, 100.4, 200.8 and 301.2 give gaps of 100
        // (carry 0.4), 101 (carry -0.2) and 100, which total 301. Math.Round with no mode rounds
        // .5 to the nearest even number.
        double exactGap = enumerator.Current - previousDistance + carry;
        double roundedGap = Math.Round(exactGap, 0);
        carry = exactGap - roundedGap;
        intList.Add((int)roundedGap);
        previousDistance = enumerator.Current;
      }
      return intList;
    }

    //--------------------------------------------------------------------------
    private static bool IsBeamOnLine(StaticBeam beam, ref Vect3 linePoint1, ref Vect3 linePoint2) {
      // A beam counts as on the segment only if both of its end nodes are within the segment's
      // tolerance.
      return IsNodeOnLine(beam._begin, ref linePoint1, ref linePoint2) && IsNodeOnLine(beam._end, ref linePoint1, ref linePoint2);
    }

    //--------------------------------------------------------------------------
    private static bool IsNodeOnLine(StaticNode node, ref Vect3 linePoint1, ref Vect3 linePoint2) {
      // Uses the same distance-sum test as IsPointOnLine, but works directly on the node's
      // coordinates.
      Vect3 vect3_1 = new Vect3(linePoint1.x - node.PositionX, linePoint1.y - node.PositionY, linePoint1.z - node.PositionZ);
      Vect3 vect3_2 = new Vect3(linePoint2.x - node.PositionX, linePoint2.y - node.PositionY, linePoint2.z - node.PositionZ);
      Vect3 vect3_3 = new Vect3(linePoint1.x - linePoint2.x, linePoint1.y - linePoint2.y, linePoint1.z - linePoint2.z);
      double length = vect3_2.Length + vect3_1.Length;
      return Math.Abs(length - vect3_3.Length) < 0.1;
    }
    //--------------------------------------------------------------------------
    internal unsafe H_StaticNode* MakeNode(double posX, double posY) {
      // Creates the node with Z set to 0.
      return MakeNode(posX, posY, 0.0);
    }

    //--------------------------------------------------------------------------
    internal unsafe H_StaticBeam* MakeBeam(H_StaticNode* node1, H_StaticNode* node2, H_StaticBeam.BeamType beamType, int panelID, LimitChannelDisplacementType limitType) {
      // These overloads fill in a turn angle of 0 and a limit type of None when the caller does
      // not give them.
      return MakeBeam(node1, node2, beamType, panelID, 0.0, limitType);
    }

    //--------------------------------------------------------------------------
    internal unsafe H_StaticBeam* MakeBeam(H_StaticNode* node1, H_StaticNode* node2, H_StaticBeam.BeamType beamType, int panelID, double turnAngle) {
      return MakeBeam(node1, node2, beamType, panelID, turnAngle, LimitChannelDisplacementType.None);
    }

    //--------------------------------------------------------------------------
    internal unsafe H_StaticBeam* MakeBeam(H_StaticNode* node1, H_StaticNode* node2, H_StaticBeam.BeamType beamType, int panelID) {
      return MakeBeam(node1, node2, beamType, panelID, 0.0, LimitChannelDisplacementType.None);
    }

    //--------------------------------------------------------------------------
    private unsafe void AddLimitTypeToBeam(H_StaticBeam* beam, LimitChannelDisplacementType limitType) {
      // Writes the raw limit type onto the native beam first. The limit table held by this helper
      // is then applied to that beam.
      Geometry.SetLimitChannelDisplacement(beam, (int)limitType);
      UpdateLimitChannelDisplacement(beam, limitChannelDisplacement);
      System.GC.KeepAlive(this);
    }

    //--------------------------------------------------------------------------
    private static unsafe bool GetLimitChannelDisplacement(LimitChannelDisplacementType limitType, StaticLimitChannelDisplacement limits, double beamLength, int beamId, int* outAbsTypeX, int* outRelTypeX, int* outAbsTypeY, int* outRelTypeY) {
      LimitChannelDisplacementType displacementType1;
      LimitChannelDisplacementType displacementType2;
      // A value with the custom flag set is handled here and never reaches the switch. It uses a
      // single absolute id for both axes and no relative id (-1).
      if((limitType & LimitChannelDisplacementType.CustomLimitForBeam) != 0) {
        int absoluteId = limits.VerifyAbsoluteId((int)limitType);
        *outAbsTypeX = absoluteId;
        // If the id is not found, only outAbsTypeX has been written (with -1). The other three
        // outputs are left as they were.
        if(absoluteId == -1)
          return false;
        *outRelTypeX = -1;
        *outAbsTypeY = *outAbsTypeX;
        *outRelTypeY = *outRelTypeX;
        return true;
      }
      switch(limitType) {
      case LimitChannelDisplacementType.Rafter:
      case LimitChannelDisplacementType.None:
      case LimitChannelDisplacementType.Mullion:
      case LimitChannelDisplacementType.TransomIX:
      case LimitChannelDisplacementType.TransomIY:
      case LimitChannelDisplacementType.Roof:
      case LimitChannelDisplacementType.Facade: {
        int id = limits.VerifyAbsoluteId((int)limitType);
        *outAbsTypeX = id;
        if(id == -1)
          return false;
        // A relative limit below -1 means no relative id is used, so -1 is stored. Single-axis
        // types give the same ids for X and Y.
        if(limits.GetRelLimit(limitType) < -1)
          *outRelTypeX = -1;
        else
          *outRelTypeX = limits.GetRelativeId((int)limitType);
        *outAbsTypeY = *outAbsTypeX;
        *outRelTypeY = *outRelTypeX;
        return true;
      }
      case LimitChannelDisplacementType.TransomIX | LimitChannelDisplacementType.TransomIY:
        // For the combined IX|IY values, the X outputs are resolved from the IY type and the Y
        // outputs from the IX type.
        displacementType2 = LimitChannelDisplacementType.TransomIY;
        displacementType1 = LimitChannelDisplacementType.TransomIX;
        break;
      case LimitChannelDisplacementType.RoofTransomIX | LimitChannelDisplacementType.RoofTransomIY:
        displacementType2 = LimitChannelDisplacementType.RoofTransomIY;
        displacementType1 = LimitChannelDisplacementType.RoofTransomIX;
        break;
      case LimitChannelDisplacementType.FacadeTransomIX | LimitChannelDisplacementType.FacadeTransomIY:
        displacementType2 = LimitChannelDisplacementType.FacadeTransomIY;
        displacementType1 = LimitChannelDisplacementType.FacadeTransomIX;
        break;
      case LimitChannelDisplacementType.EaveTransomIX | LimitChannelDisplacementType.EaveTransomIY:
        displacementType2 = LimitChannelDisplacementType.EaveTransomIY;
        displacementType1 = LimitChannelDisplacementType.EaveTransomIX;
        break;
      default:
        // Any other combination of flags is rejected with an exception instead of a false return.
        throw new NotImplementedException("Limit case not implemented");
      }
      *outAbsTypeX = limits.VerifyAbsoluteId((int)displacementType2);
      int absoluteIdY = limits.VerifyAbsoluteId((int)displacementType1);
      *outAbsTypeY = absoluteIdY;
      // Relative ids are written only when both absolute ids exist. On a false return, only the
      // two absolute outputs have been set.
      if(*outAbsTypeX != -1 && absoluteIdY != -1) {
        if(limits.GetRelLimit(displacementType2) < -1)
          *outRelTypeX = -1;
        else
          *outRelTypeX = limits.GetRelativeId((int)displacementType2);
        if(limits.GetRelLimit(displacementType1) < -1)
          *outRelTypeY = -1;
        else
          *outRelTypeY = limits.GetRelativeId((int)displacementType1);
        return true;
      } else
        return false;
    }

    //--------------------------------------------------------------------------
    private static StaticViewSupportFixation CreateFixation(StaticNode fixNode, Vect3 angle, int rowID, BeamLoadSupportType type, List<StaticNode> refAllNodes, ref int fixationCounter) {
      // The counter is incremented before it is used, so a counter starting at 0 gives the first
      // fixation id 1.
      ++fixationCounter;
      StaticViewSupportFixation viewSupportFixation = new StaticViewSupportFixation(fixationCounter, rowID);
      switch(type) {
      case BeamLoadSupportType.BLST_PINNED:
        viewSupportFixation.Type = StaticSupportDisplayType.SSDT_PINNED;
        break;
      case BeamLoadSupportType.BLST_MOVE:
        viewSupportFixation.Type = StaticSupportDisplayType.SSDT_MOVABLE;
        break;
      default:
        // An unsupported type throws here, before the node is linked, so no half-built support is
        // left attached to the node.
        throw new Exception("ShapeGeometryHelper::CreateFixation : load type not implemented");
      }
      viewSupportFixation.Node = fixNode;
      // Registers the support on its node, so the node's support list and the fixation stay linked
      // to each other.
      viewSupportFixation.Node.ConnectedSupports.Add(viewSupportFixation);
      viewSupportFixation.Rotation = angle;
      // The native support type is taken from the numeric value of the load-support enum.
      viewSupportFixation._nativeType = (ESupportType)type;
      switch(type) {
      case BeamLoadSupportType.BLST_PINNED:
        // A pinned support fixes all three translations and leaves every rotation free.
        viewSupportFixation._fixedUX = true;
        viewSupportFixation._fixedUY = true;
        viewSupportFixation._fixedUZ = true;
        viewSupportFixation._fixedRX = false;
        viewSupportFixation._fixedRY = false;
        viewSupportFixation._fixedRZ = false;
        break;
      case BeamLoadSupportType.BLST_MOVE:
        // A movable support fixes only UZ, so it can still slide in X and Y.
        viewSupportFixation._fixedUX = false;
        viewSupportFixation._fixedUY = false;
        viewSupportFixation._fixedUZ = true;
        viewSupportFixation._fixedRX = false;
        viewSupportFixation._fixedRY = false;
        viewSupportFixation._fixedRZ = false;
        break;
      default:
        throw new Exception("ShapeGeometryHelper::CreateFixation : support type not implemented");
      }
      return viewSupportFixation;
    }

    //--------------------------------------------------------------------------
    private static StaticViewSupportFixation CreateFixation(Vect3 position, Vect3 angle, int rowID, BeamLoadSupportType type, List<StaticNode> refAllNodes, ref int nodeIdCounter, ref int fixationCounter) {
      StaticNode staticNode = null;
      // Reuses the first node in list order that lies closer than 5.0 to the position, which is
      // not always the nearest node.
      List<StaticNode>.Enumerator node = refAllNodes.GetEnumerator();
      while(node.MoveNext()) {
        StaticNode nd = node.Current;
        Vect3 vect = new Vect3(nd.PositionX - position.x, nd.PositionY - position.y, nd.PositionZ - position.z);
        if(vect.Length < 5.0) {
          staticNode = nd;
          break;
        }
      }
      if(staticNode == null) {
        // A new node takes the next id from the caller's counter and is added to the shared node
        // list, so later calls can reuse it.
        ++nodeIdCounter;
        staticNode = new StaticNode(nodeIdCounter);
        staticNode.SetPosition(position);
        refAllNodes.Add(staticNode);
      }
      return CreateFixation(staticNode, angle, rowID, type, refAllNodes, ref fixationCounter);
    }

    //--------------------------------------------------------------------------
    private static Vect3 GetPointOnLine(Vect3 begin, Vect3 end, double distance) {
      // Returns begin plus the unit direction toward end, scaled by distance. For example, begin
      // (0,0,0), end (0,10,0) and distance 4 give (0,4,0). A negative distance lands behind begin.
      double x = begin.x;
      double y = begin.y;
      double z = begin.z;
      Vect3 input = new Vect3(end.x - x, end.y - y, end.z - z);
      Vect3 vect3 = Vect3.Normalize(input);
      return new Vect3(vect3.x * distance + x, vect3.y * distance + y, vect3.z * distance + z);
    }

    //--------------------------------------------------------------------------
    private static List<int> ReverseDistances(List<int> distances, int fullLength) {
      // Takes gaps measured from one end and returns the same number of gaps measured from the
      // other end. The remainder fullLength - sum becomes the first gap.
      List<int> distances1 = new List<int>(distances.Count);
      int totalDistance = 0;
      for(int index = 0;index < distances.Count;++index)
        totalDistance += distances[index];
      int nextDistance = fullLength - totalDistance;
      // For example, gaps [100, 200] with fullLength 500 place members at 100 and 300. Measured
      // from the far end these sit at 200 and 400, so the result is [200, 200]. The first input
      // gap drops out of the result.
      for(int index = distances.Count - 1;index >= 0;--index) {
        distances1.Add(nextDistance);
        nextDistance = distances[index];
      }
      return distances1;
    }

    //--------------------------------------------------------------------------
    private static bool ArePointsInLine(Vect3 p1, Vect3 p2, Vect3 p3, Vect3 p4) {
      // The points are collinear in the order p1, p2, p3, p4 when the path through them is as long
      // as the straight line from p1 to p4, within ±0.1.
      Vect3 vect3_1 = new Vect3(p1.x - p2.x, p1.y - p2.y, p1.z - p2.z);
      double length1 = vect3_1.Length;
      Vect3 vect3_2 = new Vect3(p2.x - p3.x, p2.y - p3.y, p2.z - p3.z);
      double length2 = vect3_2.Length;
      Vect3 vect3_3 = new Vect3(p3.x - p4.x, p3.y - p4.y, p3.z - p4.z);
      double length3 = vect3_3.Length;
      Vect3 vect3_4 = new Vect3(p1.x - p4.x, p1.y - p4.y, p1.z - p4.z);
      // For example, (0,0,0), (2,0,0), (5,0,0) and (9,0,0) give 2 + 3 + 4 - 9 = 0, which is true.
      // Swapping p2 and p3 adds 4 to the path, which is false.
      double input = length2 + length1 + length3 - vect3_4.Length;
      return input < 0.1 && input > -0.1;
    }

    //--------------------------------------------------------------------------
    private static bool IsPointOnLine(Vect3 point, Vect3 linePoint1, Vect3 linePoint2) {
      // A point lies on the segment when its distances to the two ends add up to the segment
      // length. For the segment from (0,0,0) to (10,0,0), the point (4,0,0) gives 6 + 4 = 10,
      // which is true. The point (4,3,0) gives about 5 + 6.71 = 11.71, which is false.
      Vect3 vect3_1 = new Vect3(linePoint1.x - point.x, linePoint1.y - point.y, linePoint1.z - point.z);
      Vect3 vect3_2 = new Vect3(linePoint2.x - point.x, linePoint2.y - point.y, linePoint2.z - point.z);
      Vect3 vect3_3 = new Vect3(linePoint1.x - linePoint2.x, linePoint1.y - linePoint2.y, linePoint1.z - linePoint2.z);
      double input = vect3_2.Length + vect3_1.Length;
      return Math.Abs(input - vect3_3.Length) < 0.1;
    }

    //--------------------------------------------------------------------------
    protected virtual void Dispose(bool disposing) {
      // Native resources are released only on an explicit Dispose. The disposing=false path does
      // nothing.
      if(disposing)
        ReleaseNativeResources();
    }

    //--------------------------------------------------------------------------
    public void Dispose() {
      Dispose(true);
      // After an explicit release, the runtime is told not to run finalization for this instance.
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
