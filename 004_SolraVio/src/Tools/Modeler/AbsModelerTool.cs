using Framework3D.VirtualDatabase;
using SolraVio.Controler;
using GlmSharp;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SolraVio.Tools.Modeler
{
	/// <summary>
	/// Abstract base class for (vertical) modeler tools
	/// </summary>
	public abstract class AbsModelerTool : FeedbackTool
	{
		/// <summary>
		/// Represents information about a splitting edge
		/// </summary>
		public class SplittingEdgeInformation
		{
			public LineSegment3D	Left;
			public LineSegment3D	Center;
			public LineSegment3D	Right;
			public bool				IsSnapped;
			public WireframeFace	SplittedFace;
			public WireframeGroup	SplittedGroup;
			public LockDimensionTree      HorizontalLockDimensionTree;
			public LockDimensionTree      VerticalLockDimensionTree;
			public WireframeEdge	Edge;
		}

		protected MouserPicker          picker      = new MouserPicker();

		const double					snapEpsilon = 100.0; // 0.1 mm in 3D
		public const double				SnapEpsilonSquared = 100 * 100; // (0.1 mm in 3D) ^ 2

		protected List<WireframeFace>         mFilteredFaces = new List<WireframeFace>();
		protected MainForm                    mMainForm;
		protected WireframeGroup              mWorkingGroup;
		protected Vect3                       mHitPoint;
		protected WireframeFace               mLastHitFace;
		protected WireframeFace               mFaceForFeedBackDimensions;
		public    bool                        LimitedToFace  = false;
		public    ModelerSegmentOrientation   Orientation { get; set; }
		public virtual WireframeGroup         WorkingGroup
		{
			get { return mWorkingGroup; }
			set { mWorkingGroup = value; UpdateFilteredFaces();}
		}
		public Camera                         Camera { get; set; }
		public WireframeFace                  LastHitFace {get {return mLastHitFace;}}
		private ModelerSegmentDepth           mDepthLevel = ModelerSegmentDepth.OnlyFirstLevel;
		public ModelerSegmentDepth            DepthLevel
		{
			get => mDepthLevel;
			set {if(mDepthLevel != value) {mDepthLevel = value; UpdateFilteredFaces();}}
		}
		protected List<SplittingEdgeInformation>	mSegments;

		/// <summary>
		/// Gets the list of sub-segment pairs created.
		/// </summary>
		/// <value>The segments.</value>
		public List<SplittingEdgeInformation> Segments { get { return mSegments; } }

		/// <summary>
		/// Gets the list of nodes added when this modeler tool was applied
		/// </summary>
		public List<WireframeVertex> AppliedNodes { get; protected set; }

		/// <summary>
		/// Gets the pair of edges at this or these opening line(s) for dimensioning
		/// </summary>
		public Tuple<WireframeEdge, WireframeEdge> AppliedEdgePair { get; private set; }

		public bool AreAllSegmentsSnapped
		{
			get { return mSegments.TrueForAll((segment) => segment.IsSnapped); }

		}

		public AbsModelerTool(MainForm mainform, WireframeGroup group, FrameworkScene scene, Camera camera,
				ModelerSegmentOrientation orientation) : base(scene)
		{
			mMainForm = mainform;
			WorkingGroup = group;
			Orientation = orientation;
			Camera = camera;
			AppliedNodes = null;
			AppliedEdgePair = null;
		}

		/// <summary>
		/// Updates the filtered faces.
		/// </summary>
		void UpdateFilteredFaces()
		{
			// At the first level only faces without an infill grid are used; at deeper levels only
			// the faces directly inside the subgroups, not the working group's own faces.
			if (DepthLevel == ModelerSegmentDepth.OnlyFirstLevel)
				mFilteredFaces =
					mWorkingGroup.FacesRecursive.Where(f => f.InfillGrid.IsEmpty).ToList();
            else
				mFilteredFaces =
			        mWorkingGroup.SubGroups.SelectMany(group => group.Faces).ToList();
        }

		/// <summary>
		/// Draws the feed back segments.
		/// </summary>
		/// <returns><c>true</c>, if feed back segments was drawn, <c>false</c> otherwise.</returns>
		protected bool DrawFeedBackSegments()
		{
			foreach(var segment in mSegments)
			{
				// Snapped segments are drawn green to show the cut is locked to a vertex or the
				// face centre.
				var color = (segment.IsSnapped) ? new vec4(0, 1, 0.13f, 1) : FeedbackColor;

				var l = new Line((vec3)segment.Right.Start, (vec3)segment.Right.End, color);
				AddFeedback(l);
				var r = new Line((vec3)segment.Left.Start, (vec3)segment.Left.End, color);
				AddFeedback(r);
				var c = new StippledLine((vec3)segment.Center.Start, (vec3)segment.Center.End, color);
				AddFeedback(c);
			}

			// Returns false when no segments exist, so callers can tell nothing was drawn.
			return mSegments.Count() > 0;
		}

		/// <summary>
		/// Shows the dimensions from point to point.
		/// </summary>
		protected void DrawFeedbackDimension()
		{
			// Horizontal faces measure along Y and others along Z; horizontal cuts use the
			// in-plane axis perpendicular to that reference and the face normal.
			Vect3 mainRefDirection = (mLastHitFace.IsHorizontal) ? Vect3.UnitY : Vect3.UnitZ;
			Vect3 modelerDirection = (Orientation == ModelerSegmentOrientation.Vertical)
				? mainRefDirection
				: Vect3.Cross(mainRefDirection, mLastHitFace.Normal);

			Plane3 feedbackPlane = new Plane3(mHitPoint, modelerDirection);
			var splitingVerticalsList = mFaceForFeedBackDimensions.SplitByPlane(feedbackPlane, true);
			if (splitingVerticalsList == null)
				return;

			// take the segment containing the mouse by default
			LineSegment3 modelerSegment = splitingVerticalsList.FirstOrDefault();

			var w2l = mLastHitFace.InverseTransform;
			// With several pieces the one holding the hit point, in face-local 2D coordinates, is
			// used so both dimensions measure inside the same opening.
			if (splitingVerticalsList.Count > 1) // identify the segment between the one point is on the opening and an other point
			{
				foreach(var segment in splitingVerticalsList)
				{
					Vect2 start = Vect3.Transform(segment.Start, w2l).XY;
					Vect2 end   = Vect3.Transform(segment.End  , w2l).XY;

					Vect2 hitPoint = Vect3.Transform(mHitPoint, w2l).XY;
					if (Framework3D.Utility.PointsAlignedAndInOrder(start, hitPoint, end))
					{
						modelerSegment = segment;
						break;
					}
				}
			}

			if (modelerSegment != null)
			{
				if (mMainForm.GridDimensionTool.ShowOverlapDimensions)
				{
					double topOverlap, bottomOverlap, leftOverlap, rightOverlap;
					mFaceForFeedBackDimensions.getOverlaps(out leftOverlap, out topOverlap, out rightOverlap, out bottomOverlap);
					// Overlaps lengthen the measured segment so the dimensions include the
					// overlapping frame parts, bottom and top for vertical cuts, left and right
					// for horizontal ones.
					if (Orientation == ModelerSegmentOrientation.Vertical)
					{
						modelerSegment.Start -= modelerSegment.DirectionVector.Normalized * bottomOverlap;
						modelerSegment.End += modelerSegment.DirectionVector.Normalized * topOverlap;
					}
					else if (Orientation == ModelerSegmentOrientation.Horizontal)
					{
						modelerSegment.Start -= modelerSegment.DirectionVector.Normalized * leftOverlap;
						modelerSegment.End += modelerSegment.DirectionVector.Normalized * rightOverlap;
					}
				}

				Dimension dimension1 = new Dimension(new dvec3(modelerSegment.Start.x, modelerSegment.Start.y,
					modelerSegment.Start.z), new dvec3(mHitPoint.x, mHitPoint.y, mHitPoint.z));
				AddFeedback(dimension1);

				Dimension dimension2 = new Dimension(new dvec3(mHitPoint.x, mHitPoint.y, mHitPoint.z)
					, new dvec3(modelerSegment.End.x, modelerSegment.End.y, modelerSegment.End.z));
				AddFeedback(dimension2);
			}

		}

		/// <summary>
		/// Adds the segments to the existing shape.
		/// </summary>
		protected void AddSegments()
		{
			// add all new segments to the existing faces
			ApplySplitEdgeInformation(mSegments, null);
			ClearFeedback();
		}

        /// <summary>
        /// Applys the split edge information.
        /// </summary>
        /// <param name="splitEdgeInfo">Split edge info.</param>
        /// <param name="typeReferences">Type references if applicable; 
        /// null = overwrite exclusive property of the original group's style and infill reference
        /// with the desired new style and infill referenced.</param>
        protected virtual void ApplySplitEdgeInformation(
			List<SplittingEdgeInformation> splitEdgeInfo, InfillTypeReferencePtr typeReferences)
		{
			// An empty list leaves AppliedNodes and AppliedEdgePair unchanged.
			if (splitEdgeInfo.Count == 0)
				return;

			var affectedNodes =  new HashSet<WireframeVertex>();
			WireframeEdge edgeReferenceForDimensioning = null;

			// Cuts are grouped by infill type so each group's resources are applied once, after
			// all cuts exist.
			var dependanceByGroup = new Dictionary<InfillTypeReferencePtr, Tuple<BuildingTypeEnum,
				HashSet<WireframeVertex>, HashSet<WireframeEdge>>>();
			var noneInfillType = new InfillTypeReferencePtr();
			// do the others from left to right
			bool areSashesCreations = splitEdgeInfo.TrueForAll(info => info.SplittedGroup is WireframeSash);
			foreach (SplittingEdgeInformation splittingEdgeInformation in splitEdgeInfo)
			{
                var buildingType = BuildingTypeEnum.INVALID;
				// per definition ModelerTool is operated on mWorkingGroup, not on its parent groups
				// thus we pass the mWorkingGroup manual as parent group
				mMainForm.Framework3D.Wireframe.PushOperationGroup(splittingEdgeInformation.SplittedGroup);
				// find the applicable infill typeReference or not
				WireframeInfillGroup temp
					= splittingEdgeInformation.SplittedGroup.ParentGroup as WireframeInfillGroup;
				// A given type reference is used for every segment; otherwise each segment's
				// group decides its own inherited infill type unless it falls to the default
				// branch.
				var segmentTypeReferences = typeReferences;
				if (segmentTypeReferences == null && temp != null && temp.ParentFace != null)
				{
					// overwrite left and right styles of the newly cut splittedGroup
					// with the ones of the selected group
                    segmentTypeReferences = temp.ParentFace.InfillType;
				}
				else if (segmentTypeReferences == null)
				{
                    // in case that we are operating on a group directly beneath a grouptype not being WireframeInfillGroup
                    // (particularly not on the root, but on a construction group)
                    // overwrite type with the global default one of the wireframe model
                    buildingType = this.mMainForm.Framework3D.BuildingType;
                    // A fresh placeholder stands for no infill type so these cuts can be grouped
                    // as a dictionary key; it is turned back into null before resources are
                    // applied.
                    segmentTypeReferences = noneInfillType;
				}

				Vect3 start = new Vect3(splittingEdgeInformation.Center.Start.x,  splittingEdgeInformation.Center.Start.y, splittingEdgeInformation.Center.Start.z);
				Vect3 end   = new Vect3(splittingEdgeInformation.Center.End.x,    splittingEdgeInformation.Center.End.y, splittingEdgeInformation.Center.End.z);

				WireframeEdge edgeCut = null;
				foreach (WireframeFace f in mMainForm.Framework3D.Wireframe.Faces)
				{
					if(f.ContainsPointInside(Utility.ToVect3(splittingEdgeInformation.Center.Center),
						         ref ApproximateComparer.LargeTolerance)
					   && f.Group == splittingEdgeInformation.SplittedGroup)
					{
						// The cut is made on the first face of the split group that contains the
						// segment centre and accepts the edge; faces from other groups are skipped
						// even if they contain the point.
						edgeCut = mMainForm.Framework3D.Wireframe.CreateEdgeAndSplitFace(start, end, f);
						if ( edgeCut != null )
							break;
					}
				}

                // A segment whose cut fails is skipped after its operation group is popped.
                if (edgeCut == null)
				{
					mMainForm.Framework3D.Wireframe.PopOperationGroup();
					continue;
				}

                // Only the first cut in a sash or construction group serves as the dimensioning
                // reference.
                if (edgeReferenceForDimensioning == null
                    && (areSashesCreations || splittingEdgeInformation.SplittedGroup is WireframeConstructionGroup))
                    // take the first (non merged) inserted edge for further dimensioning
                    edgeReferenceForDimensioning = edgeCut;
				splittingEdgeInformation.Edge = edgeCut;
				// update lock dimensions of all faces of this edge
				// (there is only one face at this point)
				edgeCut.Faces.First().CoveringFace.HorizontalLockDimTree = splittingEdgeInformation.HorizontalLockDimensionTree;
				edgeCut.Faces.First().CoveringFace.VerticalLockDimTree = splittingEdgeInformation.VerticalLockDimensionTree;
				affectedNodes.Add(edgeCut.StartVertex);
				affectedNodes.Add(edgeCut.EndVertex);
				if (dependanceByGroup.ContainsKey(segmentTypeReferences))
				{
					var value = dependanceByGroup[segmentTypeReferences];
					value.Item2.Add(edgeCut.StartVertex);
					value.Item2.Add(edgeCut.EndVertex);
					value.Item3.Add(edgeCut);
				}
				else dependanceByGroup.Add(segmentTypeReferences, new Tuple<BuildingTypeEnum, HashSet<WireframeVertex>, HashSet<WireframeEdge>>(buildingType,
					new HashSet<WireframeVertex>() { edgeCut.StartVertex, edgeCut.EndVertex },
					new HashSet<WireframeEdge>() { edgeCut }));
                mMainForm.Framework3D.Wireframe.PopOperationGroup();
			}

            foreach(var dependance in dependanceByGroup)
            {
                InfillTypeReferencePtr infillTypeReference = 
                    (dependance.Key != noneInfillType) ? dependance.Key : null;
                mMainForm.Framework3D.FindClassAndApplyRessource(infillTypeReference, dependance.Value.Item1,
                    dependance.Value.Item2, dependance.Value.Item3);
            }

			AppliedNodes = new List<WireframeVertex>();
			foreach (WireframeVertex dN in affectedNodes)
			{
				if (dN.Group is WireframeSash) // handle mKeepings and mDependencies
					AppliedNodes.Add(dN);
				else
				{
					// Non-sash nodes are inserted right after the last construction-group node, so
					// construction nodes come first, then other non-sash nodes, with sash nodes
					// kept at the end in visit order.
					int lastIndex = AppliedNodes.FindLastIndex((n) => n.Group is WireframeConstructionGroup);
					AppliedNodes.Insert(lastIndex + 1, dN);
				}
			}

			// update lock dimensions of the parent working group
			WorkingGroup = WorkingGroup;

			// update applied edges
			UpdateAppliedEdgePair(edgeReferenceForDimensioning);
		}

		/// <summary>
		/// Update the pair of edges at this or these opening line(s) for dimensioning.
		/// </summary>
		/// <param name="edgeReferenceForDimensioning">the edge appearing once at the newly cut node;
		/// one of the new edges.</param>
		public void UpdateAppliedEdgePair(WireframeEdge edgeReferenceForDimensioning)
        {
            if (edgeReferenceForDimensioning != null)
            {
                var adjacentNewEdges = new List<WireframeEdge>();
                WireframeVertex searchedSplitPoint = edgeReferenceForDimensioning.EndVertex;
                // make sure the parent node is in the node list of our recently applied mKeepings or as a mChildren of them
                foreach (WireframeVertex appliedNode in AppliedNodes)
                {
                    // The end vertex is matched by coordinates within 0.00001 per axis because the
                    // applied node list may hold a different vertex object at the same place.
                    if (Math.Abs(searchedSplitPoint.Coords.x - appliedNode.Coords.x) < 0.00001
                        && Math.Abs(searchedSplitPoint.Coords.y - appliedNode.Coords.y) < 0.00001
                        && Math.Abs(searchedSplitPoint.Coords.z - appliedNode.Coords.z) < 0.00001)
                    {
                        searchedSplitPoint = appliedNode;
                        break;
                    }
                }

                // search for connected edges of different type
                foreach (var edge in edgeReferenceForDimensioning.Faces)
                {
                    foreach (var e in edge.Edges)
                    {
                        // Within each face of the reference edge only the first other edge meeting
                        // the split point is taken, giving one edge per face.
                        if (e != edgeReferenceForDimensioning && searchedSplitPoint.Edges.Contains(e))
                        {
                            adjacentNewEdges.Add(e);
                            break;
                        }
                    }
                }

                // Assumes at least two adjacent edges were found; fewer makes the indexing throw.
                AppliedEdgePair =
                    new Tuple<WireframeEdge, WireframeEdge>(adjacentNewEdges[0], adjacentNewEdges[1]);
            }
        }

		/// <summary>
		/// Gets the face corresponding to the mouse position
		/// and its top and bottom edge neighbors to split.
		/// </summary>
		/// <param name="pMousepos">P mousepos.</param>
		protected virtual bool GetSegments(Point pMousepos)
		{
			vec3 pHitpoint = default(vec3);
			this.picker.Pick(pMousepos, Camera, Scene);
			// if any edges found then use snap to edge instead
			if ( this.picker.ContainsType<WireframeEdge>() )
			{
				mLastHitFace = null;
				return false;
			}

			var wallFace = picker.RetrieveOneFiltered<WireframeFace>(ref pHitpoint, mFilteredFaces);

			mHitPoint = new Vect3(pHitpoint.x, pHitpoint.y, pHitpoint.z);

			// Faces lying on the ground are never split.
			if (wallFace != null && !wallFace.LiesOnGround)
			{
				// create a plane normal to the face and horizontal or vertical to the hit direction
				Plane3 cuttingPlane = wallFace.GetCuttingPlane(mHitPoint, this.Orientation == ModelerSegmentOrientation.Horizontal);
				mLastHitFace = wallFace;
				mFaceForFeedBackDimensions = wallFace;

				if (DepthLevel == ModelerSegmentDepth.OnlyFirstLevel
				    && (!LimitedToFace && wallFace.IsIntoInfillGrid))
				{
					// This result is unused; only the loop below affects which face is
					// dimensioned.
					bool areAllFacesIntoInfillGrid =
						mFilteredFaces.TrueForAll((WireframeFace f) => f.IsIntoInfillGrid);

					foreach(var face in mFilteredFaces)
					{
						List<LineSegment3> intersections = face.SplitByPlane(cuttingPlane, true);
						//get all the faces of the group where the hit happened not intofillgrid but split by in by plane
						if (!face.IsIntoInfillGrid && intersections != null && intersections.Count > 0)
						{
							//these faces are parent of infillgrid face that will be splitted but not intofillgrid so we need to use them for the dimensions
							mFaceForFeedBackDimensions = wallFace.ParentRootFace;
							break;
						}
					}

				}

				bool isSnapped = TrySnapToCenterOrCloseVertex(ref mHitPoint, ref cuttingPlane);

				// collect the mKeepings faces to compute lines (limited to one hit face)
				IEnumerable<WireframeFace> remainingFaces;
				if (LimitedToFace)
					remainingFaces =
						new List<WireframeFace>() {wallFace};
				else
					remainingFaces = (DepthLevel != ModelerSegmentDepth.OnlyFirstLevel) 
						? mFilteredFaces
						: mWorkingGroup.FacesRecursive.Where(f => f.InfillGrid.IsEmpty);

				this.mSegments = GetSplittingLines(cuttingPlane, remainingFaces, isSnapped);
				return true;
			}
			mLastHitFace = null;
			return false;
		}

		/// <summary>
		/// Gets the splitting line segments for the given wall faces and the modeler tools dimension.
		/// </summary>
		/// <returns>The splitting lines.</returns>
		/// <param name="cuttingPlane">Cutting plane.</param>
		/// <param name="faces">Faces.</param>
		/// <param name="isSnapped">If set to <c>true</c> is snapped.</param>
		protected List<SplittingEdgeInformation> GetSplittingLines(Plane3 cuttingPlane
         , IEnumerable<WireframeFace> faces, bool isSnapped)
		{
			var segments = new List<SplittingEdgeInformation>();
			foreach (WireframeFace f in faces)
			{
				if (!f.LiesOnGround)
				{
					var intersections = f.SplitByPlane(cuttingPlane, true);
					if (intersections != null)
					{
						foreach (LineSegment3 initialSegment in intersections)
						{
							LineSegment3D center =
								new LineSegment3D(
									new dvec3(initialSegment.Start.x, initialSegment.Start.y, initialSegment.Start.z),
									new dvec3(initialSegment.End.x, initialSegment.End.y, initialSegment.End.z));

							// The side lines are offset 20 units on each side, perpendicular to
							// the cut within the face plane, to draw the cut as a band.
							Vect3 offset = (Vect3.Cross(initialSegment.DirectionVector, f.Normal)).Normalized * 20;
							dvec3 modelerOffset = new dvec3(offset.x, offset.y, offset.z);
							segments.Add(

								new SplittingEdgeInformation()
								{
									Left = new LineSegment3D(center.Start + modelerOffset, center.End + modelerOffset),
									Center = center,
									Right = new LineSegment3D(center.Start - modelerOffset, center.End - modelerOffset),
									IsSnapped = isSnapped,
									SplittedFace = f,
									SplittedGroup = f.Group,
									HorizontalLockDimensionTree = new LockDimensionTree(f.CoveringFace.HorizontalLockDimTree),
									VerticalLockDimensionTree = new LockDimensionTree(f.CoveringFace.VerticalLockDimTree)
								}
							);
						}
					}
				}
			}
			return CullSegments(segments);
		}
		/// <summary>
		/// Cull from the list of splitting segments the contained and on sibling faces to the original hit face
		/// and those faces touching in the vertice to one of those.
		/// </summary>
		/// <param name="segments">Segments.</param>
		private List<SplittingEdgeInformation> CullSegments(List<SplittingEdgeInformation> segments)
		{
			var newsegments = new List<SplittingEdgeInformation>(segments);
			var segmentsTouchingOriginalFace = new List<SplittingEdgeInformation>();

			//remove siblings
			foreach(var info in newsegments)
			{
				if(info.SplittedFace == mLastHitFace)
				{
					segmentsTouchingOriginalFace.Add(info);
				}
			}
			// Seed segments are removed from the working list first so the loop below never
			// matches a segment against itself.
			foreach(var  segmentToTouchingFaces in segmentsTouchingOriginalFace )
			{
				newsegments.Remove(segmentToTouchingFaces);
			}
			//remove contained
			for( int i = newsegments.Count-1; i >= 0; i--)
			{
				var current = newsegments[i];
				foreach(var reference in segmentsTouchingOriginalFace)
				{
					// Two segments count as connected when they share a face, share a covering
					// face, or have endpoints within 300 units (about 0.3 mm, given 100 units per
					// 0.1 mm) of each other.
					if( current.SplittedFace == reference.SplittedFace
					    || current.SplittedFace.CoveringFace == reference.SplittedFace.CoveringFace
					    || dvec3.ApproxEqual(current.Center.Start, reference.Center.Start, 300.0)
					    || dvec3.ApproxEqual(current.Center.Start, reference.Center.End, 300.0)
					    || dvec3.ApproxEqual(current.Center.End, reference.Center.Start, 300.0)
					    || dvec3.ApproxEqual(current.Center.End, reference.Center.End, 300.0))
					{
						segmentsTouchingOriginalFace.Add(current);
						newsegments.Remove(current);
						// Restarting the scan from the new end is needed because each match grows
						// the reference set; a segment skipped earlier may now touch the
						// just-added one, so culling spreads transitively along touching segments.
						i = newsegments.Count;
						break;
					}
				}

			}
			// Only segments connected to the hit face are returned; segments on unrelated faces
			// that the plane also crosses are dropped from the result.
			return segmentsTouchingOriginalFace;
		}

		/// <summary>
		/// Tries to snap to the center of the passed hit face or a close vertex of it.
		/// </summary>
		/// <returns><c>true</c>, if (cuttingPlane should be translated onto the center,
		/// <c>false</c> otherwise.</returns>
		/// <param name="pHitPoint">Hit point.</param>
		/// <param name="cuttingPlane">Cutting plane.</param>
		protected bool TrySnapToCenterOrCloseVertex(ref Vect3 pHitPoint, ref Plane3 cuttingPlane)
		{
			var onMainFace = mLastHitFace.SplitByPlane(cuttingPlane, true);
			// A null split means the plane misses the hit face, so there is nothing to snap to.
			if( onMainFace == null ) return false;
			var vertices = CollectNeighborVerticesIncludingInfillGrid(ref mLastHitFace, this.Orientation);

			bool trySnap = false;
			Vect3 snapVertex = new Vect3(0, 0, 0);

			// find the closest vertex of the face and snap to it
			foreach (var lineSegment in onMainFace)
			{
				foreach (var vertex in vertices)
				{

					// A vertex snaps when it lies within 100 units of the cutting plane, compared
					// squared to avoid a square root; 100 units correspond to 0.1 mm.
					if(cuttingPlane.SquaredDistance(vertex.Coords) < SnapEpsilonSquared)
					{
						var p = cuttingPlane.Project(vertex.Coords);
						// The snap offset is kept as the vector from the plane to the vertex, so
						// adding it to a point on the cut line moves the cut exactly through that
						// vertex.
						snapVertex = vertex.Coords - p;
						trySnap = true;
						// The first vertex in range wins, not the closest; vertex order decides
						// ties.
						break;
					};
				}

				if (!trySnap)
				{
					// try to snap to the center of the face
					var p2 = lineSegment.Line.Project(mLastHitFace.GravityCenter);

					// Snaps to the face centre when it lies within about 77.5 units of the cut
					// line, since 77.5 squared is roughly 6000.
					if(Vect3.SquaredDistance(mLastHitFace.GravityCenter, p2) < 6000.000238418579)
					{
						snapVertex = mLastHitFace.GravityCenter - p2;
						trySnap = true;
					}

				}

				if (trySnap)
				{
					var p = lineSegment.Line.Project(pHitPoint);
					pHitPoint = p + snapVertex;
					// The plane is rebuilt through the snapped point with the same normal, so
					// callers see a translated cut, not a rotated one.
					cuttingPlane = new Plane3(pHitPoint, cuttingPlane.Normal);

					return true;
				}
			}

			return false;

		}

		/// <summary>
		/// Collect the vertices of neighboring parallel faces of the containing root face
		/// of a face including all its InfillGrid elements.
		/// </summary>
		/// <returns>The neighbor vertices including infill grid.</returns>
		/// <param name="face">Face; replaced by its CoveringFace.</param>
		/// <param name="Orientation">ModelerSegmentOrientation.</param>
		private static IEnumerable<WireframeVertex> CollectNeighborVerticesIncludingInfillGrid(
			ref WireframeFace face, ModelerSegmentOrientation Orientation)
		{
			HashSet<WireframeVertex> vertices = new HashSet<WireframeVertex>();

			WireframeFace ancestorFace = face;
			// For sash faces the walk climbs through each enclosing infill group to its parent
			// face, stopping at the first group not under an infill group, so snapping uses the
			// vertices of the outer frame.
			if (face.Group is WireframeSash)
			{
				while (ancestorFace.Group is WireframeSash)
				{
					if (!(ancestorFace.Group.ParentGroup is WireframeInfillGroup))
						break;
					ancestorFace = (ancestorFace.Group.ParentGroup as WireframeInfillGroup).ParentFace;
				}
			}

			var faces = new HashSet<WireframeFace>();
			Vect3 modelerDirection = (Orientation == ModelerSegmentOrientation.Vertical)
				? ancestorFace.CoveringFace.VerticalDir
				: ancestorFace.CoveringFace.HorizontalDir;

			// Only faces touching edges parallel to the cut direction, within 0.01, are collected;
			// their vertices are the useful snap targets.
			faces.UnionWith(
				ancestorFace.Group.EdgesRecursive
				            .Where(ed => Utility.NearEqual(ed.Direction.Normalized, modelerDirection, 0.01))
				            .SelectMany(ed => ed.Faces));

			// find all geometry vertices including InfillGrids
			foreach (var f in faces)
			{
				vertices.UnionWith(f.Verts);
				if (!f.InfillGrid.IsEmpty)
					vertices.UnionWith(f.InfillGrid.VerticesRecursive);
			}
			return vertices;
		}
	}
}
