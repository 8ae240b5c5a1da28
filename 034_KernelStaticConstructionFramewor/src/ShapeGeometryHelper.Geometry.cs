using System;
using System.Collections.Generic;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using StaticCalcModule;

namespace Kernel.StaticConstruction.FrameworkHelper {
  /// <summary>
  /// The geometry of the shapes: each shape model gives its panels (four corners each) and the
  /// members that divide them, built as native nodes, beams and panels in one statics object; the
  /// construction's 3D framework is then read back from that object.
  ///
  /// Axes: x runs along the construction's length, y up, z away from the front (the depth of a
  /// roof). A panel's corners go round as c0 (x = length, first edge), c1 (x = 0, first edge), c2
  /// (x = 0, second edge), c3 (x = length, second edge): the "cross" members (mullions, rafters,
  /// vents) run from the first edge to the second, the "along" members (transoms) run parallel to
  /// the first edge. Member counts are the inner members; the edges of a panel are members of the
  /// same kind as the inner members parallel to them. A spacing list of the shape (first item from
  /// corner c1, then the gaps) is used when it holds one value per inner member, otherwise the
  /// members are spread evenly. A construction stands on its outer horizontal edges (those that
  /// no other panel shares: sill and lintel, eave and wall head, ground): each of their nodes
  /// gets a pinned support, which the support tool keeps there (RemoveAllSupportsNotOnCircuit);
  /// a facade stands on the top and bottom rows its user chooses, a beam on its own supports.
  /// </summary>
  public partial class ShapeGeometryHelper {
    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* currentObject;
    private readonly List<IntPtr> ownedObjects = new List<IntPtr>();
    // The node rows of the first and second edges of the panels made in the current object.
    private readonly List<List<IntPtr>> horizontalEdges = new List<List<IntPtr>>();

    private struct MemberKind {
      public H_StaticBeam.BeamType Type;
      public LimitChannelDisplacementType Limit;
      public MemberKind(H_StaticBeam.BeamType type, LimitChannelDisplacementType limit) {
        Type = type;
        Limit = limit;
      }
    }

    private static readonly MemberKind Mullion = new MemberKind(H_StaticBeam.BeamType.LV, LimitChannelDisplacementType.Mullion);
    private static readonly MemberKind Transom = new MemberKind(H_StaticBeam.BeamType.LH, LimitChannelDisplacementType.TransomIX | LimitChannelDisplacementType.TransomIY);
    private static readonly MemberKind Rafter = new MemberKind(H_StaticBeam.BeamType.LVL, LimitChannelDisplacementType.Rafter);
    private static readonly MemberKind RoofTransom = new MemberKind(H_StaticBeam.BeamType.Lr, LimitChannelDisplacementType.RoofTransomIX | LimitChannelDisplacementType.RoofTransomIY);
    private static readonly MemberKind FacadeTransom = new MemberKind(H_StaticBeam.BeamType.LH, LimitChannelDisplacementType.FacadeTransomIX | LimitChannelDisplacementType.FacadeTransomIY);
    private static readonly MemberKind EaveTransom = new MemberKind(H_StaticBeam.BeamType.La, LimitChannelDisplacementType.EaveTransomIX | LimitChannelDisplacementType.EaveTransomIY);

    //--------------------------------------------------------------------------
    /// <summary>
    /// The node at the position: one made before within 0.1 of it (where panels meet), else a new
    /// one.
    /// </summary>
    internal unsafe H_StaticNode* MakeNode(double posX, double posY, double posZ) {
      foreach(IntPtr p in Statics.Nodes(CurrentObject())) {
        NodeRecord* n = (NodeRecord*)p;
        if(new Vect3(n->X - posX, n->Y - posY, n->Z - posZ).Length < 0.1)
          return (H_StaticNode*)n;
      }
      return Statics.NewNode(CurrentObject(), nodeId++, posX, posY, posZ);
    }

