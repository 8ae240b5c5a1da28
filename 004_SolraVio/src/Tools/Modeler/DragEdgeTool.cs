/*
 * Lets the user drag one or more interior wireframe edges to a new spot on a face and commits the
 * drag as new edges that split the faces under them. Initialize fixes the list of edges to drag,
 * with the picked edge first. On each mouse move, GetSegments turns the cursor position into a
 * translation along a cutting-plane normal, and GetDragLines turns that translation into candidate
 * split segments for preview. On left mouse up, the segments are committed through AddSegments,
 * which ends in ApplySplitEdgeInformation. The per-edge flag in mListEdgesToDrag is shared by all
 * these steps and marks which edges actually produced a segment.
 */
using SolraVio;
using GlmSharp;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Camera = Kernel.dotnet.SceneGraph.Camera;

namespace SolraVio.Tools.Modeler
{
  internal class DragEdgeTool : AbsModelerTool
  {
    /// <summary>
    /// Called on left mouse up when no drag segment exists, with the entity the picker found (edge,
    /// dimension lock or dimension).
    /// </summary>
    public Action<object, MouseEventArgs, object> ChangeToSelectTool;

    /// <summary>
    /// Each edge to drag, paired with a flag: set true by Initialize, reset to false by
    /// GetDragLines and set true again only when that edge yields at least one split segment.
    /// </summary>
    private List<(WireframeEdge, bool)> mListEdgesToDrag;

    /// <summary>
    /// Only ever combined with |= in ApplySplitEdgeInformation, so once true it stays true for this
    /// tool instance.
    /// </summary>
    private bool likelyLostUserEdit;

    /// <summary>
    /// The edges whose flag is still true, which are the ones the last GetDragLines call produced
    /// segments for.
    /// </summary>
    public List<WireframeEdge> ElementsToRemove => mListEdgesToDrag.Where(it => it.Item2).Select(item => item.Item1).ToList();

    /// <summary>
    /// Returns true on an empty list, because TrueForAll never calls the predicate and never reads
    /// index 0.
    /// </summary>
    public bool AreAllSegmentsColinear => mListEdgesToDrag.TrueForAll(it => it.Item1.IsCollinear(mListEdgesToDrag[0].Item1));

    public bool LikelyLostUserEdit { get { return likelyLostUserEdit; } }

    public override WireframeGroup WorkingGroup
    {
      set
      {
        mWorkingGroup = value;
        mFilteredFaces.Clear();
        // Only faces of the subgroups are collected, not faces held directly by the working group,
        // and these are the only faces GetSegments and GetDragLines consider.
        mFilteredFaces =
          mWorkingGroup.SubGroups.SelectMany(group => group.Faces).ToList();
      }
    }

    public DragEdgeTool(MainForm mainform, WireframeGroup group, FrameworkScene scene, Camera camera, ModelerSegmentOrientation orientation) : base(mainform, group, scene, camera, orientation)
    {
      mListEdgesToDrag = new List<(WireframeEdge, bool)>();
      mSegments = new List<SplittingEdgeInformation>();
    }

    /// <summary>
    /// initialize DragEdgetool
    /// </summary>
    /// <param name="elementReference">The edge where the point was picked (drag this edge)</param>
    /// <param name="listEdgesSelected"> The list of all edges picked</param>
    /// <returns>whether the initialization went well</returns>
    public bool Initialize(WireframeEdge elementReference, List<WireframeEdge> listEdgesSelected)
    {
      Vect3 center = elementReference.Center;
      // Removes the reference edge and any edge sharing its center, so the reference is not added
      // twice.
      listEdgesSelected.RemoveAll(edg => edg.Center.ApproximateEquals(center));

      // The reference goes first because GetSegments builds its drag plane from
      // mListEdgesToDrag[0].
      listEdgesSelected.Insert(0, elementReference);
      foreach (WireframeEdge edge in listEdgesSelected)
      {
        // Contour edges can't be dragged, and an edge already in the list with a first face is
        // rejected as a repeat.
        if (!edge.IsContour && !mListEdgesToDrag.Exists(it => it.Item1.Equals(edge) && it.Item1.FirstFace != null))
        {
          mListEdgesToDrag.Add((edge, true));
        }
        else
        {
          return false;
        }
      }
      return true;
    }

