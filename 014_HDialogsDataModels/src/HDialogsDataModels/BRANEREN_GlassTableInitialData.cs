using System.Collections.Generic;
using HComp;
using HLicenceManager;


namespace HDialogsDataModels
{
    /// <summary>
    /// Data handed to the glass table dialog when it opens: lists for the pickers, rights, U-value
    /// limits and the callback.
    /// </summary>
    public interface BRANEREN_GlassTableInitialData
    {
        List<HN_Currency> GetCurrenciesList();

        /*The list of availables prefixes (gl ag ailg a SBA tvf ...)*/
        List<HN_DbIdFabricator> GetDbIdPrefixesList();

        /*!The list of avalaibles variables*/
        List<string> GetVariablesList();

        /*!The list of ChoiceLists for the UValueConfiguration. this function does not return all the available
		ChoiceList - only that one that are needed for the UValue Python Script.
		This function will not retun the Piblock defiend Choice Lists. This is because the list of PiBlocks
		is sorted on diferente way, having other method for accessing this information*/
        BRANEREN_ChoiceList GetChoiceListByCode(
            string choiceCode,
            bool withDescriptionContaindedValue);

        /// <summary>
        /// Only materials whose parent type equals the given byte are returned.
        /// </summary>
        List<BRANEREN_MaterialModel> GetMaterialListByParentType(byte type);

        bool HasSpecialRights { get; set; }

        HN_GlassTableProtectionFeature ProtectionFeature { get; set; }
        HN_GlassTablePropertyFromINI PropertiesFromIni { get; set; }


        string UValueConfig_ArmourTypeChoice { get; set; }
        string UValueConfig_GlassSpacerChoice { get; set; }
        string UValueConfig_PanelSpacerChoice { get; set; }
        bool UValueConfig_UseAutomaticPsi { get; set; }

        bool UValueConfig_UserUValueEnabled { get; set; }
        bool ComputingMethod_Is_DIN { get; set; }

        /// <summary>
        /// Upper limits for U and Psi values of panels and glass.
        /// </summary>
        double UValueConfig_MaxUPanel { get; set; }
        double UValueConfig_MaxPsiPanel { get; set; }
        double UValueConfig_MaxUGlass { get; set; }
        double UValueConfig_MaxPsiGlass { get; set; }

        BRANEREN_GlassTableCallback GlassTableCallback { get; set; }

        int UValueConfig_GetAlphaPsSel_length { get; set; }


        bool StaticsModuleEnabled { get; set; }

        /// <summary>
        /// When true, SpecificEditingData supplies the messages and rules for that editing mode.
        /// </summary>
        bool EditingSpecificity { get; set; }

        bool IsNew { get; set; }
        BRANEREN_GlassTableInitialDataForSpecificEditing SpecificEditingData { get; set; }
    }

    /// <summary>
    /// One message per field that may be overridden in specific editing; ModifySupplierAllowed
    /// decides whether the supplier may change.
    /// </summary>
    public interface BRANEREN_GlassTableInitialDataForSpecificEditing
    {
        string MessageFor_GLASS_OVERRIDE_PRICE_TYPE { get; set; }
        string MessageFor_GLASS_OVERRIDE_GLASS_FORME { get; set; }
        string MessageFor_GLASS_OVERRIDE_CURRENCY { get; set; }
        string MessageFor_GLASS_OVERRIDE_PRICE_M2 { get; set; }
        string MessageFor_GLASS_OVERRIDE_COMPR_PRICE { get; set; }
        string MessageFor_GLASS_OVERRIDE_SUPP_ADDRESSE { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_COST { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_SURFACE { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_PERIFERY { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_WEIGHT { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE_SURFACE { get; set; }
        string MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE_RATIO { get; set; }
        string MessageFor_GLASS_OVERRIDE_SURCHARGE_SURFACE { get; set; }
        string MessageFor_GLASS_OVERRIDE_SURCHARGE_RATIO { get; set; }
        bool ModifySupplierAllowed { get; set; }
    }
}
