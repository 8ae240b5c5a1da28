/*
 * Builds the IFC geometry of exported edges. A straight edge becomes its profile extruded over its
 * length and placed by the complete transform, with each cut, and with ExportTreatments each
 * treatment, subtracted as a boolean difference. A bent edge becomes a surface representation of
 * its mesh. Both kinds then get an identity local placement, because their coordinates are already
 * in model space. MakePolyline turns boundary points into the profile's curves.
 */
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.SceneGraph;
using Xbim.Ifc2x3.GeometricConstraintResource;
using Xbim.Ifc2x3.GeometricModelResource;
using Xbim.Ifc2x3.GeometryResource;
using Xbim.Ifc2x3.ProfileResource;
using Xbim.Ifc2x3.RepresentationResource;
using Xbim.Ifc2x3.SharedBldgElements;
using Xbim.Ifc2x3.Extensions;
using Xbim.XbimExtensions.SelectTypes;
using GlmSharp;

namespace ConstructionExport.IFC
{
	public partial class IFCConstructionExporter
	{
		/// <summary>
		/// Extrudes the edge's profile along its local Z over its length, in model space, then
		/// subtracts its cuts and (with ExportTreatments) its treatments. Returns false when the
		/// profile encloses no area, so the edge is left out.
		/// </summary>
		private bool AddEdgeExtrusionRepresentation(ExecutionEdge edge, IfcMember ifcEdge)
		{
			List<System.Tuple<vec2, bool>> profile = edge.GetProfile();
			// Fewer than three points cannot enclose an area, so the edge is left out.
			if (profile.Count < 3)
				return false;

			mat4 compTransform = CompleteTransform();
			// Item1 is the outer boundary and Item2 the inner ones; an outer boundary of fewer
			// than three points also encloses no area.
			var boundaries = ComputeBoundaries(profile);
			if (boundaries.Item1.Length < 3)
				return false;

			// A point with w=1 picks up the transform's translation, while vectors with w=0 take
			// only its rotation. For example, a pure translation by (5,0,0) gives a location of
			// (5,0,0), an extrusion of (0,0,1) and an xAxis of (1,0,0).
			vec3 location = new vec3(compTransform * new vec4(0.0f, 0.0f, 0.0f, 1.0f));
			vec3 extrusion = new vec3(compTransform * new vec4(0.0f, 0.0f, 1.0f, 0.0f)).Normalized;
			vec3 xAxis = new vec3(compTransform * new vec4(1.0f, 0.0f, 0.0f, 0.0f)).Normalized;

			var origin = Model.Instances.New<IfcCartesianPoint>();
			origin.SetXYZ(location.x, location.y, location.z);
			var axis = Model.Instances.New<IfcDirection>();
			axis.SetXYZ(extrusion.x, extrusion.y, extrusion.z);
			var refDir = Model.Instances.New<IfcDirection>();
			refDir.SetXYZ(xAxis.x, xAxis.y, xAxis.z);

			IfcArbitraryClosedProfileDef extrudedProfile;
			// Any inner boundary makes the profile one with voids; without any, a plain closed
			// profile is used.
			if (boundaries.Item2.Count > 0)
			{
				var withVoids = Model.Instances.New<IfcArbitraryProfileDefWithVoids>();
				foreach (vec2[] inner in boundaries.Item2)
					withVoids.InnerCurves.Add(MakePolyline(inner));
				extrudedProfile = withVoids;
			}
			else
			{
				extrudedProfile = Model.Instances.New<IfcArbitraryClosedProfileDef>();
			}
			extrudedProfile.ProfileType = IfcProfileTypeEnum.AREA;
			extrudedProfile.OuterCurve = MakePolyline(boundaries.Item1);

			IfcExtrudedAreaSolid body = Model.Instances.New<IfcExtrudedAreaSolid>();
			body.Depth = edge.Length;
			body.SweptArea = extrudedProfile;
			body.ExtrudedDirection = Model.Instances.New<IfcDirection>();
			// The direction (0,0,1) is read in the solid's own placement, whose Axis is the
			// transformed Z, so the solid runs along the edge's local Z.
			body.ExtrudedDirection.SetXYZ(0, 0, 1);
			body.Position = Model.Instances.New<IfcAxis2Placement3D>();
			body.Position.Location = origin;
			body.Position.Axis = axis;
			body.Position.RefDirection = refDir;

			IfcBooleanOperand finalRepresentation = body;
			bool appliedCut = false;
			if (edge.Cuts.Count > 0)
			{
				// The outer boundary's box in the profile plane, extruded over the edge's length,
				// is the bounding solid that the cuts are built against.
				vec2 min = new vec2(boundaries.Item1.Min(p => p.x), boundaries.Item1.Min(p => p.y));
				vec2 max = new vec2(boundaries.Item1.Max(p => p.x), boundaries.Item1.Max(p => p.y));
				var bounding = ComputeBoundingExtrusion(new vec3(min, 0.0f), new vec3(max, 0.0f), edge.Length, origin, axis, refDir);
				foreach (ExtrusionCut cut in edge.Cuts)
				{
					foreach (IfcBooleanOperand cutSolid in GenerateCuts(cut, compTransform, new vec3(0.0f, 0.0f, 1.0f), bounding, new List<IfcHalfSpaceSolid>()))
					{
						// Each cut solid wraps the current result in a new difference, so the cuts
						// chain: first the body minus the first solid, then that result minus the
						// next.
						var difference = Model.Instances.New<IfcBooleanResult>();
						difference.Operator = IfcBooleanOperator.DIFFERENCE;
						difference.FirstOperand = finalRepresentation;
						difference.SecondOperand = cutSolid;
						finalRepresentation = difference;
						appliedCut = true;
					}
				}
			}

			if (ExportTreatments)
				AddTreatmentsToEdgeRepresentation(edge, ref appliedCut, compTransform, ref finalRepresentation);

			var shape = Model.Instances.New<IfcShapeRepresentation>();
			shape.ContextOfItems = Model.IfcProject.ModelContext();
			shape.RepresentationIdentifier = "Body";
			// appliedCut is set once any difference is added, whether from a cut or from a
			// treatment; only then is the item reported as CSG rather than SweptSolid.
			shape.RepresentationType = appliedCut ? "CSG" : "SweptSolid";
			IfcRepresentationItem item = (IfcRepresentationItem)finalRepresentation;
			ApplyMaterial(item, edge.GetMaterial());
			shape.Items.Add(item);

			var productRepresentation = Model.Instances.New<IfcProductDefinitionShape>();
			productRepresentation.Representations.Add(shape);
			ifcEdge.Representation = productRepresentation;

			var localPlacement = Model.Instances.New<IfcLocalPlacement>();
			// An identity placement is used because the geometry above already carries the
			// complete transform.
			var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D();
			localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
			ifcEdge.ObjectPlacement = localPlacement;
			return true;
		}

