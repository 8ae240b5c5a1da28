// Members of the main window that its own files call on the start path (InitData) and from the
// ribbon: choosing the permanent data type whose list
// the window shows, and the licence check that closes the program when the licence manager holds no
// licence and none is activated.
using System;

namespace Ccs
{
    public partial class Dlg_WF_Main
    {
        /// <summary>
        /// Shows the list of a permanent data type in its tab (selecting that tab when select is
        /// set). A type that is not in the menu changes nothing; an object being edited is left
        /// first.
        /// </summary>
        private void SelectPermanentDataType(CCS_pt_type type, bool select)
        {
            if (!HN_PermanentDataListItem.PermanentDataItemList.InsertedInMenuByID(type))
            {
                GC.KeepAlive(this);
                return;
            }
            if (Manager.ShowModeType == E_SHOW_MODE_TYPE.em_EditingData)
            {
                Manager.ExitCurrentObject(true);
            }
            m_CurrentObjectType = type;
            Manager.DataTypeObjectComboIndex = type;
            Manager.EventOnCurrentObject = false;
            pdTabControl.AddPermanentDataType((int)type, HN_PermanentDataListItem.PermanentDataItemList.TextByID(type), HN_PermanentDataListItem.PermanentDataItemList.IconByID(type), select);
            Manager.EventOnCurrentObject = true;
            EnableDisableCheckboxesOnItems();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Checks the licence; when the check says the program must exit (no valid licence and the
        /// activation failed), the main window closes, which ends the program.
        /// </summary>
        private void CheckLicenseStatus()
        {
            if (Module1.OpenWFCheckForLicense())
            {
                Close();
            }
            GC.KeepAlive(this);
        }
    }
}
