/*
 * Exposes one order piece article from native kernel data. Quantities and prices are read fresh on
 * each get, and prices are rounded to the decimal count taken from the administration defaults.
 * The permanent article data (offer level, order number, supplier reference, package type, brand,
 * flags, painted faces) is loaded all at once by initHP the first time any of those properties is
 * read, and fills every matching cache field. The surface finish is resolved once and released by
 * ReleaseComponents, which Release calls before the base class release.
 */
namespace Kernel.dotnet.wrapper
{
    using Kernel.dotnet.wrapper;
    using System;

    [ContextClass(TranslateID=0x214, DefaultLabel="Order Piece Article")]
    public partial class OrderPieceArticle : OrderArticle
    {
        /// <summary>
        /// Resolved once by the SurfaceFinish getter and released in ReleaseComponents.
        /// </summary>
        private SurfaceFinish _surfaceFinish;
        /// <summary>
        /// Null means initHP has not run yet. initHP fills all of these together, so the first read
        /// of any such property loads every one.
        /// </summary>
        private int? _offerLevel;
        private PackageType? _packageType;
        private string _orderNumber;
        private string _supplierReference;
        private int? _brandId;
        private bool? _isConfigurable;
        private bool? _isAluminiumSheet;
        private int? _nbPaintedFaces;

        [ContextProperty(TranslateID=0x47, DefaultLabel="Surface Finish")]
        public unsafe SurfaceFinish SurfaceFinish
        {
            get
            {
                if (this._surfaceFinish == null)
                {
                    // Views the base pointer as the order-piece native type to reach the prospect
                    // part and the selected finish index.
                    H_OrderPieceArticle* pointer = (H_OrderPieceArticle*) this.pointer;
                    // The finish id is the table id times 1000 (0x3e8) plus the selected index.
                    // For example, tabId 3 with index 7 gives 3007.
                    this._surfaceFinish = Kernel.dotnet.wrapper.SurfaceFinish.RetrieveSurfaceFinish((pointer->_h_prospectPart->_h_part.surfaceFinishGId.tabId * 0x3e8) + pointer->selectedSurfaceFinishIndex);
                }
                GC.KeepAlive(this);
                return this._surfaceFinish;
            }
        }

        [ContextProperty(TranslateID=0x215, DefaultLabel="Quantity to order")]
        public unsafe int QuantityToOrder
        {
            get
            {
                // Quantities are read from native data on every get, with no caching.
                int quantityToOrder = pointer->quantityToOrder;
                GC.KeepAlive(this);
                return quantityToOrder;
            }
        }

        [ContextProperty(TranslateID=0x216, DefaultLabel="Quantity wanted")]
        public unsafe int QuantityWanted
        {
            get
            {
                int quantityWanted = pointer->quantityWanted;
                GC.KeepAlive(this);
                return quantityWanted;
            }
        }

        [ContextProperty(TranslateID=0x217, DefaultLabel="Quantity Package")]
        public unsafe int QuantityPackaged
        {
            get
            {
                int quantityPackaged = pointer->quantityPackaged;
                GC.KeepAlive(this);
                return quantityPackaged;
            }
        }

        [ContextProperty(TranslateID=0x218, DefaultLabel="Quantity Package Unit")]
        public unsafe int QuantityPackageUnit
        {
            get
            {
                int packageUnit = this.pointer->quantityPackageUnit;
                GC.KeepAlive(this);
                return packageUnit;
            }
        }

        [ContextProperty(TranslateID=0x235, DefaultLabel="Package Unit")]
        public unsafe int PackageUnit
        {
            get
            {
                int packageUnit = pointer->packageUnit;
                GC.KeepAlive(this);
                return packageUnit;
            }
        }

        [ContextProperty(TranslateID=0x4e3, DefaultLabel="Offer level")]
        public int OfferLevel
        {
            get
            {
                // initHP runs only while this cache is empty. Because it sets every permanent-data
                // field, later reads of any of those properties skip it.
                if (!this._offerLevel.HasValue)
                {
                    this.initHP();
                }
                int result = this._offerLevel.Value;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID=0x202, DefaultLabel="Total Gross Price")]
        public unsafe double TotalGrossPrice
        {
            get
            {
                // Multiplies the already rounded unit price by quantityPackageUnit and does not
                // round the product. For example, 12.3456 rounded to 2 digits is 12.35, and times
                // 4 that gives about 49.40.
                int quantityPackaged = this.pointer->quantityPackageUnit;
                GC.KeepAlive(this);
                return (this.UnitGrossPrice * quantityPackaged);
            }
        }

        [ContextProperty(TranslateID=0x203, DefaultLabel="Unit Gross Price")]
        public unsafe double UnitGrossPrice
        {
            get
            {
                // The digit count comes from the administration defaults. Math.Round sends
                // midpoints to the even digit, so 2.125 with 2 digits becomes 2.12. A digit count
                // outside 0 to 15 makes Math.Round throw ArgumentOutOfRangeException.
                double unitGrossPrice = Math.Round(this.pointer->price.getValue(PriceType.Gross), DefaultValuesCache.get(Administration.getInstance()._wrapped).nbDigitsAfterComma);
                GC.KeepAlive(this);
                return unitGrossPrice;
            }
        }

