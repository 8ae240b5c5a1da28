using System.Windows.Forms;
using HDialogs.Utils;
using HDialogsDataModels;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        /// <summary>
        /// Joins the dialog to a glass table: the model it shows and edits, the lists it chooses from
        /// and the presenter it reports to. The controls are filled from the model and the page of the
        /// table's kind is set up; DetachData undoes the joins.
        /// </summary>
        public void BindModel(BRANEREN_GlassTableModel model, HN_GlassTableInitialData initialData, BRANEREN_GlassPanelTableController presenter)
        {
            _dataModel = model;
            _initialData = initialData;
            _presenter = presenter;

            _presenter.OpenView += OpenView;
            _presenter.SetWeightControlEnable += SetWeightControlEnable;
            _presenter.SelectComponent += SelectComponent;
            _presenter.EnableImageModificationIcons += EnableImageModificationIcons;
            _presenter.SetTotalThicknessVisibility += SetTotalThicknessVisibility;
            _dataModel.CommercialPart.PropertyChanged += CommercialPart_PropertyChanged;
            _dataModel.Compositions.PropertyChanged += Compositions_PropertyChanged;
            if (_dataModel.TechnicalPart.SurfaceFinish != null)
                _dataModel.TechnicalPart.SurfaceFinish.PropertyChanged += SurfaceFinish_PropertyChanged;

            _blockEvent = true;
            Translation(_translate);
            if (_dataModel.Description != null)
                tbDescription.Text = _dataModel.Description.GetTextInCurrentLanguage(_dataModel.DBFabricatorIsK);
            UpdateDefaultDescription(false);

            BRANEREN_GlassTableModel_CommercialPart commercialPart = _dataModel.CommercialPart;
            ctCost.Bind(commercialPart.CostPrice);
            ctSurface.Bind(commercialPart.CostSurface);
            ctPerimeter.Bind(commercialPart.CostPerimeter);
            ctWeight.Bind(commercialPart.CostWeight);
            ctSurchShapedGlass.Bind(commercialPart.CostSurchargeIrregShapedGlass);
            ctSurchSurface.Bind(commercialPart.CostSurchargeOnSurface);
            ctSurchHWRatio.Bind(commercialPart.CostSurchargeHeightWidthRatio);
            ctSurchGeorgianBar.Bind(commercialPart.CostSurchargeGeorgianBar);
            ctSurchargeDimMin.Bind(commercialPart.CostSurchargeDimMin);
            ctSurchargeDimMax.Bind(commercialPart.CostSurchargeDimMax);
            dgvMetalSheetTable.DataSource = new SortableBindingList<HN_MetalSheetPrice>(commercialPart.MetalSheetPriceTable);
            ModelToPriceTable(_dataModel);

            FillCompositionsGrid(_dataModel.Compositions);
            switch (_dataModel.FixedGlazingArticleType)
            {
                case FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_PANEL_TABLE:
                    SwitchToPanelType(false);
                    break;
                case FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_METAL_SHEET_TABLE:
                    SwitchToAluminiumSheetType(false, commercialPart, _dataModel.DBFabricatorIsK);
                    MetalSheetGeneralTab();
                    break;
                case FIXED_GLAZING_ARTICLE_TYPE.COMPOSITE:
                    SwitchToComposite();
                    break;
                default:
                    SwitchToGlassType(false);
                    break;
            }
            // The thermal data of the kernel's glass table (a new record for a table without one);
            // a panel table takes the panels' U-value limit.
            unsafe
            {
                HN_GlassTableModel glassTable = model as HN_GlassTableModel;
                dlgThermalData.BindData(new HN_ThermalDataModel(NativeApi.GetThermalData(glassTable == null ? null : glassTable.GetNativeGlassTable())), initialData, _dataModel.FixedGlazingArticleType != FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_PANEL_TABLE);
            }
            UpdatePaleteAndPriceTableVisibility();
            UpdateGlassSummary();
            _blockEvent = false;
        }

        /// <summary>The thermal data edited go into the glass table's thermal record when it is saved.</summary>
        public unsafe void ThermalDataToNative(H_ThermalData* thermalData) => dlgThermalData.ToNative(thermalData);
    }
}
