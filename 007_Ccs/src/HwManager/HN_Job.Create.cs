// The job's own creation commands that the manager passes on from the main window (new job item,
// new phase, replace an item): each new object is made empty by HN_EditedObjectFactory (a new job
// item from a file takes its construction from the file, one by copy is a copy of the item
// selected), numbered from the job's list, put at the end of the job, written to the job's record,
// shown in the job's tree and opened for editing, where the user chooses its construction. A
// replacement keeps the replaced item's number and place.
namespace Ccs
{
    public partial class HN_Job
    {
        public void NewJobItem(E_OBJECT_CREATION_MODE mode)
        {
            HN_Item item = (HN_Item)HN_EditedObjectFactory.CreateInstance(CCS_pt_type.CCS_PT_JOB_ITEM, m_pManager);
            item.JobParent = this;
            // from a file: the item's construction is read from the file that the user picks
            if (mode == E_OBJECT_CREATION_MODE.OCM_FROM_FILE && !item.LoadItemFromFile(false))
                return;
            if (mode == E_OBJECT_CREATION_MODE.E_OCM_COPY)
            {
                HN_Item source = (m_pManager.TreeViewGroup?.SelectedNode as HN_TreeNode)?.ItemData as HN_Item;
                if (source == null)
                    return;
                item.CopyFrom(source, false);
            }
            item.ItemNumber = JobItemList.GetMaxJobItemNumber();
            Append(item, GetLastChildIndex());
            item.WritePropertyToCCSObject();
            m_pManager.CurrentEditedObjectIsNew = true;
            m_pManager.RefreshJobTree(item);
        }

        public void NewPhase()
        {
            HN_Phase phase = (HN_Phase)HN_EditedObjectFactory.CreateInstance(CCS_pt_type.CCS_PT_PHASE, m_pManager);
            phase.JobParent = this;
            phase.PhaseNumber = JobItemList.GetMaxPhaseItemNumber();
            Append(phase, GetLastChildIndex());
            phase.WritePropertyToCCSObject();
            m_pManager.CurrentEditedObjectIsNew = true;
            m_pManager.RefreshJobTree(phase);
        }

        /// <summary>
        /// The item is replaced at its place and under its number by a new one: with OCM_COPY a
        /// copy of the job item on the clipboard, otherwise an empty item whose construction the
        /// user then chooses in its form.
        /// </summary>
        public void ReplaceJobItem(HN_EditedObject model, E_OBJECT_CREATION_MODE mode)
        {
            HN_Item old = model as HN_Item;
            if (old == null)
                return;
            HN_Item copied = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<HN_Item>(System.Linq.Enumerable.SelectMany(m_pManager.CopyPaster.ObjectsToCopyWithParents.Values, v => v)));
            if (mode == E_OBJECT_CREATION_MODE.OCM_COPY && copied == null)
                return;
            HN_Item item = (HN_Item)HN_EditedObjectFactory.CreateInstance(CCS_pt_type.CCS_PT_JOB_ITEM, m_pManager);
            item.JobParent = this;
            if (mode == E_OBJECT_CREATION_MODE.OCM_COPY)
            {
                // the kernel copies the clipboard's job item into the new one, which reads it back
                unsafe { Module1.JobItem_CopyFrom(item.JobItem, copied.JobItem); }
                item.ReadPropertyFromCCSObject();
            }
            item.ItemNumber = old.ItemNumber;
            int place = GetChildIndex(old);
            // the user asked for the replacement: the replaced item goes without asking again
            old.DoNotAskToDelete = true;
            m_pManager.DeleteObject(old);
            // before the child now at its place, or after the last one when it was the last
            if (place < GetLastChildIndex())
                Insert(item, place);
            else
                Append(item, place);
            item.WritePropertyToCCSObject();
            m_pManager.RefreshJobTree(item);
        }

        /// <summary>The construction of the item is replaced by one read from a file (after the user confirms).</summary>
        public void ReplaceJobItemFromFile(HN_EditedObject model)
        {
            HN_Construction construction = model as HN_Construction;
            if (construction != null && construction.LoadItemFromFile(true))
            {
                construction.WritePropertyToCCSObject();
                m_pManager.RefreshTextNode(m_pManager.TreeViewGroup.Nodes, construction);
            }
        }
    }
}
