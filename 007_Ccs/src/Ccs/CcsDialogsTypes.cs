using System;

namespace Ccs
{
    /// <summary>
    /// What an import does with one permanent data item (HN_GridItem.ImportAction); the order is
    /// that of the names HN_GridItem translates: insert, identical, different, merged, overwrite.
    /// </summary>
    public enum DataAction
    {
        New,
        Identical,
        Different,
        Merged,
        Overwrite
    }

    /// <summary>
    /// The failures that HN_JobHandlerException reports, one for each message it builds.
    /// </summary>
    public enum E_ErrorJobHandler
    {
        OPEN_ERROR,
        NEW_ERROR,
        COPY_ERROR,
        SAVE_ERROR,
        CREATE_CSTR_ERROR,
        CSTR_EXISTS
    }

    /// <summary>
    /// Raised by the glass statics settings control when one of its settings changes.
    /// </summary>
    public delegate void ChangeSettingsEventHandler(object sender, EventArgs e);
}
