/*
 * Moves the module's settings text in and out of the dialog and keeps the country's native
 * provider and properties view in step. ApplySettings parses the stored text (m_pdata) and pushes
 * country, mode, sizes, Cpe and Cpi choices and pressure values into the controls and fields. A
 * new country item in the list reaches ShowCountry through
 * ccsComboBoxCountries_SelectedIndexChanged, which swaps the provider and its view.
 * GetWindLoadSettings goes the other way, rewriting the stored entries with current values.
 * GetWindLoadResult, GetWindZoneName and GetSnowZoneName all use m_pModuleProvider, so ShowCountry
 * must have run before them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace WindLoad
{
    /// <summary>
    /// The country choice, the settings text and the checks of the module dialog. The settings
    /// text is a list of KEY:VALUE entries each closed by '$' (the form of WindLoadForm's
    /// default). The dialog owns the keys below; every other key (zones, terrain, departments,
    /// translation ids) belongs to the country's provider and is written back as it was read.
    /// </summary>
    public partial class DLG_WindModuleConfig
    {
        /// <summary>
        /// The three values of TYPE_PERMEABILITY, matching indexes 0, 1 and 2 of the internal
        /// pressure list in ApplySettings and GetWindLoadSettings.
        /// </summary>
        private const string PermeabilityClose = "PERMEABILITY_STATUS_CLOSE";
        private const string PermeabilityManual = "PERMEABILITY_STATUS_MANUAL";
        private const string PermeabilityAutomatic = "PERMEABILITY_STATUS_AUTOMATIC";

        /// <summary>
        /// Only entries with a non-negative TransID and a non-empty group are looked up; the others
        /// keep their Name unchanged.
        /// </summary>
        internal void RefreshTranslations()
        {
            foreach (TranslationData entry in m_pTranslator.Entries)
            {
                if (entry.TransID >= 0 && !string.IsNullOrEmpty(entry.TransGroup))
                    entry.Name = Kernel.dotnet.Translation.Translation.Get(entry.TransGroup, entry.TransID, entry.Name);
            }
        }

        /// <summary>
        /// Splits on '$', dropping empty pieces, and cuts each piece at its first colon, so a value
        /// may hold colons. Pieces with no colon or an empty key are dropped; order and duplicates
        /// are kept. Example: "A:1$B:x:y$$:z$" gives (A, "1") and (B, "x:y"); null gives an empty
        /// list.
        /// </summary>
        private static List<KeyValuePair<string, string>> ParseSettings(string text)
        {
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            foreach (string entry in (text ?? "").Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = entry.IndexOf(':');
                if (colon > 0)
                    entries.Add(new KeyValuePair<string, string>(entry.Substring(0, colon), entry.Substring(colon + 1)));
            }
            return entries;
        }

        /// <summary>
        /// False when the key is missing or its text is not an invariant-culture number, so "2.5"
        /// reads but "2,5" does not; value is then 0.
        /// </summary>
        private static bool TryGetNumber(Dictionary<string, string> settings, string key, out double value)
        {
            value = 0.0;
            string text;
            return settings.TryGetValue(key, out text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Round-trip format in the invariant culture, so TryGetNumber reads back the same double,
        /// always with '.' as decimal sign.
        /// </summary>
        private static string Number(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The country of one entry of the country list.
        /// </summary>
        private WindLoadCountry GetCountryOfItem(object item)
        {
            // Any item not named here, comboItemFrance included, yields eLoiOperationnelleFrance.
            if (item == comboItemGermanDin) return WindLoadCountry.eStandardGermany;
            if (item == comboItemGermanEc) return WindLoadCountry.eStandardGermanyEC;
            if (item == comboItemSpain) return WindLoadCountry.eStandardSpain;
            if (item == comboItemPortugal) return WindLoadCountry.eStandardPortugal;
            if (item == comboItemUK) return WindLoadCountry.eStandardUK;
            if (item == comboItemSwitzerland) return WindLoadCountry.eStandardSwizzand;
            if (item == comboItemBelgium) return WindLoadCountry.eStandardBelgium;
            if (item == comboItemNetherlands) return WindLoadCountry.eStandardNetherlands;
            if (item == comboItemNorway) return WindLoadCountry.eStandardNorway;
            if (item == comboItemSweden) return WindLoadCountry.eStandardSweden;
            if (item == comboItemAustria) return WindLoadCountry.eStandardAustria;
            if (item == comboItemDenmark) return WindLoadCountry.eStandardDenmark;
            if (item == comboItemCzech) return WindLoadCountry.eStandardCzech;
            if (item == comboItemSlovenia) return WindLoadCountry.eStandardSlovenia;
            if (item == comboItemHungary) return WindLoadCountry.eStandardHungary;
            if (item == comboItemRomania) return WindLoadCountry.eStandardRomania;
            if (item == comboItemFinland) return WindLoadCountry.eStandardFinland;
            if (item == comboItemItaly) return WindLoadCountry.eStandardItaly;
            if (item == comboItemFrance_FD_DTU_365_P3_2010_10) return WindLoadCountry.eFrance_FD_DTU_365_P3_2010_10;
            return WindLoadCountry.eLoiOperationnelleFrance;
        }

        /// <summary>
        /// Searches the items with GetCountryOfItem rather than a table, so the two mappings cannot
        /// disagree.
        /// </summary>
        private DevComponents.Editors.ComboItem GetItemOfCountry(WindLoadCountry country)
        {
            foreach (DevComponents.Editors.ComboItem item in new DevComponents.Editors.ComboItem[] {
                comboItemFrance, comboItemGermanDin, comboItemGermanEc, comboItemSpain, comboItemPortugal, comboItemUK,
                comboItemSwitzerland, comboItemBelgium, comboItemNetherlands, comboItemNorway, comboItemSweden,
                comboItemAustria, comboItemDenmark, comboItemCzech, comboItemSlovenia, comboItemHungary,
                comboItemRomania, comboItemFinland, comboItemItaly, comboItemFrance_FD_DTU_365_P3_2010_10 })
            {
                if (GetCountryOfItem(item) == country)
                    return item;
            }
            // A code no item matches, such as 42 from a settings text, falls back to the France
            // item.
            return comboItemFrance;
        }

        /// <summary>
        /// A new country gets a new provider and shows that provider's properties view; the view
        /// of the previous country is dropped.
        /// </summary>
        private void ccsComboBoxCountries_SelectedIndexChanged(object sender, EventArgs e)
        {
            object item = ccsComboBoxCountries.SelectedItem;
            if (item == null)
                return;
            WindLoadCountry country = GetCountryOfItem(item);
            // Reselecting the shown country does nothing, but the first call, with no view yet,
            // always builds one.
            if (m_pView != null && country == m_iCountryId)
                return;
            ShowCountry(country);
        }

        /// <summary>
        /// Sets m_iCountryId first, drops the old view and provider, then makes the new provider
        /// before the view, since ProvideView picks the view from the country stored in the
        /// provider.
        /// </summary>
        private unsafe void ShowCountry(WindLoadCountry country)
        {
            m_iCountryId = country;
            HN_IView oldView = m_pView;
            if (oldView != null)
            {
                // Unhooked before Dispose so the old view's events no longer reach this dialog.
                oldView.PropertyChanged -= new CountryControlEventHandler(onPropertyChanged);
                oldView.DepartmentChangedEvent -= new HN_IView.DepartmentChanged(OnDepartmentChangedEvent);
                ccsPanelRight.Controls.Remove(oldView);
                oldView.Dispose();
            }
            if (m_pModuleProvider != null)
                NativeModule.Delete(m_pModuleProvider, 8ul);
            m_pModuleProvider = NativeModule.CreatePanelSettingsProvider(m_pFactory, country);
            m_pView = NativeModule.ProvideView(m_viewFactory, m_pModuleProvider);
            // Layout is suspended while the norm list is handed over and the properties are
            // painted, and resumed before the Cpi list and buttons are rebuilt.
            m_pView.SuspendLayout();
            m_pView.PropertyChanged += new CountryControlEventHandler(onPropertyChanged);
            m_pView.DepartmentChangedEvent += new HN_IView.DepartmentChanged(OnDepartmentChangedEvent);
            m_pView.SetNormComboBox(ccsComboBoxNorms);
            PaintProperties();
            m_pView.ResumeLayout();
            RebuildCpi();
            SetButtons();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Switzerland goes to ValidateSwizz instead of ValidateTextBoxForNumeric; every other
        /// country gets the numeric check.
        /// </summary>
        private void CcsNumericTextBoxHeight_KeyUp(object sender, KeyEventArgs e)
        {
            // The building height is needed by every calculation: an emptied box is refused.
            if (CcsNumericTextBoxHeight.Text.Trim().Length == 0)
            {
                MessageBox.Show(m_please_enter_value_msg, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CcsNumericTextBoxHeight.Focus();
            }
            else if (m_iCountryId == WindLoadCountry.eStandardSwizzand)
                ValidateSwizz();
            else
                ValidateTextBoxForNumeric(sender, 1000.0);
        }

        /// <summary>
        /// The Swiss rule: terrain category IV is offered only for buildings up to 30 m high.
        /// </summary>
        private void ValidateSwizz()
        {
            // The cast gives null for any non-Swiss view, and then nothing is changed.
            Dlg_WU_SwitzerlandPropertiesView swissView = m_pView as Dlg_WU_SwitzerlandPropertiesView;
            if (swissView != null)
                swissView.SetCurrentTerraintCategories(CcsNumericTextBoxHeight.GetNumericValue());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A change of the Spanish reference height checks the building height again.
        /// </summary>
        private void ValidateSpain()
        {
            ValidateTextBoxForNumeric(CcsNumericTextBoxHeight, 1000.0);
        }

        public unsafe int GetWindZoneName()
        {
            return NativeModule.GetWindZoneName(m_pModuleProvider);
        }

        public unsafe int GetSnowZoneName()
        {
            return NativeModule.GetSnowZoneName(m_pModuleProvider);
        }

        /// <summary>
        /// The loads of the current settings, as the module's result text.
        /// </summary>
        public unsafe string GetWindLoadResult()
        {
            // Uses the text from GetWindLoadSettings, so the result follows the controls as they
            // stand, not m_pdata as it was given.
            return NativeModule.CalculateWindLoad(m_pModuleProvider, GetWindLoadSettings());
        }

        /// <summary>
        /// Applies the settings text given by SetSettings: country, mode, building sizes, Cpe and
        /// Cpi choices and the internal pressure values. Without settings the dialog keeps its
        /// defaults.
        /// </summary>
        private void ApplySettings()
        {
            if (string.IsNullOrEmpty(m_pdata))
                return;
            Dictionary<string, string> settings = new Dictionary<string, string>();
            // A later duplicate key overwrites an earlier one.
            foreach (KeyValuePair<string, string> entry in ParseSettings(m_pdata))
                settings[entry.Key] = entry.Value;
            double value;
            // Only applied while the list is enabled; the number is truncated to an int, so
            // "COUNTRY:6.7" selects code 6, the Swiss item, and an unknown code selects France.
            if (ccsComboBoxCountries.Enabled && TryGetNumber(settings, "COUNTRY", out value))
                ccsComboBoxCountries.SelectedItem = GetItemOfCountry((WindLoadCountry)(int)value);
            string mode;
            if (settings.TryGetValue("MODE", out mode))
            {
                // The automatic button is cleared first, so that TogglePanels only runs with the
                // manual one checked.
                bool manual = mode == "MANUAL";
                ccsRadioButtonAutomatic.Checked = !manual;
                ccsRadioButtonManual.Checked = manual;
            }
            if (TryGetNumber(settings, "WIDTH", out value))
                CcsNumericTextBoxWidth.SetNumericValue(value);
            if (TryGetNumber(settings, "HEIGHT", out value))
                CcsNumericTextBoxHeight.SetNumericValue(value);
            if (TryGetNumber(settings, "DEPTH", out value))
                CcsNumericTextBoxDepth.SetNumericValue(value);
            if (TryGetNumber(settings, "ALTITUDE", out value))
                CcsNumericTextBoxAltitude.SetNumericValue(value);
            if (TryGetNumber(settings, "HIGHEST_POINT", out value))
                CcsNumericTextBoxHighestPoint.SetNumericValue(value);
            // A negative or too large index is ignored; a fraction such as 2.5 passes the check
            // and is truncated to 2.
            if (TryGetNumber(settings, "CPE_TYPE", out value) && value >= 0 && value < ccsComboBoxCPE.Items.Count)
                ccsComboBoxCPE.SelectedIndex = (int)value;
            string permeability;
            if (settings.TryGetValue("TYPE_PERMEABILITY", out permeability))
            {
                // Any text other than the manual and automatic values, CLOSE included, selects
                // index 0.
                int index = permeability == PermeabilityManual ? 1 : permeability == PermeabilityAutomatic ? 2 : 0;
                if (index < ccsComboBoxInternalPressure.Items.Count)
                    ccsComboBoxInternalPressure.SelectedIndex = index;
            }
            // These values only go to fields, not to controls.
            if (TryGetNumber(settings, "LEFT_SIDE_PERCENT_PERMEABILITY", out value)) m_dLSidePercent = value;
            if (TryGetNumber(settings, "RIGHT_SIDE_PERCENT_PERMEABILITY", out value)) m_dRSidePercent = value;
            if (TryGetNumber(settings, "REAR_SIDE_PERCENT_PERMEABILITY", out value)) m_dRearPercent = value;
            if (TryGetNumber(settings, "FRONT_SIDE_PERCENT_PERMEABILITY", out value)) m_dFrontPercent = value;
            if (TryGetNumber(settings, "POSITIVE_PRESURE", out value)) m_dPositivePresure = value;
            if (TryGetNumber(settings, "NEGATIVE_PRESURE", out value)) m_dNegaivePresure = value;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The settings text of the dialog as it stands, the provider's own keys kept from the
        /// settings it was given.
        /// </summary>
        public string GetWindLoadSettings()
        {
            int cpi = ccsComboBoxInternalPressure.SelectedIndex;
            // In the Swiss list index 1 is the automatic item.
            if (m_iCountryId == WindLoadCountry.eStandardSwizzand && cpi == 1)
                cpi = 2;
            Dictionary<string, string> own = new Dictionary<string, string>();
            // Written as the enum's number, the form ApplySettings reads back.
            own["COUNTRY"] = ((int)m_iCountryId).ToString(CultureInfo.InvariantCulture);
            own["MODE"] = ccsRadioButtonManual.Checked ? "MANUAL" : "AUTO";
            own["HEIGHT"] = Number(CcsNumericTextBoxHeight.GetNumericValue());
            own["WIDTH"] = Number(CcsNumericTextBoxWidth.GetNumericValue());
            own["DEPTH"] = Number(CcsNumericTextBoxDepth.GetNumericValue());
            own["ALTITUDE"] = Number(CcsNumericTextBoxAltitude.GetNumericValue());
            own["CPE_TYPE"] = ccsComboBoxCPE.SelectedIndex.ToString(CultureInfo.InvariantCulture);
            // Index 0, no selection (-1) or any index above 2 is written as closed.
            own["TYPE_PERMEABILITY"] = cpi == 1 ? PermeabilityManual : cpi == 2 ? PermeabilityAutomatic : PermeabilityClose;
            own["LEFT_SIDE_PERCENT_PERMEABILITY"] = Number(m_dLSidePercent);
            own["RIGHT_SIDE_PERCENT_PERMEABILITY"] = Number(m_dRSidePercent);
            own["REAR_SIDE_PERCENT_PERMEABILITY"] = Number(m_dRearPercent);
            own["FRONT_SIDE_PERCENT_PERMEABILITY"] = Number(m_dFrontPercent);
            own["POSITIVE_PRESURE"] = Number(m_dPositivePresure);
            own["NEGATIVE_PRESURE"] = Number(m_dNegaivePresure);
            own["HIGHEST_POINT"] = Number(CcsNumericTextBoxHighestPoint.GetNumericValue());
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            // Keeps the stored order: a key the dialog owns takes its current value and leaves
            // own, so it is not written twice; any other key keeps its stored value. If an owned
            // key appears twice, only its first entry is updated and later ones keep their old
            // value.
            foreach (KeyValuePair<string, string> entry in ParseSettings(m_pdata))
            {
                string value;
                if (own.TryGetValue(entry.Key, out value))
                    own.Remove(entry.Key);
                else
                    value = entry.Value;
                text.Append(entry.Key).Append(':').Append(value).Append('$');
            }
            // Owned keys absent from the stored text are added in this fixed order. Example:
            // stored "ZONE:2$HEIGHT:5$" with height 8 gives "ZONE:2$HEIGHT:8$COUNTRY:…$MODE:…$"
            // and so on.
            foreach (string key in new string[] { "COUNTRY", "MODE", "HEIGHT", "WIDTH", "DEPTH", "ALTITUDE", "CPE_TYPE", "TYPE_PERMEABILITY",
                "LEFT_SIDE_PERCENT_PERMEABILITY", "RIGHT_SIDE_PERCENT_PERMEABILITY", "REAR_SIDE_PERCENT_PERMEABILITY",
                "FRONT_SIDE_PERCENT_PERMEABILITY", "POSITIVE_PRESURE", "NEGATIVE_PRESURE", "HIGHEST_POINT" })
            {
                if (own.ContainsKey(key))
                    text.Append(key).Append(':').Append(own[key]).Append('$');
            }
            GC.KeepAlive(this);
            return text.ToString();
        }
    }
}
