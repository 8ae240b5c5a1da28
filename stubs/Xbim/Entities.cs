// Stand-in for the IFC2x3 entities of Xbim.Ifc2x3 that the construction export builds: each with
// its schema attributes in STEP order (IFC2x3 TC1), the values the export sets, and the selects as
// interfaces.
using System;
using System.Collections.Generic;
using Xbim.Common;
using Xbim.Ifc2x3.ActorResource;
using Xbim.Ifc2x3.GeometricConstraintResource;
using Xbim.Ifc2x3.GeometryResource;
using Xbim.Ifc2x3.Kernel;
using Xbim.Ifc2x3.MaterialResource;
using Xbim.Ifc2x3.MeasureResource;
using Xbim.Ifc2x3.PresentationResource;
using Xbim.Ifc2x3.ProfileResource;
using Xbim.Ifc2x3.PropertyResource;
using Xbim.Ifc2x3.RepresentationResource;
using Xbim.Ifc2x3.TopologyResource;
using Xbim.Ifc2x3.UtilityResource;
using Xbim.XbimExtensions;
using Xbim.XbimExtensions.SelectTypes;

namespace Xbim.XbimExtensions.SelectTypes
{
    public interface IfcBooleanOperand { }
    public interface IfcAxis2Placement { }
    public interface IfcTrimmingSelect { }
    public interface IfcColourOrFactor { }
    public interface IfcValue { }
    public interface IfcSurfaceStyleElementSelect { }
    public interface IfcPresentationStyleSelect { }
    public interface IfcMaterialSelect { }
}

namespace Xbim.XbimExtensions
{
    /// <summary>The unit sets a project can be initialised with.</summary>
    public enum ProjectUnits
    {
        SIUnitsUK
    }
}

namespace Xbim.Ifc2x3.MeasureResource
{
    /// <summary>A label as a typed value of a property.</summary>
    public struct IfcLabel : IfcValue, IStepTypedValue
    {
        private readonly string value;

        public IfcLabel(string value) { this.value = value; }

        public string StepTypeName => "IFCLABEL";
        public object StepValue => value ?? "";
        public override string ToString() => value;
        public static implicit operator string(IfcLabel l) => l.value;
    }

    public enum IfcUnitEnum { LENGTHUNIT, AREAUNIT, VOLUMEUNIT, PLANEANGLEUNIT, MASSUNIT, TIMEUNIT }
    public enum IfcSIPrefix { MILLI, CENTI, KILO }
    public enum IfcSIUnitName { METRE, SQUARE_METRE, CUBIC_METRE, RADIAN, GRAM, SECOND }

    [Step("*,UnitType,Prefix?,Name")]
    public class IfcSIUnit : PersistIfcEntity
    {
        public IfcUnitEnum UnitType { get; set; }
        public IfcSIPrefix? Prefix { get; set; }
        public IfcSIUnitName Name { get; set; }
    }

    [Step("Units")]
    public class IfcUnitAssignment : PersistIfcEntity
    {
        public XbimList<IfcSIUnit> Units { get; } = new XbimList<IfcSIUnit>();
    }
}

namespace Xbim.Ifc2x3.ActorResource
{
    [Step("Id?,FamilyName?,GivenName?,MiddleNames?,PrefixTitles?,SuffixTitles?,Roles?,Addresses?")]
    public class IfcPerson : PersistIfcEntity
    {
        public string Id { get; set; }
        public string FamilyName { get; set; }
        public string GivenName { get; set; }
        public XbimList<string> MiddleNames { get; } = new XbimList<string>();
        public XbimList<string> PrefixTitles { get; } = new XbimList<string>();
        public XbimList<string> SuffixTitles { get; } = new XbimList<string>();
        public XbimList<string> Roles { get; } = new XbimList<string>();
        public XbimList<string> Addresses { get; } = new XbimList<string>();
    }

    [Step("Id?,Name,Description?,Roles?,Addresses?")]
    public class IfcOrganization : PersistIfcEntity
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public XbimList<string> Roles { get; } = new XbimList<string>();
        public XbimList<string> Addresses { get; } = new XbimList<string>();
    }

    [Step("ThePerson,TheOrganization,Roles?")]
    public class IfcPersonAndOrganization : PersistIfcEntity
    {
        public IfcPerson ThePerson { get; set; }
        public IfcOrganization TheOrganization { get; set; }
        public XbimList<string> Roles { get; } = new XbimList<string>();
    }
}

