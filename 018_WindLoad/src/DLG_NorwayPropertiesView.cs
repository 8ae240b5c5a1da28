/*
 * Lets the user pick Norwegian wind-zone settings: either a county and then a municipality from
 * HN_NorwayDepartments data, or a fixed basic wind velocity from the value list, plus a terrain
 * category. MakeTranslation stores the translator, relabels the controls and fills the county
 * list. Selecting a county refills the municipality list. The two zone radio buttons call
 * TogleCombosBoxes to enable one group and disable the other. The zoom button and picture open a
 * map dialog whose region clicks choose a velocity, and this relies on m_translator having been
 * set by MakeTranslation.
 */
using Kernel;
using Kernel.Model;
using Kernel.Model.StructureDefinition;
using System;
using System.Windows.Forms;

namespace WindLoad
{
	internal partial class DLG_NorwayPropertiesView : HN_IView
	{
		/// <summary>
		/// If InitializeComponent throws, the flag stays false and the partly built control is
		/// disposed before the exception propagates.
		/// </summary>
		public DLG_NorwayPropertiesView()
		{
			bool disposing = false;
			try
			{
				this.InitializeComponent();
				disposing = true;
			}
			finally
			{
				if (!disposing)
				{
					base.Dispose(true);
				}

			}
		}

		/// <summary>
		/// Each lookup passes the current text as its fallback. The translator is kept in
		/// m_translator for FillComboboxes, the county handler and the zoom dialog, so it is
		/// assigned before FillComboboxes runs.
		/// </summary>
		public override void MakeTranslation(HN_Translator translator)
		{
			m_translator = translator;

			ccsRadioButtonNorwayMertop.Text = translator.GetTranslation("ccsRadioButtonNorwayMertopNorway", ccsRadioButtonNorwayMertop.Text);

			ccsLabelDepartment.Text = translator.GetTranslation("ccsLabelDepartmentNorway", ccsLabelDepartment.Text);
			ccsLabelCanton.Text = translator.GetTranslation("ccsLabelCantonNorway", ccsLabelCanton.Text);



			ccsRadioButtonFrei.Text = translator.GetTranslation("ccsRadioButtonFreiNorway", ccsRadioButtonFrei.Text);
			ccsLabelRegion.Text = translator.GetTranslation("ccsLabelRegionNorway", ccsLabelRegion.Text);
			ccsLabel1.Text = translator.GetTranslation("ccsLabelMsNorway", ccsLabel1.Text);

			ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZonesNorway", ccsGroupBoxVWindZones.Text);

			ccsLabelTerraincategory0.Text = translator.GetTranslation("ccsLabelTerraincategory0Norway", ccsLabelTerraincategory0.Text);
			ccsLabelTerraincategoryI.Text = translator.GetTranslation("ccsLabelTerraincategoryINorway", ccsLabelTerraincategoryI.Text);
			ccsLabelTerraincategoryII.Text = translator.GetTranslation("ccsLabelTerraincategoryIINorway", ccsLabelTerraincategoryII.Text);
			ccsLabelTerraincategoryIIIa.Text = translator.GetTranslation("ccsLabelTerraincategoryIIIaNorway", ccsLabelTerraincategoryIIIa.Text);
			ccsLabelTerraincategoryIV.Text = translator.GetTranslation("ccsLabelTerraincategoryIVNorway", ccsLabelTerraincategoryIV.Text);


			ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategoriesNorway", ccsGroupBoxTerrainCategories.Text);

			// The order of these items matters: onRegionClick maps zone id n to index n - 1.
			comboItemRegion1.Text = translator.GetTranslation("NorwaycomboItemRegion1", comboItemRegion1.Text);
			comboItemRegion2.Text = translator.GetTranslation("NorwaycomboItemRegion2", comboItemRegion2.Text);
			comboItemRegion3.Text = translator.GetTranslation("NorwaycomboItemRegion3", comboItemRegion3.Text);
			comboItemRegion4.Text = translator.GetTranslation("NorwaycomboItemRegion4", comboItemRegion4.Text);
			comboItemRegion5.Text = translator.GetTranslation("NorwaycomboItemRegion5", comboItemRegion5.Text);
			comboItemRegion6.Text = translator.GetTranslation("NorwaycomboItemRegion6", comboItemRegion6.Text);
			comboItemRegion7.Text = translator.GetTranslation("NorwaycomboItemRegion7", comboItemRegion7.Text);
			comboItemRegion8.Text = translator.GetTranslation("NorwaycomboItemRegion8", comboItemRegion8.Text);


			toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));

