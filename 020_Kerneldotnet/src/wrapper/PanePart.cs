/*
 * Wraps a native pane part and exposes its glazing, size, price, thermal, optical and georgian-bar
 * values as labelled context properties. The four sizes and the article's price data are copied
 * once by init during construction, while many other values are read from the native side on every
 * access through PanePartPointer, which recasts the base class's pointer. Infill, compound and
 * surface finish wrappers are built on first read and then cached for the object's lifetime.
 * ReleaseComponents releases the base part's components first and then any drawings held here.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 539, DefaultLabel = "Pane Part")]
    public unsafe partial class PanePart : Part
    {
        /// <summary>
        /// Set only by init during construction, so the size properties keep those values even if
        /// the native pane changes later.
        /// </summary>
        private double _height = 0;
        private double _width = 0;
        private double _visibleHeight = 0;
        private double _visibleWidth = 0;
        /// <summary>
        /// Filled from the article data record during construction, not read again afterwards.
        /// </summary>
        private double _grossPrice = 0;
        private double _discount = 0;
        private double _margin = 0;
        /// <summary>
        /// Each drawing is released in ReleaseComponents only when it is not null.
        /// </summary>
        private ImageDrawing _drawing = null;
        private ImageDrawing _steppedDrawing = null;
        private ImageDrawing _steppedGlassDimensionDrawing = null;
        private InfillPart _infill = null;
        private List<string> _positions = null;
        private string _calculationVariable = null;
        private IrregularShapeInfo _irregularShapeInfo;
        private List<Material> _materials;
        private PanelCompound _compound = null;
        private SurfaceFinish _surfaceFinish = null;
    
        [ContextProperty(TranslateID = 540, DefaultLabel = "Fixed Glazing Type")]
        public FixedGlazingType FixedGlazingType { get { return (FixedGlazingType)Module1.wna(PanePartPointer());  } }
    
        [ContextProperty(TranslateID = 541, DefaultLabel = "Fixed Glazing Article")]
        public FixedGlazingArticle FixedGlazingArticle { get { return (FixedGlazingArticle)Module1.wmz(PanePartPointer()); } }
    
        [ContextProperty(TranslateID = 543, DefaultLabel = "Thickness (mm)")]
        public double Thickness { get { return Module1.wmu(PanePartPointer()); } }
    
        /// <summary>
        /// Any non-zero native result counts as true.
        /// </summary>
        [ContextProperty(TranslateID = 544, DefaultLabel = "Is Rectangle?")]
        public bool IsRectangle { get { return Module1.wlk(PanePartPointer()) == 0 ? false : true; } }
    
        [ContextProperty(TranslateID = 75, DefaultLabel = "Height (mm)")]
        public double Height { get { return _height; } }
    
        [ContextProperty(TranslateID = 76, DefaultLabel = "Width (mm)")]
        public double Width { get { return _width; } }
    
        [ContextProperty(TranslateID = 1037, DefaultLabel = "Visible Height (mm)")]
        public double VisibleHeight { get { return _visibleHeight; } }
    
        [ContextProperty(TranslateID = 1038, DefaultLabel = "Visible Width (mm)")]
        public double VisibleWidth { get { return _visibleWidth; } }
    
        [ContextProperty(TranslateID = 545, DefaultLabel = "Gross Price Per Piece")]
        public double GrossPricePerPiece { get { return (_grossPrice); } }
    
        [ContextProperty(TranslateID = 113, DefaultLabel = "Discount")]
        public double Discount { get { return _discount; } }
    
        [ContextProperty(TranslateID = 114, DefaultLabel = "Margin")]
        public double Margin { get { return _margin; } }
    
        [ContextProperty(TranslateID = 546, DefaultLabel = "Weight Per m²")]
        public double WeightPerSqrMeter { get { return Module1.wmt(PanePartPointer()); } }
    
        [ContextProperty(TranslateID = 421, DefaultLabel = "Calculation Variable")]
        public string CalculationVariable { get { return _calculationVariable; } }
    
        /// <summary>
        /// Reads from the base pointer as stored, without the pane cast the neighbouring properties
        /// use.
        /// </summary>
        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public int Quantity { get { return Module1.vpg(pointer); } }
    
        /// <summary>
        /// The native area is divided by 1,000,000 to give the m² of the label; e.g. 2,400,000
        /// becomes 2.4.
        /// </summary>
        [ContextProperty(TranslateID = 424, DefaultLabel = "Surface (m²)")]
        public double Surface { get { return Module1.wmr(PanePartPointer()) / 1000000; } }
    
        /// <summary>
        /// The native length is divided by 1000 to give the metres of the label; e.g. 4800 becomes
        /// 4.8.
        /// </summary>
        [ContextProperty(TranslateID = 547, DefaultLabel = "Perimeter (m)")]
        public double Perimeter { get { return Module1.wmq(PanePartPointer()) / 1000; } }
    
        /// <summary>
        /// Uses the same scaling as Surface; e.g. 1,800,000 becomes 1.8.
        /// </summary>
        [ContextProperty(TranslateID = 548, DefaultLabel = "Visible Surface (m²)")]
        public double VisibleSurface { get { return Module1.wll(PanePartPointer()) / 1000000; } }
    
        /// <summary>
        /// Uses the same scaling as Perimeter; e.g. 4200 becomes 4.2.
        /// </summary>
        [ContextProperty(TranslateID = 549, DefaultLabel = "Visible Perimeter (m)")]
        public double VisiblePerimeter { get { return Module1.wlm(PanePartPointer()) / 1000; } }
    
        [ContextProperty(TranslateID = 550, DefaultLabel = "Ug (W/m²K)")]
        public double Ug { get { return Module1.wmp(PanePartPointer(), Module1.NoError()); } }
    
        /// <summary>
        /// Each Psi variant is a separate native read; UsedPsi is reported by the native side, not
        /// chosen here from UseCustomPsi and CustomPsi.
        /// </summary>
        [ContextProperty(TranslateID = 551, DefaultLabel = "Psi (W/mK)")]
        public double Psi { get { return Module1.wmo(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1117, DefaultLabel = "Fassade Psi (W/mK)")]
        public double FassadePsi { get { return Module1.wmn(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1092, DefaultLabel = "Custom Psi (W/mK)")]
        public double CustomPsi { get { return Module1.wmm(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1118, DefaultLabel = "Use Custom Psi")]
        public bool UseCustomPsi { get { return Module1.wml(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1119, DefaultLabel = "User Defined Psi")]
        public bool UserDefinedPsi { get { return Module1.wmk(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1120, DefaultLabel = "Used Psi (W/mK)")]
        public double UsedPsi { get { return Module1.wmj(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 526, DefaultLabel = "TL")]
        public double TL { get { return Module1.wmh(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 527, DefaultLabel = "G")]
        public double G { get { return Module1.wmg(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1015, DefaultLabel = "Sg1")]
        public double Sg1 { get { return Module1.wmf(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1016, DefaultLabel = "Sg2C")]
        public double Sg2C { get { return Module1.wme(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 1017, DefaultLabel = "Sg2E")]
        public double Sg2E { get { return Module1.wmd(PanePartPointer()); } }
        
        [ContextProperty(TranslateID = 553, DefaultLabel = "Alpha")]
        public double Alpha { get { return Module1.wmc(PanePartPointer()); } }
        
        /// <summary>
        /// Fixed text, not read from the native side.
        /// </summary>
        [ContextProperty(TranslateID = 554, DefaultLabel = "Alpha Origin")]
        public string AlphaOrigin { get { return "Computed"; } }
    
        [ContextProperty(TranslateID = 555, DefaultLabel = "Painted Faces")]
        public int PaintedFaces { get { return Module1.wlo(PanePartPointer()); } }
    
        [ContextProperty(TranslateID = 164, DefaultLabel = "Infill")]
        public InfillPart Infill
        {
            get
            {
                // Built once on first read; the native lookup receives the pane as a generic part
                // pointer.
                if (_infill == null)
                {
                    global::H_PanePart* panelPane = PanePartPointer();
                    _infill = new InfillPart(Module1.wms((global::H_Part*)panelPane));
                }
                return _infill;
            }
        }

        [ContextProperty(TranslateID = 1274, DefaultLabel = "Compound")]
        public PanelCompound Compound
        {
            get
            {
                if (_compound == null)
                {
                    global::H_PanePart* panePtr = PanePartPointer();
                    // The inner call's result feeds the outer call, and the pointer that comes
                    // back backs the cached compound.
                    var cmpdPtr = Module1.wli(Module1.wlj(panePtr));

                    _compound = new PanelCompound(cmpdPtr);
                }
                return _compound;
            }
        }
    
        [ContextProperty(TranslateID = 1207, DefaultLabel = "Has included georgian bar")]
        public bool HasIncludedGeorgianBar { get { return Module1.wjq(Module1.wmb(PanePartPointer())); } }
    
        [ContextProperty(TranslateID = 1271, DefaultLabel = "Georgian bar color")]
        public ImagePictureRGB GeorgianBarColor
        {
            get
            {
                // Fetches the bar data holder anew on every read, and reads the color only when it
                // passes the same test HasIncludedGeorgianBar uses.
                global::H_GeorgianBarDataHolder* gbar = Module1.wmb(PanePartPointer());
                if (Module1.wjq(gbar))
                {
                    // Reads four bytes at the native pointer as an int; the low three bytes become
                    // the three constructor arguments in order and the top byte is dropped, e.g.
                    // 0x00332211 gives 0x11, 0x22, 0x33.
                    uint rgbValue = (uint)(*(int*)Module1.wjj(gbar));
    
                    return new ImagePictureRGB((byte)rgbValue, (byte)(rgbValue >> 8), (byte)(rgbValue >> 16));
                }
                // Without an included bar all three channels fall back to zero.
                return new ImagePictureRGB(0, 0, 0);
            }
        }

        [ContextProperty(TranslateID = 71, DefaultLabel = "Surface Finish")]
        public SurfaceFinish SurfaceFinish
        {
            get
            {
                // Resolved once through SurfaceFinish.RetrieveSurfaceFinish and then cached.
                if (_surfaceFinish == null)
                {
                    global::H_PanePart* panePtr = PanePartPointer();
                    _surfaceFinish = SurfaceFinish.RetrieveSurfaceFinish(Module1.wlp(panePtr));
                }
                return _surfaceFinish;
            }
        }
    
        [ContextProperty(TranslateID = 1209, DefaultLabel = "Is Stepped glass?")]
        public bool IsSteppedGlass { get { Module1.wls(PanePartPointer()); return Module1.wlq(PanePartPointer()); } }

        /// <summary>
        /// The base constructor runs first and stores the pointer, so init can read it back through
        /// PanePartPointer.
        /// </summary>
        public PanePart(global::H_PanePart* p) : base((global::H_Part*)p) { init();  }

        public override void ReleaseComponents()
        {
            // Base components are released before the drawings held here.
            base.ReleaseComponents();
            if (_drawing != null) _drawing.Release();
            if (_steppedDrawing != null) _steppedDrawing.Release();
            if (_steppedGlassDimensionDrawing != null) _steppedGlassDimensionDrawing.Release();
        }

        /// <summary>
        /// Reads the pane's sizes and its article's price values into the fields.
        /// </summary>
        private void init()
        {
            _height = Module1.H_PanePart_getHeight(PanePartPointer());
            _width = Module1.H_PanePart_getWidth(PanePartPointer());
            _visibleHeight = Module1.H_PanePart_getVisibleHeight(PanePartPointer());
            _visibleWidth = Module1.H_PanePart_getVisibleWidth(PanePartPointer());
            // Takes the article data record as a raw pointer and dereferences it at once, so the
            // native call must return a valid record.
            HP_ArticleData* data = Module1.H_PanePart_getArticleData(PanePartPointer());
            _grossPrice = data->grossPrice;
            _discount = data->discount;
            _margin = data->margin;
            // Copies the native text into a managed string up to its terminating null.
            _calculationVariable = new string(data->calculationVariable);
        }

        /// <summary>
        /// Valid because the constructor stores a pane pointer cast to a part pointer, so casting
        /// back recovers it.
        /// </summary>
        unsafe private H_PanePart* PanePartPointer()
        {
            return (global::H_PanePart*)pointer;
        }
    }
}
