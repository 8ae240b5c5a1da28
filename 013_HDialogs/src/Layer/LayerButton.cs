/*
 * Builds a drop-down button whose popup holds a LayerControl list of a scene's layers above a row
 * of four action buttons: add, delete, show all and hide all. The constructor builds the items and
 * loads translated dialog strings. BindData must then be called with a scene, because the add,
 * delete and show/hide handlers use the scene and layer list it stores. The control's row events
 * are re-raised here as LayerChange and ChangLayerColor, and LayerAdded and LayerRemove follow the
 * add and delete buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System.ComponentModel;
using System.Drawing;


namespace Layer
{
    public class LayerButton : ButtonItem
    {
        /// <summary>
        /// Re-raises LayerControl.LayerColorChange, wired in Initialize, so it fires with the
        /// clicked row's layer when that layer isn't read-only.
        /// </summary>
        public event Action<HN_Layer> ChangLayerColor;

        protected virtual void OnChangLayerColor(HN_Layer layer)
        {
            if (ChangLayerColor != null)
                ChangLayerColor(layer);
        }

        /// <summary>
        /// Re-raises LayerControl.LayerChange, which fires on a row's name click, on a visibility
        /// change, and on every item change the bound list reports.
        /// </summary>
        public event Action<HN_Layer> LayerChange;

        protected virtual void OnLayerChanged(HN_Layer layer)
        {
            if (LayerChange != null)
                LayerChange(layer);
        }


        #region Properties

        /// <summary>
        /// True while the show-all or hide-all handler walks the list, and set back to false just
        /// before the last layer is changed. Code reading it during the per-layer notifications
        /// sees true for every layer but the final one; with three layers that is true, true,
        /// false.
        /// </summary>
        public Boolean WholeListUpdate { get; private set; }


        #endregion

        #region Event Handling

        public event EventHandler LayerAdded;

        protected virtual void OnLayerAdded(EventArgs e)
        {
            EventHandler handler = LayerAdded;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised after the delete button is clicked, whether or not a layer was actually removed
        /// (none selected, or the selected one read-only).
        /// </summary>
        public event EventHandler LayerRemove;

        protected virtual void OnLayerRemove(EventArgs e)
        {
            EventHandler handler = LayerRemove;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion


        #region Private Members

        /// <summary>
        /// Add-dialog strings; Translate overwrites all three in the constructor, so these initial
        /// values are replaced by the lookup results.
        /// </summary>
        private String DialogInputText = "_Enter Layer Name";
        private String DialogTitle = "_Layer name";
        private String Input = "_New_layer";

        private LayerControl layerControl;

        private ItemContainer verticalContainerWithLayerControl;

        private ItemContainer horizontalContainerWithActionButtons;

        private ButtonItem NewLayerButton;

        private ButtonItem DeleteNewLayerButton;

        private ButtonItem VisibleButton;

        private ButtonItem InvisibleButton;

        /// <summary>
        /// Same list object as the scene's layer list, set in BindData; null until then.
        /// </summary>
        private BindingList<HN_Layer> _layers;


        private HN_Scene _scene;

        #endregion

            #region Initialization

        /// <summary>
        /// Builds the popup layout. The constructor already calls it, and each call creates a fresh
        /// LayerControl and buttons and appends them to SubItems again.
        /// </summary>
        public void Initialize()
        {
            this.layerControl = new LayerControl();

            // layerGallery

            this.layerControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.layerControl.EnableGalleryPopup = false;
            this.layerControl.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.layerControl.MinimumSize = new System.Drawing.Size(175, 200);
            this.layerControl.MultiLine = false;
            this.layerControl.Name = "galleryContainer1";
            this.layerControl.PopupUsesStandardScrollbars = true;
            this.layerControl.Text = "galleryContainer1";
            

            // The control's Action<HN_Layer> events feed straight into this button's raising
            // methods, so listeners get the row's layer unchanged.
            this.layerControl.LayerChange += OnLayerChanged;
            this.layerControl.LayerColorChange += OnChangLayerColor;

            //Layer Panel

            this.verticalContainerWithLayerControl = new DevComponents.DotNetBar.ItemContainer();

            this.AutoCollapseOnClick = false;
            this.verticalContainerWithLayerControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.verticalContainerWithLayerControl.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.verticalContainerWithLayerControl.Name = "itemContainer1";
            this.verticalContainerWithLayerControl.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.layerControl });
            this.verticalContainerWithLayerControl.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;


            //ButtonRow

            this.NewLayerButton = new DevComponents.DotNetBar.ButtonItem();

            this.NewLayerButton.AutoCollapseOnClick = false;
            this.NewLayerButton.Name = "newLayerButton";
            this.NewLayerButton.Text = "AddLayer";

            this.NewLayerButton.FixedSize = new System.Drawing.Size(25, 25);
            this.NewLayerButton.Image = HDialogs.Properties.Resources.Layer_add_32;
            this.NewLayerButton.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.NewLayerButton.Click += new System.EventHandler(this.ButtonItem1_Click);


            this.DeleteNewLayerButton = new DevComponents.DotNetBar.ButtonItem();
            this.DeleteNewLayerButton.AutoCollapseOnClick = false;
            this.DeleteNewLayerButton.Name = "deleteButton";
            this.DeleteNewLayerButton.Text = "DeleteButton";

            this.DeleteNewLayerButton.FixedSize = new System.Drawing.Size(25, 25);
            this.DeleteNewLayerButton.Image = HDialogs.Properties.Resources.Layer_delete_32;
            this.DeleteNewLayerButton.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.DeleteNewLayerButton.Click += new System.EventHandler(this.ButtonItem2_Click);


            this.VisibleButton = new DevComponents.DotNetBar.ButtonItem();
            this.VisibleButton.AutoCollapseOnClick = false;
            this.VisibleButton.Name = "visibleButton";
            this.VisibleButton.Text = "VisibleButton";

            this.VisibleButton.FixedSize = new System.Drawing.Size(25, 25);
            this.VisibleButton.Image = HDialogs.Properties.Resources.Layer_visible_32;
            this.VisibleButton.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.VisibleButton.Click += new System.EventHandler(this.ButtonItem3_Click);


            this.InvisibleButton = new DevComponents.DotNetBar.ButtonItem();
            this.InvisibleButton.AutoCollapseOnClick = false;
            this.InvisibleButton.Name = "invisibleButton";
            this.InvisibleButton.Text = "InvisibleButton";

            this.InvisibleButton.FixedSize = new System.Drawing.Size(25, 25);
            this.InvisibleButton.Image = HDialogs.Properties.Resources.Layers_not_visible;
            this.InvisibleButton.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.InvisibleButton.Click += new System.EventHandler(this.ButtonItem4_Click);

            this.horizontalContainerWithActionButtons = new DevComponents.DotNetBar.ItemContainer();
            
            this.horizontalContainerWithActionButtons.AutoCollapseOnClick = false;
            this.horizontalContainerWithActionButtons.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.horizontalContainerWithActionButtons.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.horizontalContainerWithActionButtons.Name = "itemContainer2";

            this.horizontalContainerWithActionButtons.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {this.NewLayerButton, this.DeleteNewLayerButton, this.VisibleButton, this.InvisibleButton });


            this.AutoCollapseOnClick = false;
            // The list container comes first, so the action row sits beneath the layer list.
            this.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.verticalContainerWithLayerControl, this.horizontalContainerWithActionButtons });


        }
        

        #endregion



        //setting all layers to visible or invisible
        private void ButtonItem4_Click(object sender, EventArgs e)
        {
            // Hides every bound layer. Each Visible write goes to the HN_Layer itself; row icons
            // follow only through the list's item-change notification handled in LayerControl.
            this.WholeListUpdate = true;
            for (int i = 0; i < _layers.Count; i++)
            {
                // The flag is reset before the last write, so the final notification is the one
                // that marks the end of the bulk update.
                if (i == _layers.Count-1)
                    this.WholeListUpdate = false;
                _layers[i].Visible = false;
            }
        }

        private void ButtonItem3_Click(object sender, EventArgs e)
        {
            // Same as the hide-all handler, with Visible set to true.
            this.WholeListUpdate = true;
            for (int i = 0; i < _layers.Count; i++)
            {
                if (i == _layers.Count - 1)
                    this.WholeListUpdate = false;
                _layers[i].Visible = true;
            }
        }

        #region Event Assignement


        // delete item
        private void ButtonItem2_Click(object sender, EventArgs e)
        {

            // Removes the selected layer from the bound list unless none is selected or it is
            // read-only; the row disappears through the list's ItemDeleted notification.
            layerControl.DeleteNewLayer();
            OnLayerRemove(e);

        }

        // new item
        private void ButtonItem1_Click(object sender, EventArgs e)
        {
            // A null result is treated as cancel. InputValidator is handed to the dialog as its
            // check for the entered name.
            string input = HDialogs.CommonControls.InputDialog.OpenInputDialog(
                DialogTitle,
                DialogInputText,
                Input, InputValidator);

            if (input == null)
                return;


            // New layers start visible, editable and black.
            HN_Layer layer = new HN_Layer();
            layer.Name = input;
            layer.Visible = true;
            layer.ReadOnly = false;
            layer.Color = System.Drawing.Color.Black;

            // Added through the scene rather than LayerControl.AddNewLayer. A row appears when the
            // list LayerControl is bound to raises ItemAdded, and Refresh then repaints.
            _scene.AddLayer(layer);

            OnLayerAdded(e);

            this.layerControl.Refresh();

        }

        /// <summary>
        /// Returns an error message when the name exactly matches an existing layer name, otherwise
        /// null. The test is case-sensitive and untrimmed, so "Walls" passes beside "walls", unlike
        /// the rename check in LayerItem.
        /// </summary>
        private string InputValidator(string input)
        {
            foreach (HN_Layer layer in this.layerControl.getLayerList())
            {
                if (input.Equals(layer.Name))
                    return "There is Layer with the same name";
            }
            return null;
        }

        #endregion

        #region ConstructorDestructor

        public LayerButton()
        {
            this.Initialize();
            this.Translate();
        }
        #endregion

        public BindingList<HN_Layer> getLayers()
        {
            return this._layers;
        }

        /// <summary>
        /// The control is bound before the default layer is chosen, because
        /// LayerControl.SetDefaultLayer iterates the bound list and would throw on a null list.
        /// </summary>
        public void BindData(HN_Scene scene)
        {
            this._scene = scene;
            this._layers = scene._layerList;
            this.layerControl.BindData(this._layers);
            this.layerControl.SetDefaultLayer(scene.GetLayer());
        }

        public void SetDefaultLayer(HN_Layer layer)
        {
            this.layerControl.SetDefaultLayer(layer);
        }

        /// <summary>
        /// Returns the layer of the first row whose selection flag is set, or null when none is.
        /// </summary>
        public HN_Layer getSelectedLayer()
        {
            return this.layerControl.GetSelectedLayer();
        }

        /// <summary>
        /// Loads the three dialog strings from the "CAD_LAYER" translation set by index, each with
        /// a default text passed alongside.
        /// </summary>
        private void Translate()
        {
            H_Translate tsp = new H_Translate("CAD_LAYER");

            DialogTitle = tsp.Get(1, "_Layer Name");
            DialogInputText = tsp.Get(2, "_Enter layer name");
            Input = tsp.Get(3, "_New_layer");
        }
    }
}
