/*
 * Shows one LayerItem row per layer of a bound BindingList and keeps the rows in step through its
 * ListChanged event, so row i stands for list entry i while changes go through the list. BindData
 * builds the rows and hooks the list. After that, adding or removing list entries adds or removes
 * rows, and per-row events are re-raised as LayerChange and LayerColorChange carrying the row's
 * layer. Selection lives in each row's flag, which GetSelectedLayer scans; SetDefaultLayer drives
 * it by setting each layer's Selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet;

namespace Layer
{
    public class LayerControl : GalleryContainer
    {
        private BindingList<HN_Layer> layers;


        public event Action<HN_Layer> LayerColorChange;

        protected virtual void OnLayerColorChange(HN_Layer selectedLayer)
        {
            if (LayerColorChange != null)
                LayerColorChange(selectedLayer);
        }

        public event Action<HN_Layer> LayerChange;

        protected virtual void OnLayerChange(HN_Layer selectedLayer)
        {
            if (LayerChange != null)
                LayerChange(selectedLayer);
        }

        #region Initialization

        public void Initialize()
        {

            this.AutoCollapseOnClick = false;

        }

        /// <summary>
        /// Sets Selected true on the layer equal to the argument and false on every other; each row
        /// picks this up through its layer's PropertyChanged. Calling it before BindData throws,
        /// because the list is still null.
        /// </summary>
        public void SetDefaultLayer(HN_Layer layer)
        {
            foreach (var l in this.layers)
            {
                if (l == layer)
                    l.Selected = true;
                else
                    l.Selected = false;
            }
        }


        /* we use a binding list to modify the layerlist as a data source and 
         * call binddata for the layerlist in order to hand over the data to 
         * the layer control
         * we do it manually otherwise we would need to reset the items everytime 
         * and lose the references to the layeritems
         */
        private void Layers_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // The row is appended to the end of SubItems whatever e.NewIndex is. The
                    // index-based cases below rely on row i matching list entry i.
                    if (this.layers.Count == 0)
                        break;
                    HN_Layer newLayer = layers[e.NewIndex];
                    LayerItem newLayerItem = new LayerItem(newLayer);
                    newLayerItem.LayerChange += NewLayerItem_LayerChange;
                    newLayerItem.LayerColorChange += NewLayerItem_LayerColorChange;
                    this.SubItems.Add(newLayerItem);
                    break;
                // Rewrites the row from the list entry. ChangeVisible also writes Visible back to
                // the layer and raises the row's LayerChange, so any item change, a rename
                // included, reaches LayerChange listeners.
                case ListChangedType.ItemChanged:
                    this.SubItems[e.NewIndex].Text = this.layers[e.NewIndex].Name;
                    LayerItem updLayerItem = (LayerItem)this.SubItems[e.NewIndex];
                    updLayerItem.SetLayer(this.layers[e.NewIndex]);
                    updLayerItem.ChangeVisible(this.layers[e.NewIndex].Visible);
                    break;
                case ListChangedType.ItemDeleted:
                    this.SubItems.RemoveAt(e.NewIndex);
                    break;
                // A reset only empties the rows; they are rebuilt only by another BindData call.
                case ListChangedType.Reset:
                    this.SubItems.Clear();
                    break;
                case ListChangedType.ItemMoved:
                    break;
            }
        }

        private void NewLayerItem_LayerChange(object sender, EventArgs e)
        {
            OnLayerChange(((LayerItem)sender).GetLayer());
        }

        private void NewLayerItem_LayerColorChange(object sender, EventArgs e)
        {
            OnLayerColorChange(((LayerItem)sender).GetLayer());
        }

        public void AddNewLayer(HN_Layer newLayer)
        {
            this.layers.Add(newLayer);

        }

        /// <summary>
        /// Removal from the list triggers ItemDeleted, which drops the matching row.
        /// </summary>
        public void DeleteNewLayer()
        {
            HN_Layer toDelete = this.GetSelectedLayer();

            if (null == toDelete)
            {
                return;
            }

            if(!toDelete.ReadOnly)
                layers.Remove(toDelete);
        }


        /// <summary>
        /// Every sub-item is cast to LayerItem. The answer comes from the rows' own selection
        /// flags, not from HN_Layer.Selected.
        /// </summary>
        public HN_Layer GetSelectedLayer()
        {
            for (int i = 0; i < this.SubItems.Count; i++)
            {
                LayerItem tem = (LayerItem)this.SubItems[i];
                if (tem.isSelected())
                {
                    return tem.GetLayer();
                }

            }
            return null;
        }

        #endregion

        #region AccesMethods

        public BindingList<HN_Layer> getLayerList()
        {
            return this.layers;
        }

        #endregion

        #region ConstructorDestructor

        public LayerControl()
        {
            this.Initialize();
        }

        public void BindData(BindingList<HN_Layer> list)
        {
            // A null list leaves the current binding and rows untouched.
            if (list == null)
                return;

            this.SubItems.Clear();

            // The old list is unhooked so its later changes no longer touch these rows.
            if (this.layers != null)
                this.layers.ListChanged -= Layers_ListChanged;

            this.layers = list;
            this.layers.ListChanged += Layers_ListChanged;

            for (int i = 0; i < layers.Count; i++)
            {
                LayerItem tem = new LayerItem(layers[i]);
                tem.LayerChange += NewLayerItem_LayerChange;
                tem.LayerColorChange += NewLayerItem_LayerColorChange;
                this.SubItems.Add(tem);
                // Text reads the row's name label, so a layer named exactly "LAYERNULL" starts out
                // selected.
                if(tem.Text == "LAYERNULL")
                    tem.setSelected(true);
            }
        }

        #endregion
    }
}
