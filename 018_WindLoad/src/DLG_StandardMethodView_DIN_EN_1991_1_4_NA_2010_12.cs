/*
 * A WinForms user control lets the user pick a wind zone and a terrain category, and returns them
 * as integers and as translation entries. The zone is either chosen directly with radio buttons 1
 * to 4, or taken from a city that the user picks after choosing a state. All five zone buttons
 * share one handler, which enables the state and city controls only for the City option. Choosing
 * a state refills the city list from HN_GermanDepartments, and region clicks on the map dialog
 * check a zone button. GetTransID, GetTransArea and Trans_Canton call m_translator without a null
 * check, so MakeTranslation must run with a translator before they are used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad {
	/// <summary>
	/// No selection is cached; every getter reads the radio buttons and combo items at the moment
	/// it is called.
	/// </summary>
	class DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12 : UserControl {
		/// <summary>
		/// Stays null until MakeTranslation gets a non-null translator; until then combo items show
		/// raw department names.
		/// </summary>
		HN_Translator m_translator = null;
		/// <summary>
		/// Passed, together with m_close_name, to DLG_GermanyMap.Init each time the map dialog
		/// opens.
		/// </summary>
		string m_caption;
		/// <summary>
		/// Supplies states and cities keyed by the integer ids stored in each combo item's Tag;
		/// released in Dispose.
		/// </summary>
		HN_GermanDepartments m_Departments;
		System.Windows.Forms.ToolTip toolTip1;
		string m_close_name = null;

		System.Windows.Forms.Button ccsButtonZoom;
		private System.Windows.Forms.Panel ccsPanelV2Background;
		private System.Windows.Forms.RadioButton ccsRadioButtonWindZone1;
		private System.Windows.Forms.RadioButton ccsRadioButtonWindZone2;
		private System.Windows.Forms.RadioButton ccsRadioButtonWindZone3;
		private System.Windows.Forms.RadioButton ccsRadioButtonWindZone4;
		private System.Windows.Forms.RadioButton ccsRadioButtonWindZoneUnset;
		private System.Windows.Forms.Label ccsLabelState;
		private System.Windows.Forms.Label ccsLabelCity;
		private MelneRen.CcsComboBox ccsComboBoxState;
		private MelneRen.CcsComboBox ccsComboBoxCity;
		private System.Windows.Forms.GroupBox ccsGroupBoxWindZones;
		private System.Windows.Forms.PictureBox pictureBoxGermany;
		private System.Windows.Forms.GroupBox ccsGroupBoxTerrainCat;
		private System.Windows.Forms.RadioButton ccsRadioButtonTerrCat1;
		private System.Windows.Forms.RadioButton ccsRadioButtonTerrCat2;
		private System.Windows.Forms.RadioButton ccsRadioButtonTerrCat3;
		private System.Windows.Forms.RadioButton ccsRadioButtonTerrCat4;
		private System.ComponentModel.IContainer components;

		#region Initialization
		/// <summary>
		/// If InitializeComponent or the department store throws, the half-built control is
		/// disposed before the exception is rethrown.
		/// </summary>
		public DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12(string caption, string close_name) {
			try {
				InitializeComponent();
		
				// Save the parameters passed in
				m_caption = caption;
				m_close_name = close_name;

				// Create the German Departments
				m_Departments = new HN_GermanDepartments();
			}
			catch {
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// For the City option the zone comes from the selected city's department: an item whose
		/// Tag is 12 returns GetDistrict(12).getZone(). If no city is selected, or no button is
		/// checked, the result is -1.
		/// </summary>
		public int GetWindZone() {
			if (ccsRadioButtonWindZone1.Checked)
				return 1;
			else if (ccsRadioButtonWindZone2.Checked)
				return 2;
			else if (ccsRadioButtonWindZone3.Checked)
				return 3;
			else if (ccsRadioButtonWindZone4.Checked)
				return 4;
			else if (ccsRadioButtonWindZoneUnset.Checked) {
				Object item = ccsComboBoxCity.SelectedItem;
				if (item != null) {
					// The Tag holds the department id stored when the city list was filled.
					int id = (int)((DevComponents.Editors.ComboItem)item).Tag;
					HN_Department department = m_Departments.GetDistrict(id);
					return department.getZone();
				}
				else
					return -1;		// Bad zone setup
			}
			else
				return -1;	// Bad zone setup
		}

		public int GetTerraincategory() {
			if (ccsRadioButtonTerrCat1.Checked)
				return (int)sing.Terrain_Cat.e_Terr_Cat1;
			else if (ccsRadioButtonTerrCat2.Checked)
				return (int)sing.Terrain_Cat.e_Terr_Cat2;
			else if (ccsRadioButtonTerrCat3.Checked)
				return (int)sing.Terrain_Cat.e_Terr_Cat3;
			else if (ccsRadioButtonTerrCat4.Checked)
				return (int)sing.Terrain_Cat.e_Terr_Cat4;
			else
				return (int)sing.Terrain_Cat.e_Terr_Cat_UNDEF;
		}
		/// <summary>
		/// Gives -1 unless the City option is active and a city is selected; GetTransID and
		/// GetTransArea treat -1 as no city.
		/// </summary>
		public int GetCity() {
			if (ccsRadioButtonWindZoneUnset.Checked) {
				if (ccsComboBoxCity.SelectedItem != null) {
					return (int)((DevComponents.Editors.ComboItem)ccsComboBoxCity.SelectedItem).Tag;
				}
			}

			return -1;	// Bad city
		}
		/// <summary>
		/// The selected state item is cast without a null check, so a state must be selected while
		/// the City option is active.
		/// </summary>
		public int GetState() {
			if (ccsRadioButtonWindZoneUnset.Checked) {
				return (int)((DevComponents.Editors.ComboItem)ccsComboBoxState.SelectedItem).Tag;
			}
			return -1;	// Bad state
		}

		/// <summary>
		/// Goes from city id to department to the translation keyed by the department code; a break
		/// at any step returns -1.
		/// </summary>
		public int GetTransID() {
			// Get the city id from the combo box
			int city = GetCity();
			if (city < 0)
				return -1;

			// Lookup the department for that city ID
			HN_Department department = m_Departments.GetDistrict(city);
			if (department == null) {
				return -1;
			}
			// if we have a translation, set the ID
			TranslationData trans = m_translator.GetTranslationData(department.getCode());
			if (trans == null) {
				return -1;
			}
			return trans.TransID;
		}

		// added for translation alignement purpose
		public string GetTransArea() {
			// Get the city id from the combo box
			int city = GetCity();
			// No city gives "???", while a missing department or translation gives "", so callers
			// can tell the two cases apart.
			if (city < 0)
				return "???";

			// Lookup the department for that city ID
			HN_Department department = m_Departments.GetDistrict(city);
			if (department == null) {
				return "";
			}
			// if we have a translation, set the ID
			TranslationData trans = m_translator.GetTranslationData(department.getCode());
			if (trans == null) {
				return "";
			}
			return trans.TransGroup;
		}
		public TranslationData Trans_Canton() {
			// Get the state id from the combo box
			int state= GetState();
			if (state< 0)
				return null;

			// Lookup the department for that state ID
			foreach (HN_Department department in m_Departments.GetDepartmentsList()) {
				if (department.GetId() == state) {
					// if we have a translation, set the ID
					return m_translator.GetTranslationData(department.getCode());
				}
			}
			return null;
		}
		public TranslationData Trans_TerrainCat() {
			if (m_translator == null)
				return null;

			// If no category button is checked, ctrlName stays null and is passed to the
			// translator as is.
			string ctrlName = null;

			if (ccsRadioButtonTerrCat1.Checked) { ctrlName = ccsRadioButtonTerrCat1.Name; }
			else if (ccsRadioButtonTerrCat2.Checked) { ctrlName = ccsRadioButtonTerrCat2.Name; }
			else if (ccsRadioButtonTerrCat3.Checked) { ctrlName = ccsRadioButtonTerrCat3.Name; }
			else if (ccsRadioButtonTerrCat4.Checked) { ctrlName = ccsRadioButtonTerrCat4.Name; }

			return m_translator.GetTranslationData(ctrlName);
		}

		public TranslationData Trans_WindZone() {
			if (m_translator == null)
				return null;

			// The key is the checked button's control Name; this includes the City button.
			string ctrlName = null;

			// added for translation alignement purpose
			if (ccsRadioButtonWindZone1.Checked) { ctrlName = ccsRadioButtonWindZone1.Name; }
			else if (ccsRadioButtonWindZone2.Checked) { ctrlName = ccsRadioButtonWindZone2.Name; }
			else if (ccsRadioButtonWindZone3.Checked) { ctrlName = ccsRadioButtonWindZone3.Name; }
			else if (ccsRadioButtonWindZone4.Checked) { ctrlName = ccsRadioButtonWindZone4.Name; }
			else if (ccsRadioButtonWindZoneUnset.Checked) { ctrlName = ccsRadioButtonWindZoneUnset.Name; }

			return m_translator.GetTranslationData(ctrlName);
		}
		
		/// <summary>
		/// A zone of 5 selects the City option. Other values outside 1 to 5 keep the current
		/// choice. ToggleCityState runs even when no check changed, so the combos still match the
		/// selection.
		/// </summary>
		public void SetWindZone(int zone) {
			switch (zone) {
				case 1: ccsRadioButtonWindZone1.Checked = true; break;
				case 2: ccsRadioButtonWindZone2.Checked = true; break;
				case 3: ccsRadioButtonWindZone3.Checked = true; break;
				case 4: ccsRadioButtonWindZone4.Checked = true; break;
				case 5: ccsRadioButtonWindZoneUnset.Checked = true; break;
			}
			ToggleCityState();
		}
		/// <summary>
		/// A value that matches none of the four categories leaves the current selection unchanged.
		/// </summary>
		public void SetTerrainCategory(int category) {
			switch (category) {
				case (int)sing.Terrain_Cat.e_Terr_Cat1: ccsRadioButtonTerrCat1.Checked = true; break;
				case (int)sing.Terrain_Cat.e_Terr_Cat2: ccsRadioButtonTerrCat2.Checked = true; break;
				case (int)sing.Terrain_Cat.e_Terr_Cat3: ccsRadioButtonTerrCat3.Checked = true; break;
				case (int)sing.Terrain_Cat.e_Terr_Cat4: ccsRadioButtonTerrCat4.Checked = true; break;
			}
		}
		public void SetCity( int city) {
			// Nothing to do
		}

		/// <summary>
		/// Each caption is looked up by control Name, with its current text as the default. A null
		/// translator leaves both the captions and m_translator unchanged.
		/// </summary>
		public void MakeTranslation(HN_Translator translator) {
			if (translator != null) {
				m_translator = translator;	// remember the translator object

				// Translate the GroupBoxes
				ccsGroupBoxWindZones.Text = translator.GetTranslation(ccsGroupBoxWindZones.Name, ccsGroupBoxWindZones.Text);

				// Translate all the radio buttons
				ccsRadioButtonWindZone1.Text = translator.GetTranslation(ccsRadioButtonWindZone1.Name, ccsRadioButtonWindZone1.Text);
				ccsRadioButtonWindZone2.Text = translator.GetTranslation(ccsRadioButtonWindZone2.Name, ccsRadioButtonWindZone2.Text);
				ccsRadioButtonWindZone3.Text = translator.GetTranslation(ccsRadioButtonWindZone3.Name, ccsRadioButtonWindZone3.Text);
				ccsRadioButtonWindZone4.Text = translator.GetTranslation(ccsRadioButtonWindZone4.Name, ccsRadioButtonWindZone4.Text);
				ccsRadioButtonWindZoneUnset.Text = translator.GetTranslation(ccsRadioButtonWindZoneUnset.Name, ccsRadioButtonWindZoneUnset.Text);

				ccsLabelState.Text = translator.GetTranslation(ccsLabelState.Name, ccsLabelState.Text);
				ccsLabelCity.Text = translator.GetTranslation(ccsLabelCity.Name, ccsLabelCity.Text);

				ccsGroupBoxTerrainCat.Text = translator.GetTranslation(ccsGroupBoxTerrainCat.Name, ccsGroupBoxTerrainCat.Text);
				ccsRadioButtonTerrCat1.Text = translator.GetTranslation(ccsRadioButtonTerrCat1.Name, ccsRadioButtonTerrCat1.Text);
				ccsRadioButtonTerrCat2.Text = translator.GetTranslation(ccsRadioButtonTerrCat2.Name, ccsRadioButtonTerrCat2.Text);
				ccsRadioButtonTerrCat3.Text = translator.GetTranslation(ccsRadioButtonTerrCat3.Name, ccsRadioButtonTerrCat3.Text);
				ccsRadioButtonTerrCat4.Text = translator.GetTranslation(ccsRadioButtonTerrCat4.Name, ccsRadioButtonTerrCat4.Text);

				// The tooltip key is not a control name; a single space is used when no
				// translation exists.
				toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
			}
		}

		#endregion

		#region Windows Form Designer generated code

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// base.Dispose(true) runs in finally, so base cleanup still happens if disposing
				// the components or departments throws.
				try {
					if (components != null) {
						components.Dispose();
					}

					if (m_Departments != null)
						((IDisposable)m_Departments).Dispose();
				}
				finally {
					base.Dispose( true );
				}
			}
			else
				base.Dispose(false);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12));
			this.ccsPanelV2Background = new System.Windows.Forms.Panel();
			this.ccsGroupBoxTerrainCat = new System.Windows.Forms.GroupBox();
			this.ccsRadioButtonTerrCat4 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrCat3 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrCat2 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrCat1 = new System.Windows.Forms.RadioButton();
			this.ccsGroupBoxWindZones = new System.Windows.Forms.GroupBox();
			this.ccsButtonZoom = new System.Windows.Forms.Button();
			this.pictureBoxGermany = new System.Windows.Forms.PictureBox();
			this.ccsComboBoxCity = new MelneRen.CcsComboBox();
			this.ccsComboBoxState = new MelneRen.CcsComboBox();
			this.ccsLabelCity = new System.Windows.Forms.Label();
			this.ccsLabelState = new System.Windows.Forms.Label();
			this.ccsRadioButtonWindZoneUnset = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZone4 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZone3 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZone2 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZone1 = new System.Windows.Forms.RadioButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ccsPanelV2Background.SuspendLayout();
			this.ccsGroupBoxTerrainCat.SuspendLayout();
			this.ccsGroupBoxWindZones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGermany)).BeginInit();
			this.SuspendLayout();
			// 
			// ccsPanelV2Background
			// 
			this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCat);
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxWindZones);
			this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV2Background.Name = "ccsPanelV2Background";
			this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
			this.ccsPanelV2Background.TabIndex = 0;
			// 
			// ccsGroupBoxTerrainCat
			// 
			this.ccsGroupBoxTerrainCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ccsGroupBoxTerrainCat.Controls.Add(this.ccsRadioButtonTerrCat4);
			this.ccsGroupBoxTerrainCat.Controls.Add(this.ccsRadioButtonTerrCat3);
			this.ccsGroupBoxTerrainCat.Controls.Add(this.ccsRadioButtonTerrCat2);
			this.ccsGroupBoxTerrainCat.Controls.Add(this.ccsRadioButtonTerrCat1);
			this.ccsGroupBoxTerrainCat.Location = new System.Drawing.Point(8, 203);
			this.ccsGroupBoxTerrainCat.Name = "ccsGroupBoxTerrainCat";
			this.ccsGroupBoxTerrainCat.Size = new System.Drawing.Size(415, 198);
			this.ccsGroupBoxTerrainCat.TabIndex = 50;
			this.ccsGroupBoxTerrainCat.TabStop = false;
			this.ccsGroupBoxTerrainCat.Text = "__Terrain categories";
			// 
			// ccsRadioButtonTerrCat4
			// 
			this.ccsRadioButtonTerrCat4.AutoSize = true;
			this.ccsRadioButtonTerrCat4.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrCat4.Location = new System.Drawing.Point(12, 116);
			this.ccsRadioButtonTerrCat4.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrCat4.Name = "ccsRadioButtonTerrCat4";
			this.ccsRadioButtonTerrCat4.Size = new System.Drawing.Size(140, 20);
			this.ccsRadioButtonTerrCat4.TabIndex = 53;
			this.ccsRadioButtonTerrCat4.Text = "__Gelandekategorien IV";
			this.ccsRadioButtonTerrCat4.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrCat3
			// 
			this.ccsRadioButtonTerrCat3.AutoSize = true;
			this.ccsRadioButtonTerrCat3.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrCat3.Location = new System.Drawing.Point(12, 84);
			this.ccsRadioButtonTerrCat3.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrCat3.Name = "ccsRadioButtonTerrCat3";
			this.ccsRadioButtonTerrCat3.Size = new System.Drawing.Size(139, 20);
			this.ccsRadioButtonTerrCat3.TabIndex = 52;
			this.ccsRadioButtonTerrCat3.Text = "__Gelandekategorien III";
			this.ccsRadioButtonTerrCat3.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrCat2
			// 
			this.ccsRadioButtonTerrCat2.AutoSize = true;
			this.ccsRadioButtonTerrCat2.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrCat2.Location = new System.Drawing.Point(12, 52);
			this.ccsRadioButtonTerrCat2.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrCat2.Name = "ccsRadioButtonTerrCat2";
			this.ccsRadioButtonTerrCat2.Size = new System.Drawing.Size(136, 20);
			this.ccsRadioButtonTerrCat2.TabIndex = 51;
			this.ccsRadioButtonTerrCat2.Text = "__Gelandekategorien II";
			this.ccsRadioButtonTerrCat2.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrCat1
			// 
			this.ccsRadioButtonTerrCat1.AutoSize = true;
			this.ccsRadioButtonTerrCat1.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrCat1.Checked = true;
			this.ccsRadioButtonTerrCat1.Location = new System.Drawing.Point(12, 20);
			this.ccsRadioButtonTerrCat1.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrCat1.Name = "ccsRadioButtonTerrCat1";
			this.ccsRadioButtonTerrCat1.Size = new System.Drawing.Size(133, 20);
			this.ccsRadioButtonTerrCat1.TabIndex = 50;
			this.ccsRadioButtonTerrCat1.TabStop = true;
			this.ccsRadioButtonTerrCat1.Text = "__Gelandekategorien I";
			this.ccsRadioButtonTerrCat1.UseVisualStyleBackColor = false;
			// 
			// ccsGroupBoxWindZones
			// 
			this.ccsGroupBoxWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsButtonZoom);
			this.ccsGroupBoxWindZones.Controls.Add(this.pictureBoxGermany);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsComboBoxCity);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsComboBoxState);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsLabelCity);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsLabelState);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsRadioButtonWindZoneUnset);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsRadioButtonWindZone4);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsRadioButtonWindZone3);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsRadioButtonWindZone2);
			this.ccsGroupBoxWindZones.Controls.Add(this.ccsRadioButtonWindZone1);
			this.ccsGroupBoxWindZones.Location = new System.Drawing.Point(8, 6);
			this.ccsGroupBoxWindZones.Name = "ccsGroupBoxWindZones";
			this.ccsGroupBoxWindZones.Size = new System.Drawing.Size(415, 190);
			this.ccsGroupBoxWindZones.TabIndex = 49;
			this.ccsGroupBoxWindZones.TabStop = false;
			this.ccsGroupBoxWindZones.Text = "__Wind Zones";
			// 
			// ccsButtonZoom
			// 
			this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
			this.ccsButtonZoom.Location = new System.Drawing.Point(361, 147);
			this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonZoom.Name = "ccsButtonZoom";
			this.ccsButtonZoom.Size = new System.Drawing.Size(25, 20);
			this.ccsButtonZoom.TabIndex = 57;
			this.ccsButtonZoom.Text = " ";
			this.ccsButtonZoom.UseVisualStyleBackColor = false;
			this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
			// 
			// pictureBoxGermany
			// 
			this.pictureBoxGermany.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxGermany.BackgroundImage")));
			this.pictureBoxGermany.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxGermany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxGermany.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxGermany.Location = new System.Drawing.Point(274, 11);
			this.pictureBoxGermany.Name = "pictureBoxGermany";
			this.pictureBoxGermany.Size = new System.Drawing.Size(112, 133);
			this.pictureBoxGermany.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxGermany.TabIndex = 56;
			this.pictureBoxGermany.TabStop = false;
			this.pictureBoxGermany.Click += new System.EventHandler(this.pictureBoxGermany_Click);
			this.pictureBoxGermany.DoubleClick += new System.EventHandler(this.pictureBoxGermany_Click);
			// 
			// ccsComboBoxCity
			// 
			this.ccsComboBoxCity.AutoSizeDropDown = true;
			this.ccsComboBoxCity.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.ccsComboBoxCity.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsComboBoxCity.DisplayMember = "Text";
			this.ccsComboBoxCity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ccsComboBoxCity.DropDownHeight = 200;
			this.ccsComboBoxCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ccsComboBoxCity.Enabled = false;
			this.ccsComboBoxCity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ccsComboBoxCity.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.ccsComboBoxCity.FormattingEnabled = true;
			this.ccsComboBoxCity.IntegralHeight = false;
			this.ccsComboBoxCity.IsStandalone = false;
			this.ccsComboBoxCity.ItemHeight = 14;
			this.ccsComboBoxCity.Location = new System.Drawing.Point(132, 157);
			this.ccsComboBoxCity.MaxDropDownItems = 60;
			this.ccsComboBoxCity.Name = "ccsComboBoxCity";
			this.ccsComboBoxCity.Size = new System.Drawing.Size(133, 20);
			this.ccsComboBoxCity.Sorted = true;
			this.ccsComboBoxCity.TabIndex = 55;
			// 
			// ccsComboBoxState
			// 
			this.ccsComboBoxState.AutoSizeDropDown = true;
			this.ccsComboBoxState.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.ccsComboBoxState.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsComboBoxState.DisplayMember = "Text";
			this.ccsComboBoxState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ccsComboBoxState.DropDownHeight = 200;
			this.ccsComboBoxState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ccsComboBoxState.Enabled = false;
			this.ccsComboBoxState.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ccsComboBoxState.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.ccsComboBoxState.FormattingEnabled = true;
			this.ccsComboBoxState.IntegralHeight = false;
			this.ccsComboBoxState.IsStandalone = false;
			this.ccsComboBoxState.ItemHeight = 14;
			this.ccsComboBoxState.Location = new System.Drawing.Point(132, 135);
			this.ccsComboBoxState.MaxDropDownItems = 60;
			this.ccsComboBoxState.Name = "ccsComboBoxState";
			this.ccsComboBoxState.Size = new System.Drawing.Size(133, 20);
			this.ccsComboBoxState.Sorted = true;
			this.ccsComboBoxState.TabIndex = 53;
			this.ccsComboBoxState.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxState_SelectedIndexChanged);
			// 
			// ccsLabelCity
			// 
			this.ccsLabelCity.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelCity.Enabled = false;
			this.ccsLabelCity.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelCity.Location = new System.Drawing.Point(10, 159);
			this.ccsLabelCity.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelCity.Name = "ccsLabelCity";
			this.ccsLabelCity.Size = new System.Drawing.Size(117, 15);
			this.ccsLabelCity.TabIndex = 52;
			this.ccsLabelCity.Text = "__District/City/Region";
			// 
			// ccsLabelState
			// 
			this.ccsLabelState.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelState.Enabled = false;
			this.ccsLabelState.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelState.Location = new System.Drawing.Point(10, 137);
			this.ccsLabelState.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelState.Name = "ccsLabelState";
			this.ccsLabelState.Size = new System.Drawing.Size(116, 15);
			this.ccsLabelState.TabIndex = 51;
			this.ccsLabelState.Text = "__Federal State";
			// 
			// ccsRadioButtonWindZoneUnset
			// 
			this.ccsRadioButtonWindZoneUnset.AutoSize = true;
			this.ccsRadioButtonWindZoneUnset.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZoneUnset.Location = new System.Drawing.Point(11, 109);
			this.ccsRadioButtonWindZoneUnset.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZoneUnset.Name = "ccsRadioButtonWindZoneUnset";
			this.ccsRadioButtonWindZoneUnset.Size = new System.Drawing.Size(54, 20);
			this.ccsRadioButtonWindZoneUnset.TabIndex = 50;
			this.ccsRadioButtonWindZoneUnset.Text = "__City";
			this.ccsRadioButtonWindZoneUnset.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZoneUnset.CheckedChanged += new System.EventHandler(this.ccsRadioButtonWindZone1_CheckedChanged);
			// 
			// ccsRadioButtonWindZone4
			// 
			this.ccsRadioButtonWindZone4.AutoSize = true;
			this.ccsRadioButtonWindZone4.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZone4.Location = new System.Drawing.Point(11, 85);
			this.ccsRadioButtonWindZone4.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZone4.Name = "ccsRadioButtonWindZone4";
			this.ccsRadioButtonWindZone4.Size = new System.Drawing.Size(99, 20);
			this.ccsRadioButtonWindZone4.TabIndex = 49;
			this.ccsRadioButtonWindZone4.Text = "__Wind Zone 4";
			this.ccsRadioButtonWindZone4.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZone4.CheckedChanged += new System.EventHandler(this.ccsRadioButtonWindZone1_CheckedChanged);
			// 
			// ccsRadioButtonWindZone3
			// 
			this.ccsRadioButtonWindZone3.AutoSize = true;
			this.ccsRadioButtonWindZone3.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZone3.Location = new System.Drawing.Point(11, 63);
			this.ccsRadioButtonWindZone3.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZone3.Name = "ccsRadioButtonWindZone3";
			this.ccsRadioButtonWindZone3.Size = new System.Drawing.Size(99, 20);
			this.ccsRadioButtonWindZone3.TabIndex = 48;
			this.ccsRadioButtonWindZone3.Text = "__Wind Zone 3";
			this.ccsRadioButtonWindZone3.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZone3.CheckedChanged += new System.EventHandler(this.ccsRadioButtonWindZone1_CheckedChanged);
			// 
			// ccsRadioButtonWindZone2
			// 
			this.ccsRadioButtonWindZone2.AutoSize = true;
			this.ccsRadioButtonWindZone2.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZone2.Location = new System.Drawing.Point(11, 41);
			this.ccsRadioButtonWindZone2.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZone2.Name = "ccsRadioButtonWindZone2";
			this.ccsRadioButtonWindZone2.Size = new System.Drawing.Size(99, 20);
			this.ccsRadioButtonWindZone2.TabIndex = 47;
			this.ccsRadioButtonWindZone2.Text = "__Wind Zone 2";
			this.ccsRadioButtonWindZone2.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZone2.CheckedChanged += new System.EventHandler(this.ccsRadioButtonWindZone1_CheckedChanged);
			// 
			// ccsRadioButtonWindZone1
			// 
			this.ccsRadioButtonWindZone1.AutoSize = true;
			this.ccsRadioButtonWindZone1.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZone1.Checked = true;
			this.ccsRadioButtonWindZone1.Location = new System.Drawing.Point(11, 19);
			this.ccsRadioButtonWindZone1.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZone1.Name = "ccsRadioButtonWindZone1";
			this.ccsRadioButtonWindZone1.Size = new System.Drawing.Size(99, 20);
			this.ccsRadioButtonWindZone1.TabIndex = 46;
			this.ccsRadioButtonWindZone1.TabStop = true;
			this.ccsRadioButtonWindZone1.Text = "__Wind Zone 1";
			this.ccsRadioButtonWindZone1.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZone1.CheckedChanged += new System.EventHandler(this.ccsRadioButtonWindZone1_CheckedChanged);
			// 
			// DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.ccsPanelV2Background);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12";
			this.Size = new System.Drawing.Size(427, 403);
			this.ccsPanelV2Background.ResumeLayout(false);
			this.ccsGroupBoxTerrainCat.ResumeLayout(false);
			this.ccsGroupBoxTerrainCat.PerformLayout();
			this.ccsGroupBoxWindZones.ResumeLayout(false);
			this.ccsGroupBoxWindZones.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGermany)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		/// <summary>
		/// Fires for both the button that loses its check and the one that gains it; each call
		/// reads the current City state again.
		/// </summary>
		private void ccsRadioButtonWindZone1_CheckedChanged(object sender, EventArgs e) {
			ToggleCityState();
		}

		/// <summary>
		/// Rebuilds the city list for the chosen state id, using translated names when a translator
		/// exists. The new item Tags are what GetCity and GetWindZone read later.
		/// </summary>
		private void ccsComboBoxState_SelectedIndexChanged(object sender, EventArgs e) {
			// Get the state id that has been selected
			int id = (int)((DevComponents.Editors.ComboItem)((MelneRen.CcsComboBox)sender).SelectedItem).Tag;

			// Refresh the city list
			ccsComboBoxCity.Items.Clear();
			foreach (HN_Department department in m_Departments.GetDistrictList(id)) {
				// Add each city of this state with an ID
				DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
				if (m_translator != null) {
					item.Text = m_translator.GetTranslation(department.getCode(), department.getName());
				}
				else {
					item.Text = department.getName();
				}
				item.Tag = department.GetId();
				ccsComboBoxCity.Items.Add(item);
			}
			// Picking the first city means the City option yields a zone, not -1, whenever the
			// state has districts; the combo is Sorted, so this is the first item in sort order.
			if( ccsComboBoxCity.Items.Count >= 1 ) { ccsComboBoxCity.SelectedItem = ccsComboBoxCity.Items[0]; }
		}

		/// <summary>
		/// Opens the map as a modal dialog; a region click there calls onRegionClick before the
		/// dialog closes.
		/// </summary>
		private void pictureBoxGermany_Click(object sender, EventArgs e) {
			// Spawn the Germany dialog box
			DLG_GermanyMap dialog = new DLG_GermanyMap();

			dialog.Init(m_caption, m_close_name, DLG_GermanyMap.GermanyMapMode.GMM_Wind);

			// Hook the dialog map click event
			dialog.RegionClick += onRegionClick;

			dialog.ShowDialog();
		}

		/// <summary>
		/// Same flow as a click on the map picture.
		/// </summary>
		private void ccsButtonZoom_Click(object sender, EventArgs e) {
			// Spawn the Germany dialog box
			DLG_GermanyMap dialog = new DLG_GermanyMap();

			dialog.Init(m_caption, m_close_name, DLG_GermanyMap.GermanyMapMode.GMM_Wind);

			// Hook the dialog map click event
			dialog.RegionClick += onRegionClick;

			dialog.ShowDialog();
		}

		/// <summary>
		/// Only ids 1 to 4 check a zone button; any other id is ignored, so the map can never
		/// select the City option.
		/// </summary>
		private void onRegionClick(object sender ,MapControlEventArgs me)
		{
			switch (me.id)
			{
				case 1:  ccsRadioButtonWindZone1.Checked = true; break;
				case 2:  ccsRadioButtonWindZone2.Checked = true; break;
				case 3:  ccsRadioButtonWindZone3.Checked = true; break;
				case 4:  ccsRadioButtonWindZone4.Checked = true; break;
			}
		}

		/// <summary>
		/// The labels change together with the combos, so the state and city controls look active
		/// only for the City option.
		/// </summary>
		private void ToggleCityState() {
			if (ccsRadioButtonWindZoneUnset.Checked) {
				ccsComboBoxCity.Enabled = true;
				ccsComboBoxState.Enabled = true;	
				ccsLabelState.Enabled = true;
				ccsLabelCity.Enabled = true;
			}
			else {
				ccsComboBoxCity.Enabled = false;
				ccsComboBoxState.Enabled = false;
				ccsLabelState.Enabled = false;
				ccsLabelCity.Enabled = false;
			}
		}
		/// <summary>
		/// BeginUpdate and EndUpdate stop redrawing while the state list is rebuilt. Selecting the
		/// first state raises SelectedIndexChanged, which fills the city list. An empty department
		/// list makes Items[0] throw.
		/// </summary>
		private void FillComboboxes() {
			// Modifying the ComboBoxes, disable updating while we add new items
			ccsComboBoxState.BeginUpdate();

			// Refresh the state list
			ccsComboBoxState.Items.Clear();

			foreach (HN_Department department in m_Departments.GetDepartmentsList()) {
				// Add each state with an ID
				DevComponents.Editors.ComboItem item1 = new DevComponents.Editors.ComboItem();
				if (m_translator != null) {
					item1.Text = m_translator.GetTranslation(department.getCode(), department.getName());
				}
				else {
					item1.Text = department.getName();
				}
				item1.Tag = department.GetId();
				ccsComboBoxState.Items.Add(item1);
			}
			ccsComboBoxState.SelectedItem = ccsComboBoxState.Items[0];

			ccsComboBoxState.EndUpdate();
		}
	}
}
