using System.Windows.Controls;
using Kernel.dotnet;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Output configuration tab of the general settings: the batch output flags, 2D drawing, text mode and DWG
    /// version of the user's DXF configuration.
    /// </summary>
    public partial class UC_DxfConfiguration : UserControl
    {
        private H_DxfConfigPtr _model;

        public UC_DxfConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>Must be called before SaveToUserConfiguration, which writes through the model.</summary>
        public void InitializeControlsFromUserConfig(H_DxfConfigPtr model)
        {
            _model = model;
            cb_BatchPrint.IsChecked = _model.BatchPrintFlag;
            cb_BatchDwg.IsChecked = _model.BatchDwgFlag;
            cb_BatchDxf.IsChecked = _model.BatchDxfFlag;
            cb_BatchPdf.IsChecked = _model.BatchPdfFlag;
            cb_DwgOutWithBlocks.IsChecked = _model.BatchDwgOutWithBlocks;
            cb_DxfOutWithBlocks.IsChecked = _model.BatchDxfOutWithBlocks;
            cb_2Dimensional.IsChecked = _model.Is2Dimensional;
            tb_TextMode.Text = _model.TextMode.ToString();
            tb_DwgVersion.Text = _model.DwgVersion.ToString();
        }

        /// <summary>A number that does not parse leaves the stored value unchanged.</summary>
        public void SaveToUserConfiguration()
        {
            _model.BatchPrintFlag = cb_BatchPrint.IsChecked.GetValueOrDefault();
            _model.BatchDwgFlag = cb_BatchDwg.IsChecked.GetValueOrDefault();
            _model.BatchDxfFlag = cb_BatchDxf.IsChecked.GetValueOrDefault();
            _model.BatchPdfFlag = cb_BatchPdf.IsChecked.GetValueOrDefault();
            _model.BatchDwgOutWithBlocks = cb_DwgOutWithBlocks.IsChecked.GetValueOrDefault();
            _model.BatchDxfOutWithBlocks = cb_DxfOutWithBlocks.IsChecked.GetValueOrDefault();
            _model.Is2Dimensional = cb_2Dimensional.IsChecked.GetValueOrDefault();
            if (int.TryParse(tb_TextMode.Text, out int textMode))
                _model.TextMode = textMode;
            if (int.TryParse(tb_DwgVersion.Text, out int dwgVersion))
                _model.DwgVersion = dwgVersion;
        }
    }
}
