namespace Ccs
{
    // The embedded panel is the edit form of a record (HN_StaticConstruction.LocalForm): it holds
    // every member of the record forms' interface.
    public partial class Dlg_WU_EmbededControl : IDlg_WU_ManagedAncestor
    {
    }
}