    protected override bool GetSegments(Point pMousepos)
    {
      mSegments.Clear();

      // An edge under the cursor blocks dragging, so the mouse-up path can hand that edge to the
      // select tool.
      picker.Pick(pMousepos, Camera, Scene);

      if (picker.ContainsType<WireframeEdge>())
      {
        mLastHitFace = null;
        return false;
      }

      vec3 hitpoint = default(vec3);
      WireframeFace wireframeFace = picker.RetrieveOneFiltered<WireframeFace>(ref hitpoint, mFilteredFaces);

      mHitPoint = new Vect3(hitpoint.x, hitpoint.y, hitpoint.z);

      if (wireframeFace != null && !wireframeFace.LiesOnGround)
      {

        mLastHitFace = wireframeFace;

        mFaceForFeedBackDimensions = wireframeFace;

        // This plane passes through the first edge's center and gives the drag direction. The
        // second plane, through the hit point, is used only for snapping.
        Plane3 plane = wireframeFace.GetCuttingPlane(mListEdgesToDrag[0].Item1.Center, Orientation == ModelerSegmentOrientation.Horizontal);
        Plane3 planeForHorizontalClosestPoints = wireframeFace.GetCuttingPlane(mHitPoint, Orientation == ModelerSegmentOrientation.Horizontal);

        bool isSnapped = TrySnapToCenterOrCloseVertex(ref mHitPoint, ref planeForHorizontalClosestPoints);
        // Keeps just the motion along the plane normal. With normal (1,0,0) and the hit point 30
        // units in front of the plane, drag is (30,0,0), and every edge moves by that same vector.
        var drag = plane.Normal * plane.SignedDistance(ref mHitPoint);
        mSegments = GetDragLines(isSnapped, drag);

        return true;
      }
      mLastHitFace = null;
      return false;
    }

    protected List<SplittingEdgeInformation> GetDragLines(bool isSnapped, Vect3 translation)
    {
      var allSegments = new List<SplittingEdgeInformation>();

      for (int j = 0; j < mListEdgesToDrag.Count; j++)
      {
        WireframeEdge wireframeEdge = mListEdgesToDrag[j].Item1;
        // Cleared first so an edge that finds no destination face ends up unflagged and is skipped
        // when the split is applied.
        mListEdgesToDrag[j] = (wireframeEdge, false);
        var destinationFaces = new List<WireframeFace>();

        Vect3 starttest = wireframeEdge.Center + translation;
        LineSegment3 testEdgeSegment = new LineSegment3(wireframeEdge.Segment.Start + translation, wireframeEdge.Segment.End + translation);

        foreach (var face in mFilteredFaces.Where(f => !destinationFaces.Contains(f)))
        {
          bool faceContainsEdge = false;
          List<Vect3> tocheck = new List<Vect3>();

          foreach (WireframeEdge edge in face.Edges)
          {
            Intersection intersection = IntersectionUtil.Intersect(edge.Segment, testEdgeSegment);
            if (intersection.IntersectionType == IntersectionType.Vector)
            {

              Vect3 intersectionPoint = (Vect3)intersection.IntersectionData;
              // Crossings within 1.0 of one already found count as the same point, so a translated
              // edge passing through a face corner isn't counted twice.
              bool isAlreadyChecked = tocheck.Exists(data => Utility.NearEqual(data, intersectionPoint, 1.0));

              if (!isAlreadyChecked)
              {
                tocheck.Add(intersectionPoint);
                // Two distinct crossings mean the translated edge spans this face from one side to
                // the other.
                if (tocheck.Count == 2)
                {
                  destinationFaces.Add(face);
                  faceContainsEdge = true;
                  break;
                }
              }
            }
          }

          if (!faceContainsEdge)
          {

            // Otherwise the face is still a target when the translated edge's center falls inside
            // it.
            if (face.ContainsPointInside(starttest, ref ApproximateComparer.LargeTolerance))
            {
              destinationFaces.Add(face);
            }
          }
        }

        foreach (var destinationFace in destinationFaces)
        {
          if (!destinationFace.LiesOnGround)
          {
            Plane3 cuttingPlane = destinationFace.GetCuttingPlane(starttest, Orientation == ModelerSegmentOrientation.Horizontal);
            // Cuts the face along the orientation's plane through the moved center, giving the new
            // edge's candidate segments.
            List<LineSegment3> segmentList = destinationFace.SplitByPlane(cuttingPlane, true);

            if (segmentList.Count != 0)
            {
              List<WireframeEdge> listEdgesParallelToSegment = destinationFace.Edges.Where(ed => ed.Line.IsParallelTo(segmentList[0])).ToList();
              // Drops segments whose center is within 100 units (squared distance 10000) of an
              // existing parallel edge, so no new edge lands on top of an existing one.
              segmentList.RemoveAll(seg => listEdgesParallelToSegment.Exists(edg => Vect3.SquaredDistance(seg.Center, edg.Center) < 10000d));

              if (segmentList != null && segmentList.Count > 0)
              {
                mListEdgesToDrag[j] = (wireframeEdge, true);
                foreach (LineSegment3 segment in segmentList)
                {
                  LineSegment3D glmLineSeg = new LineSegment3D(new dvec3(segment.Start.x, segment.Start.y, segment.Start.z), new dvec3(segment.End.x, segment.End.y, segment.End.z));
                  // Offset of 20 units in the face plane, perpendicular to the segment, used to
                  // build the Left and Right copies on either side of Center.
                  Vect3 dup = (Vect3.Cross(segment.DirectionVector, destinationFace.Normal).Normalized) * 20;
                  dvec3 totest = new dvec3(dup.x, dup.y, dup.z);
                  // Skips a segment already collected, in either direction, for example when two
                  // dragged edges land on the same spot.
                  if (!allSegments.Exists(seg => seg.Center.NearEqual(glmLineSeg)))
                  {
                    // Lock dimension trees are copied from the covering face now and reassigned to
                    // the new edge's face when the split is applied.
                    allSegments.Add(new SplittingEdgeInformation
                    {
                      Left = new LineSegment3D(glmLineSeg.Start + totest, glmLineSeg.End + totest),
                      Center = glmLineSeg,
                      Right = new LineSegment3D(glmLineSeg.Start - totest, glmLineSeg.End - totest),
                      IsSnapped = isSnapped,
                      SplittedFace = destinationFace,
                      SplittedGroup = destinationFace.Group,
                      HorizontalLockDimensionTree = new LockDimensionTree(destinationFace.CoveringFace.HorizontalLockDimTree),
                      VerticalLockDimensionTree = new LockDimensionTree(destinationFace.CoveringFace.VerticalLockDimTree),
                      Edge = wireframeEdge,
                    });
                  }
                }
              }
            }
          }
        }
      }
      return allSegments;
    }
    public override bool OnMouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left)
      {
        return false;
      }

