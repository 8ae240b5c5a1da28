/*
 * Shows a DXF drawing and its layer list so the user can pick one layer to import. Assigning
 * dxfInformation puts the drawing's scene in the viewer and attaches a fresh layer-selection
 * plugin. A layer picked in the viewer is then selected by name in the layer list. It also fills
 * that list, where the first layer starts selected. Import copies the chosen layer into
 * SelectedLayer and closes with DialogResult true, and Cancel closes with false. The scale slider
 * has no effect until dxfInformation has been assigned.
 */
using HGraphicsViewer;
using Kernel.dotnet;
using Kernel.dotnet.Cad.CadImport;
using Presentation.Winforms.Translation;
using ScenePlugins;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Presentation.WPF.CadImport
{
    public partial class Dlg_WPF_CadImport : Window
    {
        /// <summary>
        /// Replaced on each dxfInformation assignment; its OnSelected event is what ties viewer
        /// picks to the layer list.
        /// </summary>
        private SelectionLayerPlugin _slpn;
        public DxfInformationPtr _dxfInformation;
        public HN_LayerPtr SelectedLayer { get; set; }
        public DxfInformationPtr dxfInformation
        {
            get
            {
                return _dxfInformation;
            }
            set
            {
                // The scene and plugin are rebuilt every time, so assigning a new drawing discards
                // the previous selection plugin.
                _dxfInformation = value;
                gv_Viewer.SetScene(_dxfInformation.MakeSceneFrom());
                _slpn = new SelectionLayerPlugin(true);
                // Clearing first leaves the new selection plugin as the only one registered with
                // the viewer.
                gv_Viewer.PluginManager.Clear();
                gv_Viewer.PluginManager.Add(_slpn);
                _slpn.OnSelected += _slpn_OnSelected;
                List<LayerListViewItem> list = PrepareLayersToShowInList(_dxfInformation.GetLayerList());
                BindLayerList(list);
                gv_Viewer.Refresh();
            }
        }

        /// <summary>
        /// Selects the list item whose name equals the layer name the plugin reports; nothing
        /// changes when no item matches.
        /// </summary>
        private void _slpn_OnSelected(object sender, EventArgs e)
        {
            uc_LayerList.SelectLayerByName(_slpn.layerName);
        }

        /// <summary>
        /// Wraps each layer in a list item in the same order, so layers[0] becomes the default
        /// selection in BindData.
        /// </summary>
        private List<LayerListViewItem> PrepareLayersToShowInList(List<HN_LayerPtr> layers)
        {
            List<LayerListViewItem> layerItemList = new List<LayerListViewItem>();
            foreach (HN_LayerPtr layer in layers)
            {
                LayerListViewItem layerItem = new LayerListViewItem(layer);
                layerItemList.Add(layerItem);
            }
            return layerItemList;
        }


        public Dlg_WPF_CadImport()
        {
            InitializeComponent();
            SetWindowIcon();
            Translate();
        }

        private void Translate()
        {
            // Each control text is looked up by number in the CAD_IMPORT group and paired with a
            // default text.
            H_Translate tl = new H_Translate("CAD_IMPORT");
            btnZoomMode.Content = tl.Get(1, "__Zoom mode");
            btnImportShape.Content = tl.Get(2, "__Import shape");
            btnCancel.Content = tl.Get(3, "__Cancel");
            lScale.Content = tl.Get(4, "__Scale");
        }

        private void SetWindowIcon()
        {
            // The brand icon goes to a GDI bitmap and then, through its HBITMAP handle, to a WPF
            // ImageSource usable as the window icon.
            System.Drawing.Bitmap brandBitmap = HN_Utils.GetBrandIcon().ToBitmap();
            IntPtr brandBitmapHandle = brandBitmap.GetHbitmap();
            ImageSource brandImageSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(brandBitmapHandle, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            this.Icon = brandImageSource;
        }

        public void BindLayerList(List<LayerListViewItem> list)
        {
            uc_LayerList.BindData(list);
        }


        private void Import_Click(object sender, RoutedEventArgs e)
        {
            // An empty layer list leaves the list's SelectedLayer null and reaches the warning
            // instead of closing.
            if(uc_LayerList.SelectedLayer != null)
            {
                SelectedLayer = uc_LayerList.SelectedLayer._layer;
                // With ShowDialog, setting DialogResult also closes the window.
                this.DialogResult = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No layer selected.", "Layer Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Ignored until a drawing is assigned; the value is truncated to an int, so 2.7 becomes 2.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if(dxfInformation != null)
            {
                _dxfInformation.SetScaleFromSoftware((int)e.NewValue);
            }
        }

        /// <summary>
        /// Switches the viewer into zoom-window mode.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            gv_Viewer.ZoomWindowMode();
        }
    }
}