		/// <summary>
		/// A bent edge has no straight extrusion: its mesh is written as faces in model space.
		/// Returns false for an edge without triangles.
		/// </summary>
		private bool AddBentEdgeExtrusionRepresentation(BentEdge edge, IfcMember ifcEdge)
		{
			if (edge.TriangleCount == 0)
				return false;

			ifcEdge.Representation = MakeSurfacicRepresentation(edge);
			var localPlacement = Model.Instances.New<IfcLocalPlacement>();
			var transform = new Kernel.dotnet.MathUtils.Transformations.IdentityTransform3D();
			localPlacement.RelativePlacement = CreateAxis2Placement(transform.ToCompositeTransform());
			ifcEdge.ObjectPlacement = localPlacement;
			return true;
		}

		private IfcPolyline MakePolyline(vec2[] points)
		{
			var polyline = Model.Instances.New<IfcPolyline>();
			foreach (vec2 point in points)
			{
				var polylinePoint = Model.Instances.New<IfcCartesianPoint>();
				polylinePoint.SetXY(point.x, point.y);
				polyline.Points.Add(polylinePoint);
			}
			// When doAddFirstPointAgain is set, the polyline is closed explicitly by repeating its
			// first point at the end.
			if (doAddFirstPointAgain) { AddFirstPointAgain(polyline.Points); }
			return polyline;
		}
	}
}
