/*
 * Places point loads on wireframe edges interactively. On each mouse move, the edge under the
 * cursor is picked, the hit point is projected onto it and snapped to a nearby vertex, and red
 * billboard markers preview the positions. In multi-load mode that point is carried across
 * neighbouring faces to each parallel edge cut by a cross-section plane. A left click turns the
 * previewed positions into WireframePointLoad objects measured from each edge's start vertex and
 * flags the static calculation as required. Those loads are kept until Detach hands them to
 * OnPointLoadsCreated. OnMouseUp does nothing until a mouse move has found an edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolraVio.Controler;
using static Framework3D.Utility;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;

using GlmSharp;

namespace SolraVio.Tools
{ 
	public class PointLoadTool : FeedbackTool
	{
		public PointLoadTool ( Framework framework, FrameworkScene scene, Camera camera ) : base ( scene )
		{
			this.Framework = framework;
			this.Camera = camera;
			PointLoadMargin = 100.0f;
		}

        public Framework Framework { get; private set; }
        public Camera Camera { get; private set; }
        public bool SinglePointLoad { get; set; } = true;
        /// <summary>
        /// Receives the loads from the most recent accepted click when the tool is detached.
        /// </summary>
        public System.Action<List<WireframePointLoad>>  OnPointLoadsCreated;
        
        /// <summary>
        /// Cleared and refilled on every accepted left click, so only the last click's loads reach
        /// OnPointLoadsCreated.
        /// </summary>
        private List<WireframePointLoad> _createdPointLoads = new List<WireframePointLoad>();

		public override void Detach()
		{
			// Invoked even when the list is empty, for example when no click was made or every
			// position already had a load.
			OnPointLoadsCreated?.Invoke ( _createdPointLoads ); 
			base.Detach();
		}

		protected override bool ClearFeedback()
		{
			feedbackBillboards.Clear();
			// Resetting the flag and the position list stops OnMouseUp from creating loads out of
			// a preview that is no longer shown.
			readyToExecute = false;
			newPointLoadsCoords.Clear();
			return base.ClearFeedback();
		}

		// Create a Feedback BillBoard
		static private VerticalBillboard FeedbackBB ( vec3 coordinates )
		{
			// Geometry of the billboard
			var redColor = new vec4 ( 1.0f, 0.1f, 0.1f, 1.0f );

			// With 20 vertices at 18 degree steps starting at 45 degrees, the points at 135, 225
			// and 315 degrees are also vertices, five steps apart.
			const int ngon = 20;
			const float circleRadius = 150;
			// 150 * 0.7071 is about 106.07, so the cross ends at (±106.07, ±106.07) lie exactly on
			// the circle at those 45 degree vertices.
			const float squareHalfDiagonal = circleRadius * 0.70710677f;

			var diag1 = new Line(new vec3(-squareHalfDiagonal, 0f, -squareHalfDiagonal), 
				                 new vec3( squareHalfDiagonal, 0f,  squareHalfDiagonal),
				                 redColor);
			var diag2 = new Line(new vec3(-squareHalfDiagonal, 0f,  squareHalfDiagonal), 
                                 new vec3( squareHalfDiagonal, 0f, -squareHalfDiagonal),
                                 redColor);

			var polyData = new List<vec3>();
			const float alpha = 2.0f * (float)System.Math.PI;
			const float offsetRad = (float)System.Math.PI * 0.25f;
			for (int i = 0; i < ngon; ++i)
			{
				float rad = alpha / ngon * i + offsetRad;
				polyData.Add( new vec3( circleRadius * (float)System.Math.Cos ( rad ), 0, circleRadius * (float)System.Math.Sin ( rad ) ) );
			}
			// Repeating the first point closes the polygon into a ring.
			polyData.Add ( polyData[0] );
			var circle         = new Polyline(polyData, redColor );

			// The marker is drawn in the XZ plane (y = 0) around the billboard's centre.
			var resultBillboard = new VerticalBillboard ( coordinates, 200f );

			resultBillboard.Children.Add ( diag1 );
			resultBillboard.Children.Add ( diag2 );
			resultBillboard.Children.Add ( circle );

			return resultBillboard;
		}

		/// <summary>
		/// Breadth-first walk over faces, starting from those that share the picked edge. Every
		/// edge parallel to the picked one that meets the cross-section plane through the new point
		/// adds a position, and that edge's faces are then queued. Each face and edge is visited at
		/// most once.
		/// </summary>
		private void FillMultiNewPointLoadsList(vec3 newNodeCoords, WireframeEdge initialEdge)
        {  
			var coveredFaces = new HashSet<WireframeFace>();
            var coveredEdges = new HashSet<WireframeEdge>();
            var edgesToVisit = new Queue<WireframeFace>();
			newPointLoadsCoords.Add(new Tuple<vec3, WireframeEdge>( newNodeCoords, initialEdge ));
			coveredEdges.Add(initialEdge);

			foreach (var face in initialEdge.Faces)
			{
				edgesToVisit.Enqueue(face);
				coveredFaces.Add(face);
			}

			// Parametrics of new plane
			LineSegment3 axis = initialEdge.Segment;
			vec3 extrusionVector = Utility.ToVec3(initialEdge.EndVertex.Coords) - Utility.ToVec3(initialEdge.StartVertex.Coords);
			// For a mostly horizontal edge, the plane normal is its direction with z zeroed, so
			// (300,400,50) gives (300,400,0), a vertical cut across the edge. Otherwise the plane
			// is horizontal at the point's height.
			var newPlane = new GlmPlane(newNodeCoords, initialEdge.IsMostlyHorizontal ? extrusionVector * new vec3(1.0f, 1.0f, 0.0f) : new vec3(0.0f, 0.0f, 1.0f));

			// Build new point load positions
			while (edgesToVisit.Count > 0)
			{
				var currentFace = edgesToVisit.Dequeue();
				foreach (var edge in currentFace.Edges)
				{
					if (!coveredEdges.Contains(edge))
					{
						coveredEdges.Add(edge);
						// Non-parallel edges are marked covered and never spread the search.
						if(edge.Segment.IsParallelTo(axis, ref ApproximateComparer.LargeTolerance))
						{
							var edgeStartPosition = Utility.ToVec3(edge.StartVertex.Coords);
                            var edgeEndPosition = Utility.ToVec3(edge.EndVertex.Coords);
							vec3 intersection = default(vec3);
							// An endpoint lying within 1e-5 of the plane is used as is, so edges
							// that only touch the plane still count.
							if(Framework3D.Utility.GetPointToPlaneDistance(newPlane, edgeStartPosition) < 0.00001)
							{
								intersection = edgeStartPosition;
							} 
							else if(Framework3D.Utility.GetPointToPlaneDistance(newPlane, edgeEndPosition) < 0.00001)
							{
								intersection = edgeEndPosition;
                            } 
							else if(!Framework3D.Utility.PlaneSegmentIntersection(newPlane, edgeStartPosition, edgeEndPosition, out intersection))
							{
								// The edge stays covered but its faces are not queued, so the walk
								// does not continue through it.
								continue;
							}

							newPointLoadsCoords.Add( new Tuple<vec3, WireframeEdge>( intersection, edge ) );

							// All this mess is just to avoid dupes. It lets you to iterate once per face.
							foreach(var face in edge.Faces)
							{
                                if(!coveredFaces.Contains(face)) { 
									edgesToVisit.Enqueue(face);
									coveredFaces.Add(face);
								}
							}
						}						
                    }						
				}
			}
		}

		// Update the Feedback  
		public override bool OnMouseMove ( Object sender, MouseEventArgs e )
		{  
			// Pick the Edge
			picker.Pick ( e.Location, Camera, Scene );

			// Get a global coordinates on the picked edge
			vec3 globalCoords = new vec3();
			// A non-empty SelectionRestriction limits picking to those edges. An empty one allows
			// any edge.
			var edge = SelectionRestriction.Count > 0 ? picker.RetrieveOneFiltered<WireframeEdge>( ref globalCoords, SelectionRestriction )
                                                      : picker.RetrieveOne<WireframeEdge>( ref globalCoords );
			if (edge != null)
			{
                var closestPointOnEdge = Framework3D.Utility.ClosestPointOnSegment(globalCoords, Utility.ToVec3(edge.StartVertex.Coords), Utility.ToVec3( edge.EndVertex.Coords));
				var closestPointOnEdgeForClassicVector = Utility.ToVect3(closestPointOnEdge);
				// If the new node is too close form vertices, snap onto it
				if((closestPointOnEdgeForClassicVector - edge.StartVertex.Coords).Length < PointLoadMargin)
				{
					closestPointOnEdge = Utility.ToVec3(edge.StartVertex.Coords);
				}
				else if((closestPointOnEdgeForClassicVector - edge.EndVertex.Coords).Length < PointLoadMargin)
				{
					closestPointOnEdge = Utility.ToVec3(edge.EndVertex.Coords);
				}

				// Clear and compute list of all other edges if needed
				newPointLoadsCoords.Clear();
				if (SinglePointLoad)
				{
					newPointLoadsCoords.Add(new Tuple<vec3, WireframeEdge>(closestPointOnEdge, edge));
				}
				else
				{
					FillMultiNewPointLoadsList(closestPointOnEdge, edge);
				}

				// Ensure we do not redraw everything for each frame
				int recycleBBindex = 0;
				// Existing markers are moved first. With 3 markers and 5 positions, 3 move and 2
				// are created. With 5 markers and 2 positions, 2 move and 3 are removed.
				for (; recycleBBindex < feedbackBillboards.Count && recycleBBindex < newPointLoadsCoords.Count; recycleBBindex++)
				{
					feedbackBillboards[recycleBBindex].SetCenter(newPointLoadsCoords[recycleBBindex].Item1);
				}
				if (recycleBBindex < feedbackBillboards.Count)
				{
					// Too many BBs: remove the surplus from the scene
					int feedbackPrevCount = recycleBBindex;
					for (; recycleBBindex < feedbackBillboards.Count; ++recycleBBindex)
					{
						RemoveFeedback(feedbackBillboards[recycleBBindex]);
					}
					// Trimming the list keeps feedbackBillboards index-aligned with
					// newPointLoadsCoords.
					feedbackBillboards.RemoveRange(feedbackPrevCount, feedbackBillboards.Count - feedbackPrevCount);
				}
				else
				{
					// Lack of BBs: create the missing ones
					for (; recycleBBindex < newPointLoadsCoords.Count; ++recycleBBindex)
					{
						feedbackBillboards.Add(FeedbackBB(newPointLoadsCoords[recycleBBindex].Item1));
						// Add to the scene
						AddFeedback(feedbackBillboards[recycleBBindex]);
					}
				}

				readyToExecute = true;
				return true; 

			}
			// No edge under the cursor, so a click must not create anything.
			readyToExecute = false;
			
			// Clear the previous display if needed
			return ClearFeedback();
		}

		public override bool OnMouseWheel(Object sender, MouseEventArgs e) 
		{  
			// The wheel changes the view, so the preview is recomputed as for a move.
			return OnMouseMove(sender, e);
		}

		// Look for an edge under the mouse, compute the closest point on this edge and create it
		public override bool OnMouseUp ( Object sender, MouseEventArgs e )
		{
			// Left button
			if (e.Button != System.Windows.Forms.MouseButtons.Left || !readyToExecute)
				return false;
			_createdPointLoads.Clear();
			foreach(var data in newPointLoadsCoords)
            {
				var forceTargetVertex = data.Item2.StartVertex;
				var globalCoordsVect = new Vect3(data.Item1.x, data.Item1.y, data.Item1.z);
				// The distance is measured from the edge's start vertex. A point snapped to the
				// end vertex therefore gets the full edge length.
				double distance = (forceTargetVertex.Coords - globalCoordsVect).Length;
				// Points closer than half the margin (50 by default) are placed exactly at the
				// start vertex.
				if (distance < PointLoadMargin / 2)
				{
					distance = 0.0;
				}
				// A load is skipped when the edge already has a point load whose distance is
				// within 0.1 of this one.
				if(data.Item2.Loads.FirstOrDefault(x => x is WireframePointLoad && System.Math.Abs((x as WireframePointLoad).Distance - distance) < 0.1) == null)
				{
					var pl = new WireframePointLoad(data.Item2, distance, Vect3.Zero, Vect3.Zero);
					_createdPointLoads.Add(pl);
				}
			}
			Framework.Wireframe.StaticCalcRequired = true;
			OnApplyed();
			return true;
		} 

		/// <summary>
		/// Snap radius in model units, set to 100 in the constructor. OnMouseUp uses half of it.
		/// </summary>
		public float PointLoadMargin;
        private bool readyToExecute;
        /// <summary>
        /// Each entry pairs a preview position with the edge it lies on. These entries drive both
        /// the markers and the loads created on click.
        /// </summary>
        private readonly List<Tuple<vec3, WireframeEdge>> newPointLoadsCoords = new List<Tuple<vec3, WireframeEdge>>();
		private readonly List<VerticalBillboard> feedbackBillboards = new List<VerticalBillboard>();
		private readonly MouserPicker picker = new MouserPicker();
		public HashSet<WireframeEdge> SelectionRestriction = new HashSet<WireframeEdge>();
	}
}
