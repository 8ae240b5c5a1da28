/*
 * Renders one layer as a vertical container. Its horizontal row holds a visibility toggle, a
 * clickable name label, a colour swatch and a lock toggle; an indented second line shows the
 * export name when it differs from the name. User actions are written straight into the HN_Layer
 * and reported through LayerChange, while a swatch click on an editable layer goes out through
 * LayerColorChange. Selection is a private flag the parent reads; the name click sets it, and so
 * does the layer's Selected changing. The parent is expected to be a LayerControl holding only
 * LayerItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Presentation.Winforms.Translation;

namespace Layer
{
    public class LayerItem : ItemContainer
    {
        #region Private Members

        private ButtonItem visibleButton;

        private LayerColorButton colorButton;

        private DevComponents.DotNetBar.ButtonItem deleteItem;

        private DevComponents.DotNetBar.ButtonItem lockButton;

        private DevComponents.DotNetBar.LabelItem layerName;

        private DevComponents.DotNetBar.ItemContainer horizontal;

        /// <summary>
        /// The layer this row shows and edits. SetLayer replaces it without moving the
        /// PropertyChanged subscription.
        /// </summary>
        private HN_Layer _layer;

        /// <summary>
        /// Row selection flag read by LayerControl.GetSelectedLayer; it also decides whether hover
        /// colours apply.
        /// </summary>
        private bool _selected;

        #endregion

        #region Event Handling

        public event EventHandler LayerChange;

        protected virtual void OnLayerChange(EventArgs e)
        {
            if (LayerChange != null)
            {
                LayerChange(this, e);
            }
        }

        /// <summary>
        /// Raised only from the swatch click and only for layers that aren't read-only. Rows built
        /// by LayerControl always have a handler attached.
        /// </summary>
        public event EventHandler LayerColorChange;

        #endregion

        #region Initialization

        /// <summary>
        /// Builds the child items with the visible and locked icons as defaults; the layer
        /// constructor swaps them for hidden or unlocked layers.
        /// </summary>
        public void Initialize()
        {
            AutoCollapseOnClick = false;

            LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;

            this.visibleButton = new ButtonItem();

            this.visibleButton.FixedSize = new Size(18, 18);
            this.visibleButton.Image = HDialogs.Properties.Resources.Layers_visible;
            this.visibleButton.ImageFixedSize = new Size(16, 16);
            this.visibleButton.Name = "visibleButton";
            this.visibleButton.Text = "visible";
            this.visibleButton.AutoCollapseOnClick = false;
            this.visibleButton.Click += new System.EventHandler(this.VisibleButton_Click);


            this.deleteItem = new ButtonItem();

            this.deleteItem.FixedSize = new Size(18, 18);
            this.deleteItem.Image = HDialogs.Properties.Resources.Delete;
            this.deleteItem.ImageFixedSize = new Size(16, 16);
            this.deleteItem.Name = "deleteItem";
            this.deleteItem.Text = "Delete";
            this.deleteItem.AutoCollapseOnClick = false;
            this.deleteItem.Click += new System.EventHandler(this.DeleteItem_Click);


            this.layerName = new DevComponents.DotNetBar.LabelItem();

            this.layerName.GlobalItem = false;
            this.layerName.Name = "layerName";
            this.layerName.Text = "layerName";
            this.layerName.Width = 95;
            this.layerName.Stretch = true;
            this.layerName.AutoCollapseOnClick = false;
            this.layerName.Click += new System.EventHandler(this.LayerName_Click);
            this.layerName.MouseEnter += new System.EventHandler(this.layerName_MouseEnter);
            this.layerName.MouseLeave += new System.EventHandler(this.layerName_MouseLeave);
            this.layerName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LayerName_MouseDown);


            this.lockButton = new ButtonItem();

            this.lockButton.FixedSize = new Size(22, 18);
            this.lockButton.Image = HDialogs.Properties.Resources.Locked;
            this.lockButton.ImageFixedSize = new Size(18, 18);
            this.lockButton.Name = "lockButton";
            this.lockButton.Text = "Lock";
            this.lockButton.Click += new System.EventHandler(this.LockButton_Click);
            this.lockButton.AutoCollapseOnClick = false;

            this.colorButton = new LayerColorButton();

            this.colorButton.Name = "colorButton";
            this.colorButton.AutoCollapseOnClick = false;
            this.colorButton.Click += layerColor_Change;

            this.horizontal = new ItemContainer();
            this.horizontal.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.horizontal.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.visibleButton, this.layerName, this.colorButton, this.lockButton });
            this.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.horizontal });

        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Rejects a name that, trimmed and lower-cased, equals any row's layer name, this row
        /// included. For example, " Walls " clashes with "walls", and re-entering the current name
        /// is also rejected.
        /// </summary>
        private string InputValidator(string input)
        {
            foreach (LayerItem layer in this.Parent.SubItems)
            {
                if (input.Trim().ToLower().Equals(layer.GetLayer().Name.Trim().ToLower()))
                    return "There is Layer with the same name";
            }
            return null;
        }

        /// <summary>
        /// Right-click opens a rename dialog for editable layers, prefilled with the label text.
        /// Only the layer's Name is set here; the label changes when the bound list reports the
        /// item change and LayerControl rewrites the row text.
        /// </summary>
        private void LayerName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!GetLayer().ReadOnly)
                {
                    string input = HDialogs.CommonControls.InputDialog.OpenInputDialog(
                        "Layer Name",
                        "Enter layer name",
                        this.layerName.Text, InputValidator);

                    if (input != null)
                        GetLayer().Name = input;
                }
                this.Refresh();
            }
        }

        private void LockButton_Click(object sender, EventArgs e)
        {
            // Read-only gates rename, colour change and row delete, each of which checks ReadOnly.
            this._layer.ReadOnly = !this._layer.ReadOnly;
            if (this._layer.ReadOnly)
            {
                lockButton.Image = HDialogs.Properties.Resources.Locked;
            }
            else
            {
                lockButton.Image = HDialogs.Properties.Resources.Unlocked;
            }
        }

        private void layerName_MouseLeave(object sender, EventArgs e)
        {
            // Selected rows keep their selection colour; hover shading applies only to unselected
            // rows.
            if (isSelected())
                return;

            // ButtonHighlight is the normal unselected background, matching setSelected(false).
            base.BackgroundStyle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Refresh();
        }

        private void layerName_MouseEnter(object sender, EventArgs e)
        {
            if (isSelected())
                return;

            base.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            this.Refresh();
        }

        public Boolean isSelected()
        {
            return this._selected;
        }

        /// <summary>
        /// The background is set to the selection colour when selected, and to the normal colour
        /// otherwise.
        /// </summary>
        public void setSelected(Boolean selected)
        {
            this._selected = selected;
            // Only the colour value is set; nothing here repaints the row.
            base.BackgroundStyle.BackColor = selected ? System.Drawing.SystemColors.ControlLight : System.Drawing.SystemColors.ButtonHighlight;
        }

        private void LayerName_Click(object sender, EventArgs e)
        {
            // Clears the flag and background of every row in the parent directly, without touching
            // their layers' Selected, before marking this row.
            for (int i = 0; i < this.Parent.SubItems.Count; i++)
            {
                // A sibling that isn't a LayerItem makes this cast throw; the null check only
                // skips empty entries.
                LayerItem tem = (LayerItem)this.Parent.SubItems[i];
                if (tem != null)
                {
                    tem._selected = false;
                    tem.BackgroundStyle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
                }
            }
            this._selected = true;

            // Setting Selected also comes back through Layer_PropertyChanged as setSelected(true)
            // on this row.
            _layer.Selected = true;

            OnLayerChange(new EventArgs());

            base.BackgroundStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            // The parent is refreshed so every row's cleared background is repainted, not just
            // this one.
            this.Parent.Refresh();
        }

        private void VisibleButton_Click(object sender, EventArgs e)
        {
            ChangeVisible(!this._layer.Visible);
        }

        /// <summary>
        /// Writes the value to the layer and picks the icon from the layer's resulting Visible.
        /// LayerChange is raised even when the value doesn't change, as happens when LayerControl
        /// calls this on every item change.
        /// </summary>
        public void ChangeVisible(Boolean visibility)
        {
            this._layer.Visible = visibility;
            if (this._layer.Visible)
                this.visibleButton.Image = HDialogs.Properties.Resources.Layers_visible;

            else
                this.visibleButton.Image = HDialogs.Properties.Resources.Layers_not_visible;

            OnLayerChange(new EventArgs());
        }


        private void DeleteItem_Click(object sender, EventArgs e)
        {
            if (this._layer.ReadOnly)
                return;

            // The parent must be a LayerControl. Removing from its list triggers ItemDeleted
            // there, which removes this row.
            LayerControl father = (LayerControl)this.Parent;

            father.getLayerList().Remove(this.GetLayer());
        }

        #endregion

        #region ConstructorDestructor

        /// <summary>
        /// Builds a row over a fresh HN_Layer; the label keeps its "layerName" text.
        /// </summary>
        public LayerItem()
        {
            this.Initialize();
            this._selected = false;

            this._layer = new HN_Layer();
        }

        public LayerItem(HN_Layer layer)
        {
            this.Initialize();
            this._layer = layer;
            this._selected = false;

            this.layerName.Text = layer.Name;
            // Icons start as visible and locked, so only the opposite states need changing.
            if (!layer.Visible)
                this.visibleButton.Image = HDialogs.Properties.Resources.Layers_not_visible;
            if (!layer.ReadOnly)
                this.lockButton.Image = HDialogs.Properties.Resources.Unlocked;
            this.colorButton.Color = (System.Drawing.Color)layer.Color;

            // The subscription lets Selected and Color changes on the layer update this row.
            layer.PropertyChanged+=Layer_PropertyChanged;

            // A second, indented line appears only when the export name is non-empty and differs
            // from the name. For example, name "Walls" with export "W1" adds "-> W1".
            if (!string.IsNullOrEmpty(layer.ExportName))
            {
                if (layer.ExportName == layer.Name)
                    return;

                DevComponents.DotNetBar.LabelItem exportName = new LabelItem();
                exportName.Text = "-> " + layer.ExportName;
                exportName.PaddingLeft = 20;
                this.SubItems.Add(exportName);
            }
        }

        void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Selected and Color are mirrored here; name and visibility updates reach the row
            // through LayerControl's ItemChanged handling.
            if (e.PropertyName == "Selected")
                setSelected(((HN_Layer)sender).Selected);
            if (e.PropertyName == "Color")
                colorButton.Color = (System.Drawing.Color)((HN_Layer)sender).Color;
        }

        private void layerColor_Change(object sender, EventArgs e)
        {
            HN_Layer layer = GetLayer();

            if (!layer.ReadOnly)
                this.LayerColorChange(this, e);
        }

        public HN_Layer GetLayer()
        {
            return this._layer;
        }

        /// <summary>
        /// Only swaps the reference; icons, label and the PropertyChanged subscription stay as they
        /// were. The caller updates the row itself, as LayerControl's ItemChanged case does.
        /// </summary>
        public void SetLayer(HN_Layer newLayer)
        {
            this._layer = newLayer;
        }

        #endregion

        /// <summary>
        /// Routes Text to the name label, so LayerControl's ItemChanged write and its "LAYERNULL"
        /// check act on the displayed name.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.layerName.Text;
            }
            set
            {
                this.layerName.Text = value;
            }
        }
    }
}
