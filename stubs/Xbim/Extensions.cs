// Stand-in for the helpers of Xbim.Ifc2x3.Extensions that the construction export calls: setting
// coordinates, relating objects (property sets, aggregation, spatial containment) and setting up a
// project's units and 3D context.
using System.Linq;
using Xbim.Ifc2x3.GeometricRepresentationResource;
using Xbim.Ifc2x3.GeometryResource;
using Xbim.Ifc2x3.Kernel;
using Xbim.Ifc2x3.MeasureResource;
using Xbim.Ifc2x3.ProductExtension;
using Xbim.IO;
using Xbim.XbimExtensions;

namespace Xbim.Ifc2x3.Extensions
{
    public static class IfcExtensions
    {
        public static void SetXYZ(this IfcCartesianPoint p, double x, double y, double z)
        {
            p.Coordinates.Clear();
            p.Coordinates.AddRange(new[] { x, y, z });
        }

        public static void SetXY(this IfcCartesianPoint p, double x, double y)
        {
            p.Coordinates.Clear();
            p.Coordinates.AddRange(new[] { x, y });
        }

        public static void SetXYZ(this IfcDirection d, double x, double y, double z)
        {
            d.DirectionRatios.Clear();
            d.DirectionRatios.AddRange(new[] { x, y, z });
        }

        public static void SetNewLocation(this IfcAxis2Placement3D placement, double x, double y, double z)
        {
            IfcCartesianPoint p = placement.ModelOf.Instances.New<IfcCartesianPoint>();
            p.SetXYZ(x, y, z);
            placement.Location = p;
        }

        /// <summary>Relates a property set to the object (IfcRelDefinesByProperties).</summary>
        public static void AddPropertySet(this IfcObject obj, IfcPropertySet set)
        {
            IfcRelDefinesByProperties rel = obj.ModelOf.Instances.New<IfcRelDefinesByProperties>();
            rel.RelatingPropertyDefinition = set;
            rel.RelatedObjects.Add(obj);
        }

        /// <summary>Adds a part to the first aggregation of the whole, making one if there is none.</summary>
        public static void AddDecomposingObjectToFirstAggregation(this IfcObjectDefinition whole, XbimModel model, IfcObjectDefinition part)
        {
            IfcRelAggregates rel = model.Instances.OfType<IfcRelAggregates>().FirstOrDefault(r => r.RelatingObject == whole);
            if (rel == null)
            {
                rel = model.Instances.New<IfcRelAggregates>();
                rel.RelatingObject = whole;
            }
            rel.RelatedObjects.Add(part);
        }

        public static void AddBuilding(this IfcProject project, IfcBuilding building)
        {
            project.AddDecomposingObjectToFirstAggregation(project.ModelOf, building);
        }

        /// <summary>Places a product in the spatial structure element (IfcRelContainedInSpatialStructure).</summary>
        public static void AddElement(this IfcSpatialStructureElement structure, IfcProduct product)
        {
            XbimModel model = structure.ModelOf;
            IfcRelContainedInSpatialStructure rel = model.Instances.OfType<IfcRelContainedInSpatialStructure>().FirstOrDefault(r => r.RelatingStructure == structure);
            if (rel == null)
            {
                rel = model.Instances.New<IfcRelContainedInSpatialStructure>();
                rel.RelatingStructure = structure;
            }
            rel.RelatedElements.Add(product);
        }

        /// <summary>The project's 3D model context.</summary>
        public static IfcGeometricRepresentationContext ModelContext(this IfcProject project)
        {
            return project.RepresentationContexts.OfType<IfcGeometricRepresentationContext>().FirstOrDefault(c => c.ContextType == "Model");
        }

        /// <summary>Gives the project its units (millimetre, square and cubic metre, radian) and a
        /// 3D model context at the origin.</summary>
        public static void Initialize(this IfcProject project, ProjectUnits units)
        {
            XbimModel model = project.ModelOf;
            IfcUnitAssignment assignment = model.Instances.New<IfcUnitAssignment>();
            // The units argument is ignored here: length is always millimetre, and area, volume
            // and angle are always square metre, cubic metre and radian, whereas xBIM's Initialize
            // chooses the units from the ProjectUnits value it is given.
            assignment.Units.Add(Unit(model, IfcUnitEnum.LENGTHUNIT, IfcSIPrefix.MILLI, IfcSIUnitName.METRE));
            assignment.Units.Add(Unit(model, IfcUnitEnum.AREAUNIT, null, IfcSIUnitName.SQUARE_METRE));
            assignment.Units.Add(Unit(model, IfcUnitEnum.VOLUMEUNIT, null, IfcSIUnitName.CUBIC_METRE));
            assignment.Units.Add(Unit(model, IfcUnitEnum.PLANEANGLEUNIT, null, IfcSIUnitName.RADIAN));
            project.UnitsInContext = assignment;

            IfcAxis2Placement3D origin = model.Instances.New<IfcAxis2Placement3D>();
            origin.SetNewLocation(0, 0, 0);
            IfcGeometricRepresentationContext context = model.Instances.New<IfcGeometricRepresentationContext>();
            context.ContextType = "Model";
            context.CoordinateSpaceDimension = 3;
            context.Precision = 1e-5;
            context.WorldCoordinateSystem = origin;
            project.RepresentationContexts.Add(context);
        }

        private static IfcSIUnit Unit(XbimModel model, IfcUnitEnum type, IfcSIPrefix? prefix, IfcSIUnitName name)
        {
            IfcSIUnit u = model.Instances.New<IfcSIUnit>();
            u.UnitType = type;
            u.Prefix = prefix;
            u.Name = name;
            return u;
        }
    }
}
