using System.Collections.Generic;
using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// Pricing part of a glass table: currency, price table, surcharges, cost types and extra
    /// prices.
    /// </summary>
    public interface BRANEREN_GlassTableModel_CommercialPart : INotifyPropertyChanged
    {
        /*!Gets or sets the currency*/
        HN_Currency Currency { get; set; }

        /*!Gets or sets the price Table Id*/
        BRANEREN_PriceTableModel PriceTable { get; set; }

        /*!Gets or sets the Surface Surchages*/
        List<BRANEREN_SurchargeLevel> SurfaceSurcharges { get; set; }

        /*!Gets or sets the height/width ratio surcharges*/
        List<BRANEREN_SurchargeLevel> HWRatioSurcharges { get; set; }

        /*!Gets or sets if the price should be calculated from surface or from perimeter and surface*/
        bool PriceTypeSurface { get; set; }

        /// <summary>
        /// Chooses between pricing per square and the other calculation mode.
        /// </summary>
        bool PriceTypeCalculationPerSquare { get; set; }

        /// <summary>
        /// Null means that no minimum price is set.
        /// </summary>
        double? MinPriceValue { get; set; }

        /*!Gets or sets the minimum surface to be invoiced*/
        double MinimumSurfaceToBeInvoiced { get; set; }

        /*!Gets or sets the price per Piece*/
        double AdditionalPricePerPiece { get; set; }

        /*!Gets or sets the price per Square Meter*/
        double AdditionalPricePerSquareMeter { get; set; }

        /*!Gets or sets the price per weight*/
        double AdditionalPricePerWeight { get; set; }

        /*!Gets or sets the price per perimeter*/
        double AdditionalPricePerPerimeter { get; set; }

        double PriceMeterSquare { get; set; }

        BRANEREN_CostType CostPrice { get; set; }
        BRANEREN_CostType CostSurface { get; set; }
        BRANEREN_CostType CostPerimeter { get; set; }
        BRANEREN_CostType CostWeight { get; set; }
        BRANEREN_CostType CostSurchargeIrregShapedGlass { get; set; }
        BRANEREN_CostType CostSurchargeOnSurface { get; set; }
        BRANEREN_CostType CostSurchargeHeightWidthRatio { get; set; }
        BRANEREN_CostType CostSurchargeGeorgianBar { get; set; }
        BRANEREN_CostType CostSurchargeDimMin { get; set; }
        BRANEREN_CostType CostSurchargeDimMax { get; set; }

        /*!The sheet metal's prices: one row a palette, size and number of painted faces*/
        List<HN_MetalSheetPrice> MetalSheetPriceTable { get; set; }

        BRANEREN_PalettePriceModel PalettePrice { get; set; }

        /// <summary>
        /// Maps the number of painted aluminium faces to its display text;
        /// SelectedAluminiumNumberPaintedFaces holds one of the keys.
        /// </summary>
        Dictionary<int, string> AluminiumNumberPaintedFaces
        {
            get; set;
        }
        int SelectedAluminiumNumberPaintedFaces { get; set; }
        int BrandID { get; set; }
        string ArticleID { get; set; }
        int OrderUnit { get; set; }

        bool Configurable { get; set; }

        bool ComprehensivePriceChoosen { get; set; }

        string OrderNumber { get; set; }
    }
}
