// Kinds that the report wrappers hand over as numbers; the members are the names the callers use.
namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Members are numbered from 0 in the order written. An empty enum has no named values, so any
    /// number handed over is kept but shows as the bare number.
    /// </summary>
    public enum AddressType {  }
    public enum ArticleType { ADDITIONALS }
    public enum BarcodeNumberStyle {  }
    /// <summary>
    /// QRCODE is 0 and QRCode is 1, so the two spellings are separate values.
    /// </summary>
    public enum BarcodeType { QRCODE, QRCode }
    public enum CPEType {  }
    public enum CPIType {  }
    public enum CommandType {  }
    public enum ConstructionDisplayGroup {  }
    public enum ConstructionType {  }
    public enum CostArticleType {  }
    public enum Country {  }
    public enum DrawingOrientation { DEFAULT }
    public enum DrawingQuality { DEFAULT }
    public enum EdgePosition { unknown }
    public enum FixedGlazingArticle {  }
    public enum FixedGlazingType { FIXED_GLAZING_TYPE_GLASSTABLE, FIXED_GLAZING_TYPE_PANEL }
    public enum GlassShape {  }
    /// <summary>
    /// Values follow the written order: CENTER 0, IMAGE_POSITION_CENTER 1, IMAGE_POSITION_RIGHT 2,
    /// RIGHT 3. Reordering or inserting members changes the numbers callers get.
    /// </summary>
    public enum ImagePosition { CENTER, IMAGE_POSITION_CENTER, IMAGE_POSITION_RIGHT, RIGHT }
    public enum ImageSizingMode { NORMAL, SIZE_MODE_NORMAL, SIZE_MODE_ZOOM, STRETCH, ZOOMED }
    public enum InfillSubType {  }
    public enum InfillType {  }
    public enum JobItemOutputStyle {  }
    public enum LegacyConstructionType {  }
    /// <summary>
    /// The LimitChannelDisplacement constructor stores this as the channel's kind; Mullions is 0
    /// and TransomsRoofY is 5.
    /// </summary>
    public enum LimitChannelDisplacementType { Mullions, Rafters, TransomsFacadeX, TransomsFacadeY, TransomsRoofX, TransomsRoofY }
    public enum MachineType {  }
    public enum MaterialType {  }
    public enum OptimizationCriteria { BALANCE, COMPLETESTOCK, MINIMIZATION }
    public enum OrderSplitType {  }
    public enum OrderType {  }
    public enum PackageType {  }
    public enum PartListGroup {  }
    public enum PartListRelation {  }
    public enum PartType {  }
    public enum SavedPictureType { ContourPlot, DEFAULT, REALISTIC }
    public enum ShapeType {  }
    public enum SectionMinMaxValuesType { LeanToRafter, Mullion, Rafter, Transom }
    public enum SolarFactorDetailLevel {  }
    public enum SolarFactorMethod {  }
    public enum StaticLoadType {  }
    /// <summary>
    /// Fixed is 0, FixedSuport is 1 and MovableSupport is 2.
    /// </summary>
    public enum StaticSupportType { Fixed, FixedSuport, MovableSupport }
    public enum StockStatus {  }
    public enum SurfaceType {  }
    public enum TreatmentMode {  }
    public enum UValueMethod {  }
    /// <summary>
    /// Unknown is 2, between III (1) and V (3), because values follow declaration order.
    /// </summary>
    public enum WindLoadTerrainCategory { I, III, Unknown, V }
    public enum WindLoadZoneDirection {  }
    public enum WindLoadZoneType { Coefficient, Pressure }
    /// <summary>
    /// The four members are 0 to 3 in the order written.
    /// </summary>
    public enum eSavedPictureType { ePIC_USE_SAVED_ALWAYS, ePIC_USE_WIREFRAME_ALWAYS, ePIC_USE_REALISTIC_ALWAYS, ePicture3D_RENDERING_MODE_EXT_POS_FRONT }
}
