// The factory's one job (HN_EditedObjectFactory.cs holds only its type): the empty object of a type
// that a copy starts from, for the copy-paster's job items and phases.
using Ccs;

public partial class HN_EditedObjectFactory
{
    /// <summary>A new empty job item or phase for the manager; null for a type it does not make.</summary>
    public static HN_EditedObject CreateInstance(CCS_pt_type type, HN_Manager manager)
    {
        if (type == CCS_pt_type.CCS_PT_JOB_ITEM)
            return new HN_Item(0, manager);
        if (type == CCS_pt_type.CCS_PT_PHASE)
            return new HN_Phase("", "", "", "", null, manager);
        return null;
    }
}
