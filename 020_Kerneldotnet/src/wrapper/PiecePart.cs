/*
 * Wraps a native piece part. The constructor reads its article data once, copying strings, numbers
 * and flags into fields. It also wraps each additional time and material in lists. Apart from
 * Quantity, which is read live from the part, every property returns these fields.
 * ReleaseComponents runs the base release and then releases the image, times and materials that
 * this class holds.
 */
using System.Collections.Generic;
using static Module1;

namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 568, DefaultLabel = "Piece Part")]
  public partial class PiecePart : Part
  {
    /// <summary>
    /// These fields are filled once by init and never reloaded, so later native changes are not
    /// reflected here.
    /// </summary>
    private string _calculationVariable;
    private string _description;
    private string _serieCode;
    private string _supplierReference;
    private PackageType _packageType;
    private string _orderNumber;

    private int _packageUnit;
    private int _articleType;
    private int _offerLevel;
    private bool _isAdditionalSupplier;
    private double _weightPerPiece;
    private double _grossPricePerPiece;
    private double _discount;
    private double _margin;
    private MaterialType _material;
    private SurfaceFinish _surfaceFinish;
    private ImageBase _image;
    private List<ArticleAdditionalTime> _times;

    private List<Material> _materials;
    private int _brandId;
    private bool _isConfigurable;
    private bool _isAluminiumSheet;
    private int _nbPaintedFaces;

    [ContextProperty(TranslateID = 43, DefaultLabel = "Description")]
    public string Description => _description;

    /// <summary>
    /// Read live from the native part and cast to int on every access.
    /// </summary>
    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
    public unsafe int Quantity => (int)H_Part_getQuantity(pointer); 

    [ContextProperty(TranslateID = 569, DefaultLabel = "PU")]
    public int PU => _packageUnit;

    [ContextProperty(TranslateID = 1251, DefaultLabel = "Offer level")]
    public int OfferLevel => _offerLevel;

    [ContextProperty(TranslateID = 421, DefaultLabel = "Calculation Variable")]
    public string CalculationVariable => _calculationVariable;

    [ContextProperty(TranslateID = 444, DefaultLabel = "Article Type")]
    public int ArticleType => _articleType;

    [ContextProperty(TranslateID = 570, DefaultLabel = "Serie Code")]
    public string SerieCode => _serieCode;

    [ContextProperty(TranslateID = 1256, DefaultLabel = "Supplier Reference")]
    public string SupplierReference => _supplierReference;

    [ContextProperty(TranslateID = 571, DefaultLabel = "Is Additional Supplier?")]
    public bool IsAdditionalSupplier => _isAdditionalSupplier;

    [ContextProperty(TranslateID = 572, DefaultLabel = "Weight Per Piece")]
    public double WeightPerPiece => _weightPerPiece;

    [ContextProperty(TranslateID = 545, DefaultLabel = "Gross Price Per Piece")]
    public double GrossPricePerPiece => _grossPricePerPiece;

    [ContextProperty(TranslateID = 113, DefaultLabel = "Discount")]
    public double Discount => _discount;

    [ContextProperty(TranslateID = 114, DefaultLabel = "Margin")]
    public double Margin => _margin;

    [ContextProperty(TranslateID = 573, DefaultLabel = "Image")]
    public ImageBase Image => _image;

    [ContextProperty(TranslateID = 448, DefaultLabel = "Times")]
    public List<ArticleAdditionalTime> Times => _times;

    [ContextProperty(TranslateID = 1255, DefaultLabel = "Materials")]
    public List<Material> Materials => _materials;

    [ContextProperty(TranslateID = 443, DefaultLabel = "Material Type")]
    public MaterialType MaterialType => _material;

    [ContextProperty(TranslateID = 921, DefaultLabel = "Package Type")]
    public PackageType PackageType => _packageType;

    [ContextProperty(TranslateID = 798, DefaultLabel = "Order Number")]
    public string OrderNumber => _orderNumber;

    [ContextProperty(TranslateID = 1292, DefaultLabel = "Brand ID")]
    public int BrandID => _brandId;

    [ContextProperty(TranslateID = 1293, DefaultLabel = "Is Configurable?")]
    public bool IsConfigurable => _isConfigurable;

    [ContextProperty(TranslateID = 1294, DefaultLabel = "Is Aluminium Sheet?")]
    public bool IsAluminiumSheet => _isAluminiumSheet;

    [ContextProperty(TranslateID = 1181, DefaultLabel = "Number painted faces")]
    public int NumberPaintedFaces => _nbPaintedFaces;

    /// <summary>
    /// init runs during construction, so every cached value is taken at that moment.
    /// </summary>
    public unsafe PiecePart(H_PiecePart* pointer) : base((H_Part*)pointer)
    {
      init();
    }

    /// <summary>
    /// init always creates _times and _materials, so the loops need no null check; _image may be
    /// null, hence the conditional call.
    /// </summary>
    public override void ReleaseComponents()
    {
      base.ReleaseComponents();
      _image?.Release();
      foreach(ArticleAdditionalTime t in _times) t.Release();
      foreach (Material m in _materials) m.Release();
    }
    /// <summary>
    /// Reads the part's article values, its additional times and its materials into the fields.
    /// </summary>
    private unsafe void init()
    {
      // Copies each article value from the native data into its field.
      HP_ArticleData* data = H_PiecePart_getArticleData(PiecePartPointer());
      // new string copies the native characters into a managed string.
      _description = new string(data->description);
      _calculationVariable = new string(data->calculationVariable);
      _serieCode = new string(data->serieCode);
      _supplierReference = new string(data->supplierReference);
      _orderNumber = new string(data->orderNumber);
      _packageType = (PackageType)data->packageType;
      _packageUnit = data->packageUnit;
      _articleType = data->articleType;
      _offerLevel = data->offerLevel;
      // The native flags are integers; any nonzero value becomes true.
      _isAdditionalSupplier = data->isAdditionalSupplier != 0;
      _weightPerPiece = data->weight;
      _grossPricePerPiece = data->grossPrice;
      _discount = data->discount;
      _margin = data->margin;
      _material = (MaterialType)data->materialType;
      _brandId = data->brandId;
      _isConfigurable = data->isConfigurable != 0;
      _isAluminiumSheet = data->isAluminiumSheet != 0;
      _nbPaintedFaces = data->nbPaintedFaces;
      _times = new List<ArticleAdditionalTime>();
      // The count is fetched again on every loop test; with a count of 2, times 0 and 1 are
      // wrapped.
      for (int i = 0; i < H_PiecePart_getTimeCount(PiecePartPointer()); i++) _times.Add(new ArticleAdditionalTime(H_PiecePart_getTime(PiecePartPointer(), i)));
      _materials = new List<Material>();
      // Wraps each material the same way, by index from 0 up to the native material count.
      for (int i = 0; i < H_PiecePart_getMaterialCount(PiecePartPointer()); i++) _materials.Add(new Material(H_PiecePart_getMaterial(PiecePartPointer(), i)));
    }

    /// <summary>
    /// Reinterprets the base part handle as the piece-part type that the H_PiecePart getters take.
    /// </summary>
    private unsafe H_PiecePart* PiecePartPointer()
    {
      return (H_PiecePart*)pointer;
    }
  }
}
