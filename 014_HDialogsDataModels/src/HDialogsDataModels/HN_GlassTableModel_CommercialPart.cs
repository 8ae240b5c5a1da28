using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace HDialogsDataModels

{
    /// <summary>
    /// Holds the commercial data: price table, surcharge levels, cost types and painted faces. Only
    /// the properties that call OnPropertyChanged notify bound screens.
    /// </summary>
    public class HN_GlassTableModel_CommercialPart : BRANEREN_GlassTableModel_CommercialPart
    {
        private BRANEREN_PriceTableModel _priceTable;

        private HN_Currency _currency;

        private bool _priceTypeSurface;

        private byte _priceTypeCalculationPerSquare;

        private List<BRANEREN_SurchargeLevel> _surfaceSurcharges;

        private List<BRANEREN_SurchargeLevel> _HWRatioSurcharges;

        private Nullable<double> _minPriceValue;

        private double _additionalPricePerPiece;

        private double _minimumSurfaceToBeInvoiced;

        private double _additionalPricePerSquareMeter;

        private double _additionalPricePerWeight;

        private double _additionalPricePerPerimeter;

        private double _priceMeterSquare;

        private byte _priceTypeCalculation;

        private string _OrderNumber;

        /// <summary>
        /// ID of Brand 
        /// </summary>
        private int _brandId;

        /// <summary>
        /// Technical ID of article .Can be a Product ID or a SA ID
        /// </summary>
        private string _articleId;

        /// <summary>
        /// Type of Unit : m²,ml, P slab,P square meters etc. See <see cref="HOrderUnit"/>
        /// </summary>
        private int _orderUnit;

        /// <summary>
        /// Indique si le produit est configurable ou pas
        /// </summary>
        private bool _configurable;

        /// <summary>
        /// Coût de revient à la pièce
        /// </summary>
        private BRANEREN_CostType _costPrice;

        /// <summary>
        /// Coût de revient par surface
        /// </summary>
        private BRANEREN_CostType _costSurface;

        /// <summary>
        /// Coût de revient par périmètre
        /// </summary>
        private BRANEREN_CostType _costPerimeter;

        /// <summary>
        /// Coût de revient par poids
        /// </summary>
        private BRANEREN_CostType _costWeight;

        /// <summary>
        /// Coût de revient surcharge verre de forme
        /// </summary>
        private BRANEREN_CostType _costSurchargeIrregShapedGlass;

        /// <summary>
        /// Coût de revient surcharge sur surface
        /// </summary>
        private BRANEREN_CostType _costSurchargeOnSurface;

        /// <summary>
        /// Coût de revient surcharge sur rapport Hauteur/Largeur
        /// </summary>
        private BRANEREN_CostType _costSurchargeHeightWidthRatio;

        private BRANEREN_PalettePriceModel _palettePrice;

        private Dictionary<int, string> _aluminiumNumberPaintedFaces;

        private int _selectedAluminiumNumberPaintedFaces;

        private bool _comprehensivePriceChoosen;

        /// <summary>
        /// The starting state: both surcharge lists are empty rather than null, the identifier
        /// strings are empty, the selected painted-face count is 1, and the model references are
        /// null until assigned.
        /// </summary>
        public HN_GlassTableModel_CommercialPart()
        {
            // Stays null until a dictionary is assigned, so readers must handle null before
            // enumerating it.
            _aluminiumNumberPaintedFaces = null;
            _selectedAluminiumNumberPaintedFaces = 1;
            _priceTable = null;
            _currency = null;
            // Created empty so that callers can add levels without a null check. Their setters
            // still accept null, which brings the null case back.
            _surfaceSurcharges = new List<BRANEREN_SurchargeLevel>();
            _HWRatioSurcharges = new List<BRANEREN_SurchargeLevel>();
            _palettePrice = null;
            _brandId = 0;
            _articleId = "";
            // Starts at -1, apart from every other default, so an order unit that was never set
            // stays separate from 0.
            _orderUnit = -1;
            _configurable = false;
            _OrderNumber = "";
        }

        #region Table C genéral/Commercial
        //Nouveau element sur table C mais pas dans modele
        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual HN_Currency Currency
        {
            get
            {
                return _currency;
            }
            set
            {
                _currency = value;
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double PriceMeterSquare
        {
            get
            {
                return _priceMeterSquare;
            }
            set
            {
                // Compares exactly. Assigning the current price again returns here without
                // notifying the bound screen.
                if (_priceMeterSquare == value)
                    return;
                _priceMeterSquare = value;
                OnPropertyChanged("PriceMeterSquare");
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// </summary>
        public virtual Nullable<double> MinPriceValue
        {
            get
            {
                return _minPriceValue;
            }
            set
            {
                // Equals on Nullable counts null as equal to null, so clearing an already empty
                // minimum price raises nothing.
                if (_minPriceValue.Equals(value))
                    return;
                // A lifted comparison with null is false, so null is still allowed and only a
                // value below zero throws. The value is then not stored.
                if (value < 0)
                    throw new Exception("Comprehensive price cannot be negative");
                _minPriceValue = value;
                OnPropertyChanged("MinPriceValue");
            }
        }


        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double AdditionalPricePerPiece
        {
            get
            {
                return _additionalPricePerPiece;
            }
            set
            {
                _additionalPricePerPiece = value;
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double MinimumSurfaceToBeInvoiced
        {
            get
            {
                return _minimumSurfaceToBeInvoiced;
            }
            set
            {
                _minimumSurfaceToBeInvoiced = value;
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double AdditionalPricePerSquareMeter
        {
            get
            {
                return _additionalPricePerSquareMeter;
            }
            set
            {
                _additionalPricePerSquareMeter = value;
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double AdditionalPricePerWeight
        {
            get
            {
                return _additionalPricePerWeight;
            }
            set
            {
                _additionalPricePerWeight = value;
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double AdditionalPricePerPerimeter
        {
            get
            {
                return _additionalPricePerPerimeter;
            }
            set
            {
                _additionalPricePerPerimeter = value;
            }
        }

        /// <summary>
        /// Field XML element: Null <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual BRANEREN_PriceTableModel PriceTable
        {
            get
            {
                return _priceTable;
            }
            set
            {
                _priceTable = value;
            }
        }


        /// <summary>
        /// Field XML element : PriceType <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual bool PriceTypeSurface
        {
            get
            {
                return _priceTypeSurface;
            }
            set
            {
                _priceTypeSurface = value;
            }
        }

        /// <summary>
        /// Field XML element : PriceType <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual bool PriceTypeCalculationPerSquare
        {
            get
            {
                // The flag is kept as a byte, 0 for false and 1 for true. The getter reads any
                // non-zero byte as true.
                return _priceTypeCalculationPerSquare == 0 ? false : true;
            }
            set
            {
                // Only 0 or 1 is ever written here, so a stored byte is 1 exactly when the
                // property was last set to true.
                _priceTypeCalculationPerSquare = (byte)(value == false ? 0 : 1);
            }
        }

        /// <summary>
        /// Field XML element : OrderNumber <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual string OrderNumber
        {
            get
            {
                return _OrderNumber;
            }
            set
            {
                _OrderNumber = value;
            }
        }

        /// <summary>
        /// Field XML element : LevelPr <br />
        /// Definition : Definit les surcharges sur surface
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual List<BRANEREN_SurchargeLevel> SurfaceSurcharges
        {
            get
            {
                return _surfaceSurcharges;
            }
            // Stores the caller's list itself, with no copy. Later edits to that list show through
            // this property without any change event.
            set
            {
                _surfaceSurcharges = value;
            }
        }

        /// <summary>
        /// Field XML element : LevelPr <br />
        /// Definition : Definit les surcharges sur Rapport Hauteur/Largeur
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual List<BRANEREN_SurchargeLevel> HWRatioSurcharges
        {
            get
            {
                return _HWRatioSurcharges;
            }
            // As with SurfaceSurcharges, the list is shared by reference and null is accepted.
            set
            {
                _HWRatioSurcharges = value;
            }
        }


        /// <summary>
        /// Coût de revient à la pièce
        /// </summary>
        public virtual BRANEREN_CostType CostPrice
        {
            get
            {
                return _costPrice;
            }
            set
            {
                _costPrice = value;
            }
        }

        /// <summary>
        /// Coût de revient par surface
        /// </summary>
        public virtual BRANEREN_CostType CostSurface
        {
            get
            {
                return _costSurface;
            }
            set
            {
                _costSurface = value;
            }
        }

        /// <summary>
        /// Coût de revient par périmètre
        /// </summary>
        public virtual BRANEREN_CostType CostPerimeter
        {
            get
            {
                return _costPerimeter;
            }
            set
            {
                _costPerimeter = value;
            }
        }

        
        /// <summary>
        /// Coût de revient par poids
        /// </summary>
        public virtual BRANEREN_CostType CostWeight
        {
            get
            {
                return _costWeight;
            }
            set
            {
                _costWeight = value;
            }
        }

        /// <summary>
        /// Coût de revient surcharge verre de forme
        /// </summary>
        public virtual BRANEREN_CostType CostSurchargeIrregShapedGlass
        {
            get
            {
                return _costSurchargeIrregShapedGlass;
            }
            set
            {
                _costSurchargeIrregShapedGlass = value;
            }
        }
        /// <summary>
        /// Coût de revient surcharge sur surface
        /// </summary>
        public virtual BRANEREN_CostType CostSurchargeOnSurface
        {
            get
            {
                return _costSurchargeOnSurface;
            }
            set
            {
                _costSurchargeOnSurface = value;
            }
        }

        /// <summary>
        /// Coût de revient surcharge sur rapport Hauteur/Largeur
        /// </summary>
        public virtual BRANEREN_CostType CostSurchargeHeightWidthRatio
        {
            get
            {
                return _costSurchargeHeightWidthRatio;
            }
            set
            {
                _costSurchargeHeightWidthRatio = value;
            }
        }

        public virtual BRANEREN_PalettePriceModel PalettePrice
        {
            get
            {
                return _palettePrice;
            }
            set
            {
                _palettePrice = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : AluminiumNumberPaintedFaces 
        /// </li> <li>Description : Definit le nombre de faces faisables par intercalaire. </li>
        /// + <br />
        /// Valeurs : <ul>
        /// <li>Nombre Manuel Si le Parametre Un seul vitrage = No</li>
        /// <li>Modifiable suivant la valeur du Parametre gestion.</li>
        /// <li>1 faces : Parametre Gestion = quel que soit si l'intercalaire a la possibilité de peindre où non.</li>
        /// <li>2 faces : Parametre Gestion = "Peut se peindre" et Parametre Quantité = "1 face"</li>
        ///  </ul>
        ///Element DB Colonne: Null
        /// </summary>
        public virtual Dictionary<int, string> AluminiumNumberPaintedFaces
        {
            get
            {
                return _aluminiumNumberPaintedFaces;
            }
            set
            {
                // Compares references, not contents. A new dictionary with the same entries still
                // notifies, while changes made inside the current dictionary never do.
                if (_aluminiumNumberPaintedFaces == value)
                    return;
                _aluminiumNumberPaintedFaces = value;
                OnPropertyChanged("AluminiumNumberPaintedFaces");
            }
        }

        /// <summary>
        /// ID of Brand 
        /// </summary>
        public virtual int BrandID
        {
            get
            {
                return _brandId;
            }
            set
            {
                _brandId = value;
            }
        }

        /// <summary>
        /// Technical ID of article .Can be a Product ID or a SA ID
        /// </summary>
        public virtual string ArticleID
        {
            get
            {
                return _articleId;
            }
            set
            {
                _articleId = value;
            }
        }

        /// <summary>
        /// Type of Unit : m²,ml, P slab,P square meters etc. See <see cref="HOrderUnit"/>
        /// </summary>
        public virtual int OrderUnit
        {
            get
            {
                return _orderUnit;
            }
            set
            {
                _orderUnit = value;
            }
        }

        /// <summary>
        /// Indique si le produit est configurable ou pas
        /// </summary>
        public virtual bool Configurable
        {
            get
            {
                return _configurable;
            }
            set
            {
                _configurable = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : SelectedAluminiumNumberPaintedFaces 
        /// </li> <li>Description : Mode manuel du nombre de faces peintes de l'intercalaire alu</li>
        /// + <br />
        /// Element DB Colonne: Null
        /// </summary>
        public virtual int SelectedAluminiumNumberPaintedFaces
        {
            get
            {
                return _selectedAluminiumNumberPaintedFaces;
            }
            set
            {
                // A repeat of the current count returns here, so the bound control gets no
                // redundant change event when it writes back.
                if (_selectedAluminiumNumberPaintedFaces == value)
                    return;
                _selectedAluminiumNumberPaintedFaces = value;
                OnPropertyChanged("SelectedAluminiumNumberPaintedFaces");
            }
        }

        /// <summary>
        /// Field XML element: IHComprehensivePriceChoosen <br />
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual bool ComprehensivePriceChoosen
        {
            get
            {
                return _comprehensivePriceChoosen;
            }
            set
            {
                // Only a real change of the flag raises the event, which keeps two-way bindings
                // from firing again for the same value.
                if (_comprehensivePriceChoosen == value)
                    return;
                _comprehensivePriceChoosen = value;
                OnPropertyChanged("ComprehensivePriceChoosen");
            }
        }
        #endregion

        #region PropertyChanged implementation
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Coût de revient surcharge petits bois, dimensions minimales et maximales
        /// </summary>
        public virtual BRANEREN_CostType CostSurchargeGeorgianBar { get; set; }
        public virtual BRANEREN_CostType CostSurchargeDimMin { get; set; }
        public virtual BRANEREN_CostType CostSurchargeDimMax { get; set; }

        public virtual List<HN_MetalSheetPrice> MetalSheetPriceTable { get; set; } = new List<HN_MetalSheetPrice>();

        protected void OnPropertyChanged(string propertyName)
        {

            // Every notifying setter stores its new value before this call, so handlers that read
            // the property see the updated value.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
