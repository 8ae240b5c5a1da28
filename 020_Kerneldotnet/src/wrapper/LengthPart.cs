/*
 * Exposes one native H_LengthPart as a read-only set of labelled properties. Most numeric and flag
 * properties call a Module1 function on the inherited Part pointer cast to H_LengthPart*, either
 * directly or through the vvu result, and they read fresh values on every access. MedialLength and
 * the two end-information properties instead cache their first result. The remaining properties
 * return private fields. init must run from the constructor so that every list field is non-null
 * before getters or ReleaseComponents touch it. ReleaseComponents extends the base release by also
 * releasing the drawings, zones, times and materials this wrapper holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 414, DefaultLabel = "Length Part")]
    public class LengthPart : Part
    {

        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public unsafe int Quantity
        {
            get
            {
                // Passes the inherited pointer uncast to vpg, unlike the length getters, which
                // cast it to H_LengthPart* first.
                int r0 = Module1.vpg(this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 415, DefaultLabel = "Stock Length (mm)")]
        public unsafe double StockLength
        {
            get
            {
                // The vvu result is not kept. Every property that needs it, such as WeightPerM or
                // MaterialType, calls vvu again and then reads one value from it with its own
                // function.
                double r0 = Module1.vst(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 416, DefaultLabel = "External Length (mm)")]
        public unsafe double ExternalLength
        {
            get
            {
                double r0;
                // The summed case uses vux, and otherwise vuw is called. Reading IsSummed here
                // costs a separate native call to vtr.
                if (this.IsSummed)
                {
                    r0 = Module1.vux((H_LengthPart*)(void*)this.pointer);
                }
                else
                {
                    // Both flag arguments to vuw are fixed to true, so the unsummed length always
                    // uses the same settings.
                    r0 = Module1.vuw((H_LengthPart*)(void*)this.pointer, true, true);
                }
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 417, DefaultLabel = "Internal Length (mm)")]
        public unsafe double InternalLength
        {
            get
            {
                // Read from vuv on each access, with no caching and no summed branch, unlike
                // ExternalLength.
                double r0 = Module1.vuv((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }


        private double? _medialLength;
        [ContextProperty(TranslateID = 1262, DefaultLabel = "Medial Length (mm)")]
        public unsafe double MedialLength
        {
            get
            {
                double r0;
                // Fills the cache on the first read; after that, vuu is not called again while
                // _medialLength has a value, so later native changes are not seen by this
                // instance.
                if (!this._medialLength.HasValue)
                {
                    double? length = Module1.vuu((H_LengthPart*)(void*)this.pointer);
                    this._medialLength = length;
                }
                // Casting the nullable back to double throws InvalidOperationException if it holds
                // no value.
                r0 = (double)this._medialLength;
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 1249, DefaultLabel = "Length Left (mm)")]
        public unsafe double LengthLeft
        {
            get
            {
                // The left and right lengths come from two separate calls, vut and vus, and
                // neither is cached.
                double r0 = Module1.vut((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 1250, DefaultLabel = "Length Right (mm)")]
        public unsafe double LengthRight
        {
            get
            {
                double r0 = Module1.vus((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        /// <summary>
        /// The pricing and surface fields below are plain backing fields. Their getters make no
        /// native call and return the stored field, which is 0 for a double not yet assigned.
        /// </summary>
        private double _grossPrice;

        [ContextProperty(TranslateID = 418, DefaultLabel = "Gross Price")]
        public double GrossPrice
        {
            get
            {
                return _grossPrice;
            }
        }

        /// <summary>
        /// Discount and Margin are labelled as percentages; this class keeps whatever number is
        /// stored and does no scaling.
        /// </summary>
        private double _discount;
        [ContextProperty(TranslateID = 120, DefaultLabel = "Discount (%)")]
        public double Discount
        {
            get
            {
                return _discount;
            }
        }

        private double _margin;
        [ContextProperty(TranslateID = 122, DefaultLabel = "Margin (%)")]
        public double Margin
        {
            get
            {
                return _margin;
            }
        }

        [ContextProperty(TranslateID = 419, DefaultLabel = "Weight (kg)")]
        public unsafe double Weight
        {
            get
            {
                // Weight is WeightPerM times ExternalLength divided by 1000. With the labels'
                // units, kg per metre times millimetres over 1000 gives kilograms: for example,
                // 2.5 kg/m over 3000 mm gives 7.5 kg. Because it reads ExternalLength, it also
                // follows the summed or unsummed branch.
                return Module1.vsu(Module1.vvu((H_LengthPart*)(void*)this.pointer)) * this.ExternalLength / 1000;
            }
        }


        [ContextProperty(TranslateID = 1261, DefaultLabel = "Weight per meter (kg)")]
        public unsafe double WeightPerM
        {
            get
            {
                // Uses the same vsu(vvu(...)) value that Weight scales by length.
                double r0 = Module1.vsu(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return r0;
            }
        }

        private int _offerLevel;

        [ContextProperty(TranslateID = 1251, DefaultLabel = "Offer level")]
        public int OfferLevel
        {
            get
            {
                return _offerLevel;
            }
        }


        /// <summary>
        /// The surface values, like the pricing ones, are stored fields and are not read from the
        /// native part anywhere in this class.
        /// </summary>
        private double _surface;
        [ContextProperty(TranslateID = 424, DefaultLabel = "Surface (m²)")]
        public double Surface
        {
            get
            {
                return _surface;
            }
        }

        private double _surfacePerM;
        [ContextProperty(TranslateID = 1269, DefaultLabel = "Surface per meter (m²)")]
        public double SurfacePerM
        {
            get
            {
                return _surfacePerM;
            }
        }

        private double _surfaceMechanical;
        [ContextProperty(TranslateID = 425, DefaultLabel = "Surface Mechanical (m²)")]
        public double SurfaceMechanical
        {
            get
            {
                return _surfaceMechanical;
            }
        }

        private double _surfaceGrossPrice;
        [ContextProperty(TranslateID = 426, DefaultLabel = "Surface Gross Price")]
        public double SurfaceGrossPrice
        {
            get
            {
                return _surfaceGrossPrice;
            }
        }

        private double _surfaceMechanicalGrossPrice;
        [ContextProperty(TranslateID = 427, DefaultLabel = "Surface Mechanical Gross Price")]
        public double SurfaceMechanicalGrossPrice
        {
            get
            {
                return _surfaceMechanicalGrossPrice;
            }
        }

        private double _surfaceDiscount;
        [ContextProperty(TranslateID = 428, DefaultLabel = "Surface Discount (%)")]
        public double SurfaceDiscount
        {
            get
            {
                return _surfaceDiscount;
            }
        }

        private double _surfaceMargin;
        [ContextProperty(TranslateID = 429, DefaultLabel = "Surface Margin (%)")]
        public double SurfaceMargin
        {
            get
            {
                return _surfaceMargin;
            }
        }

        private double _surfaceMechanicalDiscount;
        [ContextProperty(TranslateID = 430, DefaultLabel = "Surface Mechanical Discount (%)")]
        public double SurfaceMechanicalDiscount
        {
            get
            {
                return _surfaceMechanicalDiscount;
            }
        }

        private double _surfaceMechanicalMargin;
        [ContextProperty(TranslateID = 431, DefaultLabel = "Surface Mechanical Margin (%)")]
        public double SurfaceMechanicalMargin
        {
            get
            {
                return _surfaceMechanicalMargin;
            }
        }

        /// <summary>
        /// Each of the four correction values comes from its own native getter (vtc, vtd, vte, vtf)
        /// and is read anew on every access.
        /// </summary>
        [ContextProperty(TranslateID = 432, DefaultLabel = "Correction Left")]
        public unsafe double CorrectionLeft
        {
            get
            {
                double r0 = Module1.vtc((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 433, DefaultLabel = "Correction Right")]
        public unsafe double CorrectionRight
        {
            get
            {
                double r0 = Module1.vtd((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 1253, DefaultLabel = "Correction Cut To Size Left")]
        public unsafe double CorrectionCutSizeLeft
        {
            get
            {
                // The cut-to-size corrections are separate values from CorrectionLeft and
                // CorrectionRight, read through vte and vtf.
                double r0 = Module1.vte((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 1254, DefaultLabel = "Correction Cut To Size Right")]
        public unsafe double CorrectionCutSizeRight
        {
            get
            {
                double r0 = Module1.vtf((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        /// <summary>
        /// Any of the four drawings may be null; ReleaseComponents checks each one before calling
        /// Release.
        /// </summary>
        private ImageDrawing _bendInfoDrawing;

        private ImageDrawing _bendDrawing;

        private ImageDrawing _drawing;

        private ImageDrawing _phiDrawing;

        private SurfaceFinish _surfaceFinish;

        [ContextProperty(TranslateID = 441, DefaultLabel = "Part List Group")]
        public unsafe PartListGroup PartListGroup
        {
            get
            {
                // The native ArticleType3Type value is cast straight to PartListGroup, so the two
                // enums must keep matching numeric values. An unmatched number still casts and
                // yields an unnamed enum value.
                ArticleType3Type r0 = Module1.vsr(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return (PartListGroup)r0;
            }
        }

        [ContextProperty(TranslateID = 442, DefaultLabel = "Construction Display Group")]
        public unsafe ConstructionDisplayGroup ConstructionDisplayGroup
        {
            get
            {
                // Uses the same direct cast, from ArticleType1Type to ConstructionDisplayGroup.
                ArticleType1Type r0 = Module1.vsq(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return (ConstructionDisplayGroup)r0;
            }
        }

        [ContextProperty(TranslateID = 443, DefaultLabel = "Material Type")]
        public unsafe MaterialType MaterialType
        {
            get
            {
                // The native byte becomes a MaterialType by value; any byte, named or not, is
                // accepted.
                byte r0 = Module1.vsp(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return (MaterialType)r0;
            }
        }

        /// <summary>
        /// Returns _calculationVariable, declared below; a string field not yet assigned is null.
        /// </summary>
        [ContextProperty(TranslateID = 421, DefaultLabel = "Calculation Variable")]
        public string CalculationVariable
        {
            get
            {
                return _calculationVariable;
            }
        }

        private string _calculationVariable;

        private string _information;

        private EndInformation _leftEndInformation;
        [ContextProperty(TranslateID = 422, DefaultLabel = "Left End Information")]
        public unsafe EndInformation LeftEndInformation
        {
            get
            {
                // The object is built once from vuq with NodeIndex.Left and then reused, so later
                // reads return the same EndInformation instance.
                if (this._leftEndInformation == null)
                {
                    H_LengthPart* lengthPart = (H_LengthPart*)(void*)this.pointer;
                    this._leftEndInformation = new EndInformation(Module1.vuq(lengthPart, NodeIndex.Left));
                }
                GC.KeepAlive(this);
                return this._leftEndInformation;
            }
        }

        private EndInformation _rightEndInformation;
        [ContextProperty(TranslateID = 423, DefaultLabel = "Right End Information")]
        public unsafe EndInformation RightEndInformation
        {
            get
            {
                // Mirrors the left side with NodeIndex.Right and is cached separately in
                // _rightEndInformation.
                if (this._rightEndInformation == null)
                {
                    H_LengthPart* lengthPart = (H_LengthPart*)(void*)this.pointer;
                    this._rightEndInformation = new EndInformation(Module1.vuq(lengthPart, NodeIndex.Right));
                }
                GC.KeepAlive(this);
                return this._rightEndInformation;
            }
        }

        [ContextProperty(TranslateID = 444, DefaultLabel = "Article Type")]
        public unsafe int ArticleType
        {
            get
            {
                // Returns the raw int from vss, whereas PartListGroup and ConstructionDisplayGroup
                // convert their values to enums.
                int r0 = Module1.vss(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 445, DefaultLabel = "Is for optimization?")]
        public unsafe bool IsForOptimization
        {
            // MarshalAs U1 makes the getter's bool cross to native callers as one byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                byte r1;
                // Any nonzero result from vtt counts as true, and zero counts as false.
                if (Module1.vtt(Module1.vvu((H_LengthPart*)(void*)this.pointer)) == 0)
                {
                    r1 = 0;
                }
                else
                {
                    r1 = 1;
                }
                bool r0 = r1 != 0;
                GC.KeepAlive(this);
                return r0;
            }
        }


        [ContextProperty(TranslateID = 446, DefaultLabel = "Is bent?")]
        public unsafe bool IsBent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // vts already yields a bool, so no conversion is needed.
                bool r0 = Module1.vts((H_LengthPart*)(void*)this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 447, DefaultLabel = "Is summed?")]
        public unsafe bool IsSummed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                byte r1;
                // As with IsForOptimization, only a zero from vtr gives false.
                if (Module1.vtr((H_LengthPart*)(void*)this.pointer) == 0)
                {
                    r1 = 0;
                }
                else
                {
                    r1 = 1;
                }
                bool r0 = r1 != 0;
                GC.KeepAlive(this);
                return r0;
            }
        }

        /// <summary>
        /// Times, Materials and Zones hand out the list instances made in init. Callers therefore
        /// get the live lists that ReleaseComponents later walks, and any changes they make are
        /// seen there.
        /// </summary>
        [ContextProperty(TranslateID = 448, DefaultLabel = "Times")]
        public List<ArticleAdditionalTime> Times
        {
            get
            {
                return _times;
            }
        }
        [ContextProperty(TranslateID = 1255, DefaultLabel = "Materials")]
        public List<Material> Materials
        {
            get
            {
                return _materials;
            }
        }

        [ContextProperty(TranslateID = 439, DefaultLabel = "Zones")]
        public List<LengthArticleZone> Zones
        {
            get
            {
                return _zones;
            }
        }


        [ContextProperty(TranslateID = 1089, DefaultLabel = "Aluminium Weight per LM")]
        public unsafe double AluWeightBarLM
        {
            get
            {
                // Read from vsv on the vvu result, separately from the vsu value used by
                // WeightPerM.
                double r0 = Module1.vsv(Module1.vvu((H_LengthPart*)(void*)this.pointer));
                GC.KeepAlive(this);
                return r0;
            }
        }

        private string _serieCode;
        [ContextProperty(TranslateID = 570, DefaultLabel = "Serie Code")]
        public string SerieCode
        {
            get
            {
                return _serieCode;
            }
        }

        private string _supplierReference;
        [ContextProperty(TranslateID = 1256, DefaultLabel = "Supplier Reference")]
        public string SupplierReference
        {
            get
            {
                return _supplierReference;
            }
        }


        /// <summary>
        /// An enum field not yet assigned holds the enum's zero value.
        /// </summary>
        private PackageType _packageType;
        [ContextProperty(TranslateID = 921, DefaultLabel = "Package Type")]
        public PackageType PackageType
        {
            get
            {
                return _packageType;
            }
        }

        private string _orderNumber;
        [ContextProperty(TranslateID = 798, DefaultLabel = "Order Number")]
        public string OrderNumber
        {
            get
            {
                return _orderNumber;
            }
        }

        /// <summary>
        /// Declared without a modifier, so it is private like the other backing fields.
        /// </summary>
        int _brandId;
        [ContextProperty(TranslateID = 1292, DefaultLabel = "Brand ID")]
        public int BrandID
        {
            get
            {
                return _brandId;
            }
        }

        /// <summary>
        /// These two flags are managed-side fields, read without any native call, and they start
        /// false.
        /// </summary>
        private bool _isConfigurable;
        [ContextProperty(TranslateID = 1293, DefaultLabel = "Is Configurable?")]
        public bool IsConfigurable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isConfigurable;
            }
        }


        private bool _isAluminiumSheet;
        [ContextProperty(TranslateID = 1294, DefaultLabel = "Is Aluminium Sheet?")]
        public bool IsAluminiumSheet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isAluminiumSheet;
            }
        }


        private int _nbPaintedFaces = 0;
        [ContextProperty(TranslateID = 1181, DefaultLabel = "Number painted faces")]
        public int NumberPaintedFaces
        {
            get
            {
                return _nbPaintedFaces;
            }
        }

        /// <summary>
        /// Hands the pointer to Part as an H_Part*. The getters cast it back to H_LengthPart*, so
        /// it must really point at an H_LengthPart.
        /// </summary>
        public unsafe LengthPart(H_LengthPart* pointer) : base((H_Part*)pointer)
        {
            // Creates every list field; without it, Times, Materials, Zones, IsFrame and
            // ReleaseComponents would hit null lists.
            init();
        }

        private List<LengthPartComponents> _components;

        private List<ArticleAdditionalTime> _times;

        private List<CrossSection> _crossSections;

        private List<Material> _materials;

        private List<string> _positions;

        private void init()
        {
            // Each list starts empty, so IsFrame is false for a new instance and ReleaseComponents
            // releases no list items until entries are added.
            _crossSections = new List<CrossSection>();
            _materials = new List<Material>();
            _components = new List<LengthPartComponents>();
            _positions = new List<string>();
            _framePositions = new List<FramePosition>();
            _treatmentInformations = new List<TreatmentInformation>();
            _zones = new List<LengthArticleZone>();
            _times = new List<ArticleAdditionalTime>();
        }

        private List<LengthArticleZone> _zones;

        public override void ReleaseComponents()
        {
            // The base part is released first, then the drawings and list items held only by this
            // subclass.
            base.ReleaseComponents();
            ImageDrawing bendInfoDrawing = _bendInfoDrawing;
            if (bendInfoDrawing != null)
            {
                bendInfoDrawing.Release();
            }
            ImageDrawing bendDrawing = _bendDrawing;
            if (bendDrawing != null)
            {
                bendDrawing.Release();
            }
            ImageDrawing drawing = _drawing;
            if (drawing != null)
            {
                drawing.Release();
            }
            ImageDrawing phiDrawing = _phiDrawing;
            if (phiDrawing != null)
            {
                phiDrawing.Release();
            }
            // Release is called on each zone, time and material, but the lists themselves are left
            // unchanged, so the entries remain in them afterwards.
            foreach (var item6 in _zones)
            {
                item6.Release();
            }
            foreach (var item7 in _times)
            {
                item7.Release();
            }
            foreach (var item8 in _materials)
            {
                item8.Release();
            }
            // Keeps this wrapper reachable until the releases above have finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Provides the same cast the getters use inline, in one place.
        /// </summary>
        private unsafe H_LengthPart* LengthPartPointer()
        {
            return (H_LengthPart*)(void*)this.pointer;
        }

        private List<FramePosition> _framePositions;
        [ContextProperty(TranslateID = 1260, DefaultLabel = "Is Frame")]
        public bool IsFrame
        {
            get
            {
                // A part counts as a frame when it has at least one frame position, so zero
                // positions gives false.
                return _framePositions.Count > 0;
            }
        }

        /// <summary>
        /// The getter returns the live list created in init, not a copy.
        /// </summary>
        private List<TreatmentInformation> _treatmentInformations;
        [ContextProperty(TranslateID = 1261, DefaultLabel = "Treatment Informations")]
        public List<TreatmentInformation> TreatmentInformations
        {
            get
            {
                return _treatmentInformations;
            }
        }
    }
}
