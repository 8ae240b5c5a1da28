/*
 * Wraps native order articles for length goods and vulcanized frames. OrderLengthArticle loads its
 * surface finish lazily. Reading any of the article data fields runs initHP, which fills all of
 * those cache fields at once from the native data. Quantity, length, weights and prices are read
 * live. Unit prices are rounded to the system currency's decimal count, and totals multiply the
 * quantity by that rounded unit price. OrderVulcanizedFrameArticle offers the same quantity and
 * price logic plus width and height, with no caching.
 */
using System;
using static Module1;

namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 531, DefaultLabel = "Order Length Article")]
  public partial class OrderLengthArticle : OrderArticle
  {
    private SurfaceFinish _surfaceFinish;
    /// <summary>
    /// The nullable cache fields use null to mean "initHP has not run yet".
    /// </summary>
    private double? _defaultLength;

    private int? _offerLevel;

    private string _orderNumber;
    private string _supplierReference;
    private PackageType? _packageType;
    private int? _brandId;
    private bool? _isConfigurable;
    private bool? _isAluminiumSheet;
    private int? _nbPaintedFaces;

    [ContextProperty(TranslateID = 71, DefaultLabel = "Surface Finish")]public unsafe SurfaceFinish SurfaceFinish
    {
      get
      {
        // The finish is looked up once by id and kept until ReleaseComponents releases it.
        if (_surfaceFinish == null)
        {
            // The native side wants an inside-first flag. The byte is 1 when IsInsideSurfaceFirst
            // is true, so the value passed on matches that property.
            byte insideFirstInt = IsInsideSurfaceFirst ? (byte)1 : (byte)0;
            _surfaceFinish = SurfaceFinish.RetrieveSurfaceFinish(H_SurfaceFinish_getId(H_OrderLengthArticle_getSurfaceFinish(OrderLengthArticlePointer())), insideFirstInt!=0);
        }
        return _surfaceFinish; }
    }

    /// <summary>
    /// Reinterprets the handle as the permanent order article type to read the quantity.
    /// </summary>
    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]public unsafe int Quantity => HP_OrderArticle_getQuantity((HP_OrderArticle*)pointer); 

    [ContextProperty(TranslateID = 1251, DefaultLabel = "Offer level")]
    public int OfferLevel
    {
        // The first read of any initHP-backed property fills all of them, so a later read such as
        // BrandID makes no native call.
        get { if (_offerLevel == null) initHP(); return (int) _offerLevel; }
    }

    [ContextProperty(TranslateID = 36, DefaultLabel = "Length (mm)")]public unsafe double Length => H_OrderLengthArticle_getLength(OrderLengthArticlePointer());

    [ContextProperty(TranslateID = 136, DefaultLabel = "Default length (mm)")]public double DefaultLength { get {if (_defaultLength == null) initHP(); return (double) _defaultLength; } }

    /// <summary>
    /// The total is built from the rounded unit price; with quantity 4 and unit 12.346 at 2
    /// decimals, this gives 4 × 12.35 = 49.40.
    /// </summary>
    [ContextProperty(TranslateID = 514, DefaultLabel = "Total Gross Price")]public double TotalGrossPrice => Quantity * UnitGrossPrice; 

    /// <summary>
    /// Converts the native price to a double, then rounds it with Math.Round's default
    /// midpoint-to-even rule to the currency's decimal count.
    /// </summary>
    [ContextProperty(TranslateID = 515, DefaultLabel = "Unit Gross Price")]public unsafe double UnitGrossPrice => Math.Round(HP_Util_Price2Double(HP_OrderArticle_getPrice((HP_OrderArticle*)pointer, (int)ARTICLE_PRICES_T.UNIT_PRICE)), H_Util_getSystemCurrency().ToPointer()->decimalCount); 

    [ContextProperty(TranslateID = 516, DefaultLabel = "Total Net Price")]public double TotalNetPrice => Quantity * UnitNetPrice; 

    [ContextProperty(TranslateID = 517, DefaultLabel = "Unit Net Price")]public unsafe double UnitNetPrice => Math.Round(HP_Util_Price2Double(HP_OrderArticle_getPrice((HP_OrderArticle*)pointer, (int)ARTICLE_PRICES_T.UNIT_NET_PRICE)), H_Util_getSystemCurrency().ToPointer()->decimalCount); 

    [ContextProperty(TranslateID = 798, DefaultLabel = "Order Number")]
    public string OrderNumber
    {
      get { if (_orderNumber == null) initHP(); return _orderNumber; }
    }

    [ContextProperty(TranslateID = 1256, DefaultLabel = "Supplier Reference")]
    public string SupplierReference
    {
      get { if (_supplierReference == null) initHP(); return _supplierReference; }
    }

    [ContextProperty(TranslateID = 791, DefaultLabel = "Weight Bar per LM (kg)")]public unsafe double WeightBarLM => H_OrderLengthArticle_getWeightBarLM(OrderLengthArticlePointer()); 

    [ContextProperty(TranslateID = 958, DefaultLabel = "Alu Weight Bar per LM (kg)")]public unsafe double AluWeightBarLM => H_OrderLengthArticle_getAluWeightBarLM(OrderLengthArticlePointer()); 

    [ContextProperty(TranslateID = 959, DefaultLabel = "Is for aluminium weight?")]
    public unsafe bool IsForAluminiumWeight => H_OrderLengthArticle_isForAluminiumWeight(OrderLengthArticlePointer()); 

    [ContextProperty(TranslateID = 921, DefaultLabel = "Package Type")]
    public PackageType PackageType
    {
      get { if (_packageType == null) initHP(); return (PackageType)_packageType; }
    }

    [ContextProperty(TranslateID = 1292, DefaultLabel = "Brand ID")]
    public int BrandID
    {
      get { if (_brandId == null) initHP(); return (int)_brandId; }
    }

    [ContextProperty(TranslateID = 1293, DefaultLabel = "Is Configurable?")]
    public bool IsConfigurable
    {
      get { if (_isConfigurable == null) initHP(); return (bool)_isConfigurable; }
    }

    [ContextProperty(TranslateID = 1294, DefaultLabel = "Is Aluminium Sheet?")]
    public bool IsAluminiumSheet
    {
      get { if (_isAluminiumSheet == null) initHP(); return (bool) _isAluminiumSheet; }
    }

    [ContextProperty(TranslateID = 1181, DefaultLabel = "Number painted faces")]
    public int NumberPaintedFaces
    {
      get
      {
        if (_nbPaintedFaces == null) initHP();
        return (int)_nbPaintedFaces;
      }
    }

    /// <summary>
    /// Releases the cached surface finish first and then calls the base release.
    /// </summary>
    public override void Release()
    {
      ReleaseComponents();
      base.Release();
    }

    public void ReleaseComponents()
    {
      // Does nothing if the surface finish was never read.
      _surfaceFinish?.Release();
    }
    public unsafe OrderLengthArticle(H_OrderArticle* t) : base(t) { }

    /// <summary>
    /// Whether the inside surface of the article comes first in its surface finish.
    /// </summary>
    public unsafe bool IsInsideSurfaceFirst => H_OrderLengthArticle_isInsideSurfaceFirst(OrderLengthArticlePointer());

    /// <summary>
    /// Reads the values of the article's permanent data (HP) once into the cache fields.
    /// </summary>
    private unsafe void initHP()
    {
      // Overwrites every cache field from the article data; callers run it only when the field
      // they need is still null.
      HP_ArticleData* data = HP_OrderArticle_getArticleData((HP_OrderArticle*)pointer);
      _offerLevel = data->offerLevel;
      _defaultLength = data->defaultLength;
      // new string copies the characters into a managed string, so the cached value does not
      // depend on the native buffer afterwards.
      _orderNumber = new string(data->orderNumber);
      _supplierReference = new string(data->supplierReference);
      _packageType = (PackageType)data->packageType;
      _brandId = data->brandId;
      // The native flags are integers; any nonzero value reads as true.
      _isConfigurable = data->isConfigurable != 0;
      _isAluminiumSheet = data->isAluminiumSheet != 0;
      _nbPaintedFaces = data->nbPaintedFaces;
    }

    /// <summary>
    /// Reinterprets the base handle as the length-article type that the H_OrderLengthArticle
    /// getters take.
    /// </summary>
    private unsafe H_OrderLengthArticle* OrderLengthArticlePointer()
    {
      return (H_OrderLengthArticle*)pointer;
    }
  }

  /// <summary>
  /// Every property calls the native side on each read; nothing is cached.
  /// </summary>
  [ContextClass(TranslateID = 538, DefaultLabel = "Order Vulcanied Frame")]
  public class OrderVulcanizedFrameArticle : OrderArticle
  {

    [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
    public unsafe double Width => H_OrderVulcanizedFrame_getWidth(OrderVulcanizedFrameArticlePointer());

    [ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
    public unsafe double Height => H_OrderVulcanizedFrame_getHeight(OrderVulcanizedFrameArticlePointer());

    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
    public unsafe int Quantity => HP_OrderArticle_getQuantity((HP_OrderArticle*)pointer); 

    /// <summary>
    /// The total uses the rounded unit price, so the quantity multiplies an already rounded value.
    /// </summary>
    [ContextProperty(TranslateID = 514, DefaultLabel = "Total Gross Price")]
    public double TotalGrossPrice => Quantity * UnitGrossPrice; 

    [ContextProperty(TranslateID = 515, DefaultLabel = "Unit Gross Price")]
    public unsafe double UnitGrossPrice => Math.Round(HP_Util_Price2Double(HP_OrderArticle_getPrice((HP_OrderArticle*)pointer, (int)ARTICLE_PRICES_T.UNIT_PRICE)), H_Util_getSystemCurrency().ToPointer()->decimalCount); 

    [ContextProperty(TranslateID = 516, DefaultLabel = "Total Net Price")]
    public double TotalNetPrice => Quantity * UnitNetPrice; 

    [ContextProperty(TranslateID = 517, DefaultLabel = "Unit Net Price")]
    public unsafe double UnitNetPrice => Math.Round(HP_Util_Price2Double(HP_OrderArticle_getPrice((HP_OrderArticle*)pointer, (int)ARTICLE_PRICES_T.UNIT_NET_PRICE)), H_Util_getSystemCurrency().ToPointer()->decimalCount); 

    public unsafe OrderVulcanizedFrameArticle(H_OrderArticle* t) : base(t) { }

    /// <summary>
    /// Reinterprets the base handle as the vulcanized-frame type for the width and height getters.
    /// </summary>
    private unsafe H_OrderVulcanizedFrame* OrderVulcanizedFrameArticlePointer()
    {
      return (H_OrderVulcanizedFrame*)pointer;
    }
  }
}
