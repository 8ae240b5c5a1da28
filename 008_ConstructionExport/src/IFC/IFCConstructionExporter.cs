/*
 * Converts a construction scene graph into an IFC2x3 file through xbim. Export creates the model
 * and building, precomputes edge treatments and edge groups, then walks the graph; each
 * visiting/visited pair pushes and pops transforms, element lists and edge-group dictionaries on
 * shared stacks. Edges become IfcMembers grouped by edge group, infills become IfcPlates in a
 * glass assembly, and meshes under a piece article merge into one surface shape. Leaving a
 * GraphElement wraps its elements into a Sash assembly or, at the root, into an IfcWindow, IfcDoor
 * or IfcCurtainWall. Model changes run inside the transaction held in the Transaction field and
 * are committed only after validation passes.
 */
using ConstructionExport.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Xbim.Common;
using Xbim.Ifc2x3.GeometricConstraintResource;
using Xbim.Ifc2x3.GeometricModelResource;
using Xbim.Ifc2x3.GeometricRepresentationResource;
using Xbim.Ifc2x3.GeometryResource;
using Xbim.Ifc2x3.Kernel;
using Xbim.Ifc2x3.MaterialResource;
using Xbim.Ifc2x3.MeasureResource;
using Xbim.Ifc2x3.PresentationAppearanceResource;
using Xbim.Ifc2x3.PresentationResource;
using Xbim.Ifc2x3.ProductExtension;
using Xbim.Ifc2x3.ProfileResource;
using Xbim.Ifc2x3.PropertyResource;
using Xbim.Ifc2x3.RepresentationResource;
using Xbim.Ifc2x3.SharedBldgElements;
using Xbim.Ifc2x3.TopologyResource;
using Xbim.Ifc2x3.Extensions;
using Xbim.IO;
using Xbim.XbimExtensions;
using Xbim.XbimExtensions.Interfaces;
using Xbim.XbimExtensions.SelectTypes;
using System.IO;
using System.Text.RegularExpressions;
using GlmSharp;
using Plane = System.Tuple<GlmSharp.vec3, GlmSharp.vec3>;

namespace ConstructionExport.IFC
{
	// The idea here is to visit a Scene-graph (see SceneGraphVisitor)
	// and generate an IFC model from its data
	public partial class IFCConstructionExporter : SceneGraphVisitor, IConstructionExporter
	{
		/// <summary>
		/// Created by GenerateModel in each Export that obtains a file path, and closed in Export's
		/// finally block. Every entity in this class is created through Model.Instances, so the
		/// helpers below can only run while an export is in progress.
		/// </summary>
		private XbimModel Model;
		/// <summary>
		/// The single building made by GenerateBuilding; the root GraphElement's window, door or
		/// curtain wall is added to it in visited(GraphElement).
		/// </summary>
		private IfcBuilding Building;
		/// <summary>
		/// Shared handle to the open transaction. ValidateAndCommitTransaction reads this field, so
		/// whichever method opened a transaction must have assigned it here before validating.
		/// Piece articles keep it open from visiting to visited, unlike the using blocks elsewhere.
		/// </summary>
		private XbimReadWriteTransaction Transaction;
		/// <summary>
		/// Target path, taken from the save dialog or built from the export folder and the
		/// sanitized label; Save picks the output format from its extension.
		/// </summary>
		private string filePath;
		/// <summary>
		/// Lookup tables for the construction being exported (edge parts, glass parts, glass,
		/// metadata). Set at the start of Export and reset to null when it ends, so the visit
		/// methods only have data during Export.
		/// </summary>
		private ConstructionInfo currentConstructionInfo;
		/// <summary>
		/// Assembly that collects the plates of consecutive infills; created by the first infill
		/// after a reset and cleared when the enclosing GraphElement is left.
		/// </summary>
		private IfcElementAssembly currentGlassAssembly = null;
		/// <summary>
		/// True between visiting and visited of an ExecutionPieceArticle; meshes visited outside
		/// that window are not exported.
		/// </summary>
		private bool insidePieceArticle = false;
		/// <summary>
		/// Collects the triangles of every mesh under the current piece article into one shape; it
		/// stays null when the article has no mesh, and then no IfcMember is created.
		/// </summary>
		private IfcProductDefinitionShape currentPieceArticleRepresentation = null;
		/// <summary>
		/// Next id handed out for a new edge group; restarted at 1 by FillEdgeGroupsMap for each
		/// export.
		/// </summary>
		private uint nextGroupID;

		/// <summary>
		/// When true and ExportAsSurfacic is false, Export collects treatments into treatmentsMap
		/// before the traversal.
		/// </summary>
		public bool ExportTreatments = false;
		/// <summary>
		/// Switches edges, bent edges and infills from extruded solids to triangle surface models
		/// built by MakeSurfacicRepresentation, and turns off treatment collection.
		/// </summary>
		public bool ExportAsSurfacic = false;

		// ######################## UTIL METHODS ########################

		private GlmSharp.mat4 CompleteTransform()
		{
			// Stack enumeration yields the most recently pushed matrix first, so the loop builds
			// root * ... * innermost. For a stack pushed as R then E, the first pass gives E and
			// the second R * E, so a local point goes through E and then R. An empty stack gives
			// the identity.
			GlmSharp.mat4 result = mat4.Identity;

			foreach (GlmSharp.mat4 t in matStack)
			{
				result = t * result;
			}

			return result;
		}

		private string GetArticleTypeDescription(byte articleType)
		{
			// Maps the piece-article type code to the text used for its Description and
			// Classification property; codes not listed give an empty string.
			switch (articleType)
			{
				case 7: return "Handle";
				case 8: return "Hinge";
				case 9: return "Lock";
				case 10: return "Other";
				case 18: return "Corner Cleat";
				case 19: return "Plastic Part";
				default: return "";
			}
		}

		/// <summary>
		/// Builds an unbounded half-space whose boundary is the plane through Item1 with normal
		/// Item2, both already in model space. The AgreementFlag, which picks the side of the plane
		/// the solid occupies, is not set here; GenerateCuts sets it.
		/// </summary>
		private IfcHalfSpaceSolid planeToHalfSpace(Plane plane)
		{
			// I chose to work directly with cartesian points instead of assembling transform 
			// matrices in order to avoid handling singular situations.
			var plane3d = Model.Instances.New<IfcPlane>();
			var pointOnPlane = Model.Instances.New<IfcCartesianPoint>();
			var axis = Model.Instances.New<IfcDirection>();
			var refDirection = Model.Instances.New<IfcDirection>();

			pointOnPlane.SetXYZ(plane.Item1.x, plane.Item1.y, plane.Item1.z);
			axis.SetXYZ(plane.Item2.x, plane.Item2.y, plane.Item2.z);

			// Arbitrary reference direction perpendicular to the axis:
			GlmSharp.vec3 normalizedAxis = plane.Item2;
			GlmSharp.vec3 arbitraryVector;
			// Picks a helper vector to cross with the axis. For axis (0,0,1), |x| < 0.8 gives
			// (0,1,0) and the cross product (-1,0,0); for axis (1,0,0) the else branch gives
			// (0,-1,0) and refDir (0,0,-1).
			if (System.Math.Abs(normalizedAxis.x) < 0.8)
				arbitraryVector = new GlmSharp.vec3(normalizedAxis.x, normalizedAxis.z, -normalizedAxis.y);
			else
				arbitraryVector = new GlmSharp.vec3(normalizedAxis.y, -normalizedAxis.x, normalizedAxis.z);
			GlmSharp.vec3 refDir = GlmSharp.vec3.Cross(normalizedAxis, arbitraryVector).Normalized;
			refDirection.SetXYZ(refDir.x, refDir.y, refDir.z);

			// The plane's placement carries the point as Location, the normal as Axis and the
			// computed RefDirection; the half-space then references the plane as its base surface.
			plane3d.Position = Model.Instances.New<IfcAxis2Placement3D>();
			plane3d.Position.Location = pointOnPlane;
			plane3d.Position.Axis = axis;
			plane3d.Position.RefDirection = refDirection;
			IfcHalfSpaceSolid result = Model.Instances.New<IfcHalfSpaceSolid>();
			result.BaseSurface = plane3d;

			return result;
		}

		/// <summary>
		/// Subtracts each constraint half-space in turn, nesting the results: for constraints c1
		/// and c2 it returns (mainSpace − c1) − c2. With an empty list mainSpace itself comes back
		/// unchanged, which GenerateCuts relies on when a cut has no constraints.
		/// </summary>
		private IfcBooleanOperand ConstrainVolume(IfcBooleanOperand mainSpace, List<IfcHalfSpaceSolid> constraints)
		{
			IfcBooleanOperand result = mainSpace;
			foreach (var planeConstraint in constraints)
			{
				var t1 = Model.Instances.New<IfcBooleanResult>();
				t1.Operator = IfcBooleanOperator.DIFFERENCE;
				t1.FirstOperand = result;
				t1.SecondOperand = planeConstraint;
				result = t1;
			}
			return result;
		}

		/// <summary>
		/// Turns one cut description into boolean operands, recursing through notching cuts, and
		/// returns one operand per plane found in the cut tree. transform maps the cut's local
		/// coordinates to model space, edgeDir decides the half-space side, boundingExtrusion gives
		/// a finite solid to cut, and constraintPlanes restrict a cut to part of the edge.
		/// </summary>
		private List<IfcBooleanOperand> GenerateCuts(ExtrusionCut cut, mat4 transform, vec3 edgeDir, IfcSweptAreaSolid boundingExtrusion, List<IfcHalfSpaceSolid> constraintPlanes)
		{
			var resultCuts = new List<IfcBooleanOperand>();

			if (cut is PlanesCut cutPlanes)
			{
				foreach (Plane plane in cutPlanes._cutPlanes)
				{
					// The point is lifted with w = 1 and the normal with w = 0, so the normal is
					// rotated but not translated.
					var currentPlane = new Plane(
						new vec3(transform * new vec4(plane.Item1, 1.0f)), // Cut planes in model space => Size of model = dimension of cut
						new vec3(transform * new vec4(plane.Item2, 0.0f))
						);

					var plane3d = planeToHalfSpace(currentPlane);
					// The flag is true when edgeDir and the untransformed plane normal point in
					// opposite directions: edgeDir (1,0,0) with normal (-1,0,0) gives dot -1 and
					// true.
					plane3d.AgreementFlag = vec3.Dot(edgeDir, plane.Item2) < 0.0f; // If the normal of the cut plane is not in the same direction as the edge, then the agreement flag is false.

					IfcBooleanOperand result;
					// Always true here, so the bounded branch runs exactly when constraint planes
					// exist.
					bool useBounding = true;
					// With constraints, the bounding extrusion minus the half-space gives a finite
					// solid that each constraint plane then trims. The flag is inverted because
					// the half-space becomes the second operand of a DIFFERENCE instead of
					// standing alone as the cut.
					if (constraintPlanes.Count > 0 && useBounding)
					{
						// We can use the bounding box as a tool to prevent doing useless boolean operations on all edge length.
						var cutWithBoundingFirstStep = Model.Instances.New<IfcBooleanResult>();
						cutWithBoundingFirstStep.Operator = IfcBooleanOperator.DIFFERENCE;
						cutWithBoundingFirstStep.FirstOperand = boundingExtrusion;
						plane3d.AgreementFlag = !plane3d.AgreementFlag; // (If we reverse normals we must change the agreementFlag...)
						cutWithBoundingFirstStep.SecondOperand = plane3d;
						result = ConstrainVolume(cutWithBoundingFirstStep, constraintPlanes);
					}
					else
					{
						// This next line either compute the full cut or add the cut in the context of the constraintPlanes.
						result = ConstrainVolume(plane3d, constraintPlanes);
					}

					// One entry per plane, so a PlanesCut with three planes contributes three
					// operands.
					resultCuts.Add(result);
				}
			}
			else if (cut is NotchingCut cutNotching)
			{
				// The notching line is a 2D point and direction in the edge's local XY plane.
				// Lifting them with z = 0 and w = 1 or 0 moves the point and only rotates the
				// direction. orthoPlaneUp is the direction turned +90° in that plane: direction
				// (1,0) gives (0,1,0) before transform, and orthoPlaneDown is its opposite.
				vec2 notchingLineDir = cutNotching._notchingLine.Item2;
				vec3 notchingPosition = new vec3(transform * new vec4(cutNotching._notchingLine.Item1, 0, 1));
				vec3 notchingDirection = new vec3(transform * new vec4(notchingLineDir, 0, 0));
				vec3 orthoPlaneUp = new vec3(transform * new vec4(-notchingLineDir.y, notchingLineDir.x, 0, 0));
				vec3 orthoPlaneDown = -orthoPlaneUp;

				var notchingOrthoPlaneDown = new Plane(notchingPosition, orthoPlaneDown);
				// Each side gets its own copy of the constraint list, so the plane added for the
				// left cut never reaches the right cut or the caller's list. The left sub-cut is
				// limited by the half-space with normal orthoPlaneDown and the right sub-cut by
				// the one with normal orthoPlaneUp. Either side may itself hold a further notching
				// cut.
				var constraintsLeft = new List<IfcHalfSpaceSolid>(constraintPlanes);
				constraintsLeft.Add(planeToHalfSpace(notchingOrthoPlaneDown));
				resultCuts.AddRange(GenerateCuts(cutNotching._leftCut, transform, edgeDir, boundingExtrusion, constraintsLeft));

				var notchingOrthoPlaneUp = new Plane(notchingPosition, orthoPlaneUp);
				var constraintsRight = new List<IfcHalfSpaceSolid>(constraintPlanes);
				constraintsRight.Add(planeToHalfSpace(notchingOrthoPlaneUp));
				resultCuts.AddRange(GenerateCuts(cutNotching._rightCut, transform, edgeDir, boundingExtrusion, constraintsRight));
			}

			// A cut that is neither a PlanesCut nor a NotchingCut produces an empty list.
			return resultCuts;
		}