namespace Xbim.Ifc2x3.UtilityResource
{
    public enum IfcChangeActionEnum { NOCHANGE, MODIFIED, ADDED, DELETED, MODIFIEDADDED, MODIFIEDDELETED }

    /// <summary>The 22-character compressed GUID of an IFC root entity.</summary>
    public static class IfcGloballyUniqueId
    {
        private const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        public static string NewId() => Compress(Guid.NewGuid());

        /// <summary>The 128 bits as 22 base-64 digits, the first holding the top 2 bits.</summary>
        public static string Compress(Guid guid)
        {
            byte[] b = guid.ToByteArray();
            // The GUID in its textual (big endian) byte order.
            byte[] n = { b[3], b[2], b[1], b[0], b[5], b[4], b[7], b[6], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15] };
            byte[] le = new byte[17];
            for (int i = 0; i < 16; i++)
                le[i] = n[15 - i];
            System.Numerics.BigInteger v = new System.Numerics.BigInteger(le);
            char[] r = new char[22];
            for (int i = 21; i >= 0; i--)
            {
                r[i] = Chars[(int)(v % 64)];
                v /= 64;
            }
            return new string(r);
        }
    }

    [Step("ApplicationDeveloper,Version,ApplicationFullName,ApplicationIdentifier")]
    public class IfcApplication : PersistIfcEntity
    {
        public IfcOrganization ApplicationDeveloper { get; set; }
        public string Version { get; set; }
        public string ApplicationFullName { get; set; }
        public string ApplicationIdentifier { get; set; }
    }

    [Step("OwningUser,OwningApplication,State?,ChangeAction,LastModifiedDate?,LastModifyingUser?,LastModifyingApplication?,CreationDate")]
    public class IfcOwnerHistory : PersistIfcEntity
    {
        public IfcPersonAndOrganization OwningUser { get; set; }
        public IfcApplication OwningApplication { get; set; }
        public string State { get; set; }
        public IfcChangeActionEnum ChangeAction { get; set; }
        public int? LastModifiedDate { get; set; }
        public IfcPersonAndOrganization LastModifyingUser { get; set; }
        public IfcApplication LastModifyingApplication { get; set; }
        public int CreationDate { get; set; }
    }
}

