namespace Ccs
{
    // The embedded control is the edit form that a record (glass table, hatch, static construction)
    // hands to the manager: it has the members of the managed form already.
    public partial class Dlg_WU_EmbededControl : IDlg_WU_ManagedAncestor
    {
    }
}
