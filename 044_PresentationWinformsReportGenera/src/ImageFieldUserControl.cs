/*
 * Lets the user edit the image options of a context image field. The constructor stores the field
 * and the explorer, builds the designer controls, translates the captions and then fills the
 * controls from the field. Which group box is shown depends on the field's type string; all four
 * are hidden first and at most one is shown again. While the controls are being filled, the
 * _initValues flag makes every change handler return early. After that, each handler writes its
 * control's value straight into field.ImageProperties. SaveData serialises the field and hands it
 * to the explorer under the field's ID.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.wrapper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    #region section --- public methods ---
    /// <summary>
    /// Properties usercontrol for context image fields
    /// </summary>
    public partial class ImageFieldUserControl : UserControl, IPropertiesUserControl
    {
        /// <summary>
        /// Subscribing or unsubscribing has no effect, because the accessors store no handler, so
        /// this control never raises the event.
        /// </summary>
        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Same as above: handlers added here are discarded and the event is never raised by this
        /// control.
        /// </summary>
        public event EventDelegates.ParametersEvent GetCurrentParameters
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Every method below casts this with "as ContextImageField" and then dereferences the
        /// result. Any other ReportField type would therefore lead to a NullReferenceException on
        /// first use.
        /// </summary>
        public ReportField Field { get; set; }

        /// <summary>
        /// Captions are looked up by numeric ID, and the current text is passed as the second
        /// argument to Translate.
        /// </summary>
        HN_Localization _loc = new HN_Localization("REPORT_GEN"); 
        TextStructure _explorer = null;
        /// <summary>
        /// This is true only while InitFromModelObject fills the controls. Binding a DataSource or
        /// setting SelectedValue or Checked raises the change events, and without this guard those
        /// events would write the initial or first-listed values back into ImageProperties.
        /// </summary>
        bool _initValues = false;

        /// <summary>
        /// The order matters. InitializeComponent must create the controls before Translate can
        /// touch them, and Translate must run before initTexts, which prefixes the already
        /// translated title with the field ID.
        /// </summary>
        public ImageFieldUserControl(ContextImageField image, TextStructure explorer)
        {
            Field = image;
            _explorer = explorer;

            InitializeComponent();
            Translate();
            InitFromModelObject();
        }

        /// <summary>
        /// Replaces each designer caption with the text for its ID. ID 800 is used for both quality
        /// combo boxes.
        /// </summary>
        void Translate()
        {
            lTitle.Text = _loc.Translate(394, lTitle.Text);
            lImageType.Text = _loc.Translate(661, lImageType.Text);
            lImageOrientation.Text = _loc.Translate(796, lImageOrientation.Text);
            lContextPath.Text = _loc.Translate(306, lContextPath.Text);

            cbShowInfillSymbols.Text = _loc.Translate(748, cbShowInfillSymbols.Text);
            cbShowInfillIDs.Text = _loc.Translate(749, cbShowInfillIDs.Text);
            cbShowInfillLetters.Text = _loc.Translate(750, cbShowInfillLetters.Text);
            cbShowNodeIDs.Text = _loc.Translate(751, cbShowNodeIDs.Text);
            cbShowEdgeIDs.Text = _loc.Translate(752, cbShowEdgeIDs.Text);
            cbShowCompositionIDs.Text = _loc.Translate(753, cbShowCompositionIDs.Text);
            cbShowDimensions.Text = _loc.Translate(754, cbShowDimensions.Text);
            cbShowCoordinates.Text = _loc.Translate(755, cbShowCoordinates.Text);

            cbRGBAddBorders.Text = _loc.Translate(801, cbRGBAddBorders.Text);
            cbDrawingQuality.Text = _loc.Translate(800, cbDrawingQuality.Text);
            cbSPLQuality.Text = _loc.Translate(800, cbSPLQuality.Text);

            cbBlackWhite.Text = _loc.Translate(808, cbBlackWhite.Text);
            lDrawingSizingMode.Text = _loc.Translate(809, lDrawingSizingMode.Text);
            lDrawingPosition.Text = _loc.Translate(810, lDrawingPosition.Text);


        }

        /// <summary>
        /// Init the control by the informations of a context image field object
        /// </summary>
        public void InitFromModelObject()
        {
            // Runs before the switch and outside the _initValues window, because it only sets
            // texts and visibility, which raise none of the handled events.
            initTexts();
            hideAllGroupBox();
            ContextImageField field = Field as ContextImageField;

            // The flag is raised only around the type-specific population, and it is cleared again
            // before the size is recalculated.
            _initValues = true;
            // The match is an exact, case-sensitive string comparison. A type that matches none of
            // the four cases leaves every group box hidden.
            switch (field.Info.Type)
            {
                case "ImageSavedPictureList":
                    initSavedPictureListGroupBox();
                    groupBoxSavedPictureList.Show();
                    break;
                case "ImageBitmap":
                    initBitmapGroupBox();
                    groupBoxBitmap.Show();
                    break;
                case "ImageDrawing":
                    initDrawingListGroupBox();
                    groupBoxDrawig.Show();
                    break;
                case "ImagePictureRGB":
                    initPictureRGBListGroupBox();
                    groupBoxPictureRGB.Show();
                    break;
            }
            _initValues = false;
            // Makes the control at least as tall as the option table plus 60 pixels. With the
            // designer table height of 618 this gives a minimum height of 678.
            this.MinimumSize = new System.Drawing.Size(0, (tableLayoutPanelImage.Height + 60));
        }

        private void initTexts()
        {
            ContextImageField field = Field as ContextImageField;

            // Both text boxes are read-only, so the path and the type are shown for information
            // only.
            tbContextPath.Text = field.Info.VariablePath;
            tbType.Text = field.Info.Type;

            // The ID is prepended to whatever the title currently holds. Calling
            // InitFromModelObject a second time on the same control turns "7 - Image options" into
            // "7 - 7 - Image options".
            lTitle.Text = $"{field.ID} - {lTitle.Text}";
        }

        private void hideAllGroupBox()
        {
            groupBoxSavedPictureList.Hide();
            groupBoxPictureRGB.Hide();
            groupBoxBitmap.Hide();
            groupBoxDrawig.Hide();
        }

        private void initSavedPictureListGroupBox()
        {
            ContextImageField field = Field as ContextImageField;

            // Builds one display entry per enum value. Enum.GetValues returns the values sorted by
            // their underlying value, so the first value gets text ID 662, the second 663, and so
            // on.
            IDictionary<SavedPictureType, string> picTypeDic = new Dictionary<SavedPictureType, string>();
            Array types = Enum.GetValues(typeof(SavedPictureType));
            int locID = 662;
            foreach (SavedPictureType t in types)
            {
                // The fallback text is "__" plus the enum name, matching the placeholder style of
                // the designer captions. Dictionary.Add would throw if the enum contained two
                // names with the same value.
                picTypeDic.Add(t, _loc.Translate(locID++, $"__{ t.ToString() }"));
            }

            // image orientation
            IDictionary<DrawingOrientation, string> orientationDic = new Dictionary<DrawingOrientation, string>();
            Array orientations = Enum.GetValues(typeof(DrawingOrientation));
            // Orientation texts start at ID 797 and are numbered in enum value order, in the same
            // way as the picture types.
            locID = 797;
            foreach (DrawingOrientation t in orientations)
            {
                orientationDic.Add(t, _loc.Translate(locID++, $"__{ t.ToString() }"));
            }

            // DPI
            IDictionary<DrawingQuality, string> qualityDic = new Dictionary<DrawingQuality, string>();
            Array qualities = Enum.GetValues(typeof(DrawingQuality));
            // Quality texts start at ID 802. initDrawingListGroupBox uses the same range, so both
            // quality lists show identical labels.
            locID = 802;
            foreach (DrawingQuality t in qualities)
            {
                qualityDic.Add(t, _loc.Translate(locID++, $"__{ t.ToString() }"));
            }

            // A BindingSource over a dictionary yields KeyValuePair items. "Value" is therefore
            // the shown text, and "Key" makes SelectedValue return the enum value itself.
            comboBoxSavedImageType.DisplayMember = "Value";
            comboBoxSavedImageType.ValueMember = "Key";
            // Assigning the DataSource selects the first entry and raises SelectedIndexChanged.
            // _initValues keeps that from overwriting ImageProperties.Type.
            comboBoxSavedImageType.DataSource = new BindingSource(picTypeDic, null);
            // Selects the entry whose key equals the stored value, for example the pair for the
            // field's current SavedPictureType.
            comboBoxSavedImageType.SelectedValue = field.ImageProperties.Type;

            comboBoxOrientation.DisplayMember = "Value";
            comboBoxOrientation.ValueMember = "Key";
            comboBoxOrientation.DataSource = new BindingSource(orientationDic, null);
            comboBoxOrientation.SelectedValue = field.ImageProperties.Orientation;

            cbSPLQuality.DisplayMember = "Value";
            cbSPLQuality.ValueMember = "Key";
            cbSPLQuality.DataSource = new BindingSource(qualityDic, null);
            cbSPLQuality.SelectedValue = field.ImageProperties.DPI;

            // set checkboxes
            cbShowDimensions.Checked = field.ImageProperties.ShowDimensions;
            cbShowInfillSymbols.Checked = field.ImageProperties.ShowInfillSymbols;
            cbShowInfillIDs.Checked = field.ImageProperties.ShowInfillIDs;
            cbShowNodeIDs.Checked = field.ImageProperties.ShowNodeIDs;
            cbShowEdgeIDs.Checked = field.ImageProperties.ShowEdgeIDs;
            cbShowCompositionIDs.Checked = field.ImageProperties.ShowCompositionIDs;
            cbShowCoordinates.Checked = field.ImageProperties.ShowCoordinates;
            cbShowInfillLetters.Checked = field.ImageProperties.ShowInfillLetters;
            cbBlackWhite.Checked = field.ImageProperties.BlackWhite;
        }

        /// <summary>
        /// The Bitmap group has no controls, so for that type the group box is shown empty and
        /// nothing is written back.
        /// </summary>
        private void initBitmapGroupBox()
        {
            // empty
        }

        private void initDrawingListGroupBox()
        {
            ContextImageField field = Field as ContextImageField;

            // DPI
            IDictionary<DrawingQuality, string> qualityDic = new Dictionary<DrawingQuality, string>();
            Array qualities = Enum.GetValues(typeof(DrawingQuality));
            // The texts start at ID 802 again because locID is local to this method. These are the
            // same quality texts as in the saved picture list.
            int locID = 802;
            foreach (DrawingQuality t in qualities)
            {
                qualityDic.Add(t, _loc.Translate(locID++, $"__{ t.ToString() }"));
            }
            cbDrawingQuality.DisplayMember = "Value";
            cbDrawingQuality.ValueMember = "Key";
            cbDrawingQuality.DataSource = new BindingSource(qualityDic, null);
            // Both quality combo boxes write the same DPI property. Only one of them is visible
            // for a given field type, so that one determines the value.
            cbDrawingQuality.SelectedValue = field.ImageProperties.DPI;

            // SizingMode
            IDictionary<ImageSizingMode, string> sizingModeDic = new Dictionary<ImageSizingMode, string>();
            Array sizingModeDTypes = Enum.GetValues(typeof(ImageSizingMode));
            // Sizing mode texts start at ID 831 and are numbered in enum value order.
            locID = 831;
            foreach (ImageSizingMode t in sizingModeDTypes)
            {
                sizingModeDic.Add(t, _loc.Translate(locID++, $"__{ t.ToString() }"));
            }

            cbDrawingSizingMode.DisplayMember = "Value";
            cbDrawingSizingMode.ValueMember = "Key";
            cbDrawingSizingMode.DataSource = new BindingSource(sizingModeDic, null);
            cbDrawingSizingMode.SelectedValue = field.ImageProperties.SizingMode;

            // Image positions
            IDictionary<ImagePosition, string> posDic = new Dictionary<ImagePosition, string>();
            Array posisionTypes = Enum.GetValues(typeof(ImagePosition));
            // Position texts start at ID 834 and are numbered in enum value order.
            locID = 834;
            foreach (ImagePosition t in posisionTypes)
            {
                posDic.Add(t, _loc.Translate(locID++, $"__{ t.ToString() }"));
            }

            cbDrawingPosition.DisplayMember = "Value";
            cbDrawingPosition.ValueMember = "Key";
            cbDrawingPosition.DataSource = new BindingSource(posDic, null);
            cbDrawingPosition.SelectedValue = field.ImageProperties.Position;
        }

        private void initPictureRGBListGroupBox()
        {
            ContextImageField field = Field as ContextImageField;

            // The RGB group holds only the borders check box, which is set here from AddBorders.
            cbRGBAddBorders.Checked = field.ImageProperties.AddBorders;
        }
        #endregion----------------------------

        #region section ---- interface IPropertiesUserControl  

        /// <summary>
        /// Save the data to the backend
        /// </summary>
        public void SaveData()
        {
            // The handlers have already copied every edit into the in-memory field, so this method
            // only serialises it with Write and passes the result to UpdateContextData with the
            // field's ID. Until it is called, edits exist only in Field.
            ContextImageField text = Field as ContextImageField;

            _explorer.UpdateContextData(text.ID, text.Write());
        }

        #endregion --------------------------- 

        #region section --- common gui events ---
        private void evSavedImageTypeChanged(object sender, EventArgs e)
        {
            // This early return is the guard used by every handler below. It skips writes caused
            // by InitFromModelObject, so only real user changes reach ImageProperties.
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // SelectedValue holds the dictionary key, so it unboxes directly to SavedPictureType.
            field.ImageProperties.Type = (SavedPictureType)comboBoxSavedImageType.SelectedValue;
        }

        private void evImageOrientationChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Unboxes the selected key to DrawingOrientation and stores it.
            field.ImageProperties.Orientation = (DrawingOrientation)comboBoxOrientation.SelectedValue;
        }

        /// <summary>
        /// Checkbox Fillsymbol changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowInfillSymbolsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Copies the check state into ShowInfillSymbols immediately; nothing is persisted
            // until SaveData is called.
            field.ImageProperties.ShowInfillSymbols = cbShowInfillSymbols.Checked;
        }

        /// <summary>
        /// Checkbox infill IDs changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowInfillIDsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowInfillIDs = cbShowInfillIDs.Checked;
        }

        /// <summary>
        /// Checkbox node IDs changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowNodeIDsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowNodeIDs = cbShowNodeIDs.Checked;
        }

        /// <summary>
        /// Checkbox edge IDs changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowEdgeIDsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowEdgeIDs = cbShowEdgeIDs.Checked;
        }

        /// <summary>
        /// Checkbox composition IDs changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowCompositionIDsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowCompositionIDs = cbShowCompositionIDs.Checked;
        }

        /// <summary>
        /// Checkbox dimensions changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowDimensionsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowDimensions = cbShowDimensions.Checked;
        }

        /// <summary>
        /// Checkbox coordinates changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowCoordinatesChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowCoordinates = cbShowCoordinates.Checked;
        }

        /// <summary>
        /// Checkbox infill letters changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evShowInfillLettersChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            field.ImageProperties.ShowInfillLetters = cbShowInfillLetters.Checked;
        }

        private void evSPLQualityChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Shares the DPI property with evDrawingQualityChanged; this one is wired to the
            // quality box in the saved picture list group.
            field.ImageProperties.DPI = (DrawingQuality)cbSPLQuality.SelectedValue;
        }

        private void evDrawingQualityChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Shares the DPI property with evSPLQualityChanged; this one is wired to the quality
            // box in the Drawing group.
            field.ImageProperties.DPI = (DrawingQuality)cbDrawingQuality.SelectedValue;
        }

        private void evRGBAddBordersChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // This is the only property edited in the RGB group.
            field.ImageProperties.AddBorders = cbRGBAddBorders.Checked;
        }

        private void evShowColorsChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Stores the check state of the "Show Colors" box in BlackWhite as it is.
            field.ImageProperties.BlackWhite = cbBlackWhite.Checked;
        }

        private void evDrawingSizingModeChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Unboxes the selected key to ImageSizingMode and stores it.
            field.ImageProperties.SizingMode = (ImageSizingMode)cbDrawingSizingMode.SelectedValue;
        }

        private void evDrawingPositionChanged(object sender, EventArgs e)
        {
            if (_initValues)
            {
                return;
            }
            ContextImageField field = Field as ContextImageField;

            // Unboxes the selected key to ImagePosition and stores it.
            field.ImageProperties.Position = (ImagePosition)cbDrawingPosition.SelectedValue;
        }
        #endregion --------------------------------------------
    }
}
