/*
 * Edits one profile combination: it lists the combination's profiles and edits how its thermal
 * value is obtained, its formula and its uncertainty (Uf). The constructor copies the profile
 * list. Init_UI then builds the type combo box from the pre-edit type, selects the item matching
 * the current origin, translates the labels and fills the text boxes. Handlers write changes
 * straight into the combination object and call Update_UI to refresh the text, the read-only
 * states and the formula panel's visibility. m_BlockEvents stays true during setup, so events
 * raised while the controls are being filled do not write back into the model.
 */
using Kernel.dotnet;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Logica di interazione per ProfilesCombination.xaml
    /// </summary>
    public partial class UC_ProfilesCombination : UserControl
	{
		#region Fields
		/// <summary>
		/// Handlers assign to this object directly, so each edit takes effect on it at once.
		/// </summary>
		private HN_ProfilesCombination m_Combination;
		private Kernel.dotnet.Translation.Translation m_Translation;
		#endregion

		#region Properties
		private bool m_EditMode;
		private bool m_BlockEvents;
		/// <summary>
		/// Records which item set BuildComboBox produced. It decides whether the third combo item
		/// means Regression Line or Not in database, and NotInDatabase also disables the combo.
		/// </summary>
		private eComboBoxConfiguration m_ComboBoxConfiguration;

		public ObservableCollection<Tuple<string, string>> Profiles { get; }
		#endregion


		#region Textbox control

		/// <summary>
		/// Matches any run of characters other than digits, '.' and ','. IsTextAllowed is true only
		/// when no such run exists, so "1,5" passes and "1a" fails.
		/// </summary>
		private static readonly Regex _regex = new Regex("[^0-9.,]+");

		private static bool IsTextAllowed(string text)
		{
			return !_regex.IsMatch(text);
		}
		#endregion

		#region Constructor

		public UC_ProfilesCombination(HN_ProfilesCombination combination, Kernel.dotnet.eCombinationThermalValueOrigin TypeBeforeModifications, bool EditMode)
        {
            InitializeComponent();
            // With a null combination only the XAML is loaded: Profiles stays null and no labels,
            // items or values are set.
            if(combination != null)
            {
				m_Combination = combination;
				m_EditMode = EditMode;

				// Items are copied into an observable collection, which then becomes the list
				// box's source.
				Profiles = new ObservableCollection<Tuple<string, string>>();

				foreach (var item in combination.ProfilesList)
				{
					Profiles.Add(item);
				}

				this.ListBox_ProfilesList.ItemsSource = Profiles;

				Init_UI(TypeBeforeModifications);
			}		
		}

		private void Init_UI(Kernel.dotnet.eCombinationThermalValueOrigin TypeBeforeModifications)
		{
			// Set before the controls are filled, so their TextChanged and SelectionChanged
			// handlers return early instead of writing the initial values back into the model.
			m_BlockEvents = true;
			m_Translation = new Kernel.dotnet.Translation.Translation("UW");

			Init_ComboBox_Type(TypeBeforeModifications);

			this.Label_Type.Content = m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I97_Type, "__Type:");
			this.Label_Formula.Content = m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I98_Formula, "__Formula:");
			this.Label_ProfilesList.Content = m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I99_ProfilesList, "__Profiles List:");

			Update_UI();
			m_BlockEvents = false;
		}

		private void Init_ComboBox_Type(Kernel.dotnet.eCombinationThermalValueOrigin TypeBeforeModifications)
		{
			BuildComboBox(TypeBeforeModifications);
			SelectComboBoxIndex();
		}

		/// <summary>
		/// Items always come in the order Full, Reduced, then a third that depends on the pre-edit
		/// type. For example, ReducedCombination gives two items and FullCombination gives only
		/// one.
		/// </summary>
		private void BuildComboBox(Kernel.dotnet.eCombinationThermalValueOrigin TypeBeforeModifications)
		{
			this.ComboBox_Type.Items.Clear();

			if (TypeBeforeModifications == eCombinationThermalValueOrigin.FullCombination)
			{
				m_ComboBoxConfiguration = eComboBoxConfiguration.FullCombination;
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I90_FullCombination, "__Full Combination"));
			}
			else if (TypeBeforeModifications == eCombinationThermalValueOrigin.ReducedCombination)
			{
				m_ComboBoxConfiguration = eComboBoxConfiguration.ReducedCombination;
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I90_FullCombination, "__Full Combination"));
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I91_ReducedCombination, "__Reduced Combination"));
			}
			else if (TypeBeforeModifications == eCombinationThermalValueOrigin.RegressionLine)
			{
				m_ComboBoxConfiguration = eComboBoxConfiguration.RegressionLine;
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I90_FullCombination, "__Full Combination"));
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I91_ReducedCombination, "__Reduced Combination"));
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I92_RegressionLine, "__Regression Line"));
			}
			else
			{
				m_ComboBoxConfiguration = eComboBoxConfiguration.NotInDatabase;
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I90_FullCombination, "__Full Combination"));
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I91_ReducedCombination, "__Reduced Combination"));
				this.ComboBox_Type.Items.Add(m_Translation.Get(Kernel.dotnet.HLanguages.eLanguageId.I93_NotInDatabase, "__Not in database"));
			}


		}

		/// <summary>
		/// Index 0 is Full and 1 is Reduced. RegressionLine and any other origin select index 2,
		/// the third item, whatever BuildComboBox made it.
		/// </summary>
		private void SelectComboBoxIndex()
		{
			if (m_Combination.OriginThermalValue == eCombinationThermalValueOrigin.FullCombination)
			{
				this.ComboBox_Type.SelectedIndex = 0;
			}
			else if (m_Combination.OriginThermalValue == eCombinationThermalValueOrigin.ReducedCombination)
			{
				this.ComboBox_Type.SelectedIndex = 1;
			}
			else if (m_Combination.OriginThermalValue == eCombinationThermalValueOrigin.RegressionLine)
			{
				this.ComboBox_Type.SelectedIndex = 2;
			}
			else
			{
				this.ComboBox_Type.SelectedIndex = 2;
			}
		}

		#endregion

		#region Event handlers

		private void TextBox_Uf_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			if (m_BlockEvents)
				return;

			// Setting Handled stops WPF from inserting typed text that contains anything other
			// than digits, '.' or ','.
			e.Handled = !IsTextAllowed(e.Text);
		}


		private void TextBox_Formula_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (m_BlockEvents)
				return;
			m_Combination.Formula = this.TextBox_Formula.Text;
		}

		private void TextBox_Uf_LostFocus(object sender, RoutedEventArgs e)
		{
			if (m_BlockEvents)
				return;
			// Commas become dots, then dots are removed from the right until one remains. For
			// example, "1,234.5" becomes "1.234.5" and then "1.2345", which is stored as 1.2345
			// and redisplayed as "1.23".
			string sValue = this.TextBox_Uf.Text.Replace(',', '.');

			int FirstIndex = sValue.IndexOf('.');
			int LastIndex = sValue.LastIndexOf('.');

			while (FirstIndex != LastIndex)
			{
				sValue = sValue.Remove(LastIndex, 1);

				FirstIndex = sValue.IndexOf('.');
				LastIndex = sValue.LastIndexOf('.');
			}

			// Text that does not parse leaves the model unchanged and the text box as typed.
			if (double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var dValue))
			{
				m_Combination.Uncertainty = dValue;
				Update_UI();
			}
		}

        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_BlockEvents)
                return;

            if (this.ComboBox_Type.SelectedIndex == 0)
			{
				m_Combination.OriginThermalValue = eCombinationThermalValueOrigin.FullCombination;
			}
			else if (this.ComboBox_Type.SelectedIndex == 1)
			{
				m_Combination.OriginThermalValue = eCombinationThermalValueOrigin.ReducedCombination;
			}
			else if (this.ComboBox_Type.SelectedIndex == 2 && m_ComboBoxConfiguration == eComboBoxConfiguration.RegressionLine)
			{
				m_Combination.OriginThermalValue = eCombinationThermalValueOrigin.RegressionLine;
			}
			else
			{
				// The third item means Not in database unless the list was built for a regression
				// line, so here it maps to NotExtracted. No selection (index -1) also ends up
				// here.
				m_Combination.OriginThermalValue = eCombinationThermalValueOrigin.NotExtracted;
			}
			// The chosen origin decides the formula panel's visibility and whether Uf is
			// read-only, so the controls are refreshed.
			Update_UI();
		}
		#endregion

		#region Methods

		private void Update_UI()
		{
			// "F2" in the invariant culture gives two decimals and "." as the decimal point, with no
			// group separator (TextBox_Uf_LostFocus would read one as a decimal point).
			this.TextBox_Uf.Text = m_Combination.Uncertainty.ToString("F2", CultureInfo.InvariantCulture);
			this.TextBox_Formula.Text = m_Combination.Formula.ToString();

			// The type can be changed only in edit mode, and not when the items were built for the
			// not-in-database case.
			this.ComboBox_Type.IsEnabled = m_EditMode && m_ComboBoxConfiguration != eComboBoxConfiguration.NotInDatabase;

			// In regression-line mode Uf is always read-only and shows a tooltip asking the user
			// to execute, while the formula is editable only in edit mode. Otherwise the formula
			// panel is hidden and Uf follows edit mode.
			if (m_Combination.OriginThermalValue == eCombinationThermalValueOrigin.RegressionLine)
			{
				this.Panel_Formula.Visibility = Visibility.Visible;
				this.TextBox_Formula.IsReadOnly = !m_EditMode;
				this.TextBox_Uf.IsReadOnly = true;
				this.TextBox_Uf.ToolTip = m_Translation.Get(HLanguages.eLanguageId.I106_PleaseExecuteToUpdateUf, "__Please execute to update Uf.");
			}
			else
			{
				this.Panel_Formula.Visibility = Visibility.Collapsed;
				this.TextBox_Uf.IsReadOnly = !m_EditMode;
				this.TextBox_Uf.ToolTip = null;
			}
		}

		#endregion
	}
}
