/*
 * Gathers the start-up data for the glass table dialog. The constructor reads from the kernel: the
 * special-rights flag, the U-value method, and the U-value limits. Lists of currencies and ID
 * prefixes begin empty. The variable list begins null until SetVariablesList is called. Choice
 * lists and material lists are not cached. Every call to their getters queries NativeApi again.
 */
using System.Collections.Generic;

namespace HDialogsDataModels
{
    public class HN_GlassTableInitialData : BRANEREN_GlassTableInitialData
    {
        public unsafe HN_GlassTableInitialData()
        {
            this.EditingSpecificity = false;

            this._currencies = new List<HN_Currency>();

            this._prefixesList = new List<HN_DbIdFabricator>();

            this._variablesList = null;

            this.SpecificEditingData = null;

            // Special rights count as present only when the kernel flag equals exactly 1. Any
            // other value reads as false.
            this.HasSpecialRights = (NativeApi.GetSpecialRightsFlag(NativeApi.GetApplicationContext()) == 1);

            // The U method is converted from its kernel code to E_UMethod. It is used only to set
            // ComputingMethod_Is_DIN below.
            E_UMethod uMethod = NativeApi.ToUMethod(NativeApi.GetUMethodCode(NativeApi.GetUValueConfig(NativeApi.GetApplicationContext())));
            // The U-value settings: whether the user may type U values, and their limits.
            void* uValueConfig = NativeApi.GetUValueConfig(NativeApi.GetApplicationContext());
            UValueConfig_UserUValueEnabled = NativeApi.GetUserUValueEnabled(uValueConfig);
            UValueConfig_MaxUGlass = NativeApi.GetMaxUGlass(uValueConfig);
            UValueConfig_MaxUPanel = NativeApi.GetMaxUPanel(uValueConfig);

            // This is true for either of the two DIN 10077 methods and false for every other
            // method.
            ComputingMethod_Is_DIN = (uMethod== E_UMethod.uM_DIN10077_1 || uMethod == E_UMethod.uM_DIN10077_2) || false;
        }

        /// <summary>
        /// Returns the live list, so changes made by the caller are visible here.
        /// </summary>
        public List<HN_Currency> GetCurrenciesList()
        {
            return this._currencies;
        }

        private List<HN_Currency> _currencies = null;
       

        public List<HN_DbIdFabricator> GetDbIdPrefixesList()
        {
            return this._prefixesList;
        }

        /// <summary>
        /// This replaces the whole prefix list with the caller's list; it does not append to it.
        /// </summary>
        public void AddPrefixesList(List<HN_DbIdFabricator> dbIdPrefixes)
        {
            this._prefixesList = dbIdPrefixes;
        }
        private List<HN_DbIdFabricator> _prefixesList = null;

        /// <summary>
        /// Returns null until SetVariablesList has been called.
        /// </summary>
        public List<string> GetVariablesList()
        {
            return this._variablesList;
        }

        private List<string> _variablesList = null;

        public BRANEREN_ChoiceList GetChoiceListByCode(string choiceCode, bool withDescriptionContaindedValue)
        {
            // Each call builds a new list from the kernel, so repeated calls return separate
            // objects.
            return new HN_ChoiceList(choiceCode, withDescriptionContaindedValue);
        }

        /// <summary>
        /// Appends to the list created in the constructor, so duplicates are kept.
        /// </summary>
        public void AddCurrency(HN_Currency currency)
        {
            this._currencies.Add(currency);
        }

        /// <summary>
        /// The kernel's materials of one kind (PARENT_MATERIAL_TYPE: glass, glass gap, panel, panel gap).
        /// </summary>
        public unsafe List<BRANEREN_MaterialModel> GetMaterialListByParentType(byte type)
        {
            List<BRANEREN_MaterialModel> materials = new List<BRANEREN_MaterialModel>();
            H_MaterialList* list = NativeApi.GetMaterialList(NativeApi.GetApplicationContext(), (PARENT_MATERIAL_TYPE)type);
            // A null list from the kernel yields an empty result. The count is read again on each
            // pass.
            for (uint i = 0; list != null && i < NativeApi.GetMaterialCount(list); i++)
                materials.Add(new HN_MaterialModel(NativeApi.GetMaterialItem(list, i)) { ParentType = type });
            return materials;
        }

        public void SetVariablesList(List<string> variables)
        {
            this._variablesList = variables;
        }

        private BRANEREN_GlassTableCallback _glassTableCallback = null;

        public BRANEREN_GlassTableCallback GlassTableCallback { get; set; }
        public HN_GlassTablePropertyFromINI PropertiesFromIni { get; set; }
        public HN_GlassTableProtectionFeature ProtectionFeature { get; set; }
        public bool StaticsModuleEnabled { get; set; }
        public bool HasSpecialRights { get; set; }
        public bool ComputingMethod_Is_DIN { get; set; }
        public bool UValueConfig_UserUValueEnabled { get; set; }
        public int UValueConfig_GetAlphaPsSel_length { get; set; }
        public bool UValueConfig_UseAutomaticPsi { get; set; }
        public string UValueConfig_ArmourTypeChoice { get; set; }
        public string UValueConfig_GlassSpacerChoice { get; set; }
        public string UValueConfig_PanelSpacerChoice { get; set; }
        private string _uValueConfig_PanelSpacerChoice = null;

        public bool EditingSpecificity { get; set; }
        public bool IsNew { get; set; }

        public BRANEREN_GlassTableInitialDataForSpecificEditing SpecificEditingData { get; set; }
        public double UValueConfig_MaxUPanel { get; set; }
        public double UValueConfig_MaxPsiPanel { get; set; }
        public double UValueConfig_MaxUGlass { get; set; }
        public double UValueConfig_MaxPsiGlass { get; set; }
    }
}
