/*
 * A WinForms user control where the user picks a wind zone in one of three ways: by department and
 * canton, by choosing a region directly (by list or from a clickable map), or by overseas
 * department. It also collects a terrain category, and after ShowSnowLoad a snow zone as well. The
 * three radio buttons all lead to TogleCombosBoxes, which enables only the inputs of the checked
 * mode. The department combo refills the canton combo from _departments, and the same canton
 * records also give zone numbers and altitude limits. GetProperties reads the checked mode and
 * passes the zones and terrain category, under fixed keys, to Module1.H_IProperties_Set for the
 * pointer stored by SetProperties. MakeTranslation has to run before a zoom click, since the zoom
 * handler reads m_translator, and its first call is what fills the department list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    internal class DLG_FrancePropertiesView : HN_IView
    {
        /// <summary>
        /// Source of the department list, the canton lists and the canton lookups by id. It is
        /// created on first need by FillComboboxes, GetMinAltitude or the department handler.
        /// ShowSnowLoad replaces it with the wind-and-snow variant.
        /// </summary>
        private HN_FranceDepartments _departments;

        /// <summary>
        /// Read only by ccsButtonZoom_Click, where it picks the translation key for the map
        /// dialog's title. It is set through SetNorm_FD_DTU_365_P3_2010_10.
        /// </summary>
        private bool _Norm_FD_DTU_365_P3_2010_10;

        private TableLayoutPanel tableLayoutPanel2;

        private TableLayoutPanel tableLayoutPanel1;

        private Panel panel1;

        private TableLayoutPanel tableLayoutPanel3;

        private Panel ccsPanelV2Background;

        private GroupBox ccsGroupBoxTerrainCategories;

        private Label ccsLabelTerraincategoryIV;

        private Label ccsLabelTerraincategoryIIIb;

        private Label ccsLabelTerraincategoryIIIa;

        private Label ccsLabelTerraincategoryII;

        private RadioButton ccsRadioButtonTerrainCategoryIV;

        private RadioButton ccsRadioButtonTerrainCategoryIIIb;

        private RadioButton ccsRadioButtonTerrainCategoryIIIa;

        private RadioButton ccsRadioButtonTerrainCategoryII;

        private Label ccsLabelTerraincategory0;

        private RadioButton ccsRadioButtonTerrainCategoryO;

        private GroupBox ccsGroupBoxVWindZones;

        private Label ccsLabelDepartment2;

        /// <summary>
        /// Holds the four overseas items in a fixed order. GetProperties turns index 0 to 3 into
        /// wind zone 5 to 8, so reordering the items changes the zones written.
        /// </summary>
        private MelneRen.CcsComboBox ccsComboBoxDeparmtents;

        private DevComponents.Editors.ComboItem comboItemGuadeloupe;

        private DevComponents.Editors.ComboItem comboItemGuyane;

        private DevComponents.Editors.ComboItem comboItemMartynique;

        private DevComponents.Editors.ComboItem comboItemReunion;

        private RadioButton ccsRadioButtonDepartments;

        private Label ccsLabelRegion;

        /// <summary>
        /// Its four items map to wind zones by index + 1. For example, index 2 ("Region 3") gives
        /// zone 3.
        /// </summary>
        private MelneRen.CcsComboBox ccsComboBoxRegion;

        /// <summary>
        /// Its eight items map to snow zones by index + 1 in GetProperties. It stays hidden until
        /// ShowSnowLoad is called.
        /// </summary>
        private MelneRen.CcsComboBox ccsComboBoxRegionSnow;

        private DevComponents.Editors.ComboItem comboItemRegion1;

        private DevComponents.Editors.ComboItem comboItemRegion2;

        private DevComponents.Editors.ComboItem comboItemRegion3;

        private DevComponents.Editors.ComboItem comboItemRegion4;

        private DevComponents.Editors.ComboItem comboItemRegionA1;

        private DevComponents.Editors.ComboItem comboItemRegionA2;

        private DevComponents.Editors.ComboItem comboItemRegionB1;

        private DevComponents.Editors.ComboItem comboItemRegionB2;

        private DevComponents.Editors.ComboItem comboItemRegionC1;

        private DevComponents.Editors.ComboItem comboItemRegionC2;

        private DevComponents.Editors.ComboItem comboItemRegionD;

        private DevComponents.Editors.ComboItem comboItemRegionE;

        private RadioButton ccsRadioButtonFrei;

        /// <summary>
        /// Sorted is set, so the display order is alphabetical. Each item's Tag carries the canton
        /// id, so lookups never depend on the position in the list.
        /// </summary>
        private MelneRen.CcsComboBox ccsComboBoxCanton;

        private Label ccsLabelCanton;

        private RadioButton ccsRadioButtonFranceMertop;

        private PictureBox pictureBoxFrance;

        /// <summary>
        /// Filled at run time by FillComboboxes, with each item's Tag holding a department id as an
        /// int.
        /// </summary>
        private MelneRen.CcsComboBox ccsComboBoxDepartments;

        private Label ccsLabelDepartment;

        private Button ccsButtonZoom;

        private ToolTip toolTip1;

        private System.ComponentModel.IContainer components;

        private PictureBox snowPictureBoxFrance;

        private Button snowCcsButtonZoom;

        private Label labelSnowLoad;

        private Label labelWindLoad;

        /// <summary>
        /// The snow controls and both map captions start hidden, so the control shows only the wind
        /// layout until ShowSnowLoad reveals them.
        /// </summary>
        public DLG_FrancePropertiesView()
        {
            this._Norm_FD_DTU_365_P3_2010_10 = false;
            bool initialized = false;
            try
            {
                // If InitializeComponent or the hiding below throws, initialized stays false and the
                // finally block disposes the partly built control.
                this.InitializeComponent();
                this._departments = null;
                // Layout is suspended while the five controls are hidden, so the layout is
                // recalculated once instead of once per control.
                base.SuspendLayout();
                this.ccsComboBoxRegionSnow.Hide();
                this.snowPictureBoxFrance.Hide();
                this.snowCcsButtonZoom.Hide();
                this.labelSnowLoad.Hide();
                this.labelWindLoad.Hide();
                base.ResumeLayout();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Each text is looked up by the control's own name, with its current text as the fallback,
        /// so a missing key leaves the designer text as it was.
        /// </summary>
        public override void MakeTranslation(HN_Translator translator)
        {
            base.SuspendLayout();
            this.m_translator = translator;
            this.ccsRadioButtonFranceMertop.Text = translator.GetTranslation("ccsRadioButtonFranceMertop", this.ccsRadioButtonFranceMertop.Text);
            this.ccsLabelDepartment.Text = translator.GetTranslation("ccsLabelDepartment", this.ccsLabelDepartment.Text);
            this.ccsLabelCanton.Text = translator.GetTranslation("ccsLabelCanton", this.ccsLabelCanton.Text);
            this.ccsRadioButtonFrei.Text = translator.GetTranslation("ccsRadioButtonFrei", this.ccsRadioButtonFrei.Text);
            this.ccsLabelRegion.Text = translator.GetTranslation("ccsLabelRegion", this.ccsLabelRegion.Text);
            this.ccsLabelDepartment2.Text = translator.GetTranslation("ccsLabelDepartment2", this.ccsLabelDepartment2.Text);
            this.ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", this.ccsGroupBoxVWindZones.Text);
            this.comboItemGuyane.Text = translator.GetTranslation("comboItemGuyane", this.comboItemGuyane.Text);
            this.comboItemGuadeloupe.Text = translator.GetTranslation("comboItemGuadeloupe", this.comboItemGuadeloupe.Text);
            this.comboItemMartynique.Text = translator.GetTranslation("comboItemMartynique", this.comboItemMartynique.Text);
            this.comboItemReunion.Text = translator.GetTranslation("comboItemReunion", this.comboItemReunion.Text);
            this.ccsRadioButtonDepartments.Text = translator.GetTranslation("ccsRadioButtonDepartments", this.ccsRadioButtonDepartments.Text);
            this.ccsLabelTerraincategory0.Text = translator.GetTranslation("ccsLabelTerraincategory0", this.ccsLabelTerraincategory0.Text);
            this.ccsLabelTerraincategoryII.Text = translator.GetTranslation("ccsLabelTerraincategoryII", this.ccsLabelTerraincategoryII.Text);
            this.ccsLabelTerraincategoryIIIa.Text = translator.GetTranslation("ccsLabelTerraincategoryIIIa", this.ccsLabelTerraincategoryIIIa.Text);
            this.ccsLabelTerraincategoryIIIb.Text = translator.GetTranslation("ccsLabelTerraincategoryIIIb", this.ccsLabelTerraincategoryIIIb.Text);
            this.ccsLabelTerraincategoryIV.Text = translator.GetTranslation("ccsLabelTerraincategoryIV", this.ccsLabelTerraincategoryIV.Text);
            this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", this.ccsGroupBoxTerrainCategories.Text);
            this.comboItemRegion1.Text = translator.GetTranslation("comboItemRegion1", this.comboItemRegion1.Text);
            this.comboItemRegion2.Text = translator.GetTranslation("comboItemRegion2", this.comboItemRegion2.Text);
            this.comboItemRegion3.Text = translator.GetTranslation("comboItemRegion3", this.comboItemRegion3.Text);
            this.comboItemRegion4.Text = translator.GetTranslation("comboItemRegion4", this.comboItemRegion4.Text);
            this.comboItemRegionA1.Text = translator.GetTranslation("comboItemRegionA1", this.comboItemRegionA1.Text);
            this.comboItemRegionA2.Text = translator.GetTranslation("comboItemRegionA2", this.comboItemRegionA2.Text);
            this.comboItemRegionB1.Text = translator.GetTranslation("comboItemRegionB1", this.comboItemRegionB1.Text);
            this.comboItemRegionB2.Text = translator.GetTranslation("comboItemRegionB2", this.comboItemRegionB2.Text);
            this.comboItemRegionC1.Text = translator.GetTranslation("comboItemRegionC1", this.comboItemRegionC1.Text);
            this.comboItemRegionC2.Text = translator.GetTranslation("comboItemRegionC2", this.comboItemRegionC2.Text);
            this.comboItemRegionD.Text = translator.GetTranslation("comboItemRegionD", this.comboItemRegionD.Text);
            this.comboItemRegionE.Text = translator.GetTranslation("comboItemRegionE", this.comboItemRegionE.Text);
            // The zoom button's tooltip falls back to a single space when the key is missing.
            this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
            this.labelWindLoad.Text = translator.GetTranslation("labelMapWind", this.labelWindLoad.Text);
            this.labelSnowLoad.Text = translator.GetTranslation("labelMapSnow", this.labelSnowLoad.Text);
            base.ResumeLayout();
            // This runs after ResumeLayout and after m_translator is set, so the department names
            // FillComboboxes creates are translated. Because FillComboboxes fills the list only
            // while it is empty, later calls do not re-translate those names.
            this.FillComboboxes();
        }

        /// <summary>
        /// FillComboboxes creates a department set only when none exists. Calling this before the
        /// first MakeTranslation therefore makes the lists come from the wind-and-snow set.
        /// </summary>
        public void ShowSnowLoad()
        {
            // The region combo moves out of panel1 into row 4, column 0 of the map table, so it
            // sits under the wind map, beside the snow combo in column 1.
            this.panel1.Controls.Remove(this.ccsComboBoxRegion);
            this.tableLayoutPanel2.Controls.Add(this.ccsComboBoxRegion, 0, 4);
            this.ccsComboBoxRegion.Width = this.ccsComboBoxRegion.Width;
            this.ccsComboBoxRegionSnow.Show();
            this.snowPictureBoxFrance.Show();
            this.snowCcsButtonZoom.Show();
            this.labelSnowLoad.Show();
            this.labelWindLoad.Show();
            // The caption is set as a fixed string rather than through the translator.
            this.ccsGroupBoxVWindZones.Text = "__Wind and Snow zones";
            this._departments = new HN_FranceDepartmentsWindAndSnow();
        }

        /// <summary>
        /// Canton data is used only when a canton is selected and its combo is enabled, which
        /// TogleCombosBoxes allows only in the France-metropolitan mode. Otherwise the base value
        /// applies.
        /// </summary>
        public override double GetMinAltitude()
        {
            double minAltitude;
            if (this.ccsComboBoxCanton.SelectedItem != null && this.ccsComboBoxCanton.Enabled)
            {
                // This is created here so that an altitude query made before any list was filled
                // still has a source to read from.
                if (this._departments == null)
                {
                    this._departments = new HN_FranceDepartments();
                }
                minAltitude = this._departments.GetCanton((int)((DevComponents.Editors.ComboItem)this.ccsComboBoxCanton.SelectedItem).Tag).GetMinAltitude();
                GC.KeepAlive(this);
            }
            else
            {
                minAltitude = base.GetMinAltitude();
                GC.KeepAlive(this);
            }
            return minAltitude;
        }

        /// <summary>
        /// The canton branch reads from _departments directly and does not create it, so in that
        /// branch it relies on the list having been filled before.
        /// </summary>
        public override double GetMaxAltitude()
        {
            double maxAltitude;
            if (this.ccsComboBoxCanton.Enabled && this.ccsComboBoxCanton.SelectedItem != null)
            {
                maxAltitude = this._departments.GetCanton((int)((DevComponents.Editors.ComboItem)this.ccsComboBoxCanton.SelectedItem).Tag).GetMaxAltitude();
                GC.KeepAlive(this);
            }
            else
            {
                maxAltitude = base.GetMaxAltitude();
                GC.KeepAlive(this);
            }
            return maxAltitude;
        }

        /// <summary>
        /// Only stores the flag; it takes effect the next time a map is opened.
        /// </summary>
        public void SetNorm_FD_DTU_365_P3_2010_10(bool b)
        {
            this._Norm_FD_DTU_365_P3_2010_10 = b;
        }

        /// <summary>
        /// The pointer given to SetProperties. GetProperties writes the choices into it and returns
        /// it, and returns null while it is unset.
        /// </summary>
        private unsafe H_IProperties* m_properties;

        public unsafe override void SetProperties(H_IProperties* properties)
        {
            this.m_properties = properties;
        }

        /// <summary>
        /// The module's properties with the choices of the view: the wind and snow zones (1-based,
        /// -1 none) of the chosen canton, of the chosen regions, or of the overseas department
        /// (wind zones 5 to 8 in the list's order), and the terrain category (0, II, IIIa, IIIb, IV
        /// as 0 to 4).
        /// </summary>
        public unsafe override H_IProperties* GetProperties()
        {
            // Nothing is written when no pointer has been given.
            if (this.m_properties == null)
                return null;
            // A value of -1 means no zone. A mode that sets no snow value, such as the overseas
            // departments, leaves the snow value at -1.
            int wind = -1, snow = -1;
            if (this.ccsRadioButtonFranceMertop.Checked && this.ccsComboBoxCanton.SelectedItem != null)
            {
                // The canton is found by the id in the selected item's Tag, not by its position,
                // because the canton combo is sorted.
                HN_Department canton = this._departments.GetCanton((int)((DevComponents.Editors.ComboItem)this.ccsComboBoxCanton.SelectedItem).Tag);
                wind = canton.GetZoneWind();
                snow = canton.GetZoneSnow();
            }
            else if (this.ccsRadioButtonFrei.Checked)
            {
                // An empty selection has index -1, which gives 0. The check below then turns that
                // 0 into -1.
                wind = this.ccsComboBoxRegion.SelectedIndex + 1;
                snow = this.GetSelectedRegionSnowID() + 1;
            }
            else if (this.ccsRadioButtonDepartments.Checked)
                wind = this.ccsComboBoxDeparmtents.SelectedIndex + 5;
            // The array order fixes the written category: 0 = "0", 1 = II, 2 = IIIa, 3 = IIIb, 4 =
            // IV.
            RadioButton[] terrains = { this.ccsRadioButtonTerrainCategoryO, this.ccsRadioButtonTerrainCategoryII, this.ccsRadioButtonTerrainCategoryIIIa, this.ccsRadioButtonTerrainCategoryIIIb, this.ccsRadioButtonTerrainCategoryIV };
            Module1.H_IProperties_Set(this.m_properties, "WindZone", wind > 0 ? wind : -1);
            Module1.H_IProperties_Set(this.m_properties, "SnowZone", snow > 0 ? snow : -1);
            // FindIndex returns -1 when no button is checked, and Math.Max turns that into
            // category 0.
            Module1.H_IProperties_Set(this.m_properties, "TerrainCategory", Math.Max(0, Array.FindIndex(terrains, r => r.Checked)));
            return this.m_properties;
        }

        /// <summary>
        /// Returns the translation key of the selected region item. Each candidate is compared with
        /// Equals, and the result is null if none matches. SelectedItem must not be null, since
        /// Equals is called on it.
        /// </summary>
        private string GetSelectedRegionTranslationCode()
        {
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegion1))
            {
                GC.KeepAlive(this);
                return "comboItemRegion1";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegion2))
            {
                GC.KeepAlive(this);
                return "comboItemRegion2";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegion3))
            {
                GC.KeepAlive(this);
                return "comboItemRegion3";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegion4))
            {
                GC.KeepAlive(this);
                return "comboItemRegion4";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionA1))
            {
                GC.KeepAlive(this);
                return "comboItemRegionA1";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionA2))
            {
                GC.KeepAlive(this);
                return "comboItemRegionA2";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionB1))
            {
                GC.KeepAlive(this);
                return "comboItemRegionB1";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionB2))
            {
                GC.KeepAlive(this);
                return "comboItemRegionB2";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionC1))
            {
                GC.KeepAlive(this);
                return "comboItemRegionC1";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionC2))
            {
                GC.KeepAlive(this);
                return "comboItemRegionC2";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionD))
            {
                GC.KeepAlive(this);
                return "comboItemRegionD";
            }
            if (this.ccsComboBoxRegion.SelectedItem.Equals(this.comboItemRegionE))
            {
                GC.KeepAlive(this);
                return "comboItemRegionE";
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the region version, over the four overseas items. It returns null for
        /// anything else, and it needs a non-null SelectedItem.
        /// </summary>
        private string GetSelectedOverseeTranslationCode()
        {
            if (this.ccsComboBoxDeparmtents.SelectedItem.Equals(this.comboItemGuadeloupe))
            {
                GC.KeepAlive(this);
                return "comboItemGuadeloupe";
            }
            if (this.ccsComboBoxDeparmtents.SelectedItem.Equals(this.comboItemGuyane))
            {
                GC.KeepAlive(this);
                return "comboItemGuyane";
            }
            if (this.ccsComboBoxDeparmtents.SelectedItem.Equals(this.comboItemMartynique))
            {
                GC.KeepAlive(this);
                return "comboItemMartynique";
            }
            if (this.ccsComboBoxDeparmtents.SelectedItem.Equals(this.comboItemReunion))
            {
                GC.KeepAlive(this);
                return "comboItemReunion";
            }
            return null;
        }

        /// <summary>
        /// Returns -1 when nothing is selected. The caller adds 1, which gives 0, and that is
        /// written as "no snow zone".
        /// </summary>
        private int GetSelectedRegionSnowID()
        {
            int selectedIndex = this.ccsComboBoxRegionSnow.SelectedIndex;
            GC.KeepAlive(this);
            return selectedIndex;
        }

        /// <summary>
        /// The container owns toolTip1, which InitializeComponent creates with it, so disposing the
        /// container also releases the tooltip.
        /// </summary>
        private void DisposeComponents()
        {
            System.ComponentModel.IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the control tree. An outer panel holds a one-column table with the zone group box
        /// in row 0 and the terrain group box in row 1. Inside the zone box, panel1 (the radio
        /// buttons and combos) sits in column 0 and the map table in column 1. Both pictures and
        /// both zoom buttons go to ccsButtonZoom_Click. The three mode radios, the two combos and
        /// Load are wired to their handlers. The defaults are France-metropolitan mode, terrain
        /// "0", and the region combos disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DLG_FrancePropertiesView));
            this.ccsPanelV2Background = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxFrance = new System.Windows.Forms.PictureBox();
            this.snowPictureBoxFrance = new System.Windows.Forms.PictureBox();
            this.ccsComboBoxRegionSnow = new MelneRen.CcsComboBox();
            this.comboItemRegionA1 = new DevComponents.Editors.ComboItem();
            this.comboItemRegionA2 = new DevComponents.Editors.ComboItem();
            this.comboItemRegionB1 = new DevComponents.Editors.ComboItem();
            this.comboItemRegionB2 = new DevComponents.Editors.ComboItem();
            this.comboItemRegionC1 = new DevComponents.Editors.ComboItem();
            this.comboItemRegionC2 = new DevComponents.Editors.ComboItem();
            this.comboItemRegionD = new DevComponents.Editors.ComboItem();
            this.comboItemRegionE = new DevComponents.Editors.ComboItem();
            this.labelSnowLoad = new System.Windows.Forms.Label();
            this.snowCcsButtonZoom = new System.Windows.Forms.Button();
            this.labelWindLoad = new System.Windows.Forms.Label();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ccsRadioButtonFranceMertop = new System.Windows.Forms.RadioButton();
            this.ccsLabelDepartment = new System.Windows.Forms.Label();
            this.ccsLabelDepartment2 = new System.Windows.Forms.Label();
            this.ccsComboBoxDepartments = new MelneRen.CcsComboBox();
            this.ccsComboBoxDeparmtents = new MelneRen.CcsComboBox();
            this.comboItemGuadeloupe = new DevComponents.Editors.ComboItem();
            this.comboItemGuyane = new DevComponents.Editors.ComboItem();
            this.comboItemMartynique = new DevComponents.Editors.ComboItem();
            this.comboItemReunion = new DevComponents.Editors.ComboItem();
            this.ccsLabelCanton = new System.Windows.Forms.Label();
            this.ccsRadioButtonDepartments = new System.Windows.Forms.RadioButton();
            this.ccsComboBoxRegion = new MelneRen.CcsComboBox();
            this.comboItemRegion1 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion2 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion3 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion4 = new DevComponents.Editors.ComboItem();
            this.ccsComboBoxCanton = new MelneRen.CcsComboBox();
            this.ccsLabelRegion = new System.Windows.Forms.Label();
            this.ccsRadioButtonFrei = new System.Windows.Forms.RadioButton();
            this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
            this.ccsLabelTerraincategoryIV = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryIIIb = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryIIIa = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryII = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryIV = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryIIIb = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryIIIa = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryII = new System.Windows.Forms.RadioButton();
            this.ccsLabelTerraincategory0 = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryO = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxFrance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.snowPictureBoxFrance).BeginInit();
            this.panel1.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            base.SuspendLayout();
            this.ccsPanelV2Background.AutoSize = true;
            this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV2Background.Controls.Add(this.tableLayoutPanel3);
            this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelV2Background.Name = "ccsPanelV2Background";
            this.ccsPanelV2Background.Size = new System.Drawing.Size(564, 520);
            this.ccsPanelV2Background.TabIndex = 0;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.ccsGroupBoxVWindZones, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ccsGroupBoxTerrainCategories, 0, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(562, 518);
            this.tableLayoutPanel3.TabIndex = 7;
            this.ccsGroupBoxVWindZones.AutoSize = true;
            this.ccsGroupBoxVWindZones.Controls.Add(this.tableLayoutPanel1);
            this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(3, 3);
            this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(556, 241);
            this.ccsGroupBoxVWindZones.TabIndex = 5;
            this.ccsGroupBoxVWindZones.TabStop = false;
            this.ccsGroupBoxVWindZones.Text = "__Wind zones";
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 11);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(545, 212);
            this.tableLayoutPanel1.TabIndex = 49;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.pictureBoxFrance, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.snowPictureBoxFrance, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.ccsComboBoxRegionSnow, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelSnowLoad, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.snowCcsButtonZoom, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelWindLoad, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ccsButtonZoom, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(257, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(286, 208);
            this.tableLayoutPanel2.TabIndex = 50;
            this.pictureBoxFrance.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBoxFrance.BackgroundImage");
            this.pictureBoxFrance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFrance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxFrance.Location = new System.Drawing.Point(3, 18);
            this.pictureBoxFrance.Name = "pictureBoxFrance";
            this.pictureBoxFrance.Size = new System.Drawing.Size(137, 130);
            this.pictureBoxFrance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFrance.TabIndex = 35;
            this.pictureBoxFrance.TabStop = false;
            this.pictureBoxFrance.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.snowPictureBoxFrance.Image = (System.Drawing.Image)componentResourceManager.GetObject("snowPictureBoxFrance.BackgroundImage");
            this.snowPictureBoxFrance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.snowPictureBoxFrance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.snowPictureBoxFrance.Location = new System.Drawing.Point(146, 18);
            this.snowPictureBoxFrance.Name = "snowPictureBoxFrance";
            this.snowPictureBoxFrance.Size = new System.Drawing.Size(137, 130);
            this.snowPictureBoxFrance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.snowPictureBoxFrance.TabIndex = 35;
            this.snowPictureBoxFrance.TabStop = false;
            this.snowPictureBoxFrance.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.ccsComboBoxRegionSnow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ccsComboBoxRegionSnow.AutoSizeDropDown = true;
            this.ccsComboBoxRegionSnow.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxRegionSnow.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxRegionSnow.DisplayMember = "Text";
            this.ccsComboBoxRegionSnow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxRegionSnow.DropDownHeight = 200;
            this.ccsComboBoxRegionSnow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxRegionSnow.Enabled = false;
            this.ccsComboBoxRegionSnow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxRegionSnow.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.ccsComboBoxRegionSnow.FormattingEnabled = true;
            this.ccsComboBoxRegionSnow.IntegralHeight = false;
            this.ccsComboBoxRegionSnow.IsStandalone = false;
            this.ccsComboBoxRegionSnow.ItemHeight = 21;
            this.ccsComboBoxRegionSnow.Items.AddRange(new object[]
            {
                this.comboItemRegionA1,
                this.comboItemRegionA2,
                this.comboItemRegionB1,
                this.comboItemRegionB2,
                this.comboItemRegionC1,
                this.comboItemRegionC2,
                this.comboItemRegionD,
                this.comboItemRegionE
            });
            this.ccsComboBoxRegionSnow.Location = new System.Drawing.Point(170, 179);
            this.ccsComboBoxRegionSnow.Margin = new System.Windows.Forms.Padding(2);
            this.ccsComboBoxRegionSnow.MaxDropDownItems = 60;
            this.ccsComboBoxRegionSnow.Name = "ccsComboBoxRegionSnow";
            this.ccsComboBoxRegionSnow.Size = new System.Drawing.Size(130, 27);
            this.ccsComboBoxRegionSnow.TabIndex = 40;
            this.comboItemRegionA1.Text = "__Region A1";
            this.comboItemRegionA2.Text = "__Region A2";
            this.comboItemRegionB1.Text = "__Region B1";
            this.comboItemRegionB2.Text = "__Region B2";
            this.comboItemRegionC1.Text = "__Region C1";
            this.comboItemRegionC2.Text = "__Region C2";
            this.comboItemRegionD.Text = "__Region D";
            this.comboItemRegionE.Text = "__Region E";
            this.labelSnowLoad.BackColor = System.Drawing.SystemColors.Window;
            this.labelSnowLoad.Enabled = false;
            this.labelSnowLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelSnowLoad.Location = new System.Drawing.Point(146, 0);
            this.labelSnowLoad.MinimumSize = new System.Drawing.Size(0, 15);
            this.labelSnowLoad.Name = "labelSnowLoad";
            this.labelSnowLoad.Size = new System.Drawing.Size(89, 15);
            this.labelSnowLoad.TabIndex = 46;
            this.labelSnowLoad.Text = "__Snow";
            this.snowCcsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.snowCcsButtonZoom.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.snowCcsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.snowCcsButtonZoom.Image = (System.Drawing.Image)componentResourceManager.GetObject("snowCcsButtonZoom.Image");
            this.snowCcsButtonZoom.Location = new System.Drawing.Point(263, 154);
            this.snowCcsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.snowCcsButtonZoom.Name = "snowCcsButtonZoom";
            this.snowCcsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.snowCcsButtonZoom.TabIndex = 48;
            this.snowCcsButtonZoom.Text = " ";
            this.snowCcsButtonZoom.UseVisualStyleBackColor = false;
            this.snowCcsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.labelWindLoad.BackColor = System.Drawing.SystemColors.Window;
            this.labelWindLoad.Enabled = false;
            this.labelWindLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelWindLoad.Location = new System.Drawing.Point(3, 0);
            this.labelWindLoad.MinimumSize = new System.Drawing.Size(0, 15);
            this.labelWindLoad.Name = "labelWindLoad";
            this.labelWindLoad.Size = new System.Drawing.Size(89, 15);
            this.labelWindLoad.TabIndex = 46;
            this.labelWindLoad.Text = "__Wind";
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = (System.Drawing.Image)componentResourceManager.GetObject("ccsButtonZoom.Image");
            this.ccsButtonZoom.Location = new System.Drawing.Point(120, 154);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 48;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.ccsRadioButtonFranceMertop);
            this.panel1.Controls.Add(this.ccsLabelDepartment);
            this.panel1.Controls.Add(this.ccsLabelDepartment2);
            this.panel1.Controls.Add(this.ccsComboBoxDepartments);
            this.panel1.Controls.Add(this.ccsComboBoxDeparmtents);
            this.panel1.Controls.Add(this.ccsLabelCanton);
            this.panel1.Controls.Add(this.ccsRadioButtonDepartments);
            this.panel1.Controls.Add(this.ccsComboBoxRegion);
            this.panel1.Controls.Add(this.ccsComboBoxCanton);
            this.panel1.Controls.Add(this.ccsLabelRegion);
            this.panel1.Controls.Add(this.ccsRadioButtonFrei);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 208);
            this.panel1.TabIndex = 0;
            this.ccsRadioButtonFranceMertop.AutoSize = true;
            this.ccsRadioButtonFranceMertop.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonFranceMertop.Checked = true;
            this.ccsRadioButtonFranceMertop.Location = new System.Drawing.Point(6, 21);
            this.ccsRadioButtonFranceMertop.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonFranceMertop.Name = "ccsRadioButtonFranceMertop";
            this.ccsRadioButtonFranceMertop.Size = new System.Drawing.Size(138, 20);
            this.ccsRadioButtonFranceMertop.TabIndex = 36;
            this.ccsRadioButtonFranceMertop.TabStop = true;
            this.ccsRadioButtonFranceMertop.Text = "__France métropolitaine";
            this.ccsRadioButtonFranceMertop.UseVisualStyleBackColor = false;
            this.ccsRadioButtonFranceMertop.CheckedChanged += new System.EventHandler(this.ccsRadioButtonFranceMertop_CheckedChanged);
            this.ccsLabelDepartment.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelDepartment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelDepartment.Location = new System.Drawing.Point(24, 47);
            this.ccsLabelDepartment.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelDepartment.Name = "ccsLabelDepartment";
            this.ccsLabelDepartment.Size = new System.Drawing.Size(91, 15);
            this.ccsLabelDepartment.TabIndex = 33;
            this.ccsLabelDepartment.Text = "__Departement:";
            this.ccsLabelDepartment2.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelDepartment2.Enabled = false;
            this.ccsLabelDepartment2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelDepartment2.Location = new System.Drawing.Point(24, 129);
            this.ccsLabelDepartment2.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelDepartment2.Name = "ccsLabelDepartment2";
            this.ccsLabelDepartment2.Size = new System.Drawing.Size(89, 15);
            this.ccsLabelDepartment2.TabIndex = 46;
            this.ccsLabelDepartment2.Text = "__Department:";
            this.ccsComboBoxDepartments.AutoSizeDropDown = true;
            this.ccsComboBoxDepartments.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxDepartments.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxDepartments.DisplayMember = "Text";
            this.ccsComboBoxDepartments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxDepartments.DropDownHeight = 200;
            this.ccsComboBoxDepartments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxDepartments.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxDepartments.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.ccsComboBoxDepartments.FormattingEnabled = true;
            this.ccsComboBoxDepartments.IntegralHeight = false;
            this.ccsComboBoxDepartments.IsStandalone = false;
            this.ccsComboBoxDepartments.ItemHeight = 21;
            this.ccsComboBoxDepartments.Location = new System.Drawing.Point(121, 45);
            this.ccsComboBoxDepartments.MaxDropDownItems = 60;
            this.ccsComboBoxDepartments.Name = "ccsComboBoxDepartments";
            this.ccsComboBoxDepartments.Size = new System.Drawing.Size(127, 27);
            this.ccsComboBoxDepartments.TabIndex = 34;
            this.ccsComboBoxDepartments.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxDepartments_SelectedIndexChanged);
            this.ccsComboBoxDeparmtents.AutoSizeDropDown = true;
            this.ccsComboBoxDeparmtents.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxDeparmtents.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxDeparmtents.DisplayMember = "Text";
            this.ccsComboBoxDeparmtents.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxDeparmtents.DropDownHeight = 200;
            this.ccsComboBoxDeparmtents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxDeparmtents.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxDeparmtents.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.ccsComboBoxDeparmtents.FormattingEnabled = true;
            this.ccsComboBoxDeparmtents.IntegralHeight = false;
            this.ccsComboBoxDeparmtents.IsStandalone = false;
            this.ccsComboBoxDeparmtents.ItemHeight = 21;
            this.ccsComboBoxDeparmtents.Items.AddRange(new object[]
            {
                this.comboItemGuadeloupe,
                this.comboItemGuyane,
                this.comboItemMartynique,
                this.comboItemReunion
            });
            this.ccsComboBoxDeparmtents.Location = new System.Drawing.Point(121, 127);
            this.ccsComboBoxDeparmtents.MaxDropDownItems = 60;
            this.ccsComboBoxDeparmtents.Name = "ccsComboBoxDeparmtents";
            this.ccsComboBoxDeparmtents.Size = new System.Drawing.Size(127, 27);
            this.ccsComboBoxDeparmtents.TabIndex = 45;
            this.comboItemGuadeloupe.Text = "__Guadeloupe";
            this.comboItemGuyane.Text = "__Guyane";
            this.comboItemMartynique.Text = "__Martynique";
            this.comboItemReunion.Text = "__Reunion";
            this.ccsLabelCanton.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelCanton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelCanton.Location = new System.Drawing.Point(24, 71);
            this.ccsLabelCanton.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelCanton.Name = "ccsLabelCanton";
            this.ccsLabelCanton.Size = new System.Drawing.Size(91, 15);
            this.ccsLabelCanton.TabIndex = 37;
            this.ccsLabelCanton.Text = "__Canton:";
            this.ccsRadioButtonDepartments.AutoSize = true;
            this.ccsRadioButtonDepartments.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonDepartments.Location = new System.Drawing.Point(6, 102);
            this.ccsRadioButtonDepartments.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonDepartments.Name = "ccsRadioButtonDepartments";
            this.ccsRadioButtonDepartments.Size = new System.Drawing.Size(162, 20);
            this.ccsRadioButtonDepartments.TabIndex = 43;
            this.ccsRadioButtonDepartments.Text = "__Departements d’Outre-Mer";
            this.ccsRadioButtonDepartments.UseVisualStyleBackColor = false;
            this.ccsRadioButtonDepartments.CheckedChanged += new System.EventHandler(this.ccsRadioButtonDepartments_CheckedChanged);
            this.ccsComboBoxRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ccsComboBoxRegion.AutoSizeDropDown = true;
            this.ccsComboBoxRegion.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxRegion.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxRegion.DisplayMember = "Text";
            this.ccsComboBoxRegion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxRegion.DropDownHeight = 200;
            this.ccsComboBoxRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxRegion.Enabled = false;
            this.ccsComboBoxRegion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxRegion.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.ccsComboBoxRegion.FormattingEnabled = true;
            this.ccsComboBoxRegion.IntegralHeight = false;
            this.ccsComboBoxRegion.IsStandalone = false;
            this.ccsComboBoxRegion.ItemHeight = 21;
            this.ccsComboBoxRegion.Items.AddRange(new object[]
            {
                this.comboItemRegion1,
                this.comboItemRegion2,
                this.comboItemRegion3,
                this.comboItemRegion4
            });
            this.ccsComboBoxRegion.Location = new System.Drawing.Point(122, 179);
            this.ccsComboBoxRegion.Margin = new System.Windows.Forms.Padding(2);
            this.ccsComboBoxRegion.MaxDropDownItems = 60;
            this.ccsComboBoxRegion.Name = "ccsComboBoxRegion";
            this.ccsComboBoxRegion.Size = new System.Drawing.Size(130, 27);
            this.ccsComboBoxRegion.TabIndex = 40;
            this.comboItemRegion1.Text = "__Region 1";
            this.comboItemRegion2.Text = "__Region 2";
            this.comboItemRegion3.Text = "__Region 3";
            this.comboItemRegion4.Text = "__Region 4";
            this.ccsComboBoxCanton.AutoSizeDropDown = true;
            this.ccsComboBoxCanton.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxCanton.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxCanton.DisplayMember = "Text";
            this.ccsComboBoxCanton.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxCanton.DropDownHeight = 200;
            this.ccsComboBoxCanton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxCanton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxCanton.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.ccsComboBoxCanton.FormattingEnabled = true;
            this.ccsComboBoxCanton.IntegralHeight = false;
            this.ccsComboBoxCanton.IsStandalone = false;
            this.ccsComboBoxCanton.ItemHeight = 21;
            this.ccsComboBoxCanton.Location = new System.Drawing.Point(121, 69);
            this.ccsComboBoxCanton.MaxDropDownItems = 60;
            this.ccsComboBoxCanton.Name = "ccsComboBoxCanton";
            this.ccsComboBoxCanton.Size = new System.Drawing.Size(127, 27);
            this.ccsComboBoxCanton.Sorted = true;
            this.ccsComboBoxCanton.TabIndex = 38;
            this.ccsComboBoxCanton.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxCanton_SelectedIndexChanged);
            this.ccsLabelRegion.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelRegion.Enabled = false;
            this.ccsLabelRegion.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelRegion.Location = new System.Drawing.Point(24, 181);
            this.ccsLabelRegion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ccsLabelRegion.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelRegion.Name = "ccsLabelRegion";
            this.ccsLabelRegion.Size = new System.Drawing.Size(91, 15);
            this.ccsLabelRegion.TabIndex = 41;
            this.ccsLabelRegion.Text = "__Region:";
            this.ccsRadioButtonFrei.AutoSize = true;
            this.ccsRadioButtonFrei.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonFrei.Location = new System.Drawing.Point(5, 155);
            this.ccsRadioButtonFrei.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonFrei.Name = "ccsRadioButtonFrei";
            this.ccsRadioButtonFrei.Size = new System.Drawing.Size(100, 20);
            this.ccsRadioButtonFrei.TabIndex = 39;
            this.ccsRadioButtonFrei.Text = "__Region direct";
            this.ccsRadioButtonFrei.UseVisualStyleBackColor = false;
            this.ccsRadioButtonFrei.CheckedChanged += new System.EventHandler(this.ccsRadioButtonFrei_CheckedChanged);
            this.ccsGroupBoxTerrainCategories.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIIIb);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIIIa);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIIIb);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIIIa);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategory0);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryO);
            this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(3, 250);
            this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(556, 265);
            this.ccsGroupBoxTerrainCategories.TabIndex = 6;
            this.ccsGroupBoxTerrainCategories.TabStop = false;
            this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
            this.ccsLabelTerraincategoryIV.AutoSize = true;
            this.ccsLabelTerraincategoryIV.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryIV.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryIV.Location = new System.Drawing.Point(57, 206);
            this.ccsLabelTerraincategoryIV.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategoryIV.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategoryIV.Name = "ccsLabelTerraincategoryIV";
            this.ccsLabelTerraincategoryIV.Size = new System.Drawing.Size(336, 26);
            this.ccsLabelTerraincategoryIV.TabIndex = 44;
            this.ccsLabelTerraincategoryIV.Text = "__Zones urbaines dont au mois 15% de la surface sont recouverts de batiments dont la hauteur moyenne est superieure a 15 m; forets";
            this.ccsLabelTerraincategoryIIIb.AutoSize = true;
            this.ccsLabelTerraincategoryIIIb.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryIIIb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryIIIb.Location = new System.Drawing.Point(56, 163);
            this.ccsLabelTerraincategoryIIIb.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategoryIIIb.Name = "ccsLabelTerraincategoryIIIb";
            this.ccsLabelTerraincategoryIIIb.Size = new System.Drawing.Size(299, 15);
            this.ccsLabelTerraincategoryIIIb.TabIndex = 43;
            this.ccsLabelTerraincategoryIIIb.Text = "__Zones urbanisees ou industtreielles; bocage dense; vergers";
            this.ccsLabelTerraincategoryIIIa.AutoSize = true;
            this.ccsLabelTerraincategoryIIIa.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryIIIa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryIIIa.Location = new System.Drawing.Point(56, 120);
            this.ccsLabelTerraincategoryIIIa.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategoryIIIa.Name = "ccsLabelTerraincategoryIIIa";
            this.ccsLabelTerraincategoryIIIa.Size = new System.Drawing.Size(309, 15);
            this.ccsLabelTerraincategoryIIIa.TabIndex = 42;
            this.ccsLabelTerraincategoryIIIa.Text = "__Campagne avec des haies; vignobles; bocage; habit disperse";
            this.ccsLabelTerraincategoryII.AutoSize = true;
            this.ccsLabelTerraincategoryII.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryII.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryII.Location = new System.Drawing.Point(56, 76);
            this.ccsLabelTerraincategoryII.MaximumSize = new System.Drawing.Size(350, 100);
            this.ccsLabelTerraincategoryII.MinimumSize = new System.Drawing.Size(0, 30);
            this.ccsLabelTerraincategoryII.Name = "ccsLabelTerraincategoryII";
            this.ccsLabelTerraincategoryII.Size = new System.Drawing.Size(337, 30);
            this.ccsLabelTerraincategoryII.TabIndex = 41;
            this.ccsLabelTerraincategoryII.Text = "__Rase campagne, avec ou non quelques obstacles isoles (arbres, batiments, etc.) separes les uns des autres de plus 40 fois leur hauteur";
            this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 201);
            this.ccsRadioButtonTerrainCategoryIV.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
            this.ccsRadioButtonTerrainCategoryIV.Size = new System.Drawing.Size(35, 20);
            this.ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
            this.ccsRadioButtonTerrainCategoryIV.Text = "IV";
            this.ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryIIIb.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIIIb.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIIIb.Location = new System.Drawing.Point(12, 157);
            this.ccsRadioButtonTerrainCategoryIIIb.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIIIb.Name = "ccsRadioButtonTerrainCategoryIIIb";
            this.ccsRadioButtonTerrainCategoryIIIb.Size = new System.Drawing.Size(40, 20);
            this.ccsRadioButtonTerrainCategoryIIIb.TabIndex = 39;
            this.ccsRadioButtonTerrainCategoryIIIb.Text = "IIIb";
            this.ccsRadioButtonTerrainCategoryIIIb.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryIIIa.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIIIa.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIIIa.Location = new System.Drawing.Point(12, 114);
            this.ccsRadioButtonTerrainCategoryIIIa.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIIIa.Name = "ccsRadioButtonTerrainCategoryIIIa";
            this.ccsRadioButtonTerrainCategoryIIIa.Size = new System.Drawing.Size(40, 20);
            this.ccsRadioButtonTerrainCategoryIIIa.TabIndex = 38;
            this.ccsRadioButtonTerrainCategoryIIIa.Text = "IIIa";
            this.ccsRadioButtonTerrainCategoryIIIa.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryII.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 71);
            this.ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
            this.ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategoryII.TabIndex = 37;
            this.ccsRadioButtonTerrainCategoryII.Text = "II";
            this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
            this.ccsLabelTerraincategory0.AutoSize = true;
            this.ccsLabelTerraincategory0.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategory0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategory0.Location = new System.Drawing.Point(56, 33);
            this.ccsLabelTerraincategory0.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategory0.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategory0.Name = "ccsLabelTerraincategory0";
            this.ccsLabelTerraincategory0.Size = new System.Drawing.Size(329, 26);
            this.ccsLabelTerraincategory0.TabIndex = 36;
            this.ccsLabelTerraincategory0.Text = "__Mer ou zone cotiere expose  aux vent de mer; lacs et plans d'eau parcourus par le vent sur distance d'au moins 5 km";
            this.ccsRadioButtonTerrainCategoryO.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryO.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryO.Checked = true;
            this.ccsRadioButtonTerrainCategoryO.Location = new System.Drawing.Point(12, 28);
            this.ccsRadioButtonTerrainCategoryO.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryO.Name = "ccsRadioButtonTerrainCategoryO";
            this.ccsRadioButtonTerrainCategoryO.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategoryO.TabIndex = 35;
            this.ccsRadioButtonTerrainCategoryO.TabStop = true;
            this.ccsRadioButtonTerrainCategoryO.Text = "0";
            this.ccsRadioButtonTerrainCategoryO.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            base.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            base.Name = "DLG_FrancePropertiesView";
            this.Size = new System.Drawing.Size(567, 523);
            base.Load += new System.EventHandler(this.DLG_FrancePropertiesView_Load);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsPanelV2Background.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxFrance).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.snowPictureBoxFrance).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Enables only the inputs of the checked mode and then raises
        /// raise_DepartmentChangedEvent. A change between two modes can call it from both the
        /// button losing the check and the one gaining it, and each call reflects whichever button
        /// is checked at that moment.
        /// </summary>
        private void TogleCombosBoxes()
        {
            if (this.ccsRadioButtonFranceMertop.Checked)
            {
                this.ccsComboBoxRegion.Enabled = false;
                this.ccsComboBoxRegionSnow.Enabled = false;
                this.ccsComboBoxCanton.Enabled = true;
                this.ccsComboBoxDepartments.Enabled = true;
                this.ccsLabelRegion.Enabled = false;
                this.ccsLabelDepartment.Enabled = true;
                this.ccsLabelCanton.Enabled = true;
                this.ccsLabelDepartment2.Enabled = false;
                this.ccsComboBoxDeparmtents.Enabled = false;
                // Forcing index 0 fires ccsComboBoxDepartments_SelectedIndexChanged, which fills
                // the canton list for that first department.
                if (this.ccsComboBoxDepartments.SelectedIndex < 0)
                {
                    this.ccsComboBoxDepartments.SelectedIndex = 0;
                }
                this.raise_DepartmentChangedEvent();
                return;
            }
            if (this.ccsRadioButtonFrei.Checked)
            {
                this.ccsComboBoxRegion.Enabled = true;
                this.ccsComboBoxRegionSnow.Enabled = true;
                this.ccsComboBoxCanton.Enabled = false;
                this.ccsComboBoxDepartments.Enabled = false;
                this.ccsLabelRegion.Enabled = true;
                this.ccsLabelDepartment.Enabled = false;
                this.ccsLabelCanton.Enabled = false;
                this.ccsLabelDepartment2.Enabled = false;
                this.ccsComboBoxDeparmtents.Enabled = false;
                // Both region combos are given a selection, so GetProperties in this mode never
                // sees index -1 after a switch.
                if (this.ccsComboBoxRegion.SelectedIndex < 0)
                {
                    this.ccsComboBoxRegion.SelectedIndex = 0;
                }
                if (this.ccsComboBoxRegionSnow.SelectedIndex < 0)
                {
                    this.ccsComboBoxRegionSnow.SelectedIndex = 0;
                }
                this.raise_DepartmentChangedEvent();
                return;
            }
            if (this.ccsRadioButtonDepartments.Checked)
            {
                // The default index is set while the combo is still disabled, before it is enabled
                // below.
                if (this.ccsComboBoxDeparmtents.SelectedIndex < 0)
                {
                    this.ccsComboBoxDeparmtents.SelectedIndex = 0;
                }
                this.ccsComboBoxRegion.Enabled = false;
                this.ccsComboBoxRegionSnow.Enabled = false;
                this.ccsComboBoxCanton.Enabled = false;
                this.ccsComboBoxDepartments.Enabled = false;
                this.ccsLabelRegion.Enabled = false;
                this.ccsLabelDepartment.Enabled = false;
                this.ccsLabelCanton.Enabled = false;
                this.ccsLabelDepartment2.Enabled = true;
                this.ccsComboBoxDeparmtents.Enabled = true;
                this.raise_DepartmentChangedEvent();
                return;
            }
            // Reached only when none of the three mode buttons is checked.
            throw new InvalidOperationException();
        }

        private void FillComboboxes()
        {
            // The empty-list check makes this fill the list only once, however often
            // MakeTranslation runs.
            if (this.ccsComboBoxDepartments.Items.Count == 0)
            {
                if (this._departments == null)
                {
                    this._departments = new HN_FranceDepartments();
                }
                this.ccsComboBoxDepartments.BeginUpdate();
                foreach (HN_Department hn_Department in this._departments.GetDepartmentsList())
                {
                    DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem();
                    if (this.m_translator != null)
                    {
                        // Each department's code is its translation key, with its name as the
                        // fallback text.
                        comboItem.Text = this.m_translator.GetTranslation(hn_Department.getCode(), hn_Department.getName());
                    }
                    else
                    {
                        comboItem.Text = hn_Department.getName();
                    }
                    // The id is stored in Tag and later read back with an (int) unboxing cast in
                    // the change handler, so GetId has to return an int.
                    comboItem.Tag = hn_Department.GetId();
                    this.ccsComboBoxDepartments.Items.Add(comboItem);
                }
                // Selecting the first department fires its change handler, which fills the canton
                // combo. That is why Items[0] exists on the next line, as long as the department
                // list and the first department's cantons are not empty.
                this.ccsComboBoxDepartments.SelectedItem = this.ccsComboBoxDepartments.Items[0];
                this.ccsComboBoxCanton.SelectedItem = this.ccsComboBoxCanton.Items[0];
                this.ccsComboBoxDepartments.EndUpdate();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs TogleCombosBoxes when the control loads, applying the default mode's enabled states
        /// and selections.
        /// </summary>
        private void DLG_FrancePropertiesView_Load(object sender, EventArgs e)
        {
            this.TogleCombosBoxes();
        }

        private void ccsComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._departments == null)
            {
                this._departments = new HN_FranceDepartments();
            }
            // The department id comes from the sender's selected item, so this handler assumes a
            // non-null selection.
            int id = (int)((DevComponents.Editors.ComboItem)((MelneRen.CcsComboBox)sender).SelectedItem).Tag;
            // The old cantons are cleared before refilling, so the list holds only the cantons of
            // the newly selected department.
            this.ccsComboBoxCanton.Items.Clear();
            this.ccsComboBoxCanton.BeginUpdate();
            foreach (HN_Department hn_Department in this._departments.GetCantonsList(id))
            {
                DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem();
                if (this.m_translator != null)
                {
                    comboItem.Text = this.m_translator.GetTranslation(hn_Department.getCode(), hn_Department.getName());
                }
                else
                {
                    comboItem.Text = hn_Department.getName();
                }
                comboItem.Tag = hn_Department.GetId();
                this.ccsComboBoxCanton.Items.Add(comboItem);
            }
            this.ccsComboBoxCanton.EndUpdate();
            // When the department has no cantons, nothing is selected and GetProperties skips the
            // canton branch.
            if (this.ccsComboBoxCanton.Items.Count > 0)
            {
                this.ccsComboBoxCanton.SelectedItem = this.ccsComboBoxCanton.Items[0];
            }
            GC.KeepAlive(this);
        }

        private void ccsRadioButtonFranceMertop_CheckedChanged(object sender, EventArgs e)
        {
            this.TogleCombosBoxes();
        }

        private void ccsRadioButtonFrei_CheckedChanged(object sender, EventArgs e)
        {
            this.TogleCombosBoxes();
        }

        private void ccsRadioButtonDepartments_CheckedChanged(object sender, EventArgs e)
        {
            this.TogleCombosBoxes();
        }

        /// <summary>
        /// Handles a click on the wind map. Switching to the region mode first runs
        /// TogleCombosBoxes, which may set index 0; the clicked id then overrides that selection.
        /// </summary>
        private void onRegionWindClick(object sender, MapControlEventArgs me)
        {
            this.ccsRadioButtonFrei.Checked = true;
            if (me.id > 0.0)
            {
                double itemCount = this.ccsComboBoxRegion.Items.Count;
                double id = me.id;
                // The id is 1-based. With four items, id 3 selects index 2 ("Region 3"), while ids
                // above 4 or at most 0 leave the selection unchanged. Fractional ids are
                // truncated, so 2.7 selects index 1.
                if (id <= itemCount)
                {
                    this.ccsComboBoxRegion.SelectedIndex = (int)id - 1;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Works like the wind handler but on the eight snow items. For example, id 3 selects index
        /// 2 ("Region B1").
        /// </summary>
        private void onRegionSnowClick(object sender, MapControlEventArgs me)
        {
            this.ccsRadioButtonFrei.Checked = true;
            if (me.id > 0.0)
            {
                double itemCount = this.ccsComboBoxRegionSnow.Items.Count;
                double id = me.id;
                if (id <= itemCount)
                {
                    this.ccsComboBoxRegionSnow.SelectedIndex = (int)id - 1;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Needs MakeTranslation to have run first, because m_translator is read without a null
        /// check.
        /// </summary>
        private void ccsButtonZoom_Click(object sender, EventArgs e)
        {
            string str = "_Map";
            string str2 = "_Close";
            str2 = this.m_translator.GetTranslation("ccsButtonClose", str2);
            if (this._Norm_FD_DTU_365_P3_2010_10)
            {
                str = this.m_translator.GetTranslation("comboItemFrance_FD_DTU_365_P3_2010_10", str);
            }
            else
            {
                str = this.m_translator.GetTranslation("comboItemFrance", str);
            }
            base.Focus();
            if (sender != null)
            {
                Control control = (Control)sender;
                // The sender's Name decides which map opens. The snow button and snow picture open
                // the snow map; the wind controls, or a null sender, open the wind map.
                if (control.Name == "snowCcsButtonZoom" || control.Name == "snowPictureBoxFrance")
                {
                    DLG_FranceMapSnow dlg_FranceMapSnow = new DLG_FranceMapSnow(str, str2);
                    dlg_FranceMapSnow.RegionClick += this.onRegionSnowClick;
                    // ShowDialog blocks, so any RegionClick from the map updates the combos before
                    // this handler returns.
                    dlg_FranceMapSnow.ShowDialog();
                    GC.KeepAlive(this);
                    return;
                }
            }
            DLG_FranceMap dlg_FranceMap = new DLG_FranceMap(str, str2);
            dlg_FranceMap.RegionClick += this.onRegionWindClick;
            dlg_FranceMap.ShowDialog();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A change of canton changes the zone and altitude results, so listeners are notified.
        /// </summary>
        private void ccsComboBoxCanton_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.raise_DepartmentChangedEvent();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Base disposal runs in finally, so the control is released even if disposing the
                // container throws.
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