		// In IFC, A bounding extrusion is useful to check the presence of a IfcBooleanResult. Otherwise, it can breaks the IFC file (subsequent treatments will not be showned for these edges).
		private IfcExtrudedAreaSolid ComputeBoundingExtrusion(vec3 min, vec3 max, float length,
		IfcCartesianPoint origin, IfcDirection axis, IfcDirection refDir)
		{
			// I chose to work directly with cartesian points instead of assembling transform 
			// matrices in order to avoid handling singular situations.
			IfcExtrudedAreaSolid boundingExtrusion;
			// Builds a box-shaped solid in the edge's placement. The profile rectangle from min to
			// max is grown by 1 on each side and extruded length + 2 along local Z, starting one
			// axis step before origin. For min (0,0), max (50,80) and length 1000, the rectangle
			// spans (-1,-1) to (51,81) and, with a unit axis, the solid covers -1 to 1001 along
			// the edge. Only x and y of min and max are read.
			var extrudedProfile = Model.Instances.New<IfcArbitraryClosedProfileDef>();
			extrudedProfile.ProfileType = IfcProfileTypeEnum.AREA;
			var polyline = Model.Instances.New<IfcPolyline>();

			// Compute a rectangle bounding implicit surface on the edge plane (see also "1.575.3.1 Element: BoundaryCondition" at http://www.steptools.com/support/stepdir/doc_ap214studentinstances/support/doc/html.awd/sec2061.html#sec2061) :
			var polylinePoint = Model.Instances.New<IfcCartesianPoint>(); polylinePoint.X = min.x - 1; polylinePoint.Y = min.y - 1;
			polyline.Points.Add(polylinePoint);
			var polylinePoint1 = Model.Instances.New<IfcCartesianPoint>(); polylinePoint1.X = max.x + 1; polylinePoint1.Y = min.y - 1;
			polyline.Points.Add(polylinePoint1);
			var polylinePoint2 = Model.Instances.New<IfcCartesianPoint>(); polylinePoint2.X = max.x + 1; polylinePoint2.Y = max.y + 1;
			polyline.Points.Add(polylinePoint2);
			var polylinePoint3 = Model.Instances.New<IfcCartesianPoint>(); polylinePoint3.X = min.x - 1; polylinePoint3.Y = max.y + 1;
			polyline.Points.Add(polylinePoint3);

			// doAddFirstPointAgain is initialised to true, so the four corners are followed by the
			// first corner again, which closes the polyline.
			if (doAddFirstPointAgain) { AddFirstPointAgain(polyline.Points); }

			extrudedProfile.OuterCurve = polyline;

			boundingExtrusion = Model.Instances.New<IfcExtrudedAreaSolid>();
			boundingExtrusion.Depth = length + 2;
			boundingExtrusion.SweptArea = extrudedProfile;
			boundingExtrusion.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			boundingExtrusion.ExtrudedDirection.SetXYZ(0, 0, 1); // From 2D to 3D... (but the fact is that in our case the axis is (0, 0, 1))
			boundingExtrusion.Position = Model.Instances.New<IfcAxis2Placement3D>();
			var loc = Model.Instances.New<IfcCartesianPoint>();
			// Moving the origin back by the axis vector puts one margin before the start, and the
			// extra depth of 2 puts the other past the end.
			loc.SetXYZ(origin.X - axis.X, origin.Y - axis.Y, origin.Z - axis.Z);
			boundingExtrusion.Position.Location = loc;
			boundingExtrusion.Position.Axis = axis;
			boundingExtrusion.Position.RefDirection = refDir;

			return boundingExtrusion;
		}

		/// <summary>
		/// Splits a 2D profile point sequence into loops and returns the outer loop plus the
		/// remaining ones. A point equal to its direct predecessor is dropped; a point equal to an
		/// earlier, non-adjacent point closes a loop, which is cut out of the working array.
		/// Matching uses a tolerance of 1e-6 on each coordinate.
		/// </summary>
		private Tuple<vec2[], List<vec2[]>> ComputeBoundaries(List<Tuple<vec2, bool>> profile)
		{
			// Get the points
			vec2[] tempArray = new vec2[profile.Count];
			var polylinePointsList = new List<vec2[]>();
			int k = 0;
			foreach (var point in profile)
			{
				// k is the write position; the point is written before the duplicate scan, so a
				// rejected point is simply overwritten by the next one.
				tempArray[k] = new vec2(point.Item1.x, point.Item1.y);

				// Check for duplicated points:
				for (int i = k - 1; i >= 0; --i)
				{
					if (System.Math.Abs(tempArray[k].x - tempArray[i].x) < 1e-6 &&
					System.Math.Abs(tempArray[k].y - tempArray[i].y) < 1e-6)
					{
						// --k followed by the ++k below leaves k unchanged, so the next point
						// overwrites this duplicate.
						if (i == k - 1) { // The last point is a copy of the previous one, just ignore it...
							--k;
							break;
						}

						// We find two points with the same coords: we will separate the polyline in two polylines : 
						// The new array consists in all tempArray's points from i+1 to the previous index
						int newArraySize = k - i;
						vec2[] currentPolylinePoints = new vec2[newArraySize];
						Array.Copy(tempArray, i + 1, currentPolylinePoints, 0, newArraySize);
						// Add the new array to points list, the previous array has been automatically copied by C#
						polylinePointsList.Add(currentPolylinePoints);
						// Replace the current array index k at the position i-1
						k = i - 1;
						break;
					}
				}
				++k;
			}

			// Add the final point !
			if (k != 0)
			{
				vec2[] lastArray = new vec2[k];
				Array.Copy(tempArray, 0, lastArray, 0, k);
				polylinePointsList.Add(lastArray);
			}
			// IFC wants closed polylines (no vertex duplication in our case...)
			// and each polygon needs at least 2 distinct points.

			for (int i = polylinePointsList.Count - 1; i >= 0; --i)
			{
				// Loops of fewer than two points are removed, for example a single point left over
				// after loops were extracted.
				if (polylinePointsList[i].Count() < 2) { polylinePointsList.RemoveAt(i); }
			}

			// Get the index of outer polyline (points with min X values):
			int polylineIndex = -1;
			int currentindex = 0;
			var minX = float.MaxValue;
			foreach (var polyline in polylinePointsList)
			{
				foreach (var point in polyline)
				{
					if (point.x < minX) {
						minX = point.x;
						polylineIndex = currentindex;
						// Once the last loop holds the minimum, no later loop can replace it and
						// its other points would set the same index, so scanning stops.
						if (currentindex + 1 == polylinePointsList.Count) { break; }
					}
				}
				++currentindex; 
			}

			// And then Remove the outer polyline from the polyline list :
			var resultOuterBound = polylinePointsList.ElementAt(polylineIndex);
			polylinePointsList.RemoveAt(polylineIndex);

			return new Tuple<vec2[], List<vec2[]>>(resultOuterBound, polylinePointsList);
		}

		/// <summary>
		/// Appends the first point to the end of the list, so the polyline ends where it starts.
		/// </summary>
		private void AddFirstPointAgain(CartesianPointList points) {
			points.Add(points[0]);
		}

		// ######################## Treatments and EdgeGroup processing ########################

		private void FillTreatmentsMap(GraphElement element, mat4 completeTransform)
		{
			// Walks the graph before the export traversal and records, per edge id and sub id, the
			// treatments that are direct children of each ExecutionEdge. An entry is created even
			// for an edge without treatments, and the search does not go below an edge. Treatments
			// of type NONE are skipped.
			if (element is ExecutionEdge)
			{
				ExecutionEdge edge = element as ExecutionEdge;
				uint id = edge.getID();
				uint subId = edge.getSubID();

				// Creating both levels up front lets AddTreatmentsToEdgeRepresentation index
				// treatmentsMap[id][subId] directly for any edge met here; edges with the same id
				// and sub id share one list.
				if (!treatmentsMap.ContainsKey(id))
					treatmentsMap.Add(id, new Dictionary<uint, List<Treatment>>());

				if (!treatmentsMap[id].ContainsKey(subId))
					treatmentsMap[id].Add(subId, new List<Treatment>());

				foreach (var child in edge.Children)
				{
					if (child is Treatment treatment)
					{
						if (treatment.Type != TreatmentType.NONE)
						{
							treatmentsMap[id][subId].Add(treatment);
						}
					}
				}
			}
			else
			{
				foreach (var child in element.Children)
				{
					FillTreatmentsMap(child, completeTransform);
				}
			}
		}

		/// <summary>
		/// Resets the ref-to-group table and the id counter before each export, then groups edges
		/// whose EdgeRefs overlap. groups is local: per group id it holds the set of refs in that
		/// group, and it is only needed while merging.
		/// </summary>
		private void FillEdgeGroupsMap(GraphElement element)
		{
			edgeGroups.Clear();
			nextGroupID = 1;
			Dictionary<uint, HashSet<UInt64>> groups = new Dictionary<uint, HashSet<UInt64>>();
			FillEdgeRelations(groups, element);
		}

		/// <summary>
		/// Merges edge refs into groups as a union of overlapping sets. Example: edge A with refs
		/// {10,11} opens group 1; edge B with {20} opens group 2; edge C with {11,20,30} finds
		/// groups {1,2}, merges one into the other and adds 30, so 10, 11, 20 and 30 all map to the
		/// same id. ExecutionEdge and BentEdge share this grouping.
		/// </summary>
		private void FillEdgeRelations(Dictionary<uint, HashSet<UInt64>> groups, GraphElement element)
		{
			// Look for all edges, and group them up : add their IDs to a list of refs hashset, and key them to a group ID, stored in a dictionary 
			// with the related group ID. Favour to keep the smallest GID as a key.
			if (element is ExecutionEdge || element is BentEdge)
			{
				EdgePartInfo edgePartInfo;
				uint edgeId;
				if (element is ExecutionEdge)
					edgeId = (element as ExecutionEdge).getID();
				else
					edgeId = (element as BentEdge).getID();
				// Edges without edge part data are left out of grouping, as the visit methods also
				// skip them.
				if (!currentConstructionInfo.edgePartData.TryGetValue(edgeId, out edgePartInfo))
					return;

				HashSet<uint> relatedGroups = new HashSet<uint>();
				HashSet<UInt64> newRefs = new HashSet<UInt64>();

				// Each ref either already belongs to a group, contributing that group's id, or is
				// new.
				foreach (var edgeGroupRef in edgePartInfo.EdgeRefs)
				{
					uint value;
					if (edgeGroups.TryGetValue(edgeGroupRef, out value))
						relatedGroups.Add(value);
					else
						newRefs.Add(edgeGroupRef);
				}


				// An edge whose refs are all new opens a group. When EdgeRefs is empty, or all its
				// refs already belong to one group, none of the branches run.
				if (relatedGroups.Count == 0 && newRefs.Count > 0)
				{
					// No existing groupID: add a new group ID.

					var groupID = nextGroupID++;
					groups.Add(groupID, newRefs.ToHashSet());

					foreach (var reference in newRefs)
					{
						edgeGroups.Add(reference, groupID);
					}
				}
				else if (relatedGroups.Count == 1 && newRefs.Count > 0)
				{
					uint existingGroup = relatedGroups.First();
					groups[existingGroup].UnionWith(newRefs);
					foreach (var reference in newRefs)
					{
						edgeGroups.Add(reference, existingGroup);
					}
				}
				else if (relatedGroups.Count > 1)
				{
					// The surviving id is whichever the HashSet yields first. Each other group's
					// refs are re-pointed to it in edgeGroups, its set is merged in, and it is
					// removed from groups.
					uint existingGroup = relatedGroups.First();
					foreach (var otherGroup in relatedGroups.Skip(1))
					{
						groups[existingGroup].UnionWith(groups[otherGroup]);
						foreach (var otherGroupInOtherGroup in groups[otherGroup])
							edgeGroups[otherGroupInOtherGroup] = existingGroup;
						groups.Remove(otherGroup);
					}

					groups[existingGroup].UnionWith(newRefs);
					foreach (var reference in newRefs)
					{
						edgeGroups.Add(reference, existingGroup);
					}
				}

			}
			else
			{
				// Non-edge elements only pass the search on to their children.
				foreach (var child in element.Children)
				{
					FillEdgeRelations(groups, child);
				}
			}
		}

