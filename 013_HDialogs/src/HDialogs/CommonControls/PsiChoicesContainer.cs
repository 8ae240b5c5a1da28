using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using HDialogsDataModels;

namespace HCadModulePlugins.Dialogs
{
    /// <summary>
    /// One spacer of the thermal data panel: its name, its general and facade Psi, and the choice list
    /// that its values come from.
    /// </summary>
    public class PsiDataItem
    {
        public PsiDataItem(string name, double generalPsi, double fassadePsi, string choiceListCode)
        {
            Name = name;
            GeneralPsi = generalPsi;
            FassadePsi = fassadePsi;
            ChoiceListCode = choiceListCode;
        }

        public string Name { get; set; }

        public double GeneralPsi { get; set; }

        public double FassadePsi { get; set; }

        public string ChoiceListCode { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// The spacers offered for a glazing's layer count, by key: the entries of the kernel's spacer choice
    /// lists ("General" and "Fassade" list of the layer count, same index) under keys 0, 1, ..., and the
    /// user's own spacers (the extended lists, shown with the user prefix) under keys -1, -2, ....
    /// Update writes the edited lists back.
    /// </summary>
    public class PsiChoicesContainer : Dictionary<int, PsiDataItem>
    {
        private readonly CultureInfo _culture;
        private readonly string _userText;
        private HN_GlassTableInitialData _initialData;
        private string _generalCode, _fassadeCode, _userGeneralCode, _userFassadeCode;

        public PsiChoicesContainer(CultureInfo culture, string userText)
        {
            _culture = culture;
            _userText = userText ?? string.Empty;
        }

        /// <summary>The user's lists, written whole on Update.</summary>
        public List<string> ExtendedChoicesListsCodes { get; } = new List<string>();

        /// <summary>The kernel's lists whose values were edited, written on Update.</summary>
        public HashSet<string> ModifiedChoicesListsCodes { get; } = new HashSet<string>();

        public void Bind(HN_GlassTableInitialData initialData)
        {
            _initialData = initialData;
        }

        /// <summary>
        /// The lists of a layer count: spacer choice code + General/Fassade + count, and the same with User
        /// for the user's spacers (spacer choice "PSI", 2 layers: PSIGeneral2, PSIFassade2, PSIGeneralUser2,
        /// PSIFassadeUser2).
        /// </summary>
        public void ExtractRelevantChoicesListsNamesFromGlazingLayersAmount(int glazingLayersAmount)
        {
            string spacerChoice = _initialData?.UValueConfig_GlassSpacerChoice ?? string.Empty;
            _generalCode = spacerChoice + "General" + glazingLayersAmount;
            _fassadeCode = spacerChoice + "Fassade" + glazingLayersAmount;
            _userGeneralCode = spacerChoice + "GeneralUser" + glazingLayersAmount;
            _userFassadeCode = spacerChoice + "FassadeUser" + glazingLayersAmount;
            ExtendedChoicesListsCodes.Clear();
            ExtendedChoicesListsCodes.Add(_userGeneralCode);
            ExtendedChoicesListsCodes.Add(_userFassadeCode);
            ModifiedChoicesListsCodes.Clear();
        }

        /// <summary>Reads the lists of the layer count; false when they hold no spacer.</summary>
        public bool Fill()
        {
            Clear();
            if (_initialData == null || _generalCode == null)
                return false;
            AddEntries(_generalCode, _fassadeCode, 0, 1, string.Empty);
            AddEntries(_userGeneralCode, _userFassadeCode, -1, -1, _userText);
            return Count > 0;
        }

        private void AddEntries(string generalCode, string fassadeCode, int firstKey, int step, string prefix)
        {
            List<BRANEREN_ChoiceItem> general = _initialData.GetChoiceListByCode(generalCode, false).Choices;
            List<BRANEREN_ChoiceItem> fassade = _initialData.GetChoiceListByCode(fassadeCode, false).Choices;
            for (int i = 0; i < general.Count; i++)
            {
                double fassadePsi = i < fassade.Count ? ToDouble(fassade[i].Value) : 0.0;
                this[firstKey + i * step] = new PsiDataItem(prefix + general[i].Description, ToDouble(general[i].Value), fassadePsi, generalCode);
            }
        }

        private double ToDouble(object value)
            => double.TryParse(value?.ToString(), NumberStyles.Float, _culture, out double result) ? result : 0.0;

        public bool ContainsSpacer(string name)
            => Values.Any(item => item.Name == name || item.Name == _userText + name);

        /// <summary>Adds a user spacer with Psi 0 under the next free negative key and gives that key.</summary>
        public int CreateNewSpacerChoice(string name, int glazingLayersAmount)
        {
            int key = Keys.Where(k => k < 0).DefaultIfEmpty(0).Min() - 1;
            this[key] = new PsiDataItem(_userText + name, 0.0, 0.0, _userGeneralCode);
            return key;
        }

        /// <summary>
        /// Writes the user's spacers into their lists, and the edited values of the kernel's spacers into
        /// the lists that were marked modified.
        /// </summary>
        public void Update()
        {
            if (_generalCode == null)
                return;
            var users = this.Where(e => e.Key < 0).OrderByDescending(e => e.Key).Select(e => e.Value).ToList();
            NativeApi.SetChoiceList(_userGeneralCode, users.Select(u => Entry(u.GeneralPsi, u.Name.Substring(u.Name.StartsWith(_userText) ? _userText.Length : 0))).ToList());
            NativeApi.SetChoiceList(_userFassadeCode, users.Select(u => Entry(u.FassadePsi, u.Name.Substring(u.Name.StartsWith(_userText) ? _userText.Length : 0))).ToList());
            var spacers = this.Where(e => e.Key >= 0).OrderBy(e => e.Key).Select(e => e.Value).ToList();
            if (ModifiedChoicesListsCodes.Contains(_generalCode))
                NativeApi.SetChoiceList(_generalCode, spacers.Select(s => Entry(s.GeneralPsi, s.Name)).ToList());
            if (ModifiedChoicesListsCodes.Contains(_fassadeCode))
                NativeApi.SetChoiceList(_fassadeCode, spacers.Select(s => Entry(s.FassadePsi, s.Name)).ToList());
            ModifiedChoicesListsCodes.Clear();
        }

        private KeyValuePair<string, string> Entry(double psi, string name)
            => new KeyValuePair<string, string>(psi.ToString(_culture), name);
    }
}