      // Segments computed by the last mouse move are committed, so releasing the button where no
      // segment formed commits nothing.
      if (mSegments.Count > 0)
      {
        AddSegments();
        base.OnApplyed();
        return true;
      }

      object entity = picker.RetrieveTypes<WireframeEdge, DimensionLock, Dimension>();
      ChangeToSelectTool?.Invoke(this, e, entity);

      return false;
    }

    protected override void ApplySplitEdgeInformation(List<SplittingEdgeInformation> splitEdgeInfo, InfillTypeReferencePtr typeReferences)
    {
      if (splitEdgeInfo.Count == 0)
      {
        return;
      }

      var nodesToCheck = new HashSet<WireframeVertex>();
      WireframeEdge mover = null;
      bool areAllInSash = splitEdgeInfo.TrueForAll(info => info.SplittedGroup is WireframeSash);

      // Original endpoints of every dragged edge, captured before any split so support moves can
      // refer to where the nodes were.
      var movedNodes = splitEdgeInfo.Select(x => new Tuple<Vect3, Vect3>(x.Edge.StartVertex.Coords, x.Edge.EndVertex.Coords)).ToList();
      foreach (var lineSegment in splitEdgeInfo)
      {

        WireframeEdge initialEdge = lineSegment.Edge;
        // An edge not in the list gives a default tuple whose flag is false, so it is not split.
        bool shouldDrag = mListEdgesToDrag.Find(it => it.Item1.Equals(initialEdge)).Item2;

        if (shouldDrag)
        {

          // Each split runs inside its own operation group, which is popped on every path below.
          mMainForm.Framework3D.Wireframe.PushOperationGroup(lineSegment.SplittedGroup);

          var startInit = new Vect3(lineSegment.Center.Start.x, lineSegment.Center.Start.y, lineSegment.Center.Start.z);
          var endInit = new Vect3(lineSegment.Center.End.x, lineSegment.Center.End.y, lineSegment.Center.End.z);
          WireframeEdge newEdge = null;

          foreach (WireframeFace wireframeFace in lineSegment.SplittedGroup.Faces)
          {
            // Splits the first face of the group containing the segment midpoint that yields an
            // edge.
            if (wireframeFace.ContainsPointInside(Utility.ToVect3(lineSegment.Center.Center), ref ApproximateComparer.LargeTolerance))
            {

              likelyLostUserEdit |= wireframeFace.LikelyContainsUserEdits();
              newEdge = mMainForm.Framework3D.Wireframe.CreateEdgeAndSplitFace(startInit, endInit, wireframeFace);

              if (newEdge != null) { break; }
            }
          }

          // A segment that yields no new edge is skipped, after popping the operation group pushed
          // above, and the remaining segments are still processed.
          if (newEdge == null)
          {
            mMainForm.Framework3D.Wireframe.PopOperationGroup();
            continue;
          }

          if (mover == null)
          {
            if (areAllInSash || lineSegment.SplittedGroup is WireframeConstructionGroup)
            {
              mover = newEdge;
            }
          }

          // The new edge takes over the covering-face lock trees and the node and edge typing of
          // the edge it replaces.
          newEdge.Faces.First().CoveringFace.HorizontalLockDimTree = lineSegment.HorizontalLockDimensionTree;
          newEdge.Faces.First().CoveringFace.VerticalLockDimTree = lineSegment.VerticalLockDimensionTree;
          newEdge.StartVertex.NodeType = initialEdge.StartVertex.NodeType;
          newEdge.StartVertex.NodeClass = initialEdge.StartVertex.NodeClass;
          newEdge.EndVertex.NodeClass = initialEdge.EndVertex.NodeClass;
          newEdge.EndVertex.NodeType = initialEdge.EndVertex.NodeType;
          newEdge.EdgeType = initialEdge.EdgeType;
          newEdge.EdgeClass = initialEdge.EdgeClass;
          newEdge.Mirrored = initialEdge.Mirrored;

          // Removals are collected and done after the loops, because SupportProperties is being
          // enumerated while ApplySupportMove runs.
          List<TelterelStaticSupportProperties> toRemove = new List<TelterelStaticSupportProperties>();
          foreach (var item in initialEdge.StartVertex.SupportProperties)
          {
            item.ApplySupportMove(movedNodes, initialEdge.StartVertex, newEdge.StartVertex, ref toRemove);
          }

          foreach (var item in initialEdge.EndVertex.SupportProperties)
          {
            item.ApplySupportMove(movedNodes, initialEdge.EndVertex, newEdge.EndVertex, ref toRemove);
          }

          foreach (var item in toRemove)
          {
            item.Vertex.SupportProperties.Remove(item);
          }

          // Points the split info at the new edge instead of the replaced one.
          lineSegment.Edge = newEdge;
          nodesToCheck.Add(newEdge.StartVertex);
          nodesToCheck.Add(newEdge.EndVertex);

          mMainForm.Framework3D.Wireframe.PopOperationGroup();
        }

      }
      // Orders nodes as construction-group nodes, then other non-sash nodes, then sash nodes.
      AppliedNodes = new List<WireframeVertex>();

      foreach (var item in nodesToCheck)
      {
        if (item.Group is WireframeSash)
        {
          AppliedNodes.Add(item);
        }
        else
        {
          // With [A(construction), S(sash)], a construction node B gets index 0 + 1 and gives [A,
          // B, S]. A non-sash node with no construction node yet gets -1 + 1 = 0.
          int index = AppliedNodes.FindLastIndex(n => n.Group is WireframeConstructionGroup);
          AppliedNodes.Insert(index + 1, item);
        }
      }

    }

    public override bool OnMouseMove(object sender, MouseEventArgs e)
    {
      // Whatever happens, clearing old feedback may already need a redraw, and that result is
      // returned when no segment forms.
      bool needRedraw = ClearFeedback();
      if (GetSegments(e.Location))
      {
        if (DrawFeedBackSegments())
        {
          // The dimension feedback is drawn only when the segment feedback reports success.
          DrawFeedbackDimension();
        }
        return true;
      }
      return needRedraw;
    }

    public override bool OnMouseWheel(object sender, MouseEventArgs e)
    {
      // Wheel events are not handled by this tool.
      return false;
    }
  }

  /// <summary>
  /// Line segment with double-precision GlmSharp endpoints, used for the Left, Center and Right
  /// copies in SplittingEdgeInformation.
  /// </summary>
  public struct LineSegment3D
  {
    public GlmSharp.dvec3 Start;
    public GlmSharp.dvec3 End;
    public GlmSharp.dvec3 Center
    {
      get { return (Start + End) / 2; }
    }

    public LineSegment3D(GlmSharp.dvec3 start, GlmSharp.dvec3 end)
    {
      this.Start = start;
      this.End = end;
    }
    public bool NearEqual(LineSegment3D other)
    {
      // Matches segments with the same endpoints in either direction, within Utility.NearEqual's
      // default tolerance.
      return Utility.NearEqual(Utility.ToVect3(this.Start), Utility.ToVect3(other.Start)) && Utility.NearEqual(Utility.ToVect3(this.End), Utility.ToVect3(other.End))
        || Utility.NearEqual(Utility.ToVect3(this.End), Utility.ToVect3(other.Start)) && Utility.NearEqual(Utility.ToVect3(this.Start), Utility.ToVect3(other.End));
    }
  }
}