		// ######################## Core methods ########################
		private static IfcExtrudedAreaSolid MakeHole(XbimModel Model, mat4 compTreatTransf,
		float depth, float radius)
		{
			// Builds a cylinder: a circle of the given radius centred on the treatment's local
			// origin, extruded depth along its local Z. The local origin, Z axis and X axis are
			// read from compTreatTransf (w = 1 for the point, 0 for the directions) and become the
			// placement's Location, Axis and RefDirection, so the solid is already in model space.
			vec3 loc = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 0.0f, 1.0f));
			vec3 vec = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 1.0f, 0.0f));
			vec3 dir = new vec3(compTreatTransf * new vec4(1.0f, 0.0f, 0.0f, 0.0f));

			var circlePoint = Model.Instances.New<IfcCartesianPoint>();
			circlePoint.SetXY(0, 0); // The profile shall be centered on the treatment
			var bottomProfile = Model.Instances.New<IfcCircleProfileDef>();
			bottomProfile.ProfileType = IfcProfileTypeEnum.AREA;
			bottomProfile.Radius = radius;
			bottomProfile.Position = Model.Instances.New<IfcAxis2Placement2D>();
			bottomProfile.Position.Location = circlePoint;

			IfcExtrudedAreaSolid t2 = Model.Instances.New<IfcExtrudedAreaSolid>();
			t2.Depth = depth;
			t2.SweptArea = bottomProfile;
			t2.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			t2.ExtrudedDirection.SetXYZ(0, 0, 1);
			var axis = Model.Instances.New<IfcDirection>();
			axis.SetXYZ(vec.x, vec.y, vec.z); // V
			var refDir = Model.Instances.New<IfcDirection>();
			refDir.SetXYZ(dir.x, dir.y, dir.z); // U
			t2.Position = Model.Instances.New<IfcAxis2Placement3D>();
			var locPoint = Model.Instances.New<IfcCartesianPoint>();
			locPoint.SetXYZ(loc.x, loc.y, loc.z); // p
			t2.Position.Location = locPoint;
			t2.Position.Axis = axis;
			t2.Position.RefDirection = refDir;

			return t2;
		}

		/// <summary>
		/// Builds a slot: two half circles of the given radius centred at (±innerLength/2, 0),
		/// joined by straight sides at y = ±radius and extruded depth along local Z. For radius 5
		/// and innerLength 20 the slot is 30 long and 10 wide. The four segments run left arc,
		/// upper side, right arc, lower side, with the same placement scheme as MakeHole.
		/// </summary>
		private static IfcExtrudedAreaSolid MakeOblong(XbimModel Model, mat4 compTreatTransf,
		float depth, float radius, float innerLength)
		{
			vec3 loc = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 0.0f, 1.0f));
			vec3 vec = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 1.0f, 0.0f));
			vec3 dir = new vec3(compTreatTransf * new vec4(1.0f, 0.0f, 0.0f, 0.0f));

			var bottom = Model.Instances.New<IfcCartesianPoint>();
			bottom.SetXY(-innerLength / 2, 0.0);
			var bottomRefDir = Model.Instances.New<IfcAxis2Placement2D>();
			bottomRefDir.Location = bottom;
			var bottomTCC = Model.Instances.New<IfcCircle>();
			bottomTCC.Position = bottomRefDir;
			bottomTCC.Radius = radius;

			var bottomTCC1Start = Model.Instances.New<IfcCartesianPoint>();
			bottomTCC1Start.SetXY(-innerLength / 2, -radius);
			var bottomTCC1End = Model.Instances.New<IfcCartesianPoint>();
			bottomTCC1End.SetXY(-innerLength / 2, radius);
			var bottomTCC1 = Model.Instances.New<IfcTrimmedCurve>();
			bottomTCC1.BasisCurve = bottomTCC;
			bottomTCC1.Trim1.Add(bottomTCC1Start);
			bottomTCC1.Trim2.Add(bottomTCC1End);
			// Trims are given as cartesian points. With SenseAgreement false the arc runs against
			// the circle's counter-clockwise direction, from (-L/2,-r) through the leftmost point
			// to (-L/2,r), which is the outer half of the left end.
			bottomTCC1.SenseAgreement = false;
			bottomTCC1.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			var bottomTCCSegment1 = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomTCCSegment1.Transition = IfcTransitionCode.CONTINUOUS;
			bottomTCCSegment1.SameSense = true;
			bottomTCCSegment1.ParentCurve = bottomTCC1;

			var bottomLineStart = Model.Instances.New<IfcCartesianPoint>();
			bottomLineStart.SetXY(-innerLength / 2, radius);
			var bottomLineEnd = Model.Instances.New<IfcCartesianPoint>();
			bottomLineEnd.SetXY(innerLength / 2, radius);
			var bottomLineCurve = Model.Instances.New<IfcPolyline>();
			bottomLineCurve.Points.Add(bottomLineStart);
			bottomLineCurve.Points.Add(bottomLineEnd);

			var bottomLineSegment2 = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomLineSegment2.Transition = IfcTransitionCode.CONTINUOUS;
			bottomLineSegment2.SameSense = true;
			bottomLineSegment2.ParentCurve = bottomLineCurve;

			var topArc = Model.Instances.New<IfcCartesianPoint>();
			topArc.SetXY(innerLength / 2, 0.0);
			var topArcRefDir = Model.Instances.New<IfcAxis2Placement2D>();
			topArcRefDir.Location = topArc;
			var topArcTCC = Model.Instances.New<IfcCircle>();
			topArcTCC.Position = topArcRefDir;
			topArcTCC.Radius = radius;

			var topArcTCC1Start = Model.Instances.New<IfcCartesianPoint>();
			topArcTCC1Start.SetXY(innerLength / 2, radius);
			var topArcTCC1End = Model.Instances.New<IfcCartesianPoint>();
			topArcTCC1End.SetXY(innerLength / 2, -radius);
			var topArcTCC1 = Model.Instances.New<IfcTrimmedCurve>();
			topArcTCC1.BasisCurve = topArcTCC;
			topArcTCC1.Trim1.Add(topArcTCC1Start);
			topArcTCC1.Trim2.Add(topArcTCC1End);
			// Same clockwise sense on the right circle: from (L/2,r) through the rightmost point
			// to (L/2,-r).
			topArcTCC1.SenseAgreement = false;
			topArcTCC1.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			var topTCCSegment3 = Model.Instances.New<IfcCompositeCurveSegment>();
			topTCCSegment3.Transition = IfcTransitionCode.CONTINUOUS;
			topTCCSegment3.SameSense = true;
			topTCCSegment3.ParentCurve = topArcTCC1;

			var topLineStart = Model.Instances.New<IfcCartesianPoint>();
			topLineStart.SetXY(innerLength / 2, -radius);
			var topLineEnd = Model.Instances.New<IfcCartesianPoint>();
			topLineEnd.SetXY(-innerLength / 2, -radius);
			var topLineCurve = Model.Instances.New<IfcPolyline>();
			topLineCurve.Points.Add(topLineStart);
			topLineCurve.Points.Add(topLineEnd);

			var topLineSegment4 = Model.Instances.New<IfcCompositeCurveSegment>();
			topLineSegment4.Transition = IfcTransitionCode.CONTINUOUS;
			topLineSegment4.SameSense = true;
			topLineSegment4.ParentCurve = topLineCurve;


			// Each segment starts where the previous one ends and the last returns to the first
			// start, so the composite curve is closed and traced clockwise.
			var compositeCurve = Model.Instances.New<IfcCompositeCurve>();
			compositeCurve.Segments.Add(bottomTCCSegment1);
			compositeCurve.Segments.Add(bottomLineSegment2);
			compositeCurve.Segments.Add(topTCCSegment3);
			compositeCurve.Segments.Add(topLineSegment4);
			compositeCurve.SelfIntersect = false;

			IfcArbitraryClosedProfileDef extrudedProfile = Model.Instances.New<IfcArbitraryClosedProfileDef>();
			extrudedProfile.ProfileType = IfcProfileTypeEnum.AREA;
			extrudedProfile.OuterCurve = compositeCurve;

			IfcExtrudedAreaSolid t2 = Model.Instances.New<IfcExtrudedAreaSolid>();
			t2.Depth = depth;
			t2.SweptArea = extrudedProfile;
			t2.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			t2.ExtrudedDirection.SetXYZ(0, 0, 1);
			var axis = Model.Instances.New<IfcDirection>();
			axis.SetXYZ(vec.x, vec.y, vec.z);
			var refDir = Model.Instances.New<IfcDirection>();
			refDir.SetXYZ(dir.x, dir.y, dir.z);
			t2.Position = Model.Instances.New<IfcAxis2Placement3D>();
			var locPoint = Model.Instances.New<IfcCartesianPoint>();
			locPoint.SetXYZ(loc.x, loc.y, loc.z);
			t2.Position.Location = locPoint;
			t2.Position.Axis = axis;
			t2.Position.RefDirection = refDir;

			return t2;
		}

		/// <summary>
		/// Builds a rectangle with length along local X and width along local Y, its corners
		/// rounded by radius, extruded depth along local Z. Eight segments alternate quarter arcs
		/// and straight sides. For length 40, width 20 and radius 5 the straight sides are 30 and
		/// 10 long. AddTreatmentsToEdgeRepresentation only calls it when 2·radius + 0.001 is at
		/// most both length and width.
		/// </summary>
		private static IfcExtrudedAreaSolid MakeRoundedSquare(XbimModel Model, mat4 compTreatTransf,
		float depth, float radius, float length, float width)
		{
			vec3 loc = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 0.0f, 1.0f));
			vec3 vec = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 1.0f, 0.0f));
			vec3 dir = new vec3(compTreatTransf * new vec4(1.0f, 0.0f, 0.0f, 0.0f));

			/* 
			  This code is longer than it could be because we're naming each point/bit individually.
			  If this were a properly dynamic program we'd be making a lot of these functions procedurally.
			  But I won't attempt that now as it's a large endeavour.
			*/
			var bottomLeftTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomLeftTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			bottomLeftTCC1Composite.SameSense = true;

			var bottomLeftTCC = Model.Instances.New<IfcCartesianPoint>();
			bottomLeftTCC.SetXY(-length / 2 + radius, -width / 2 + radius);
			var bottomLeftTCC1Ref = Model.Instances.New<IfcAxis2Placement2D>();
			bottomLeftTCC1Ref.Location = bottomLeftTCC;
			var bottomLeftTCC1 = Model.Instances.New<IfcCircle>();
			bottomLeftTCC1.Position = bottomLeftTCC1Ref;
			bottomLeftTCC1.Radius = radius;

			// Quarter arc around centre (-l/2+r, -w/2+r), from the bottom edge to the left edge;
			// SenseAgreement false makes it run clockwise.
			var bottomLeftTCCStart = Model.Instances.New<IfcCartesianPoint>();
			bottomLeftTCCStart.SetXY(-length / 2 + radius, -width / 2);
			var bottomLeftTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			bottomLeftTCCEnd.SetXY(-length / 2, -width / 2 + radius);
			var bottomLeftTCC2 = Model.Instances.New<IfcTrimmedCurve>();
			bottomLeftTCC2.BasisCurve = bottomLeftTCC1;
			bottomLeftTCC2.Trim1.Add(bottomLeftTCCStart);
			bottomLeftTCC2.Trim2.Add(bottomLeftTCCEnd);
			bottomLeftTCC2.SenseAgreement = false;
			bottomLeftTCC2.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			bottomLeftTCC1Composite.ParentCurve = bottomLeftTCC2;

			var leftLineTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			leftLineTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			leftLineTCC1Composite.SameSense = true;

			var leftLineTCCStart = Model.Instances.New<IfcCartesianPoint>();
			leftLineTCCStart.SetXY(-length / 2, -width / 2 + radius);
			var leftLineTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			leftLineTCCEnd.SetXY(-length / 2, width / 2 - radius);
			var leftLineTCC2 = Model.Instances.New<IfcPolyline>();
			leftLineTCC2.Points.Add(leftLineTCCStart);
			leftLineTCC2.Points.Add(leftLineTCCEnd);

			leftLineTCC1Composite.ParentCurve = leftLineTCC2;

			var topLeftTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			topLeftTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			topLeftTCC1Composite.SameSense = true;

			var topLeftTCC = Model.Instances.New<IfcCartesianPoint>();
			topLeftTCC.SetXY(-length / 2 + radius, width / 2 - radius);
			var topLeftTCC1Ref = Model.Instances.New<IfcAxis2Placement2D>();
			topLeftTCC1Ref.Location = topLeftTCC;
			var topLeftTCC1 = Model.Instances.New<IfcCircle>();
			topLeftTCC1.Position = topLeftTCC1Ref;
			topLeftTCC1.Radius = radius;

			var topLeftTCCStart = Model.Instances.New<IfcCartesianPoint>();
			topLeftTCCStart.SetXY(-length / 2, width / 2 - radius);
			var topLeftTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			topLeftTCCEnd.SetXY(-length / 2 + radius, width / 2);
			var topLeftTCC2 = Model.Instances.New<IfcTrimmedCurve>();
			topLeftTCC2.BasisCurve = topLeftTCC1;
			topLeftTCC2.Trim1.Add(topLeftTCCStart);
			topLeftTCC2.Trim2.Add(topLeftTCCEnd);
			topLeftTCC2.SenseAgreement = false;
			topLeftTCC2.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			topLeftTCC1Composite.ParentCurve = topLeftTCC2;

			var topLineTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			topLineTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			topLineTCC1Composite.SameSense = true;

			var topLineTCCStart = Model.Instances.New<IfcCartesianPoint>();
			topLineTCCStart.SetXY(-length / 2 + radius, width / 2);
			var topLineTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			topLineTCCEnd.SetXY(length / 2 - radius, width / 2);
			var topLineTCC2 = Model.Instances.New<IfcPolyline>();
			topLineTCC2.Points.Add(topLineTCCStart);
			topLineTCC2.Points.Add(topLineTCCEnd);

			topLineTCC1Composite.ParentCurve = topLineTCC2;

			var topRightTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			topRightTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			topRightTCC1Composite.SameSense = true;

			var topRightTCC = Model.Instances.New<IfcCartesianPoint>();
			topRightTCC.SetXY(length / 2 - radius, width / 2 - radius);
			var topRightTCC1Ref = Model.Instances.New<IfcAxis2Placement2D>();
			topRightTCC1Ref.Location = topRightTCC;
			var topRightTCC1 = Model.Instances.New<IfcCircle>();
			topRightTCC1.Position = topRightTCC1Ref;
			topRightTCC1.Radius = radius;

			var topRightTCCStart = Model.Instances.New<IfcCartesianPoint>();
			topRightTCCStart.SetXY(length / 2 - radius, width / 2);
			var topRightTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			topRightTCCEnd.SetXY(length / 2, width / 2 - radius);
			var topRightTCC2 = Model.Instances.New<IfcTrimmedCurve>();
			topRightTCC2.BasisCurve = topRightTCC1;
			topRightTCC2.Trim1.Add(topRightTCCStart);
			topRightTCC2.Trim2.Add(topRightTCCEnd);
			topRightTCC2.SenseAgreement = false;
			topRightTCC2.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			topRightTCC1Composite.ParentCurve = topRightTCC2;

			var rightLineTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			rightLineTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			rightLineTCC1Composite.SameSense = true;

			var rightLineTCCStart = Model.Instances.New<IfcCartesianPoint>();
			rightLineTCCStart.SetXY(length / 2, width / 2 - radius);
			var rightLineTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			rightLineTCCEnd.SetXY(length / 2, -width / 2 + radius);
			var rightLineTCC2 = Model.Instances.New<IfcPolyline>();
			rightLineTCC2.Points.Add(rightLineTCCStart);
			rightLineTCC2.Points.Add(rightLineTCCEnd);

			rightLineTCC1Composite.ParentCurve = rightLineTCC2;

			var bottomRightTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomRightTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			bottomRightTCC1Composite.SameSense = true;

			var bottomRightTCC = Model.Instances.New<IfcCartesianPoint>();
			bottomRightTCC.SetXY(length / 2 - radius, -width / 2 + radius);
			var bottomRightTCC1Ref = Model.Instances.New<IfcAxis2Placement2D>();
			bottomRightTCC1Ref.Location = bottomRightTCC;
			var bottomRightTCC1 = Model.Instances.New<IfcCircle>();
			bottomRightTCC1.Position = bottomRightTCC1Ref;
			bottomRightTCC1.Radius = radius;

			var bottomRighTCCStart = Model.Instances.New<IfcCartesianPoint>();
			bottomRighTCCStart.SetXY(length / 2, -width / 2 + radius);
			var bottomRightTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			bottomRightTCCEnd.SetXY(length / 2 - radius, -width / 2);
			var bottomRightTCC2 = Model.Instances.New<IfcTrimmedCurve>();
			bottomRightTCC2.BasisCurve = bottomRightTCC1;
			bottomRightTCC2.Trim1.Add(bottomRighTCCStart);
			bottomRightTCC2.Trim2.Add(bottomRightTCCEnd);
			bottomRightTCC2.SenseAgreement = false;
			bottomRightTCC2.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			bottomRightTCC1Composite.ParentCurve = bottomRightTCC2;

			var bottomLineTCC1Composite = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomLineTCC1Composite.Transition = IfcTransitionCode.CONTINUOUS;
			bottomLineTCC1Composite.SameSense = true;

			var bottomLineTCCStart = Model.Instances.New<IfcCartesianPoint>();
			bottomLineTCCStart.SetXY(length / 2 - radius, -width / 2);
			var bottomLineTCCEnd = Model.Instances.New<IfcCartesianPoint>();
			bottomLineTCCEnd.SetXY(-length / 2 + radius, -width / 2);
			var bottomLineTCC2 = Model.Instances.New<IfcPolyline>();
			bottomLineTCC2.Points.Add(bottomLineTCCStart);
			bottomLineTCC2.Points.Add(bottomLineTCCEnd);

			bottomLineTCC1Composite.ParentCurve = bottomLineTCC2;


			// Order: lower-left arc, left side, upper-left arc, top, upper-right arc, right side,
			// lower-right arc, bottom. Each starts where the previous one ends, so the outline
			// closes clockwise.
			var compositeCurve = Model.Instances.New<IfcCompositeCurve>();
			compositeCurve.Segments.Add(bottomLeftTCC1Composite);
			compositeCurve.Segments.Add(leftLineTCC1Composite);
			compositeCurve.Segments.Add(topLeftTCC1Composite);
			compositeCurve.Segments.Add(topLineTCC1Composite);
			compositeCurve.Segments.Add(topRightTCC1Composite);
			compositeCurve.Segments.Add(rightLineTCC1Composite);
			compositeCurve.Segments.Add(bottomRightTCC1Composite);
			compositeCurve.Segments.Add(bottomLineTCC1Composite);
			compositeCurve.SelfIntersect = false;

			IfcArbitraryClosedProfileDef extrudedProfile = Model.Instances.New<IfcArbitraryClosedProfileDef>();
			extrudedProfile.ProfileType = IfcProfileTypeEnum.AREA;
			extrudedProfile.OuterCurve = compositeCurve;

			IfcExtrudedAreaSolid t2 = Model.Instances.New<IfcExtrudedAreaSolid>();
			t2.Depth = depth;
			t2.SweptArea = extrudedProfile;
			t2.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			t2.ExtrudedDirection.SetXYZ(0, 0, 1);
			var axis = Model.Instances.New<IfcDirection>();
			axis.SetXYZ(vec.x, vec.y, vec.z);
			var refDir = Model.Instances.New<IfcDirection>();
			refDir.SetXYZ(dir.x, dir.y, dir.z);
			t2.Position = Model.Instances.New<IfcAxis2Placement3D>();
			var locPoint = Model.Instances.New<IfcCartesianPoint>();
			locPoint.SetXYZ(loc.x, loc.y, loc.z);
			t2.Position.Location = locPoint;
			t2.Position.Axis = axis;
			t2.Position.RefDirection = refDir;

			return t2;
		}

		/// <summary>
		/// Builds a keyhole: a circle of radius at the origin with a slot of width oblongWidth
		/// running along +X and ending in a half circle centred at (oblongInnerLength, 0). closestX
		/// is where the slot sides y = ±oblongWidth/2 meet the circle: for radius 5 and width 6,
		/// closestX = sqrt(25 − 9) = 4. If half the width exceeds the radius, the square root
		/// argument is negative and closestX is NaN.
		/// </summary>
		private static IfcExtrudedAreaSolid MakeKeyHole(XbimModel Model, mat4 compTreatTransf,
		float depth, float radius, float oblongInnerLength, float oblongWidth)
		{
			vec3 loc = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 0.0f, 1.0f));
			vec3 vec = new vec3(compTreatTransf * new vec4(0.0f, 0.0f, 1.0f, 0.0f));
			vec3 dir = new vec3(compTreatTransf * new vec4(1.0f, 0.0f, 0.0f, 0.0f));

			var halfWidth = oblongWidth / 2;
			var closestX = (float)System.Math.Sqrt(radius * radius - halfWidth * halfWidth);

			var bottomCenter = Model.Instances.New<IfcCartesianPoint>();
			bottomCenter.SetXY(0.0, 0.0);
			var bottomRefDir = Model.Instances.New<IfcAxis2Placement2D>();
			bottomRefDir.Location = bottomCenter;
			var bottomTCC = Model.Instances.New<IfcCircle>();
			bottomTCC.Position = bottomRefDir;
			bottomTCC.Radius = radius;

			var bottomTCC1Start = Model.Instances.New<IfcCartesianPoint>();
			bottomTCC1Start.SetXY(closestX, -oblongWidth / 2);
			var bottomTCC1End = Model.Instances.New<IfcCartesianPoint>();
			bottomTCC1End.SetXY(closestX, oblongWidth / 2);
			var bottomTCC1 = Model.Instances.New<IfcTrimmedCurve>();
			bottomTCC1.BasisCurve = bottomTCC;
			bottomTCC1.Trim1.Add(bottomTCC1Start);
			bottomTCC1.Trim2.Add(bottomTCC1End);
			// Clockwise from (closestX, -w/2) to (closestX, w/2), so the arc goes the long way
			// round through (-radius, 0), away from the slot.
			bottomTCC1.SenseAgreement = false;
			bottomTCC1.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			var bottomTCCSegment1 = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomTCCSegment1.Transition = IfcTransitionCode.CONTINUOUS;
			bottomTCCSegment1.SameSense = true;
			bottomTCCSegment1.ParentCurve = bottomTCC1;

			var bottomLineStart = Model.Instances.New<IfcCartesianPoint>();
			bottomLineStart.SetXY(closestX, oblongWidth / 2);
			var bottomLineEnd = Model.Instances.New<IfcCartesianPoint>();
			// Here oblongInnerLength is the x of the slot's end centre, measured from the circle
			// centre, not a length split around the origin as in MakeOblong.
			bottomLineEnd.SetXY(oblongInnerLength, oblongWidth / 2);
			var bottomLineCurve = Model.Instances.New<IfcPolyline>();
			bottomLineCurve.Points.Add(bottomLineStart);
			bottomLineCurve.Points.Add(bottomLineEnd);

			var bottomLineSegment2 = Model.Instances.New<IfcCompositeCurveSegment>();
			bottomLineSegment2.Transition = IfcTransitionCode.CONTINUOUS;
			bottomLineSegment2.SameSense = true;
			bottomLineSegment2.ParentCurve = bottomLineCurve;

			var topArc = Model.Instances.New<IfcCartesianPoint>();
			topArc.SetXY(oblongInnerLength, 0.0);
			var topArcRefDir = Model.Instances.New<IfcAxis2Placement2D>();
			topArcRefDir.Location = topArc;
			var topArcTCC = Model.Instances.New<IfcCircle>();
			topArcTCC.Position = topArcRefDir;
			// The slot end is a half circle of radius oblongWidth/2, traversed clockwise through
			// (oblongInnerLength + w/2, 0).
			topArcTCC.Radius = oblongWidth / 2;

			var topArcTCC1Start = Model.Instances.New<IfcCartesianPoint>();
			topArcTCC1Start.SetXY(oblongInnerLength, oblongWidth / 2);
			var topArcTCC1End = Model.Instances.New<IfcCartesianPoint>();
			topArcTCC1End.SetXY(oblongInnerLength, -oblongWidth / 2);
			var topArcTCC1 = Model.Instances.New<IfcTrimmedCurve>();
			topArcTCC1.BasisCurve = topArcTCC;
			topArcTCC1.Trim1.Add(topArcTCC1Start);
			topArcTCC1.Trim2.Add(topArcTCC1End);
			topArcTCC1.SenseAgreement = false;
			topArcTCC1.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;

			var topTCCSegment3 = Model.Instances.New<IfcCompositeCurveSegment>();
			topTCCSegment3.Transition = IfcTransitionCode.CONTINUOUS;
			topTCCSegment3.SameSense = true;
			topTCCSegment3.ParentCurve = topArcTCC1;

			var topLineStart = Model.Instances.New<IfcCartesianPoint>();
			topLineStart.SetXY(oblongInnerLength, -oblongWidth / 2);
			var topLineEnd = Model.Instances.New<IfcCartesianPoint>();
			topLineEnd.SetXY(closestX, -oblongWidth / 2);
			var topLineCurve = Model.Instances.New<IfcPolyline>();
			topLineCurve.Points.Add(topLineStart);
			topLineCurve.Points.Add(topLineEnd);

			var topLineSegment4 = Model.Instances.New<IfcCompositeCurveSegment>();
			topLineSegment4.Transition = IfcTransitionCode.CONTINUOUS;
			topLineSegment4.SameSense = true;
			topLineSegment4.ParentCurve = topLineCurve;


			var compositeCurve = Model.Instances.New<IfcCompositeCurve>();
			compositeCurve.Segments.Add(bottomTCCSegment1);
			compositeCurve.Segments.Add(bottomLineSegment2);
			compositeCurve.Segments.Add(topTCCSegment3);
			compositeCurve.Segments.Add(topLineSegment4);
			compositeCurve.SelfIntersect = false;

			IfcArbitraryClosedProfileDef extrudedProfile = Model.Instances.New<IfcArbitraryClosedProfileDef>();
			extrudedProfile.ProfileType = IfcProfileTypeEnum.AREA;
			extrudedProfile.OuterCurve = compositeCurve;

			IfcExtrudedAreaSolid t2 = Model.Instances.New<IfcExtrudedAreaSolid>();
			t2.Depth = depth;
			t2.SweptArea = extrudedProfile;
			t2.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			t2.ExtrudedDirection.SetXYZ(0, 0, 1);
			var axis = Model.Instances.New<IfcDirection>();
			axis.SetXYZ(vec.x, vec.y, vec.z);
			var refDir = Model.Instances.New<IfcDirection>();
			refDir.SetXYZ(dir.x, dir.y, dir.z);
			t2.Position = Model.Instances.New<IfcAxis2Placement3D>();
			var locPoint = Model.Instances.New<IfcCartesianPoint>();
			locPoint.SetXYZ(loc.x, loc.y, loc.z);
			t2.Position.Location = locPoint;
			t2.Position.Axis = axis;
			t2.Position.RefDirection = refDir;

			return t2;
		}

		/// <summary>
		/// Subtracts each recorded treatment of the edge from finalRepresentation, using the
		/// simplest solid that matches its shape. treatmentsMap must hold an entry for the edge's
		/// id and sub id, which FillTreatmentsMap creates; otherwise the indexer throws
		/// KeyNotFoundException. appliedCut is only ever set to true here, so the caller learns
		/// whether at least one solid was subtracted.
		/// </summary>
		private void AddTreatmentsToEdgeRepresentation(ExecutionEdge edge, ref bool appliedCut,
		mat4 completeTransform, ref IfcBooleanOperand /* This may be a IfcBooleanResult (cuts) or a IfcSolidModel (just a extrusion...) */ finalRepresentation)
		{
			var edgeID = edge.getID();
			var edgeSubID = edge.getSubID();

			foreach (var treatment in treatmentsMap[edgeID][edgeSubID])
			{
				// The treatment frame is applied after the edge's complete transform, so
				// treatment.Transform is expressed relative to the edge.
				mat4 compTreatTransf = completeTransform * treatment.Transform;
				IfcExtrudedAreaSolid newSolidTreatment = null;

				if (treatment.Type == TreatmentType.HOLE)
				{
					Hole hole = treatment as Hole;
					newSolidTreatment =
					MakeHole(Model, compTreatTransf, hole.Depth, hole.Radius);
				}
				else if (treatment.Type == TreatmentType.OBLONG)
				{
					Oblong obl = treatment as Oblong;
					bool isSameAsHole = (obl.InnerLength < 0.001); // Avoid the full hole to be replaced with an useless composite curve profile.
					if (isSameAsHole)
						newSolidTreatment = MakeHole(Model, compTreatTransf, obl.Depth, obl.Radius);
					else
					{
						newSolidTreatment =
						MakeOblong(Model, compTreatTransf, obl.Depth, obl.Radius, obl.InnerLength);
					}
				}
				else if (treatment.Type == TreatmentType.ROUNDEDSQUARE)
				{
					RoundedSquare squ = treatment as RoundedSquare;
					// The shape is chosen by comparing 2·radius, with a 0.001 tolerance, against
					// each side. Example: length 30, width 10, radius 5 gives 10.001 > 10 but not
					// > 30, so an oblong with inner length 30 − 10 = 20 along X; radius 5 on a 10
					// × 10 square gives a plain hole.
					bool isDoubleRadiusTallerThanWidth = (squ.Radius * 2 + 0.001) > squ.Width;
					bool isDoubleRadiusWiderThanHeight = (squ.Radius * 2 + 0.001) > squ.Length;
					bool isSameAsHole = isDoubleRadiusTallerThanWidth && isDoubleRadiusWiderThanHeight;

					if (isSameAsHole) // Avoid the full hole to be replaced with an useless composite curve profile.
						newSolidTreatment =
						MakeHole(Model, compTreatTransf, squ.Depth, squ.Radius);
					else if (isDoubleRadiusTallerThanWidth) // Also avoid to full oblong to be replaced with an useless composite curve profile.
						newSolidTreatment =
						MakeOblong(Model, compTreatTransf, squ.Depth, squ.Radius, squ.Length - squ.Radius * 2);
					else if (isDoubleRadiusWiderThanHeight) // Also avoid to full oblong to be replaced with an useless composite curve profile.
					{
						// Post-multiplying turns the treatment's own frame 90° about its Z, so the
						// oblong that MakeOblong lays along local X ends up along the square's
						// width direction.
						compTreatTransf *= mat4.RotateZ((float)(System.Math.PI / 2));
						newSolidTreatment =
						MakeOblong(Model, compTreatTransf, squ.Depth, squ.Radius, squ.Width - squ.Radius * 2);
					}
					else
						newSolidTreatment =
						MakeRoundedSquare(Model, compTreatTransf, squ.Depth, squ.Radius, squ.Length, squ.Width);
				}
				else if (treatment.Type == TreatmentType.KEYHOLE)
				{
					KeyHole keyhole = treatment as KeyHole;

					newSolidTreatment = MakeKeyHole(Model, compTreatTransf, keyhole.Depth, keyhole.Radius,
					keyhole.OblongInnerLength, keyhole.OblongWidth);
				}

				// Each solid takes the previous result as first operand: after two treatments the
				// shape is (edge − t1) − t2. Treatment types not handled above leave
				// newSolidTreatment null and are skipped.
				if (newSolidTreatment != null)
				{
					appliedCut = true;
					var t1 = Model.Instances.New<IfcBooleanResult>();
					t1.Operator = IfcBooleanOperator.DIFFERENCE;
					t1.FirstOperand = finalRepresentation;
					t1.SecondOperand = newSolidTreatment;
					finalRepresentation = t1;
				}
			}
		}

		/// <summary>
		/// Extrudes the infill's 2D polygon by its thickness along the local Z of the complete
		/// transform, placing the solid directly in model space, and attaches it to the plate as a
		/// SweptSolid body. It needs an open transaction, which visiting(ExecutionInfill) provides.
		/// </summary>
		private void AddInfillExtrusionRepresentation(ExecutionInfill glassPart, IfcPlate glassPartMember)
		{
			mat4 compTransform = CompleteTransform();
			float thickness = glassPart.GetThickness();
			var plateExtrusionDirection = new vec3(compTransform * new vec4(0.0f, 0.0f, 1.0f, 0.0f)); // we're building a flat plate
			var plateRefDirection = new vec3(compTransform * new vec4(1.0f, 0.0f, 0.0f, 0.0f)); // following vector defining the x axis of the plate
			var plateExtrusionLocation = new vec3(compTransform * new vec4(0.0f, 0.0f, 0.0f, 1.0f)); // position in space (origin of plate)

			IfcProductDefinitionShape productRepresentation = Model.Instances.New<IfcProductDefinitionShape>();

			var extrudedProfile = Model.Instances.New<IfcArbitraryClosedProfileDef>();
			extrudedProfile.ProfileType = IfcProfileTypeEnum.AREA;

			var polyline = Model.Instances.New<IfcPolyline>();
			// Polygon points are used as given, without the duplicate removal of
			// ComputeBoundaries; closing is left to AddFirstPointAgain.
			List<vec2> polygon = glassPart.GetPolygon();
			foreach (var polygonPoint in polygon)
			{
				var polylinePoint = Model.Instances.New<IfcCartesianPoint>();

				// If doAddFirstPointAgain is true, the very first point will be automatically added again at the end.
				// See "2.1.7.6.1 Method: IfcCurveBoundedPlane.OuterBoundary" at https://standards.buildingsmart.org/IFC/RELEASE/IFC2x3/TC1/HTML/schema/ifcgeometryresource/lexical/ifccurveboundedplane.htm;
				polylinePoint.X = polygonPoint.x;
				polylinePoint.Y = polygonPoint.y;
				polyline.Points.Add(polylinePoint);
			}

			if (doAddFirstPointAgain) { AddFirstPointAgain(polyline.Points); }

			extrudedProfile.OuterCurve = polyline;

			IfcExtrudedAreaSolid extrudedBody = Model.Instances.New<IfcExtrudedAreaSolid>();
			extrudedBody.Depth = thickness;
			extrudedBody.SweptArea = extrudedProfile;
			extrudedBody.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			extrudedBody.ExtrudedDirection.SetXYZ(0, 0, 1); // From 2D to 3D... (but the fact is that in our case the axis is (0, 0, 1))
			var loc = Model.Instances.New<IfcCartesianPoint>();
			loc.SetXYZ(plateExtrusionLocation.x, plateExtrusionLocation.y, plateExtrusionLocation.z);
			extrudedBody.Position = Model.Instances.New<IfcAxis2Placement3D>();
			extrudedBody.Position.Location = loc;
			var axis = Model.Instances.New<IfcDirection>();
			axis.SetXYZ(plateExtrusionDirection.x, plateExtrusionDirection.y, plateExtrusionDirection.z);
			extrudedBody.Position.Axis = axis;
			var refDir = Model.Instances.New<IfcDirection>();
			refDir.SetXYZ(plateRefDirection.x, plateRefDirection.y, plateRefDirection.z);
			extrudedBody.Position.RefDirection = refDir;

			var localShapeModel = Model.Instances.New<IfcShapeRepresentation>();
			var ifcProject = Model.IfcProject;
			var ifcModelrepresentationContext = ifcProject.ModelContext();
			// The material style is attached to the extruded body item, not to the plate.
			ApplyMaterial(extrudedBody, glassPart.GetMaterial());
			localShapeModel.ContextOfItems = ifcModelrepresentationContext;
			localShapeModel.RepresentationType = "SweptSolid";
			localShapeModel.RepresentationIdentifier = "Body";
			localShapeModel.Items.Add(extrudedBody);

			productRepresentation.Representations.Add(localShapeModel);

			// Finalization :
			glassPartMember.Representation = productRepresentation; // 3D => End of IFC export with extrusions...
																	// Here we assume the insertion point is kept at its original position :
			var localPlacement = Model.Instances.New<IfcLocalPlacement>();
			var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D(); // No need to worry about inverse transform, leave this up to IFC viewers.
			localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
			glassPartMember.ObjectPlacement = localPlacement;
		}

		/// <summary>
		/// Converts a mesh's indexed triangles into an IfcFaceBasedSurfaceModel inside a single
		/// SurfaceModel body shape. Each face's outer loop gets three new points transformed into
		/// model space by CompleteTransform, so a vertex shared by several triangles is written
		/// once per face.
		/// </summary>
		private IfcProductDefinitionShape MakeSurfacicRepresentation(Kernel.dotnet.SceneGraph.Mesh mesh)
		{
			// call this inside a transaction ! Or within a element generation method.
			IfcProductDefinitionShape result = Model.Instances.
			New<IfcProductDefinitionShape>();
			var definiton = Model.Instances.New<IfcShapeRepresentation>();
			definiton.ContextOfItems = Model.IfcProject.ModelContext();
			definiton.RepresentationType = "SurfaceModel";
			definiton.RepresentationIdentifier = "Body";
			result.Representations.Add(definiton);

			mat4 completeTransform = CompleteTransform();
			Kernel.dotnet.SceneGraph.vertex[] vertices_array = null;
			int[] indexes = null;
			mesh.GetMesh(ref vertices_array, ref indexes);
			var surface = Model.Instances.New<IfcFaceBasedSurfaceModel>();
			var faceSet = Model.Instances.New<IfcConnectedFaceSet>(); // for open surfaces, not a closed 3d object
			uint index_count = 0;
			int[] index_array = new int[3];
			// index_count cycles 0, 1, 2: the first two indexes are only stored and the third
			// triggers the face and resets the counter. Leftover indexes beyond a multiple of
			// three are never emitted: 7 indexes give 2 faces.
			foreach (var index in indexes)
			{
				index_array[index_count] = index; // Prevent to read incomplete data
				if (index_count < 2) // Complete the "a-b-c-a" cycle
					++index_count;
				else
				{
					var polyLoopFace = Model.Instances.New<IfcFace>();
					var bound = Model.Instances.New<IfcFaceOuterBound>();
					var poly = Model.Instances.New<IfcPolyLoop>();

					for (int i = 0; i < 3; i++)
					{
						var surfacicPoint = Model.Instances.New<IfcCartesianPoint>();
						var coords = new vec3(completeTransform * new vec4(vertices_array[index_array[i]].coords, 1.0f));
						surfacicPoint.SetXYZ(coords.x, coords.y, coords.z);
						poly.Polygon.Add(surfacicPoint);
					}

					bound.Bound = poly;
					polyLoopFace.Bounds.Add(bound);
					faceSet.CfsFaces.Add(polyLoopFace);
					index_count = 0; // restart the iteration (we should have completed "a-b-c-a" cycle)
				}
			}
			surface.FbsmFaces.Add(faceSet);
			// The material is attached to the surface model item, so all its faces share one
			// style.
			ApplyMaterial(surface, mesh.GetMaterial());
			// Items go into the only representation added to result above.
			result.Representations.First().Items.Add(surface); // Need to create a INew<IfcProductDefinitionShape> before.
			return result;
		}

		/// <summary>
		/// Adds a Profile Properties set with ArticleType and Classification, then links the member
		/// to a material by name. materialsDict keeps one IfcRelAssociatesMaterial per material
		/// name for the whole export, so a later edge with the same material joins the existing
		/// relation instead of creating a new IfcMaterial.
		/// </summary>
		private void AddEdgeProperties(IfcMember edge, EdgePartInfo edgePartInfo)
		{
			// We add "article" type directly on the sash (not on the element asssembly): this property can be edited later.
			var edgeProperty = Model.Instances.New<IfcPropertySet>();
			edgeProperty.Name = "Profile Properties";
			edge.AddPropertySet(edgeProperty);
			var artType = Model.Instances.New<IfcPropertySingleValue>();
			artType.Name = "ArticleType";
			artType.NominalValue = new IfcLabel(edgePartInfo.ArticleType);
			edgeProperty.HasProperties.Add(artType);
			var artClassification = Model.Instances.New<IfcPropertySingleValue>();
			artClassification.Name = "Classification";
			artClassification.NominalValue = new IfcLabel(edgePartInfo.ArticleClassification);
			edgeProperty.HasProperties.Add(artClassification);

			IfcRelAssociatesMaterial material;
			if (!materialsDict.TryGetValue(edgePartInfo.Material, out material))
			{
				var edgeMaterial = Model.Instances.New<IfcMaterial>();
				edgeMaterial.Name = edgePartInfo.Material;
				material = Model.Instances.New<IfcRelAssociatesMaterial>();
				material.RelatingMaterial = edgeMaterial;
				materialsDict.Add(edgePartInfo.Material, material);
			}

			material.RelatedObjects.Add(edge);
		}

		// ######################## Visit methods ########################

		public override void visiting(ExecutionEdge element)
		{
			// Pushed before any early return, so the Pop in visited(ExecutionEdge) stays paired
			// with it even for skipped edges.
			matStack.Push(element.Transform);

			EdgePartInfo edgePartInfo;
			if (!currentConstructionInfo.edgePartData.TryGetValue(element.getID(), out edgePartInfo))
			{
				// Ignore the ExecutionEdge if no edgepart info is available.
				// It must be a frame ceiling beam, not supported at the moment.
				return;
			}

			// Regarding how IfcMembers and IfcElementAssembly are structured, maybe the concept IfcMember is... weird.
			// But I'll keep it this way (just for the moment), because it can be edited after the exportation.

			using (Transaction = Model.BeginTransaction("Generate ExecutionEdge Solid"))
			{
				var ifcEdge = Model.Instances.New<IfcMember>(); // The edge
				ifcEdge.Name = edgePartInfo.Name;
				ifcEdge.Description = edgePartInfo.Description;

				IfcElementAssembly edgeGroup;
				string ValError;

				if (ExportAsSurfacic)
				{
					// Surfacic geometry is already transformed into model space, so the member's
					// placement uses an identity transform.
					ifcEdge.Representation = MakeSurfacicRepresentation(element);
					var localPlacement = Model.Instances.New<IfcLocalPlacement>();
					var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D();
					localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
					ifcEdge.ObjectPlacement = localPlacement;
				}
				else
				{
					// If the extrusion cannot be built the method returns before validation, so
					// the using block disposes the transaction without a commit and the member is
					// never grouped.
					if (!AddEdgeExtrusionRepresentation(element, ifcEdge)) { return; }
				}

				AddEdgeProperties(ifcEdge, edgePartInfo);

				// The assembly is looked up by the group id of the edge's first ref, in the
				// dictionary of the current GraphElement level. Edges of one group under one
				// parent share an assembly; the same group under another parent gets a new one.
				// EdgeRefs must be non-empty and its first ref registered by FillEdgeGroupsMap, or
				// First or the indexer throws.
				if (!edgeElementsStack.Peek().TryGetValue(edgeGroups[edgePartInfo.EdgeRefs.First()], out edgeGroup))
				{
					// Create a new IfcElementGroup containing Edges. This work this way because it is not possible to add IfcMemberS to an IfcElementAssembly. 
					edgeGroup = Model.Instances.New<IfcElementAssembly>();

					edgeGroup.Name = edgePartInfo.edge.Name;
					edgeGroup.Description = edgePartInfo.edge.Description;

					edgeElementsStack.Peek().Add(edgeGroups[edgePartInfo.EdgeRefs.First()], edgeGroup);
					// A new assembly is added once to the current level's element list; later
					// edges of the group only join it through aggregation.
					elementsStack.Peek().Add(edgeGroup);
				}

				edgeGroup.AddDecomposingObjectToFirstAggregation(Model, ifcEdge);

				// A validation error becomes an exception, which Export catches and reports in a
				// message box.
				ValError = ValidateAndCommitTransaction(validate: true);
				if (ValError != null) { throw new Exception("Failed to create ExecutionEdge:" + Environment.NewLine + ValError); }
			}
		}

		public override void visited(ExecutionEdge element)
		{
			matStack.Pop();
		}

		/// <summary>
		/// Follows visiting(ExecutionEdge) step for step, with AddBentEdgeExtrusionRepresentation
		/// building the solid; bent edges take part in the same edge groups because
		/// FillEdgeRelations registers both kinds.
		/// </summary>
		public override void visiting(BentEdge element)
		{
			matStack.Push(element.Transform);

			EdgePartInfo edgePartInfo;
			if (!currentConstructionInfo.edgePartData.TryGetValue(element.getID(), out edgePartInfo))
			{
				// Ignore the ExecutionEdge if no edgepart info is available.
				// It must be a frame ceiling beam, not supported at the moment.
				return;
			}

			// Regarding how IfcMembers and IfcElementAssembly are structured, maybe the concept IfcMember is... weird.
			// But I'll keep it this way, because it can be edited after the exportation.

			using (Transaction = Model.BeginTransaction("Generate Bent edge"))
			{
				IfcMember ifcEdge = Model.Instances.New<IfcMember>(); // The edge
				ifcEdge.Name = edgePartInfo.Name;
				ifcEdge.Description = edgePartInfo.Description;

				IfcElementAssembly edgeGroup;
				string ValError;

				if (ExportAsSurfacic)
				{
					ifcEdge.Representation = MakeSurfacicRepresentation(element);
					var localPlacement = Model.Instances.New<IfcLocalPlacement>();
					var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D();
					localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
					ifcEdge.ObjectPlacement = localPlacement;
				}
				else
				{
					if (!AddBentEdgeExtrusionRepresentation(element, ifcEdge)) { return; }
				}

				AddEdgeProperties(ifcEdge, edgePartInfo);

				if (!edgeElementsStack.Peek().TryGetValue(edgeGroups[edgePartInfo.EdgeRefs.First()], out edgeGroup))
				{
					edgeGroup = Model.Instances.New<IfcElementAssembly>();

					edgeGroup.Name = edgePartInfo.edge.Name;
					edgeGroup.Description = edgePartInfo.edge.Description;

					edgeElementsStack.Peek().Add(edgeGroups[edgePartInfo.EdgeRefs.First()], edgeGroup);
					elementsStack.Peek().Add(edgeGroup);
				}

				edgeGroup.AddDecomposingObjectToFirstAggregation(Model, ifcEdge);

				ValError = ValidateAndCommitTransaction(validate: true);
				if (ValError != null) { throw new Exception("Failed to create bent edge:" + Environment.NewLine + ValError); }
			}
		}

		public override void visited(BentEdge element)
		{
			matStack.Pop();
		}

		/// <summary>
		/// Turns one infill layer into an IfcPlate. It needs the glass part entry, found by panel
		/// component id, and the glass entry, found by element id. Without the first it returns
		/// before opening a transaction; without the second it returns with the transaction
		/// uncommitted.
		/// </summary>
		public override void visiting(ExecutionInfill element)
		{
			matStack.Push(element.Transform);

			GlassPartInfo glassPartInfo;
			if (!currentConstructionInfo.glassPartData.TryGetValue(element.getPanelComponentID(), out glassPartInfo))
			{
				// We have no information about this pane (pane, gas, ...). Abort.
				return;
			}
			using (Transaction = Model.BeginTransaction("Generate ExecutionInfill Solid"))
			{
				GlassInfo glassInfo;
				if (!currentConstructionInfo.glassData.TryGetValue(element.getID(), out glassInfo))
				{
					// We have no information about this glass assembly. Abort.
					return;
				}

				// Any component type other than PANE_NO_SPACER is described as Spacer.
				IfcPlate plate = Model.Instances.New<IfcPlate>();
				if (glassPartInfo.ComponentType == GlassPartType.PANE_NO_SPACER)
					plate.Description = "Pane"; // Should always be this value.
				else
					plate.Description = "Spacer";

				var glassPartProperty = Model.Instances.New<IfcPropertySet>();
				glassPartProperty.Name = "Glass Properties";
				plate.AddPropertySet(glassPartProperty);

				var glassPartThickness = Model.Instances.New<IfcPropertySingleValue>();
				glassPartThickness.Name = "Thickness";
				// The thickness is stored as a text label, not as a numeric measure.
				glassPartThickness.NominalValue = new IfcLabel(glassPartInfo.Thickness);
				glassPartProperty.HasProperties.Add(glassPartThickness);

				if (ExportAsSurfacic)
				{
					// As with edges, surfacic geometry is already in model space, so the plate's
					// placement is an identity transform.
					plate.Representation = MakeSurfacicRepresentation(element);
					var localPlacement = Model.Instances.New<IfcLocalPlacement>();
					var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D();
					localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
					plate.ObjectPlacement = localPlacement;
				}
				else
				{
					AddInfillExtrusionRepresentation(element, plate);
				}

				// Now add the glass pieces to a glass assembly : We assume that this method is called just after visiting the glass assembly (see ExecutionInfill.cs)
				if (currentGlassAssembly == null)
				{
					// The first infill after a reset opens the assembly with the glass entry's
					// name, composition and thickness and adds it to the current level. Every
					// later infill joins it until visited(GraphElement) clears
					// currentGlassAssembly, so the assembly's properties come from the glass entry
					// seen first.
					var glassAssembly = Model.Instances.New<IfcElementAssembly>();
					glassAssembly.Name = glassInfo.Name;
					glassAssembly.Description = "Glass";

					var glassAssemblyProperty = Model.Instances.New<IfcPropertySet>();
					glassAssemblyProperty.Name = "Glass Properties";
					glassAssembly.AddPropertySet(glassAssemblyProperty);

					var glassComposition = Model.Instances.New<IfcPropertySingleValue>();
					glassComposition.Name = "Composition";
					glassComposition.NominalValue = new IfcLabel(glassInfo.Composition);
					glassAssemblyProperty.HasProperties.Add(glassComposition);

					var glassAssemblyThickness = Model.Instances.New<IfcPropertySingleValue>();
					glassAssemblyThickness.Name = "Thickness";
					glassAssemblyThickness.NominalValue = new IfcLabel(glassInfo.Thickness);
					glassAssemblyProperty.HasProperties.Add(glassAssemblyThickness);

					elementsStack.Peek().Add(glassAssembly);
					currentGlassAssembly = glassAssembly;
				}

				// Each plate is aggregated into the shared assembly rather than added to the
				// level's element list.
				currentGlassAssembly.AddDecomposingObjectToFirstAggregation(Model, plate);

				string ValError = ValidateAndCommitTransaction(validate: true);
				if (ValError != null) { throw new Exception("Failed to create ExecutionInfill:" + Environment.NewLine + ValError); }
			}
		}

		public override void visited(ExecutionInfill element)
		{
			matStack.Pop();
		}

		/// <summary>
		/// Opens a transaction that stays open until visited(ExecutionPieceArticle) commits and
		/// disposes it; the meshes visited in between create their entities inside it.
		/// </summary>
		public override void visiting(ExecutionPieceArticle element)
		{
			matStack.Push(element.Transform);

			Transaction = Model.BeginTransaction("Generate WONDERFUL ExecutionPieceArticle");
			insidePieceArticle = true;
		}

		public override void visited(ExecutionPieceArticle element)
		{
			matStack.Pop();

			// The member is created only when at least one mesh added geometry; an article without
			// meshes still validates, commits and resets the state below.
			if(currentPieceArticleRepresentation != null && currentPieceArticleRepresentation.Representations.Count > 0)
			{
				var ifcRepresentation = Model.Instances.New<IfcMember>();
				ifcRepresentation.Name = element.ArticleID;
				// The same type description fills both the Description and the Classification
				// property.
				ifcRepresentation.Description = GetArticleTypeDescription(element.ArticleType);
				var handleProperty = Model.Instances.New<IfcPropertySet>();
				handleProperty.Name = "Part Properties";
				ifcRepresentation.AddPropertySet(handleProperty);
				var handleType = Model.Instances.New<IfcPropertySingleValue>();
				handleType.Name = "Type";
				handleType.NominalValue = new IfcLabel("PIECE_ARTICLE_MESH");
				handleProperty.HasProperties.Add(handleType);
				var handleClass = Model.Instances.New<IfcPropertySingleValue>();
				handleClass.Name = "Classification";
				handleClass.NominalValue = new IfcLabel(GetArticleTypeDescription(element.ArticleType));
				handleProperty.HasProperties.Add(handleClass);
				elementsStack.Peek().Add(ifcRepresentation);
				ifcRepresentation.Representation = currentPieceArticleRepresentation;
				var localPlacement = Model.Instances.New<IfcLocalPlacement>();
				// Initially we wanted to keep the original placement and position of the representation.
				// However this wasn't working and applying the transform seems to result in the traits we want.
				var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D();
				localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
				ifcRepresentation.ObjectPlacement = localPlacement;
			}
	
			// Dispose is called explicitly because this transaction was opened without a using
			// block, and it runs before the throw so a failed validation still releases it.
			string ValError = ValidateAndCommitTransaction(validate: true);
			Transaction.Dispose();
			if (ValError != null)
				throw new Exception("Failed to generate ExecutionPieceArticle:" + Environment.NewLine + ValError);

			// Resetting both fields lets the next piece article start a fresh representation and
			// stops later meshes from being collected.
			insidePieceArticle = false;
			currentPieceArticleRepresentation = null;
		}

		/// <summary>
		/// Adds a mesh's triangles to the current piece article's shape; meshes elsewhere only push
		/// their transform. The first mesh creates the shared shape with one SurfaceModel body, and
		/// every mesh then adds its own IfcFaceBasedSurfaceModel to that body, styled with its own
		/// material.
		/// </summary>
		public override void visiting(Kernel.dotnet.SceneGraph.Mesh element)
		{
			// Pushed before the early return so visited(Mesh) always has an entry to pop.
			matStack.Push(element.Transform);

			if (!insidePieceArticle)
			{
				// Ignore the Mesh if we are not inside the PieceArticle.
				return;
			}

			if (currentPieceArticleRepresentation == null)
			{
				currentPieceArticleRepresentation = Model.Instances.New<IfcProductDefinitionShape>();
				var ifcRepresentation = Model.Instances.New<IfcShapeRepresentation>();
				ifcRepresentation.ContextOfItems = Model.IfcProject.ModelContext();
				ifcRepresentation.RepresentationType = "SurfaceModel";
				ifcRepresentation.RepresentationIdentifier = "Body";
				currentPieceArticleRepresentation.Representations.Add(ifcRepresentation); // The whole product representation
			}

			mat4 completeTransform = CompleteTransform();
			Kernel.dotnet.SceneGraph.vertex[] vertices_array = null;
			int[] indexes = null;
			element.GetMesh(ref vertices_array, ref indexes);
			var surface = Model.Instances.New<IfcFaceBasedSurfaceModel>();
			var faceSet = Model.Instances.New<IfcConnectedFaceSet>(); // for open surfaces, not a closed 3d object
			uint index_count = 0;
			int[] index_array = new int[3];
			// Same three-at-a-time reading as MakeSurfacicRepresentation, with the three corners
			// written out; indexes beyond a multiple of three are ignored.
			foreach (var index in indexes)
			{
				index_array[index_count] = index; // Prevent to read incomplete data
				if (index_count < 2) // Complete the "a-b-c-a" cycle
					++index_count;
				else
				{
					var polyLoopFace = Model.Instances.New<IfcFace>();
					var bound = Model.Instances.New<IfcFaceOuterBound>();
					var poly = Model.Instances.New<IfcPolyLoop>();

					var surfacicPoint = Model.Instances.New<IfcCartesianPoint>();
					var coords = new vec3(completeTransform * new vec4(vertices_array[index_array[0]].coords, 1.0f));
					surfacicPoint.SetXYZ(coords.x, coords.y, coords.z);
					poly.Polygon.Add(surfacicPoint);
					var surfacicPoint1 = Model.Instances.New<IfcCartesianPoint>();
					var coords1 = new vec3(completeTransform * new vec4(vertices_array[index_array[1]].coords, 1.0f));
					surfacicPoint1.SetXYZ(coords1.x, coords1.y, coords1.z);
					poly.Polygon.Add(surfacicPoint1);
					var surfacicPoint2 = Model.Instances.New<IfcCartesianPoint>();
					var coords2 = new vec3(completeTransform * new vec4(vertices_array[index_array[2]].coords, 1.0f));
					surfacicPoint2.SetXYZ(coords2.x, coords2.y, coords2.z);
					poly.Polygon.Add(surfacicPoint2);

					bound.Bound = poly;
					polyLoopFace.Bounds.Add(bound);
					faceSet.CfsFaces.Add(polyLoopFace);
					index_count = 0; // restart the iteration (we should have completed "a-b-c-a" cycle)
				}
			}
			surface.FbsmFaces.Add(faceSet);
			ApplyMaterial(surface, element.GetMaterial());
			currentPieceArticleRepresentation.Representations.First().Items.Add(surface); // Need to create a INew<IfcProductDefinitionShape> before.
		}

		public override void visited(Kernel.dotnet.SceneGraph.Mesh element)
		{
			matStack.Pop();
		}

		/// <summary>
		/// Each GraphElement opens a level: an element list that collects the IFC elements created
		/// beneath it, and an edge-group dictionary so edge assemblies are shared only among edges
		/// under this element.
		/// </summary>
		public override void visiting(GraphElement element)
		{
			elementsStack.Push(new List<IfcElement>());
			edgeElementsStack.Push(new Dictionary<uint, IfcElementAssembly>());
			matStack.Push(element.Transform);
		}

		/// <summary>
		/// Pops the level opened by visiting(GraphElement), then decides where the elements
		/// collected in it go.
		/// </summary>
		public override void visited(GraphElement element)
		{
			matStack.Pop();
			edgeElementsStack.Pop();
			List<IfcElement> ifcElements = elementsStack.Pop();

			// A level that held the glass assembly or a piece-article shape is passed up unchanged
			// instead of being wrapped in a Sash. Clearing currentGlassAssembly makes the next
			// infill open a new assembly.
			if (currentGlassAssembly != null || currentPieceArticleRepresentation != null)
			{
				// We are inside a IfcElementAssembly created in the visit() method of a GlassAssembly (see above) or Mesh, nothing to do more here !
				elementsStack.Peek().AddRange(ifcElements);
				currentGlassAssembly = null;
				return;
			}

			// An empty level adds nothing to the model.
			if (ifcElements.Count > 0)
			{
				// A non-empty stack after the pop means an inner level was left: its elements are
				// aggregated into a new Sash assembly handed to the parent level. An empty stack
				// means the root was left.
				if (elementsStack.Count > 0) // Create a IfcElementAssembly upon more than one IfcProduct (IfcPlate, IfcMember).
				{
					using (Transaction = Model.BeginTransaction("visited GraphElement element"))
					{
						// We are still inside the transform tree (for example : a Sash containing Profiles and pane related IfcProducts)
						var ifcGroup = Model.Instances.New<IfcElementAssembly>();
						ifcGroup.Name = "Sash";

						foreach (var ifcEdge in ifcElements)
						{
							ifcGroup.AddDecomposingObjectToFirstAggregation(Model, ifcEdge);
						}

						elementsStack.Peek().Add(ifcGroup);

						string ValError = ValidateAndCommitTransaction(validate: true);
						if (ValError != null) { throw new Exception("Failed to create Shape:" + Environment.NewLine + ValError); }
					}
				}
				else // Final generation the "DesignTree" : Create a Window/Door/CurtainWall product with the specified information given by ConstructionInfo
				{
					using (Transaction = Model.BeginTransaction("visited final GraphElement element"))
					{
						IfcBuildingElement IfcConstruction = null;
						// The construction type picks the IFC class; any value other than
						// CurtainWall or Door gives a window.
						switch (currentConstructionInfo.Type)
						{
							case TempBuildingTypeEnum.CurtainWall: IfcConstruction = Model.Instances.New<IfcCurtainWall>(); break;
							case TempBuildingTypeEnum.Door: IfcConstruction = Model.Instances.New<IfcDoor>(); break;
							case TempBuildingTypeEnum.Window: default: IfcConstruction = Model.Instances.New<IfcWindow>(); break;
						}
	
						foreach (var ifcElement in ifcElements)
						{
							IfcConstruction.AddDecomposingObjectToFirstAggregation(Model, ifcElement);
						}

						// Metadata and the link to the building are added in the same transaction,
						// before validation.
						GenerateAndAddMetaData(IfcConstruction);

						Building.AddElement(IfcConstruction);
	
						string ValError = ValidateAndCommitTransaction(validate: true);
						if (ValError != null) { throw new Exception("Failed to create Shape:" + Environment.NewLine + ValError); }
					}
				}
			}
		}

		// ######################## IFC stuff ########################

		public void Export(ConstructionInfo constructionInfo, WireframeModel wireframeModel, GraphElement sceneRoot, ApplicationInfo appInfo, UserAndOrganizationInfo userInfo, string exportFolder)
		{
			// Runs one export: choose a path, build the model and building, precompute the maps,
			// traverse and save. When exportFolder is empty the path comes from a save dialog, and
			// cancelling returns without creating a model. Otherwise invalid file-name and path
			// characters are removed from the label: label "A/B 1" becomes "AB 1.ifc" in that
			// folder.
			currentConstructionInfo = constructionInfo; // store as member variable to be used in visit methods for data retrieval.

			if (exportFolder == string.Empty)
			{
				filePath = GetFileName(constructionInfo.Label);
				if (filePath == string.Empty)
				{
					currentConstructionInfo = null;
					return;
				}
			}
			else
			{
				// From : https://stackoverflow.com/a/24700887
				var invalid = new string(System.IO.Path.GetInvalidFileNameChars()) + new string(System.IO.Path.GetInvalidPathChars());
				var r = new Regex(string.Format("[{0}]", Regex.Escape(invalid)));
				filePath = exportFolder + "\\" + r.Replace(constructionInfo.Label, "") + ".ifc";
			}

			try
			{ 
				GenerateModel(filePath, userInfo, appInfo);
				GenerateBuilding();
				// Both maps are reused across exports, so they are cleared before the new model is
				// filled; entries from an earlier export belong to a closed model.
				treatmentsMap.Clear();
				materialsDict.Clear();

				// Treatments are collected only for solid export; the surface models have no
				// boolean operands to subtract them from.
				if (ExportTreatments && !ExportAsSurfacic)
					FillTreatmentsMap(sceneRoot, mat4.Identity);
				// Edge groups must exist before the traversal, because the edge visit methods
				// index edgeGroups with each edge's first ref.
				FillEdgeGroupsMap(sceneRoot);

				// accept drives the visiting/visited calls defined above; the file is written only
				// if the whole traversal completes without an exception.
				sceneRoot.accept(this);
				Save(filePath);
			}
			catch (Exception )
			{
				// Any exception from building, traversing or saving ends in this message box and
				// is not rethrown.
				string message = "An error occurred, the model can't be generated.\n";
				message    += "Failed to save " + System.IO.Path.GetFileName(filePath);
				MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs after success or failure: the model is closed and currentConstructionInfo
				// cleared, so no visit method can read stale data.
				currentConstructionInfo = null;
				Model.Close();
			}
			
		}

		/// <summary>
		/// Attaches the manufacturer set, one property set per MetaData group (group name as set
		/// name, each key/value as a label property), and a Digital ID set whenever the link
		/// differs from the empty string.
		/// </summary>
		private void GenerateAndAddMetaData(IfcBuildingElement IfcConstruction)
		{
			IfcConstruction.AddPropertySet(GenerateManufacturerData(currentConstructionInfo));

			if (currentConstructionInfo.MetaData != null)
				foreach (var property in currentConstructionInfo.MetaData) {
					IfcConstruction.AddPropertySet(GenerateMetaData(property.Key, property.Value));
				}

			if (currentConstructionInfo.digitalIDLink != "")
			{
				var digitalID = Model.Instances.New<IfcPropertySet>();
				digitalID.Name = "Digital ID";
				var digitalIDLink = Model.Instances.New<IfcPropertySingleValue>();
				digitalIDLink.Name = "link";
				digitalIDLink.NominalValue = new IfcLabel(currentConstructionInfo.digitalIDLink);
				digitalID.HasProperties.Add(digitalIDLink);
				IfcConstruction.AddPropertySet(digitalID);
			}
		}

		/// <summary>
		/// Properties are added in the SortedDictionary's key order.
		/// </summary>
		private IfcPropertySet GenerateMetaData(string name, SortedDictionary<string, string> dictionnary)
		{
			var metaData = Model.Instances.New<IfcPropertySet>();
			metaData.Name = name;
			foreach (var metaProperty in dictionnary)
			{
				var propertyForMetaData = Model.Instances.New<IfcPropertySingleValue>();
				propertyForMetaData.Name = metaProperty.Key;
				propertyForMetaData.NominalValue = new IfcLabel(metaProperty.Value);
				metaData.HasProperties.Add(propertyForMetaData);
			}
			return metaData;
		}

		/// <summary>
		/// Fills Pset_ManufacturerTypeInformation with Manufacturer from Brand and ModelLabel from
		/// Label; the variable manufacturer is reused for the second property.
		/// </summary>
		private IfcPropertySet GenerateManufacturerData(ConstructionInfo constructionInfo)
		{
			var manufacturerData = Model.Instances.New<IfcPropertySet>();
			manufacturerData.Name = "Pset_ManufacturerTypeInformation";
			var manufacturer = Model.Instances.New<IfcPropertySingleValue>();
			manufacturer.Name = "Manufacturer";
			manufacturer.NominalValue = new IfcLabel(constructionInfo.Brand);
			manufacturerData.HasProperties.Add(manufacturer);
			manufacturer = Model.Instances.New<IfcPropertySingleValue>();
			manufacturer.Name = "ModelLabel";
			manufacturer.NominalValue = new IfcLabel(constructionInfo.Label);
			manufacturerData.HasProperties.Add(manufacturer);
			return manufacturerData;
		}

		/// <summary>
		/// Shows a save dialog offering .ifc and .ifczip, suggesting the label with spaces removed
		/// as a file on the desktop, so "My Window" becomes "MyWindow.ifc". Returns the chosen
		/// path, or an empty string on cancel, which Export treats as abort.
		/// </summary>
		private string GetFileName(string label)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog()
			{
				Filter = "Industry Foundation Classes (*.ifc)|*.ifc" +
				"|Industry Foundation Classes ZIP(*.ifczip)|*.ifczip",
				InitialDirectory = ".",
				FileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + label.Replace(" ", string.Empty) + ".ifc"
			};

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
				return saveFileDialog.FileName;

			return string.Empty;
		}

		/// <summary>
		/// Creates the single building with a local placement at (0,0,0) and adds it to the
		/// project, in its own validated transaction.
		/// </summary>
		private void GenerateBuilding()
		{
			using (Transaction = Model.BeginTransaction("Generate building"))
			{
				Building = Model.Instances.New<IfcBuilding>(); 
				Building.Name = "Default Building";
				Building.ElevationOfRefHeight = 0.0;
				Building.CompositionType = IfcElementCompositionEnum.ELEMENT; // Needed to store AdditionalData
				Building.ObjectPlacement = Model.Instances.New<IfcLocalPlacement>();
				IfcLocalPlacement objPlacement = Building.ObjectPlacement as IfcLocalPlacement;
				if (objPlacement != null && objPlacement.RelativePlacement == null)
				{
					objPlacement.RelativePlacement = Model.Instances.New<IfcAxis2Placement3D>();
					IfcAxis2Placement3D placement3d = objPlacement.RelativePlacement as IfcAxis2Placement3D;
					placement3d.SetNewLocation(0, 0, 0);
				}
				Model.IfcProject.AddBuilding(Building); // Useless if Building.CompositionType is set with IfcElementCompositionEnum.ELEMENT, but I don't know about IfcElementCompositionEnum.SPACE...
				string ValError = ValidateAndCommitTransaction(validate: true);
				if (ValError != null) { throw new Exception("Failed to create IFC building:" + Environment.NewLine + ValError); }
			}
		}

		/// <summary>
		/// Creates a fresh temporary xbim model, records the owning user, organization and
		/// application, and creates the project with SI units. The project is named with
		/// projectName, which Export passes as the full file path.
		/// </summary>
		private void GenerateModel(string projectName, UserAndOrganizationInfo userInfo, ApplicationInfo appInfo)
		{
			Model = XbimModel.CreateTemporaryModel(); // Not sure about the model (everything seems ok...) but it will be handy for Undo/Redo operation (in case of CRM, we want to use these features).
			using (Transaction = Model.BeginTransaction("Generate Model"))
			{
				Model.DefaultOwningUser.ThePerson.FamilyName = userInfo.UserName;
				Model.DefaultOwningUser.TheOrganization.Name = userInfo.OrganizationName;

				Model.DefaultOwningApplication.ApplicationIdentifier = appInfo.ApplicationName;
				Model.DefaultOwningApplication.ApplicationDeveloper.Name = appInfo.ApplicationOrganization;
				Model.DefaultOwningApplication.ApplicationFullName = appInfo.ApplicationName;
				Model.DefaultOwningApplication.Version = appInfo.ApplicationVersion;

				//sets the organisation and schemas this model will be based on
				IfcProject project = Model.Instances.New<IfcProject>();
				project.Initialize(ProjectUnits.SIUnitsUK);
				project.Name = projectName;

				// See xbim's guide on OwnerHistory : https://xbim.gitbooks.io/xbim-essentials/content/revit_model_exchang/ifcownerhistory.html
				project.OwnerHistory.OwningUser = Model.DefaultOwningUser;
				project.OwnerHistory.OwningApplication = Model.DefaultOwningApplication;

				string ValError = ValidateAndCommitTransaction(validate: true);
				if (ValError != null) { throw new Exception("Failed to create IFC model:" + Environment.NewLine + ValError); }
			}
		}

		/// <summary>
		/// Picks the format by substring of the extension: ".ifczip" contains "zip" and is saved as
		/// IFCZIP, ".ifcxml" as IFCXML, anything else as plain IFC. The match is case-sensitive, so
		/// ".IFCZIP" is saved as plain IFC.
		/// </summary>
		private void Save(string filename)
		{
			string extension = Path.GetExtension(filename);

			if (extension.Contains("zip")) {
				Model.SaveAs(filename, XbimStorageType.IFCZIP);
			} else if (extension.Contains("xml")) {
				Model.SaveAs(filename, XbimStorageType.IFCXML);
			} else {
				Model.SaveAs(filename, XbimStorageType.IFC);
			}
		}

		/// <summary>
		/// Validates only the entities touched by the current Transaction and commits when no error
		/// is reported, returning null. With errors and validate true it returns the log text and
		/// leaves the transaction uncommitted; with validate false it returns null without
		/// committing. Every call in this class passes true.
		/// </summary>
		private string ValidateAndCommitTransaction(bool validate = true)
		{
			// Validation could be a time intensive process on large projects.
			using (StringWriter log = new StringWriter())
			{
				if (Model.Validate(Transaction.Modified(), log) == 0)
					Transaction.Commit();
				else if (validate)
					return log.ToString();
			}

			return null;
		}

		// ######################## Kernel - IFC Util ########################

		/*  Kernel's transform matrices applies transformation in this order : first rotation, then translation.
			Mesh (Glass, spacers, ...) and edges transforms should be determined only by the kernel CompleteTransform matrix.
			Mesh transform matrices have not translation, but their vertex may be rotated.
			By using the transform matrices we can determine new dimension too. (Edge length may increase).
			*/

		private IfcAxis2Placement3D CreateAxis2Placement(Kernel.dotnet.MathUtils.Transformations.CompositeTransform3D transform)
		{
			// Generate the placement matrix : based on some methods from https://github.com/xBimTeam/XbimBCLv1. See https://xbimteam.gitbooks.io/xbim-bclv1docs/content/guide/aggregations_and_placements.html
			IfcAxis2Placement3D placement3d = Model.Instances.New<IfcAxis2Placement3D>();
			// Builds a placement from the composite transform: the rotation axis and angle become
			// a matrix, the images of unit X and unit Z (held in X_axis and Y_axis) become
			// RefDirection and Axis, and the translation becomes Location. The visit methods pass
			// an identity transform because their geometry is already in model space.
			Kernel.dotnet.MathUtils.LinearAlgebra.Matrix4x4 matrix = default(Kernel.dotnet.MathUtils.LinearAlgebra.Matrix4x4);
			Kernel.dotnet.MathUtils.LinearAlgebra.Matrix4x4.CreateRotation(transform.RotationAxis, transform.RotationAngle, ref matrix);
			Kernel.dotnet.MathUtils.LinearAlgebra.Vect4 X_axis = Kernel.dotnet.MathUtils.LinearAlgebra.Vect4.UnitX;
			X_axis = Kernel.dotnet.MathUtils.LinearAlgebra.Matrix4x4.Transform(ref X_axis, ref matrix).Normalized;
			Kernel.dotnet.MathUtils.LinearAlgebra.Vect4 Y_axis = Kernel.dotnet.MathUtils.LinearAlgebra.Vect4.UnitZ;
			Y_axis =  Kernel.dotnet.MathUtils.LinearAlgebra.Matrix4x4.Transform(ref Y_axis, ref matrix).Normalized;
			var refDir = Model.Instances.New<IfcDirection>();
			var axis = Model.Instances.New<IfcDirection>();
			var loc = Model.Instances.New<IfcCartesianPoint>();
			refDir.SetXYZ(X_axis.x, X_axis.y, X_axis.z); // U
			axis.SetXYZ(Y_axis.x, Y_axis.y, Y_axis.z); // V
			loc.SetXYZ(transform.Translation.x, transform.Translation.y, transform.Translation.z);
			placement3d.Axis = axis;
			placement3d.RefDirection = refDir;
			placement3d.Location = loc;
			return placement3d;
		}

		/// <summary>
		/// Styles one representation item through a new IfcStyledItem; every call creates its own
		/// style entities, none are shared. Transparency is 1 − Alpha, so alpha 0.3 gives 0.7.
		/// </summary>
		private void ApplyMaterial(IfcRepresentationItem representation, Kernel.dotnet.SceneGraph.Material material)
		{
			// IFC material definity = Diffuse (base color/albedo) and specular (shininess of the surface)
			var surfaceRenderingStyle = Model.Instances.New<IfcSurfaceStyleRendering>();
			surfaceRenderingStyle.SurfaceColour = CreateRGB(material.DiffuseColor);
			surfaceRenderingStyle.DiffuseColour = CreateRGB(material.DiffuseColor);
			
			surfaceRenderingStyle.Transparency = 1 - material.Alpha;
			
			// Opaque materials (alpha within ApproximateComparer's tolerance of 1) keep their
			// specular colour and use METAL reflectance; any transparency switches to GLASS with a
			// fixed specular colour.
			if (ApproximateComparer.Default.Equals(1, material.Alpha))
			{
				surfaceRenderingStyle.SpecularColour = CreateRGB(material.SpecularColor);
				surfaceRenderingStyle.ReflectanceMethod = IfcReflectanceMethodEnum.METAL;
			}
			else
			{
				surfaceRenderingStyle.SpecularColour = CreateRGB(0.1f, 0.3f, 0.87f); // Prevent to have a black spot (when an object is partially transparent), due to wrong alpha/specular implementation
				surfaceRenderingStyle.ReflectanceMethod = IfcReflectanceMethodEnum.GLASS;
			}			

			var surfaceStyle = Model.Instances.New<IfcSurfaceStyle>();
			surfaceStyle.Name = "material";
			surfaceStyle.Side = IfcSurfaceSide.BOTH;
			surfaceStyle.Styles.Add(surfaceRenderingStyle);

			var Style = Model.Instances.New<IfcPresentationStyleAssignment>();
			Style.Styles.Add(surfaceStyle); // The material

			var styledItem = Model.Instances.New<IfcStyledItem>();
			styledItem.Item = representation;
			styledItem.Styles.Add(Style);
		}

		private IfcColourRgb CreateRGB(vec3 color)
		{
			return CreateRGB(color.x, color.y, color.z);
		}

		/// <summary>
		/// Components are stored as given, without clamping.
		/// </summary>
		private IfcColourRgb CreateRGB(float r, float g, float b) {
			IfcColourRgb result = Model.Instances.New<IfcColourRgb>();
			result.Red = r;
			result.Green = g;
			result.Blue = b;
			return result;
		}

		/// <summary>
		/// Transform stack: each visiting method pushes its element's Transform and the matching
		/// visited pops it; CompleteTransform multiplies its current contents.
		/// </summary>
		private Stack<mat4> matStack = new Stack<mat4>();
		/// <summary>
		/// One list per open GraphElement level; new IFC elements go into the top list and are
		/// moved up or wrapped when the level closes.
		/// </summary>
		private Stack<List<IfcElement>> elementsStack = new Stack<List<IfcElement>>();
		/// <summary>
		/// Per level, maps an edge group id to the assembly already created for that group under
		/// this element.
		/// </summary>
		private Stack<Dictionary<uint, IfcElementAssembly>> edgeElementsStack = new Stack<Dictionary<uint, IfcElementAssembly>>();

		// glass materials, pvb materials, edge materials, spacer materials...
		private Dictionary<string, IfcRelAssociatesMaterial> materialsDict = new Dictionary<string, IfcRelAssociatesMaterial>();
		/// <summary>
		/// Edge ref to group id, built by FillEdgeGroupsMap before the traversal and read by the
		/// edge visit methods.
		/// </summary>
		private Dictionary<UInt64, uint> edgeGroups = new Dictionary<UInt64, uint>(); //Automatically comparable on elements (equals and gethashcode)
		/// <summary>
		/// Read by ComputeBoundingExtrusion and AddInfillExtrusionRepresentation to close their
		/// polylines by repeating the first point.
		/// </summary>
		private bool doAddFirstPointAgain = true;
		/// <summary>
		/// Edge id, then sub id, to the treatments to subtract; filled by FillTreatmentsMap only
		/// when treatments are exported as solids.
		/// </summary>
		private Dictionary<uint, Dictionary<uint, List<Treatment>>> treatmentsMap = new Dictionary<uint, Dictionary<uint, List<Treatment>>>();
	}
}
