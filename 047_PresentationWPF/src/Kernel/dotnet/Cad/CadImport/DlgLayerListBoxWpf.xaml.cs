/*
 * Row model for a CAD layer list that copies a layer's name, colour and visibility when it is
 * built and keeps the layer pointer alongside.
 */
using Kernel.dotnet;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;

namespace Kernel.dotnet.Cad.CadImport
{
    //================================================================================
    public class LayerListViewItem
    {
        #region Properties
        public HN_LayerPtr _layer { get; set; }
        public String _name { get; set; }
        public Color _color { get; set; }
        public Boolean _visible { get; set; }
        /// <summary>
        /// The constructor does not set this, so it starts false.
        /// </summary>
        public Boolean _selected { get; set; }
        #endregion
        public LayerListViewItem(HN_LayerPtr layer)
        {
            _name = layer.GetName();
            _color = (Color)layer.GetColor();
            _visible = layer.GetVisible();
            _layer = layer;
        }
    }
}