        [ContextProperty(TranslateID=0x204, DefaultLabel="Total Net Price")]
        public unsafe double TotalNetPrice
        {
            get
            {
                // Same calculation as TotalGrossPrice, but using the rounded net unit price.
                int quantityPackaged = this.pointer->quantityPackageUnit;
                GC.KeepAlive(this);
                return (this.UnitNetPrice * quantityPackaged);
            }
        }

        [ContextProperty(TranslateID=0x205, DefaultLabel="Unit Net Price")]
        public unsafe double UnitNetPrice
        {
            get
            {
                // Same rounding as UnitGrossPrice, applied to the net price.
                double unitNetPrice = Math.Round(this.pointer->price.getValue(PriceType.Net), DefaultValuesCache.get(Administration.getInstance()._wrapped).nbDigitsAfterComma);
                GC.KeepAlive(this);
                return unitNetPrice;
            }
        }

        [ContextProperty(TranslateID=0x399, DefaultLabel="Package Type")]
        public PackageType PackageType
        {
            get
            {
                // initHP gets the enum by a plain integer cast, so an undefined native value
                // passes through as an unnamed PackageType.
                if (!this._packageType.HasValue)
                {
                    this.initHP();
                }
                PackageType type = this._packageType.Value;
                GC.KeepAlive(this);
                return type;
            }
        }

        [ContextProperty(TranslateID=0x31e, DefaultLabel="Order Number")]
        public string OrderNumber
        {
            get
            {
                // initHP stores copied strings, never null, so a single call settles this check
                // for good.
                if (this._orderNumber == null)
                {
                    this.initHP();
                }
                return this._orderNumber;
            }
        }

        [ContextProperty(TranslateID=0x4e8, DefaultLabel="Supplier Reference")]
        public string SupplierReference
        {
            get
            {
                if (this._supplierReference == null)
                {
                    this.initHP();
                }
                return this._supplierReference;
            }
        }

        [ContextProperty(TranslateID=0x50c, DefaultLabel="Brand ID")]
        public int BrandID
        {
            get
            {
                if (!this._brandId.HasValue)
                {
                    this.initHP();
                }
                int result = this._brandId.Value;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID=0x50d, DefaultLabel="Is Configurable?")]
        public bool IsConfigurable
        {
            get
            {
                if (!this._isConfigurable.HasValue)
                {
                    this.initHP();
                }
                bool result = this._isConfigurable.Value;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID=0x50e, DefaultLabel="Is Aluminium Sheet?")]
        public bool IsAluminiumSheet
        {
            get
            {
                if (!this._isAluminiumSheet.HasValue)
                {
                    this.initHP();
                }
                bool result = this._isAluminiumSheet.Value;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID=0x49d, DefaultLabel="Number painted faces")]
        public int NumberPaintedFaces
        {
            get
            {
                if (!this._nbPaintedFaces.HasValue)
                {
                    this.initHP();
                }
                int result = this._nbPaintedFaces.Value;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Releases this article's own cached parts before handing over to the base class release.
        /// </summary>
        public override void Release()
        {
            this.ReleaseComponents();
            base.Release();
        }

        public void ReleaseComponents()
        {
            // The finish is released, but the field keeps its reference, so the SurfaceFinish
            // getter still returns that same object afterwards.
            SurfaceFinish finish = this._surfaceFinish;
            if (finish != null)
            {
                finish.Release();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Every cache starts empty, and all reads go through the pointer passed to the base class.
        /// </summary>
        public unsafe OrderPieceArticle(H_OrderArticle* t) : base(t)
        {
        }

        /// <summary>
        /// Reads the values of the article's permanent data (HP) once into the cache fields.
        /// </summary>
        private unsafe void initHP()
        {
            // Fetches the permanent article data and copies each value into its cache. Strings
            // become managed strings, and flags use nonzero-is-true, so isConfigurable 2 gives
            // true.
            HP_ArticleData* data = Module1.HP_OrderArticle_getArticleData((HP_OrderArticle*) this.pointer);
            this._offerLevel = data->offerLevel;
            this._orderNumber = new string(data->orderNumber);
            this._supplierReference = new string(data->supplierReference);
            this._packageType = (PackageType) data->packageType;
            this._brandId = data->brandId;
            this._isConfigurable = data->isConfigurable != 0;
            this._isAluminiumSheet = data->isAluminiumSheet != 0;
            this._nbPaintedFaces = data->nbPaintedFaces;
        }

        private unsafe H_OrderPieceArticle* OrderPieceArticlePointer() => 
            ((H_OrderPieceArticle*) this.pointer);
    }
}
