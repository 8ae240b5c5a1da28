// The tabs of the main window's ribbon. The partial files of Dlg_WF_Main name each tab in several
// ways (the tab item's name, RIBBON_NAME_*, RN_*, eTab*); the names of one tab share one value, so
// the tab that GetCurrentRibbonActiveTab reports is the one that SwitchRibbonTab compares.
public class RibbonName
{
    public enum eRibbonName
    {
        NO_CURRENT_RIBBON = -1,
        RN_COMMON = -2,
        RIBBON_NAME_FILE_TAB = 0, MI_FileMenu = RIBBON_NAME_FILE_TAB, RN_FILE = RIBBON_NAME_FILE_TAB,
        RIBBON_NAME_EDIT_TAB = 1, MI_EditMenu = RIBBON_NAME_EDIT_TAB, RN_EDIT = RIBBON_NAME_EDIT_TAB,
        RIBBON_NAME_EXTRAS_TAB = 2, MI_ExtrasMenu = RIBBON_NAME_EXTRAS_TAB, RN_EXTRAS = RIBBON_NAME_EXTRAS_TAB,
        RIBBON_NAME_JOB_TAB = 3, _RB_Tab_Job = RIBBON_NAME_JOB_TAB, eTabJob = RIBBON_NAME_JOB_TAB,
        RIBBON_NAME_PERMANENTDATA_TAB = 4, _RB_Tab_PermanentData = RIBBON_NAME_PERMANENTDATA_TAB,
        RN_PERMANENTDATA = RIBBON_NAME_PERMANENTDATA_TAB, eTabPermanentData = RIBBON_NAME_PERMANENTDATA_TAB,
        RIBBON_NAME_MODULES_TAB = 5, MI_Modules = RIBBON_NAME_MODULES_TAB, RN_MODULES = RIBBON_NAME_MODULES_TAB,
        RIBBON_NAME_HELP_TAB = 6, MI_HelpMenu = RIBBON_NAME_HELP_TAB, RN_HELP = RIBBON_NAME_HELP_TAB,
        RIBBON_NAME_DATA_TAB = 7, MI_DataIntegration = RIBBON_NAME_DATA_TAB, RN_DATAINTEGRATION = RIBBON_NAME_DATA_TAB,
        RIBBON_NAME_DRAWING_TAB = 8,
        RIBBON_NAME_STATIC_CONSTRUCTION_TAB = 9,
    }
}
