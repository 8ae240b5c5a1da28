// Members of the main window that the attend-data dialog calls (as MainForm): refreshing the
// browser after a type's data changed, the orphans after a clean-up of every group, the update of
// permanent data, and the two database states that the dialog's buttons depend on, which the
// native kernel knows.
namespace Ccs
{
    public partial class Dlg_WF_Main
    {
        /// <summary>Refreshes the browser when it shows the data type that changed.</summary>
        public void RefreshBrowserWindow(CCS_pt_type type)
        {
            if (type == m_CurrentObjectType || Manager.DataTypeObjectComboIndex == type)
                RefreshBrowser();
        }

        /// <summary>After the groups of every type were cleaned, the data left in no group goes back to the root.</summary>
        public void UpdateBackgroundAllOrphans()
        {
            Manager.RestoreOrphans();
            RefreshBrowser();
        }

        /// <summary>Updates the length articles, piece articles and glass tables in the database, then the browser.</summary>
        public void UpdatePermanentDataType(bool lengthArticles, bool pieceArticles, bool glassTables, bool silent)
        {
            Manager.CursorWait();
            Module1.UpdatePermanentDataType(lengthArticles, pieceArticles, glassTables, silent);
            Manager.CursorDefault();
            RefreshBrowser();
        }

        /// <summary>Non-zero when the glass statics (3D GET) are kept in the database.</summary>
        public int CCS3DGETIntoDB() => Module1.CCS3DGETIntoDB();

        /// <summary>True when the watering system is inventoried, which fixes the code numbers.</summary>
        public bool IsWateringSystemInventoried() => Module1.IsWateringSystemInventoried();
    }
}