			FillComboboxes();

		}

		/// <summary>
		/// Supplies one norm entry and NormChanged as its handler.
		/// </summary>
		protected override void GetNormHandle(ref object[] items, ref EventHandler handle)
		{
			DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
			item.Text = "NS-EN 1991-1";
			items = new object[] { item };
			handle = NormChanged;
		}

		/// <summary>
		/// When neither radio button is checked, nothing changes. Picking index 0 when nothing is
		/// selected keeps a value in the active combo. On the county combo this also raises
		/// SelectedIndexChanged, which refills the municipalities.
		/// </summary>
		private void TogleCombosBoxes()
		{
			if (ccsRadioButtonNorwayMertop.Checked)
			{
				ccsComboBoxRegion.Enabled = false;
				ccsComboBoxCanton.Enabled = true;
				ccsComboBoxDepartments.Enabled = true;
				ccsLabelRegion.Enabled = false;
				ccsLabel1.Enabled = false;
				ccsLabelDepartment.Enabled = true;
				ccsLabelCanton.Enabled = true;
				if (ccsComboBoxDepartments.SelectedIndex < 0)
				{
					ccsComboBoxDepartments.SelectedIndex = 0;
				}
			}
            else
			{
				if (ccsRadioButtonFrei.Checked)
				{
					ccsComboBoxRegion.Enabled = true;
					ccsComboBoxCanton.Enabled = false;
					ccsComboBoxDepartments.Enabled = false;
					ccsLabel1.Enabled = true;
					ccsLabelRegion.Enabled = true;
					ccsLabelDepartment.Enabled = false;
					ccsLabelCanton.Enabled = false;
					if (ccsComboBoxRegion.SelectedIndex < 0)
					{
						ccsComboBoxRegion.SelectedIndex = 0;
					}
				}
			}
		}

		/// <summary>
		/// Runs only while the county list is empty, so later MakeTranslation calls do not rebuild
		/// or retranslate existing items. Each item's Tag holds the county id that the county
		/// handler reads back.
		/// </summary>
		private void FillComboboxes()
		{
			if (ccsComboBoxDepartments.Items.Count == 0)
			{
				HN_NorwayDepartments departmetns = new HN_NorwayDepartments();
				ccsComboBoxDepartments.BeginUpdate();
				foreach (HN_Department current in departmetns.GetDepartmentsList())
				{
					DevComponents.Editors.ComboItem comboBoxItem = new DevComponents.Editors.ComboItem();
					if (m_translator != null)
					{
						comboBoxItem.Text = m_translator.GetTranslation(current.getCode(), current.getName());
					}
					else
					{
						comboBoxItem.Text = current.getName();
					}
					comboBoxItem.Tag = current.GetId();
					ccsComboBoxDepartments.Items.Add(comboBoxItem);
				}
				// Selecting the first county raises SelectedIndexChanged, which fills the
				// municipality combo, so Items[0] on the next line exists as long as that county
				// has municipalities.
				ccsComboBoxDepartments.SelectedItem = ccsComboBoxDepartments.Items[0];
				ccsComboBoxCanton.SelectedItem = ccsComboBoxCanton.Items[0];
				ccsComboBoxDepartments.EndUpdate();
				departmetns.Dispose();
			}
		}

		/// <summary>
		/// Brings the enabled states in line with the initial radio selection. The municipality
		/// radio starts checked.
		/// </summary>
		private void DLG_NorwayPropertiesView_Load(object sender, EventArgs e)
		{
			TogleCombosBoxes();
		}

		/// <summary>
		/// The Tag set in FillComboboxes is unboxed as an int to ask for that county's
		/// municipalities. The list is cleared first so entries from the previous county do not
		/// remain, and the first entry is then selected, which requires a non-empty list.
		/// </summary>
		private void ccsComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
		{
			HN_NorwayDepartments departments = new HN_NorwayDepartments();
			int selectedItemId = (int)(((DevComponents.Editors.ComboItem)((MelneRen.CcsComboBox)sender).SelectedItem).Tag);
			ccsComboBoxCanton.BeginUpdate();
			ccsComboBoxCanton.Items.Clear();
			foreach (HN_Department current in departments.GetCantonsList(selectedItemId))
			{
				DevComponents.Editors.ComboItem comboBoxItem = new DevComponents.Editors.ComboItem();
				if (m_translator != null)
				{
					comboBoxItem.Text = m_translator.GetTranslation(current.getCode(), current.getName());
				}
				else
				{
					comboBoxItem.Text = current.getName();
				}
				comboBoxItem.Tag = current.GetId();
				ccsComboBoxCanton.Items.Add(comboBoxItem);
			}
			departments.Dispose();
			ccsComboBoxCanton.SelectedItem = ccsComboBoxCanton.Items[0];
			ccsComboBoxCanton.EndUpdate();
		}

		/// <summary>
		/// Switching between the two radio buttons raises both handlers, so the toggle runs twice.
		/// It gives the same result each time.
		/// </summary>
		private void ccsRadioButtonNorwayMertop_CheckedChanged(object sender, EventArgs e)
		{
			TogleCombosBoxes();
		}

		private void ccsRadioButtonFrei_CheckedChanged(object sender, EventArgs e)
		{
			TogleCombosBoxes();
		}

		private void ccsRadioButtonDepartments_CheckedChanged(object sender, EventArgs e)
		{
			TogleCombosBoxes();
		}

		/// <summary>
		/// Checking the velocity radio first enables the value combo. For example, id 3 selects
		/// index 2, whose default text is 24. Ids outside 1 to 8 switch the mode but leave the
		/// selection as it was.
		/// </summary>
		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			ccsRadioButtonFrei.Checked = true;
			double zoneId = me.id;
			if (zoneId > 0.0 && zoneId <= 8.0)
			{
				ccsComboBoxRegion.SelectedIndex = (int)zoneId - 1;
			}
		}

		/// <summary>
		/// Shows the map modally with a translated title and close text. The picture box click uses
		/// this handler too.
		/// </summary>
		private void ccsButtonZoom_Click(object sender, EventArgs e)
		{
			string closingLabel;
			string title = "_Map";
			closingLabel = "_Close";
			closingLabel = m_translator.GetTranslation("ccsButtonClose", closingLabel);
			title = m_translator.GetTranslation("comboItemNorway", title);
			DLG_NorwayMap mapDialog = new DLG_NorwayMap(title, closingLabel);
			mapDialog.RegionClick += new MapControlEventHandler(onRegionClick);
			mapDialog.ShowDialog();
		}

		private void NormChanged(object sender, EventArgs e)
		{
		}

	}
}
