/*
 * Lets a glass-table component take its colour either from a database id (prefix, code and a
 * preview of its Color) or from a colour picked in a ColorDialog (PickedColor). Both sets of
 * controls sit side by side in tlMain. SwitchPicker shows one set by giving its column all the
 * spare width and collapsing the other. bToggle flips between them, and OnlyColorPicker hides the
 * toggle column. BindData stores the component and picks the starting side from UseExternalColor;
 * until it runs, both pick buttons return without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HDialogsDataModels;
using HDialogs.Utils;
using HDialogs.PLANSETUP_3_Bodenplatte.PropertyGrid;
using System.ComponentModel;

namespace HDialogs.GlassPanelTable
{
    public partial class DLG_WU_ColorPickerForComponent : UserControl
    {
        /// <summary>
        /// Tracks which column is shown. The property sets it, and so does SwitchPicker.
        /// </summary>
        private bool _isDbPickerActive;

        private BRANEREN_GlassTableModel_Component _panelComponent;

        public event ObjectDbId OnOpenObjectPicker;

        public DLG_WU_ColorPickerForComponent()
        {
            InitializeComponent();
            _panelComponent = null;
            // The field starts false, so this passes the change check and lays out the columns
            // once.
            DbPickerActive = true;
        }

        public void OnlyColorPicker(bool onlyColor)
        {
            // Only column 0 changes here; whichever picker column is shown stays as it is.
            bToggle.Enabled = !onlyColor;
            if (onlyColor) 
            {
                tlMain.ColumnStyles[0].SizeType = SizeType.Absolute;
                tlMain.ColumnStyles[0].Width = 0;
            }
            else
            {
                tlMain.ColumnStyles[0].SizeType = SizeType.Absolute;
                tlMain.ColumnStyles[0].Width = 28;
            }
        }

        public void BindData(List<HN_DbIdFabricator> fabricatorList, BRANEREN_GlassTableModel_Component panelComponent)
        {
            this._panelComponent = panelComponent;

            HN_DbIDModel currentDbId = _panelComponent.ColorDbId;

            cbPrefix.DataSource = fabricatorList.ToList();
            cbPrefix.ValueMember = "Name";

            cbPrefix.DataBindings.Add("SelectedValue", currentDbId.Prefix, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            tbCode.DataBindings.Add("text", currentDbId, "Code", true, DataSourceUpdateMode.OnPropertyChanged);

            // The preview labels follow the component's Color and PickedColor through their
            // BackColor bindings.
            dbColorPreview.DataBindings.Add("BackColor", panelComponent, "Color");
            colorPreview.DataBindings.Add("BackColor", panelComponent, "PickedColor");

            currentDbId.PropertyChanged += currentDbId_PropertyChanged;
            SwitchPicker(!panelComponent.UseExternalColor);
        }

        private void currentDbId_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void bToggle_Click(object sender, EventArgs e)
        {
            // Changes only which column is visible; UseExternalColor on the component is not
            // written.
            DbPickerActive = !DbPickerActive;
        }

        public bool DbPickerActive
        {
            get { return _isDbPickerActive; }
            set
            {
                if (_isDbPickerActive != value)
                {
                    SwitchPicker(value);
                    _isDbPickerActive = value;
                }
            }
        }

        private void SwitchPicker(bool activePicker)
        {
            // Also set here because BindData calls this method directly, bypassing the property.
            _isDbPickerActive = activePicker;

            if (activePicker)
            {
                // With true, column 1 (colour chooser and preview) takes the width and column 2
                // (prefix, code, database preview, choose button) collapses to 0. False does the
                // reverse.
                tlMain.ColumnStyles[1].SizeType = SizeType.Percent;
                tlMain.ColumnStyles[1].Width = 100;

                tlMain.ColumnStyles[2].SizeType = SizeType.Absolute;
                tlMain.ColumnStyles[2].Width = 0;
            }
            else
            {
                tlMain.ColumnStyles[2].SizeType = SizeType.Percent;
                tlMain.ColumnStyles[2].Width = 100;

                tlMain.ColumnStyles[1].SizeType = SizeType.Absolute;
                tlMain.ColumnStyles[1].Width = 0;
            }
        }

        private void bChoose_Click(object sender, EventArgs e)
        {
            if (_panelComponent == null)
                return;

            // The handler is copied to a local so an unsubscribe between the check and the call
            // cannot leave it null.
            ObjectDbId handler = OnOpenObjectPicker;
            if (handler != null)
                handler(_panelComponent.ColorDbId);
        }

        private void bColorChooser_Click(object sender, EventArgs e)
        {
            if (_panelComponent == null)
                return;

            using (var cDiag = new ColorDialog())
            {
                cDiag.AllowFullOpen = true;
                // The dialog opens on the current picked colour and the shared custom colours.
                // Only OK writes the new colour and custom colours back; Cancel changes nothing.
                cDiag.Color = _panelComponent.PickedColor;
                cDiag.CustomColors = CustomColorRepository.CustomColors;

                if (cDiag.ShowDialog() == DialogResult.OK)
                {
                    _panelComponent.PickedColor = cDiag.Color;
                    CustomColorRepository.CustomColors = cDiag.CustomColors;
                }
            }
        }
    }

}
