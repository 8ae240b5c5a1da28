/*
 * Holds the layer list shown in the import dialog, plus a converter that turns System.Drawing
 * colors into WPF brushes. BindData swaps in a new item list and preselects its first item. The
 * current choice lives in SelectedLayer and in each item's _selected flag. Both are updated by the
 * list's SelectionChanged handler and by SelectLayerByName, which the dialog calls when a layer is
 * picked in the viewer.
 */
using Kernel.dotnet.Cad.CadImport;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Presentation.WPF.CadImport
{
    /// <summary>
    /// Logique d'interaction pour UC_LayerList.xaml
    /// </summary>
    public partial class UC_LayerList : UserControl
    {
        /// <summary>
        /// The same list instance is the ListView's ItemsSource, and SelectLayerByName searches it.
        /// </summary>
        List<LayerListViewItem> _layerItemList;

        public UC_LayerList()
        {
            _layerItemList = new List<LayerListViewItem>();
            InitializeComponent();
            Translate();
        }

        private void Translate()
        {
            H_Translate tl = new H_Translate("CAD_IMPORT");
            //label
            lLayers.Content = tl.Get(5, "__Layers");
        }

        public void BindData(List<LayerListViewItem> list)
        {
            _layerItemList = list;
            // ItemsSource must be null before Items.Clear, because WPF throws
            // InvalidOperationException when Items is changed while ItemsSource is set.
            lv_Layers.ItemsSource = null;
            lv_Layers.Items.Clear();
            lv_Layers.ItemsSource = _layerItemList;
            // An empty list selects nothing and leaves SelectedLayer as it was.
            if(_layerItemList.Count > 0)
            {
                LayerListViewItem firstItem = _layerItemList[0];
                if (firstItem != null)
                {
                    // The flag is set directly here as well as by the SelectionChanged handler
                    // that this assignment can raise.
                    lv_Layers.SelectedItem = firstItem;
                    SelectedLayer = firstItem;
                    firstItem._selected = true;
                }
            }
            
        }

        public LayerListViewItem SelectedLayer { get; set; }

        /// <summary>
        /// Matches names with a case-sensitive ==, and the first match wins. All flags are cleared
        /// before the match is flagged, and a name with no match leaves the selection untouched.
        /// </summary>
        public void SelectLayerByName(string name)
        {
            foreach(LayerListViewItem layer in _layerItemList)
            {
                if(layer._name == name)
                {
                    foreach(LayerListViewItem l in _layerItemList) 
                    {
                        l._selected = false;
                    }
                    lv_Layers.SelectedItem = layer;
                    SelectedLayer = layer;
                    layer._selected = true;
                    return;
                }
            }
        }

        private void SelectLayer_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Only the first added item becomes SelectedLayer; every removed item has its flag
        /// cleared.
        /// </summary>
        private void lv_Layers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                LayerListViewItem item = (LayerListViewItem)e.AddedItems[0];
                item._selected = true;
                SelectedLayer = item;
            }
            for (int i = 0; i < e.RemovedItems.Count; i++)
            {
                LayerListViewItem removedListItem = (LayerListViewItem)e.RemovedItems[i];
                removedListItem._selected = false;
            }
        }
    }

    /// <summary>
    /// Binding converter between System.Drawing.Color and WPF types.
    /// </summary>
    public class ColorConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// The value must be a System.Drawing.Color or the cast throws. WPF Color.ToString yields
        /// "#AARRGGBB", for example "#FFFF0000" for opaque red, which BrushConverter parses into a
        /// solid brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Drawing.Color winFormsColor = (System.Drawing.Color)value;
            System.Windows.Media.Color wpfColor = System.Windows.Media.Color.FromArgb(winFormsColor.A,
                winFormsColor.R, winFormsColor.G, winFormsColor.B);
            System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();
            return (System.Windows.Media.Brush)converter.ConvertFromString(wpfColor.ToString());
        }

        /// <summary>
        /// Takes a WPF Color and rebuilds a System.Drawing.Color with the same alpha, red, green
        /// and blue.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Windows.Media.Color wpfColor = (System.Windows.Media.Color)value;
            System.Drawing.Color winFormsColor = System.Drawing.Color.FromArgb(wpfColor.A,
                wpfColor.R, wpfColor.G, wpfColor.B);
            return winFormsColor;
        }
    }
}