    //--------------------------------------------------------------------------
    internal unsafe H_StaticBeam* MakeBeam(H_StaticNode* node1, H_StaticNode* node2, H_StaticBeam.BeamType beamType, int panelID, double turnAngle, LimitChannelDisplacementType limitType) {
      H_StaticBeam* beam = Statics.NewBeam(CurrentObject(), beamId++, node1, node2, (int)beamType, panelID, turnAngle);
      AddLimitTypeToBeam(beam, limitType);
      return beam;
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* CurrentObject() {
      if(currentObject == null) {
        currentObject = Statics.NewObject();
        ownedObjects.Add((IntPtr)currentObject);
      }
      return currentObject;
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* BeginObject() {
      currentObject = null;
      horizontalEdges.Clear();
      return CurrentObject();
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* SupportOuterEdges(H_StaticsObject* o) {
      HashSet<IntPtr> supported = new HashSet<IntPtr>();
      foreach(List<IntPtr> row in horizontalEdges) {
        if(horizontalEdges.Exists(other => other != row && new HashSet<IntPtr> { other[0], other[other.Count - 1] }.SetEquals(new[] { row[0], row[row.Count - 1] })))
          continue;
        foreach(IntPtr node in row)
          if(supported.Add(node))
            Statics.NewSupport(o, supportId++, (H_StaticNode*)node, (int)ESupportType.SSDT_PINNED);
      }
      return o;
    }

    //--------------------------------------------------------------------------
    private unsafe void ReleaseNativeResources() {
      foreach(IntPtr o in ownedObjects)
        Statics.ReleaseObject((H_StaticsObject*)o);
      ownedObjects.Clear();
      currentObject = null;
      if(windLoadSettings != null) {
        NativeHeap.Free(windLoadSettings);
        windLoadSettings = null;
      }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Writes the limit ids of a native beam from its limit type; a beam whose limits are not
    /// set, or not known, gets -1 for each.
    /// </summary>
    private static unsafe void UpdateLimitChannelDisplacement(H_StaticBeam* beam, StaticLimitChannelDisplacement limits) {
      BeamRecord* b = (BeamRecord*)beam;
      b->AbsX = b->RelX = b->AbsY = b->RelY = -1;
      if(limits == null)
        return;
      NodeRecord* n1 = (NodeRecord*)b->Begin;
      NodeRecord* n2 = (NodeRecord*)b->End;
      double length = new Vect3(n1->X - n2->X, n1->Y - n2->Y, n1->Z - n2->Z).Length;
      int absX, relX, absY, relY;
      if(GetLimitChannelDisplacement((LimitChannelDisplacementType)b->LimitType, limits, length, b->Id, &absX, &relX, &absY, &relY)) {
        b->AbsX = absX;
        b->RelX = relX;
        b->AbsY = absY;
        b->RelY = relY;
      }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Sets the limit ids of every beam of the construction's framework from its limit type and
    /// the construction's limits. With onlyDislocationEnabled, a beam whose deflection is not
    /// checked gets no limits.
    /// </summary>
    public static unsafe void UpdateLimitChannelDisplacement(ModelWrapper.StaticConstruction staticConstruction, bool onlyDislocationEnabled) {
      if(staticConstruction.Framework == null)
        return;
      foreach(StaticBeam beam in staticConstruction.Framework.Beams) {
        int absX = -1, relX = -1, absY = -1, relY = -1;
        double length = new Vect3(beam._begin.PositionX - beam._end.PositionX, beam._begin.PositionY - beam._end.PositionY, beam._begin.PositionZ - beam._end.PositionZ).Length;
        bool checkedBeam = !onlyDislocationEnabled || beam._dislocationEnabled;
        if(!checkedBeam || staticConstruction.LimitChannelDisplacements == null
           || !GetLimitChannelDisplacement((LimitChannelDisplacementType)beam._limitType, staticConstruction.LimitChannelDisplacements, length, beam.ID, &absX, &relX, &absY, &relY))
          absX = relX = absY = relY = -1;
        beam._limitAbsoluteXId = absX;
        beam._limitRelativeXId = relX;
        beam._limitAbsoluteYId = absY;
        beam._limitRelativeYId = relY;
      }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Builds the geometry of the construction's shape and its 3D framework. The native geometry
    /// stays with the construction, which UpdateInternal3DFramework reads again.
    /// </summary>
    public unsafe void UpdateGeometry(ModelWrapper.StaticConstruction staticConstruction) {
      if(staticConstruction.ShapeModel == null)
        return;
      limitChannelDisplacement = staticConstruction.LimitChannelDisplacements;
      H_StaticsObject* geometry = GenerateGeometry(staticConstruction.ShapeModel);
      ownedObjects.Remove((IntPtr)geometry);
      staticConstruction.SetGeometry(geometry);
      UpdateInternal3DFramework(staticConstruction);
      System.GC.KeepAlive(this);
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Rebuilds the construction's 3D framework from its native geometry: nodes, beams with their
    /// limits, panels, supports and point loads (each put again where it stood, on the member
    /// there), then the support fixations of the shape; the veranda's lowest facade beam stands on
    /// the ground and is not checked for deflection.
    /// </summary>
    public static unsafe void UpdateInternal3DFramework(ModelWrapper.StaticConstruction staticConstruction) {
      H_StaticsObject* geometry = staticConstruction.GetGeometry();
      if(geometry == null)
        return;
      Static3DFramework framework = new Static3DFramework(staticConstruction.DivideMullionsInsteadTransoms);
      Dictionary<IntPtr, StaticNode> nodes = new Dictionary<IntPtr, StaticNode>();
      Dictionary<IntPtr, StaticBeam> beams = new Dictionary<IntPtr, StaticBeam>();
      foreach(IntPtr p in Statics.Nodes(geometry)) {
        StaticNode node = new StaticNode((H_StaticNode*)p);
        nodes.Add(p, node);
        framework.Nodes.Add(node);
      }
      foreach(IntPtr p in Statics.Beams(geometry)) {
        BeamRecord* b = (BeamRecord*)p;
        StaticBeam beam = new StaticBeam(b->Id);
        beam._begin = nodes[(IntPtr)b->Begin];
        beam._end = nodes[(IntPtr)b->End];
        beam._beamType = (H_StaticBeam.BeamType)b->BeamType;
        beam._panelID = b->PanelId;
        beam._turnAngle = b->TurnAngle;
        beam._limitType = b->LimitType;
        beam._limitAbsoluteXId = b->AbsX;
        beam._limitRelativeXId = b->RelX;
        beam._limitAbsoluteYId = b->AbsY;
        beam._limitRelativeYId = b->RelY;
        beams.Add(p, beam);
        framework.Beams.Add(beam);
      }
      foreach(IntPtr p in Statics.Panels(geometry)) {
        PanelRecord* r = (PanelRecord*)p;
        StaticPanel panel = new StaticPanel(r->Id);
        panel.Corners.Add(nodes[(IntPtr)r->C0]);
        panel.Corners.Add(nodes[(IntPtr)r->C1]);
        panel.Corners.Add(nodes[(IntPtr)r->C2]);
        panel.Corners.Add(nodes[(IntPtr)r->C3]);
        panel.DeadLoad = r->DeadLoad;
        panel.AttachCorners();
        framework.Panels.Add(panel);
      }
      foreach(IntPtr p in Statics.Supports(geometry)) {
        SupportRecord* r = (SupportRecord*)p;
        StaticSupport support = new StaticSupport(r->Id);
        support._nativeType = (ESupportType)r->Type;
        support.Type = r->Type == (int)ESupportType.SSDT_FIXED ? StaticSupportDisplayType.SSDT_FIXED : r->Type == (int)ESupportType.SSDT_MOVABLE ? StaticSupportDisplayType.SSDT_MOVABLE : StaticSupportDisplayType.SSDT_PINNED;
        // A fixed support holds every translation and rotation, a pinned one the translations,
        // a movable one UZ only.
        support._fixedUX = support._fixedUY = r->Type != (int)ESupportType.SSDT_MOVABLE;
        support._fixedUZ = true;
        support._fixedRX = support._fixedRY = support._fixedRZ = r->Type == (int)ESupportType.SSDT_FIXED;
        support.Node = nodes[(IntPtr)r->Node];
        support.Node.ConnectedSupports.Add(support);
        framework.Supports.Add(support);
      }
      foreach(IntPtr p in Statics.PointLoads(geometry)) {
        PointLoadRecord* r = (PointLoadRecord*)p;
        StaticPointLoad load = new StaticPointLoad(r->Id) { FX = r->FX, FY = r->FY, FZ = r->FZ, MX = r->MX, MY = r->MY, MZ = r->MZ };
        load.SetParent(beams[(IntPtr)r->Beam]);
        load._savedPosition = new Vect3(r->X, r->Y, r->Z);
        framework.PointLoads.Add(load);
      }
      framework.CalculateIDs();
      framework.GetFixationDef(staticConstruction.ShapeModel);
      framework.SetDivideMullionsInsteadTransoms(staticConstruction.DivideMullionsInsteadTransoms);
      if(staticConstruction.ShapeModel.ShapeType == ShapeType.Veranda && framework.Panels.Count == 2) {
        List<StaticBeam> facadeBeams = new List<StaticBeam>();
        foreach(StaticBeam beam in framework.Beams)
          if(beam._panelID == framework.Panels[1].ID && Math.Abs(beam._begin.PositionY - beam._end.PositionY) < 0.1)
            facadeBeams.Add(beam);
        DisableDeflectionOnFixedVerandaBeam(facadeBeams);
      }
      framework.UpdateWireframeModel();
      staticConstruction.Framework = framework;
      UpdateLimitChannelDisplacement(staticConstruction);
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Writes the construction's 3D framework, as edited, back as its native geometry: its
    /// nodes, its beams with their limits, its panels, its supports (the fixations of the shape's
    /// rows aside, which the framework makes again) and the point loads on its beams.
    /// </summary>
    public static unsafe void Internal3DFrameworkToNative(ModelWrapper.StaticConstruction staticConstruction) {
      Static3DFramework framework = staticConstruction.Framework;
      if(framework == null)
        return;
      H_StaticsObject* geometry = Statics.NewObject();
      Dictionary<StaticNode, IntPtr> nodes = new Dictionary<StaticNode, IntPtr>();
      Dictionary<StaticBeam, IntPtr> beams = new Dictionary<StaticBeam, IntPtr>();
      foreach(StaticNode node in framework.Nodes)
        nodes[node] = (IntPtr)Statics.NewNode(geometry, node.ID, node.PositionX, node.PositionY, node.PositionZ);
      foreach(StaticBeam beam in framework.Beams) {
        BeamRecord* b = (BeamRecord*)Statics.NewBeam(geometry, beam.ID, (H_StaticNode*)nodes[beam._begin], (H_StaticNode*)nodes[beam._end], (int)beam._beamType, beam._panelID, beam._turnAngle);
        b->LimitType = beam._limitType;
        b->AbsX = beam._limitAbsoluteXId;
        b->RelX = beam._limitRelativeXId;
        b->AbsY = beam._limitAbsoluteYId;
        b->RelY = beam._limitRelativeYId;
        beams[beam] = (IntPtr)b;
      }
      foreach(StaticPanel panel in framework.Panels) {
        if(panel.Corners.Count != 4)
          continue;
        Statics.NewPanel(geometry, panel.ID, panel.DeadLoad, (H_StaticNode*)nodes[panel.Corners[0]], (H_StaticNode*)nodes[panel.Corners[1]],
                         (H_StaticNode*)nodes[panel.Corners[2]], (H_StaticNode*)nodes[panel.Corners[3]]);
      }
      foreach(StaticSupport support in framework.Supports)
        if(!(support is StaticViewSupportFixation) && support.Node != null && nodes.ContainsKey(support.Node))
          Statics.NewSupport(geometry, support.ID, (H_StaticNode*)nodes[support.Node], (int)support._nativeType);
      foreach(StaticPointLoad load in framework.PointLoads) {
        IntPtr beam;
        if(load._parent == null || !beams.TryGetValue(load._parent, out beam))
          continue;
        Vect3 position = load.GetPosition();
        Statics.NewPointLoad(geometry, load.ID, (H_StaticBeam*)beam, position.x, position.y, position.z, load.FX, load.FY, load.FZ, load.MX, load.MY, load.MZ);
      }
      staticConstruction.SetGeometry(geometry);
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// The fixations of one panel's support rows. A row given by two nodes puts a fixation on
    /// every node of the framework between them; a row given by a distance lies across the panel
    /// at that distance from its second edge (c2-c3) towards its first, with a fixation where it
    /// meets each cross member (a new node where none stands within 5).
    /// </summary>
    public static List<StaticViewSupportFixation> MakeSupportFixations(StaticPanel panel, List<StaticInternalSupportFixation> fixations, List<StaticNode> allNodes, ref int nodeIdCounter, ref int fixationCounter) {
      List<StaticViewSupportFixation> ret = new List<StaticViewSupportFixation>();
      if(fixations == null || panel.Corners.Count != 4)
        return ret;
      Vect3 c0 = panel.Corners[0].GetPosition();
      Vect3 c1 = panel.Corners[1].GetPosition();
      Vect3 c2 = panel.Corners[2].GetPosition();
      Vect3 c3 = panel.Corners[3].GetPosition();
      Vect3 angle = panel.NormalToPlane;
      foreach(StaticInternalSupportFixation fixation in fixations) {
        if(fixation.Type == BeamLoadSupportType.None)
          continue;
        if(fixation.BeginNode != null && fixation.EndNode != null) {
          Vect3 begin = fixation.BeginNode.GetPosition();
          Vect3 end = fixation.EndNode.GetPosition();
          foreach(StaticNode node in new List<StaticNode>(allNodes)) {
            if(node.ConnectedBeams.Count > 0 && IsPointOnLine(node.GetPosition(), begin, end))
              ret.Add(CreateFixation(node, angle, fixation.RowId, fixation.Type, allNodes, ref fixationCounter));
          }
          continue;
        }
        // The cross members meet the second edge at these nodes.
        Vect3 crossDir = Vect3.Normalize(new Vect3(c1.x - c2.x, c1.y - c2.y, c1.z - c2.z));
        foreach(StaticNode node in new List<StaticNode>(allNodes)) {
          Vect3 top = node.GetPosition();
          if(!IsPointOnLine(top, c2, c3))
            continue;
          bool crossMember = false;
          foreach(StaticBeam beam in node.ConnectedBeams) {
            StaticNode other = beam._begin == node ? beam._end : beam._begin;
            Vect3 dir = Vect3.Normalize(new Vect3(other.PositionX - top.x, other.PositionY - top.y, other.PositionZ - top.z));
            if(new Vect3(dir.x - crossDir.x, dir.y - crossDir.y, dir.z - crossDir.z).Length < 0.1) {
              crossMember = true;
              break;
            }
          }
          if(!crossMember)
            continue;
          Vect3 bottom = new Vect3(top.x + c1.x - c2.x, top.y + c1.y - c2.y, top.z + c1.z - c2.z);
          Vect3 position = GetPointOnLine(top, bottom, fixation.Distance);
          ret.Add(CreateFixation(position, angle, fixation.RowId, fixation.Type, allNodes, ref nodeIdCounter, ref fixationCounter));
        }
      }
      return ret;
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* GenerateGeometryForWindow(WindowModel model) {
      H_StaticsObject* o = BeginObject();
      int vents = model.NumberOfVents;
      MakePanel(new Vect3(model.Length, 0, 0), new Vect3(0, 0, 0), new Vect3(0, model.Height, 0), new Vect3(model.Length, model.Height, 0),
                vents > 1 ? vents - 1 : 0, model.VentDistances, Mullion, 0, null, Transom, facadeDeadLoad);
      return SupportOuterEdges(o);
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* GenerateGeometryForCompositeConstruction(CompositeConstructionModel model) {
      H_StaticsObject* o = BeginObject();
      MakePanel(new Vect3(model.Width, 0, 0), new Vect3(0, 0, 0), new Vect3(0, model.Height, 0), new Vect3(model.Width, model.Height, 0),
                model.Mullions, model.MullionsDistances, Mullion, model.Transoms, model.TransomsDistances, Transom, facadeDeadLoad);
      return SupportOuterEdges(o);
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* GenerateGeometryForOnePane(OnePaneModel model) {
      H_StaticsObject* o = BeginObject();
      MakePanel(new Vect3(model.Length, 0, 0), new Vect3(0, 0, 0), new Vect3(0, model.Height, model.B), new Vect3(model.Length, model.Height, model.B),
                model.Rafters, model.RaftersDistances, Rafter, model.Transoms, model.TransomsDistances, RoofTransom, roofDeadLoad);
      return SupportOuterEdges(o);
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Two roof panes meeting at the ridge: the first rises H1 over B1 from its eave, the second
    /// rises H2 over B2 from the other eave.
    /// </summary>
    private unsafe H_StaticsObject* GenerateGeometryForTwoPanes(TwoPanesModel model) {
      H_StaticsObject* o = BeginObject();
      double l = model.Length;
      Vect3 ridge0 = new Vect3(0, model.H1, model.B1);
      Vect3 ridge1 = new Vect3(l, model.H1, model.B1);
      MakePanel(new Vect3(l, 0, 0), new Vect3(0, 0, 0), ridge0, ridge1,
                model.Rafters, model.RaftersDistances, Rafter, model.TransomsLeft, model.TransomsLeftDistances, RoofTransom, roofDeadLoad);
      double eave = model.H1 - model.H2, back = model.B1 + model.B2;
      MakePanel(new Vect3(l, eave, back), new Vect3(0, eave, back), ridge0, ridge1,
                model.Rafters, model.RaftersDistances, Rafter, model.TransomsRight, model.TransomsRightDistances, RoofTransom, roofDeadLoad);
      return SupportOuterEdges(o);
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* GenerateGeometryForFacade(FacadeModel model) {
      H_StaticsObject* o = BeginObject();
      MakePanel(new Vect3(model.Length, 0, 0), new Vect3(0, 0, 0), new Vect3(0, model.Height, 0), new Vect3(model.Length, model.Height, 0),
                model.Mullions, model.MullionsDistances, Mullion, model.Transoms, model.TransomsDistances, FacadeTransom, facadeDeadLoad);
      return o;
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// A facade of height H2 with a roof pane on its top edge that rises H1 over B away from it.
    /// The roof is the first panel.
    /// </summary>
    private unsafe H_StaticsObject* GenerateGeometryForSlopedFacade(SloppedFacadeModel model) {
      H_StaticsObject* o = BeginObject();
      double l = model.Length, h2 = model.H2;
      MakePanel(new Vect3(l, h2, 0), new Vect3(0, h2, 0), new Vect3(0, h2 + model.H1, model.B), new Vect3(l, h2 + model.H1, model.B),
                model.Rafters, model.RaftersDistances, Rafter, model.TransomsTop, model.TransomsTopDistances, RoofTransom, roofDeadLoad, EaveTransom);
      MakePanel(new Vect3(l, 0, 0), new Vect3(0, 0, 0), new Vect3(0, h2, 0), new Vect3(l, h2, 0),
                model.Mullions, model.MullionsDistances, Mullion, model.Transoms, model.TransomsDistances, FacadeTransom, facadeDeadLoad, null, EaveTransom);
      return SupportOuterEdges(o);
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// A veranda: a roof pane from the wall, H1 above the front, down over B to the top of a front
    /// facade of height H2. The roof is the first panel.
    /// </summary>
    private unsafe H_StaticsObject* GenerateGeometryForVeranda(VerandaModel model) {
      H_StaticsObject* o = BeginObject();
      double l = model.Length, h2 = model.H2, b = model.B;
      MakePanel(new Vect3(l, h2, b), new Vect3(0, h2, b), new Vect3(0, h2 + model.H1, 0), new Vect3(l, h2 + model.H1, 0),
                model.Rafters, model.RaftersDistances, Rafter, model.TransomsTop, model.TransomsTopDistances, RoofTransom, roofDeadLoad, EaveTransom);
      MakePanel(new Vect3(l, 0, b), new Vect3(0, 0, b), new Vect3(0, h2, b), new Vect3(l, h2, b),
                model.Mullions, model.MullionsDistances, Mullion, model.Transoms, model.TransomsDistances, FacadeTransom, facadeDeadLoad, null, EaveTransom);
      return SupportOuterEdges(o);
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// One beam along x on its supports: a pinned one at each inner support (a node there) and
    /// the chosen ones at its begin and end (a BeamLoadSupportType codes a support as
    /// ESupportType does).
    /// </summary>
    private unsafe H_StaticsObject* GenerateGeometryForBeam(BeamModel model) {
      H_StaticsObject* o = BeginObject();
      H_StaticNode* begin = MakeNode(0, 0, 0);
      foreach(double support in model.Supports)
        if(support > 0 && support < model.Length)
          Statics.NewSupport(o, supportId++, MakeNode(support, 0, 0), (int)ESupportType.SSDT_PINNED);
      H_StaticNode* end = MakeNode(model.Length, 0, 0);
      MakeBeam(begin, end, H_StaticBeam.BeamType.LH, 0, LimitChannelDisplacementType.None);
      if(model.BeginSupportType != BeamLoadSupportType.None)
        Statics.NewSupport(o, supportId++, begin, (int)model.BeginSupportType);
      if(model.EndSupportType != BeamLoadSupportType.None)
        Statics.NewSupport(o, supportId++, end, (int)model.EndSupportType);
      return o;
    }

    //--------------------------------------------------------------------------
    private unsafe H_StaticsObject* GenerateGeometryForNotSupportedShape() {
      return BeginObject();
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// One panel: its corner and crossing nodes, its edges, its cross members and its along
    /// members, each a whole beam from edge to edge. The first and second edges take the given
    /// kinds where given, else the along kind; the sides take the cross kind.
    /// </summary>
    private unsafe void MakePanel(Vect3 c0, Vect3 c1, Vect3 c2, Vect3 c3, int crossCount, List<int> crossDistances, MemberKind cross,
                                  int alongCount, List<int> alongDistances, MemberKind along, double deadLoad, MemberKind? firstEdge = null, MemberKind? secondEdge = null) {
      int panel = panelId++;
      double length = Distance(c1, c0);
      double height = Distance(c1, c2);
      List<double> u = Offsets(crossCount, crossDistances, length);
      List<double> v = Offsets(alongCount, alongDistances, height);
      u.Insert(0, 0);
      u.Add(length);
      v.Insert(0, 0);
      v.Add(height);
      // grid[i, j]: the node at u[i] along the first edge and v[j] along the side.
      H_StaticNode*[,] grid = new H_StaticNode*[u.Count, v.Count];
      for(int j = 0;j < v.Count;j++) {
        for(int i = 0;i < u.Count;i++) {
          double s = length > 0 ? u[i] / length : 0, t = height > 0 ? v[j] / height : 0;
          // Bilinear in the four corners, so a panel that is not a parallelogram still closes.
          double x = (1 - s) * (1 - t) * c1.x + s * (1 - t) * c0.x + (1 - s) * t * c2.x + s * t * c3.x;
          double y = (1 - s) * (1 - t) * c1.y + s * (1 - t) * c0.y + (1 - s) * t * c2.y + s * t * c3.y;
          double z = (1 - s) * (1 - t) * c1.z + s * (1 - t) * c0.z + (1 - s) * t * c2.z + s * t * c3.z;
          grid[i, j] = MakeNode(x, y, z);
        }
      }
      int last = u.Count - 1, top = v.Count - 1;
      for(int i = 0;i <= last;i++)
        MakeBeam(grid[i, 0], grid[i, top], cross.Type, panel, cross.Limit);
      for(int j = 0;j <= top;j++) {
        MemberKind kind = j == 0 && firstEdge.HasValue ? firstEdge.Value : j == top && secondEdge.HasValue ? secondEdge.Value : along;
        MakeBeam(grid[0, j], grid[last, j], kind.Type, panel, kind.Limit);
      }
      Statics.NewPanel(CurrentObject(), panel, deadLoad, grid[last, 0], grid[0, 0], grid[0, top], grid[last, top]);
      foreach(int j in new[] { 0, top }) {
        List<IntPtr> row = new List<IntPtr>();
        for(int i = 0;i <= last;i++)
          row.Add((IntPtr)grid[i, j]);
        horizontalEdges.Add(row);
      }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Positions of the inner members from c1: the given spacings when they hold one value per
    /// member and stay within the side, else even spacing.
    /// </summary>
    private static List<double> Offsets(int count, List<int> distances, double fullLength) {
      List<double> ret = new List<double>();
      if(count <= 0)
        return ret;
      if(distances != null && distances.Count == count) {
        double sum = 0;
        foreach(int d in distances) {
          sum += d;
          ret.Add(sum);
        }
        if(sum < fullLength)
          return ret;
        ret.Clear();
      }
      for(int i = 1;i <= count;i++)
        ret.Add(fullLength * i / (count + 1));
      return ret;
    }

    //--------------------------------------------------------------------------
    private static double Distance(Vect3 a, Vect3 b) {
      return new Vect3(a.x - b.x, a.y - b.y, a.z - b.z).Length;
    }
  }
}
