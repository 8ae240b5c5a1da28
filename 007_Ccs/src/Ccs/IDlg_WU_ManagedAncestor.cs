// The two faces of an edit form that a permanent-data object shows in the main window: the form
// that the manager places in the edit panel, and its edit side that the object fills and reads.
// The forms of 007_Ccs implement them; HN_EditedObject and HN_Manager call them.
namespace Ccs
{
    public interface IDlg_WU_ManagedAncestor
    {
        void InsertFormInPanel();
        bool CheckValidityOfDialogInputData();
        void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state);
    }

    public interface IDlg_WU_ManagedAncestorEdit
    {
        void InitControlsFromObject();
        void SaveControlsToObjects();
        void EnabledDisabledControls(bool aEnabled);
    }

    // A list form of the main window (jobs, items, orders, order articles, texts).
    public interface IDlg_WU_ManagedAncestorList
    {
    }

    // The panel of a job, phase or item in the price spreading and enforcement dialog.
    public interface IDlg_WU_SpreadEnforcementAncestor
    {
        void InitControlsFromObject();
        void SaveControlsToObjects();
        void SetEnableControlOnEnforcementLevel();
    }

    // The dialog that edits one article of an order.
    public interface IDlg_WF_OrderArticle
    {
    }
}