namespace Xbim.Ifc2x3.Kernel
{
    public abstract class IfcRoot : PersistIfcEntity
    {
        public string GlobalId { get; set; }
        public IfcOwnerHistory OwnerHistory { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public abstract class IfcObjectDefinition : IfcRoot { }

    public abstract class IfcObject : IfcObjectDefinition
    {
        public string ObjectType { get; set; }
    }

    public abstract class IfcProduct : IfcObject
    {
        public IfcObjectPlacement ObjectPlacement { get; set; }
        public IfcProductRepresentation Representation { get; set; }
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,LongName?,Phase?,RepresentationContexts?,UnitsInContext?")]
    public class IfcProject : IfcObject
    {
        public string LongName { get; set; }
        public string Phase { get; set; }
        public XbimList<IfcRepresentationContext> RepresentationContexts { get; } = new XbimList<IfcRepresentationContext>();
        public Xbim.Ifc2x3.MeasureResource.IfcUnitAssignment UnitsInContext { get; set; }
    }

    public abstract class IfcPropertyDefinition : IfcRoot { }

    [Step("GlobalId,OwnerHistory,Name?,Description?,HasProperties")]
    public class IfcPropertySet : IfcPropertyDefinition
    {
        public XbimList<IfcProperty> HasProperties { get; } = new XbimList<IfcProperty>();
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,RelatedObjects,RelatingPropertyDefinition")]
    public class IfcRelDefinesByProperties : IfcRoot
    {
        public XbimList<IfcObject> RelatedObjects { get; } = new XbimList<IfcObject>();
        public IfcPropertyDefinition RelatingPropertyDefinition { get; set; }
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,RelatingObject,RelatedObjects")]
    public class IfcRelAggregates : IfcRoot
    {
        public IfcObjectDefinition RelatingObject { get; set; }
        public XbimList<IfcObjectDefinition> RelatedObjects { get; } = new XbimList<IfcObjectDefinition>();
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,RelatedObjects,RelatingMaterial")]
    public class IfcRelAssociatesMaterial : IfcRoot
    {
        public XbimList<IfcRoot> RelatedObjects { get; } = new XbimList<IfcRoot>();
        public IfcMaterialSelect RelatingMaterial { get; set; }
    }
}

namespace Xbim.Ifc2x3.MaterialResource
{
    [Step("Name")]
    public class IfcMaterial : PersistIfcEntity, IfcMaterialSelect
    {
        public string Name { get; set; }
    }
}

namespace Xbim.Ifc2x3.GeometricConstraintResource
{
    public abstract class IfcObjectPlacement : PersistIfcEntity { }

    [Step("PlacementRelTo?,RelativePlacement")]
    public class IfcLocalPlacement : IfcObjectPlacement
    {
        public IfcObjectPlacement PlacementRelTo { get; set; }
        public IfcAxis2Placement RelativePlacement { get; set; }
    }
}

namespace Xbim.Ifc2x3.GeometryResource
{
    public abstract class IfcRepresentationItem : PersistIfcEntity { }

    public abstract class IfcGeometricRepresentationItem : IfcRepresentationItem { }

    /// <summary>The points of a polyline or loop.</summary>
    public class CartesianPointList : XbimList<IfcCartesianPoint> { }

    [Step("Coordinates")]
    public class IfcCartesianPoint : IfcGeometricRepresentationItem, IfcTrimmingSelect
    {
        public XbimList<double> Coordinates { get; } = new XbimList<double>();

        private double Get(int i) => i < Coordinates.Count ? Coordinates[i] : double.NaN;

        private void Set(int i, double v)
        {
            while (Coordinates.Count <= i)
                Coordinates.Add(0d);
            Coordinates[i] = v;
        }

        public double X { get { return Get(0); } set { Set(0, value); } }
        public double Y { get { return Get(1); } set { Set(1, value); } }
        public double Z { get { return Get(2); } set { Set(2, value); } }
    }

    [Step("DirectionRatios")]
    public class IfcDirection : IfcGeometricRepresentationItem
    {
        public XbimList<double> DirectionRatios { get; } = new XbimList<double>();

        private double Get(int i) => i < DirectionRatios.Count ? DirectionRatios[i] : double.NaN;

        public double X => Get(0);
        public double Y => Get(1);
        public double Z => Get(2);
    }

    public abstract class IfcPlacement : IfcGeometricRepresentationItem
    {
        public IfcCartesianPoint Location { get; set; }
    }

    [Step("Location,RefDirection?")]
    public class IfcAxis2Placement2D : IfcPlacement, IfcAxis2Placement
    {
        public IfcDirection RefDirection { get; set; }
    }

    [Step("Location,Axis?,RefDirection?")]
    public class IfcAxis2Placement3D : IfcPlacement, IfcAxis2Placement
    {
        public IfcDirection Axis { get; set; }
        public IfcDirection RefDirection { get; set; }
    }

    public abstract class IfcCurve : IfcGeometricRepresentationItem { }

    public abstract class IfcBoundedCurve : IfcCurve { }

    [Step("Points")]
    public class IfcPolyline : IfcBoundedCurve
    {
        public CartesianPointList Points { get; } = new CartesianPointList();
    }

    public abstract class IfcConic : IfcCurve
    {
        public IfcAxis2Placement Position { get; set; }
    }

    [Step("Position,Radius")]
    public class IfcCircle : IfcConic
    {
        public double Radius { get; set; }
    }

    public enum IfcTrimmingPreference { CARTESIAN, PARAMETER, UNSPECIFIED }

    public enum IfcTransitionCode { DISCONTINUOUS, CONTINUOUS, CONTSAMEGRADIENT, CONTSAMEGRADIENTSAMECURVATURE }

    [Step("BasisCurve,Trim1,Trim2,SenseAgreement,MasterRepresentation")]
    public class IfcTrimmedCurve : IfcBoundedCurve
    {
        public IfcCurve BasisCurve { get; set; }
        public XbimList<IfcTrimmingSelect> Trim1 { get; } = new XbimList<IfcTrimmingSelect>();
        public XbimList<IfcTrimmingSelect> Trim2 { get; } = new XbimList<IfcTrimmingSelect>();
        public bool SenseAgreement { get; set; }
        public IfcTrimmingPreference MasterRepresentation { get; set; }
    }

    [Step("Transition,SameSense,ParentCurve")]
    public class IfcCompositeCurveSegment : IfcGeometricRepresentationItem
    {
        public IfcTransitionCode Transition { get; set; }
        public bool SameSense { get; set; }
        public IfcCurve ParentCurve { get; set; }
    }

    [Step("Segments,SelfIntersect")]
    public class IfcCompositeCurve : IfcBoundedCurve
    {
        public XbimList<IfcCompositeCurveSegment> Segments { get; } = new XbimList<IfcCompositeCurveSegment>();
        public bool SelfIntersect { get; set; }
    }

    public abstract class IfcSurface : IfcGeometricRepresentationItem { }

    [Step("Position")]
    public class IfcPlane : IfcSurface
    {
        public IfcAxis2Placement3D Position { get; set; }
    }

    [Step("BasisSurface,OuterBoundary,InnerBoundaries")]
    public class IfcCurveBoundedPlane : IfcSurface
    {
        public IfcPlane BasisSurface { get; set; }
        public IfcCurve OuterBoundary { get; set; }
        public XbimList<IfcCurve> InnerBoundaries { get; } = new XbimList<IfcCurve>();
    }
}

namespace Xbim.Ifc2x3.GeometricModelResource
{
    public enum IfcBooleanOperator { UNION, INTERSECTION, DIFFERENCE }

    public abstract class IfcSolidModel : IfcGeometricRepresentationItem, IfcBooleanOperand { }

    public abstract class IfcSweptAreaSolid : IfcSolidModel
    {
        public Xbim.Ifc2x3.ProfileResource.IfcProfileDef SweptArea { get; set; }
        public IfcAxis2Placement3D Position { get; set; }
    }

    [Step("SweptArea,Position,ExtrudedDirection,Depth")]
    public class IfcExtrudedAreaSolid : IfcSweptAreaSolid
    {
        public IfcDirection ExtrudedDirection { get; set; }
        public double Depth { get; set; }
    }

    [Step("Operator,FirstOperand,SecondOperand")]
    public class IfcBooleanResult : IfcGeometricRepresentationItem, IfcBooleanOperand
    {
        public IfcBooleanOperator Operator { get; set; }
        public IfcBooleanOperand FirstOperand { get; set; }
        public IfcBooleanOperand SecondOperand { get; set; }
    }

    [Step("BaseSurface,AgreementFlag")]
    public class IfcHalfSpaceSolid : IfcGeometricRepresentationItem, IfcBooleanOperand
    {
        public IfcSurface BaseSurface { get; set; }
        public bool AgreementFlag { get; set; }
    }

    [Step("FbsmFaces")]
    public class IfcFaceBasedSurfaceModel : IfcGeometricRepresentationItem
    {
        public XbimList<IfcConnectedFaceSet> FbsmFaces { get; } = new XbimList<IfcConnectedFaceSet>();
    }
}

namespace Xbim.Ifc2x3.TopologyResource
{
    public abstract class IfcTopologicalRepresentationItem : IfcRepresentationItem { }

    public abstract class IfcLoop : IfcTopologicalRepresentationItem { }

    [Step("Polygon")]
    public class IfcPolyLoop : IfcLoop
    {
        public CartesianPointList Polygon { get; } = new CartesianPointList();
    }

    [Step("Bound,Orientation")]
    public class IfcFaceBound : IfcTopologicalRepresentationItem
    {
        public IfcLoop Bound { get; set; }
        public bool Orientation { get; set; } = true;
    }

    [Step("Bound,Orientation")]
    public class IfcFaceOuterBound : IfcFaceBound { }

    [Step("Bounds")]
    public class IfcFace : IfcTopologicalRepresentationItem
    {
        public XbimList<IfcFaceBound> Bounds { get; } = new XbimList<IfcFaceBound>();
    }

    [Step("CfsFaces")]
    public class IfcConnectedFaceSet : IfcTopologicalRepresentationItem
    {
        public XbimList<IfcFace> CfsFaces { get; } = new XbimList<IfcFace>();
    }
}

namespace Xbim.Ifc2x3.ProfileResource
{
    public enum IfcProfileTypeEnum { CURVE, AREA }

    public abstract class IfcProfileDef : PersistIfcEntity
    {
        public IfcProfileTypeEnum ProfileType { get; set; }
        public string ProfileName { get; set; }
    }

    [Step("ProfileType,ProfileName?,OuterCurve")]
    public class IfcArbitraryClosedProfileDef : IfcProfileDef
    {
        public IfcCurve OuterCurve { get; set; }
    }

    [Step("ProfileType,ProfileName?,OuterCurve,InnerCurves")]
    public class IfcArbitraryProfileDefWithVoids : IfcArbitraryClosedProfileDef
    {
        public XbimList<IfcCurve> InnerCurves { get; } = new XbimList<IfcCurve>();
    }

    public abstract class IfcParameterizedProfileDef : IfcProfileDef
    {
        public IfcAxis2Placement2D Position { get; set; }
    }

    [Step("ProfileType,ProfileName?,Position,Radius")]
    public class IfcCircleProfileDef : IfcParameterizedProfileDef
    {
        public double Radius { get; set; }
    }
}

namespace Xbim.Ifc2x3.GeometricRepresentationResource
{
    [Step("ContextIdentifier?,ContextType?,CoordinateSpaceDimension,Precision?,WorldCoordinateSystem,TrueNorth?")]
    public class IfcGeometricRepresentationContext : IfcRepresentationContext
    {
        public int CoordinateSpaceDimension { get; set; }
        public double? Precision { get; set; }
        public IfcAxis2Placement WorldCoordinateSystem { get; set; }
        public IfcDirection TrueNorth { get; set; }
    }
}

namespace Xbim.Ifc2x3.RepresentationResource
{
    public abstract class IfcRepresentationContext : PersistIfcEntity
    {
        public string ContextIdentifier { get; set; }
        public string ContextType { get; set; }
    }

    public abstract class IfcRepresentation : PersistIfcEntity
    {
        public IfcRepresentationContext ContextOfItems { get; set; }
        public string RepresentationIdentifier { get; set; }
        public string RepresentationType { get; set; }
        public XbimList<IfcRepresentationItem> Items { get; } = new XbimList<IfcRepresentationItem>();
    }

    [Step("ContextOfItems,RepresentationIdentifier?,RepresentationType?,Items")]
    public class IfcShapeRepresentation : IfcRepresentation { }

    public abstract class IfcProductRepresentation : PersistIfcEntity
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public XbimList<IfcRepresentation> Representations { get; } = new XbimList<IfcRepresentation>();
    }

    [Step("Name?,Description?,Representations")]
    public class IfcProductDefinitionShape : IfcProductRepresentation { }
}

namespace Xbim.Ifc2x3.PresentationResource
{
    [Step("Name?,Red,Green,Blue")]
    public class IfcColourRgb : PersistIfcEntity, IfcColourOrFactor
    {
        public string Name { get; set; }
        public double Red { get; set; }
        public double Green { get; set; }
        public double Blue { get; set; }
    }
}

namespace Xbim.Ifc2x3.PresentationAppearanceResource
{
    public enum IfcSurfaceSide { POSITIVE, NEGATIVE, BOTH }

    public enum IfcReflectanceMethodEnum { BLINN, FLAT, GLASS, MATT, METAL, MIRROR, PHONG, PLASTIC, STRAUSS, NOTDEFINED }

    [Step("SurfaceColour,Transparency?,DiffuseColour?,TransmissionColour?,DiffuseTransmissionColour?,ReflectionColour?,SpecularColour?,SpecularHighlight?,ReflectanceMethod")]
    public class IfcSurfaceStyleRendering : PersistIfcEntity, IfcSurfaceStyleElementSelect
    {
        public IfcColourRgb SurfaceColour { get; set; }
        public double? Transparency { get; set; }
        public IfcColourOrFactor DiffuseColour { get; set; }
        public IfcColourOrFactor TransmissionColour { get; set; }
        public IfcColourOrFactor DiffuseTransmissionColour { get; set; }
        public IfcColourOrFactor ReflectionColour { get; set; }
        public IfcColourOrFactor SpecularColour { get; set; }
        public string SpecularHighlight { get; set; }
        public IfcReflectanceMethodEnum ReflectanceMethod { get; set; } = IfcReflectanceMethodEnum.NOTDEFINED;
    }

    [Step("Name?,Side,Styles")]
    public class IfcSurfaceStyle : PersistIfcEntity, IfcPresentationStyleSelect
    {
        public string Name { get; set; }
        public IfcSurfaceSide Side { get; set; }
        public XbimList<IfcSurfaceStyleElementSelect> Styles { get; } = new XbimList<IfcSurfaceStyleElementSelect>();
    }

    [Step("Styles")]
    public class IfcPresentationStyleAssignment : PersistIfcEntity
    {
        public XbimList<IfcPresentationStyleSelect> Styles { get; } = new XbimList<IfcPresentationStyleSelect>();
    }

    [Step("Item?,Styles,Name?")]
    public class IfcStyledItem : IfcRepresentationItem
    {
        public IfcRepresentationItem Item { get; set; }
        public XbimList<IfcPresentationStyleAssignment> Styles { get; } = new XbimList<IfcPresentationStyleAssignment>();
        public string Name { get; set; }
    }
}

namespace Xbim.Ifc2x3.PropertyResource
{
    public abstract class IfcProperty : PersistIfcEntity
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    [Step("Name,Description?,NominalValue?,Unit?")]
    public class IfcPropertySingleValue : IfcProperty
    {
        public IfcValue NominalValue { get; set; }
        public PersistIfcEntity Unit { get; set; }
    }
}

namespace Xbim.Ifc2x3.ProductExtension
{
    public enum IfcElementCompositionEnum { COMPLEX, ELEMENT, PARTIAL }
    public enum IfcAssemblyPlaceEnum { SITE, FACTORY, NOTDEFINED }
    public enum IfcElementAssemblyTypeEnum { ACCESSORY_ASSEMBLY, ARCH, BEAM_GRID, BRACED_FRAME, GIRDER, REINFORCEMENT_UNIT, RIGID_FRAME, SLAB_FIELD, TRUSS, USERDEFINED, NOTDEFINED }

    public abstract class IfcElement : IfcProduct
    {
        public string Tag { get; set; }
    }

    public abstract class IfcBuildingElement : IfcElement { }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,Tag?,AssemblyPlace,PredefinedType")]
    public class IfcElementAssembly : IfcElement
    {
        public IfcAssemblyPlaceEnum AssemblyPlace { get; set; } = IfcAssemblyPlaceEnum.NOTDEFINED;
        public IfcElementAssemblyTypeEnum PredefinedType { get; set; } = IfcElementAssemblyTypeEnum.NOTDEFINED;
    }

    public abstract class IfcSpatialStructureElement : IfcProduct
    {
        public string LongName { get; set; }
        public IfcElementCompositionEnum CompositionType { get; set; } = IfcElementCompositionEnum.ELEMENT;
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,LongName?,CompositionType,ElevationOfRefHeight?,ElevationOfTerrain?,BuildingAddress?")]
    public class IfcBuilding : IfcSpatialStructureElement
    {
        public double? ElevationOfRefHeight { get; set; }
        public double? ElevationOfTerrain { get; set; }
        public PersistIfcEntity BuildingAddress { get; set; }
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,RelatedElements,RelatingStructure")]
    public class IfcRelContainedInSpatialStructure : IfcRoot
    {
        public XbimList<IfcProduct> RelatedElements { get; } = new XbimList<IfcProduct>();
        public IfcSpatialStructureElement RelatingStructure { get; set; }
    }
}

namespace Xbim.Ifc2x3.SharedBldgElements
{
    using Xbim.Ifc2x3.ProductExtension;

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,Tag?")]
    public class IfcMember : IfcBuildingElement { }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,Tag?")]
    public class IfcPlate : IfcBuildingElement { }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,Tag?")]
    public class IfcCurtainWall : IfcBuildingElement { }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,Tag?,OverallHeight?,OverallWidth?")]
    public class IfcWindow : IfcBuildingElement
    {
        public double? OverallHeight { get; set; }
        public double? OverallWidth { get; set; }
    }

    [Step("GlobalId,OwnerHistory,Name?,Description?,ObjectType?,ObjectPlacement?,Representation?,Tag?,OverallHeight?,OverallWidth?")]
    public class IfcDoor : IfcBuildingElement
    {
        public double? OverallHeight { get; set; }
        public double? OverallWidth { get; set; }
    }
}
