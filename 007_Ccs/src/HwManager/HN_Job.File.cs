// The job's file commands that the main window's Save / Load to file and New job from file pass on
// through the manager: the user picks the file, the kernel writes the job's record (with what the
// job's form shows), its description and its items to it or reads them back, and the job's form
// and tree show what was read.
using System.Windows.Forms;

namespace Ccs
{
    public partial class HN_Job
    {
        const string JobFileFilter = "Job (*.job)|*.job|All files (*.*)|*.*";

        public override unsafe void SaveJobToFile()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = JobFileFilter, FileName = Code })
                if (m_pJob != null && dialog.ShowDialog() == DialogResult.OK)
                {
                    Save();
                    SaveCCSObjectToDB(false);
                    foreach (HN_Item item in System.Linq.Enumerable.OfType<HN_Item>(JobItemList))
                        item.WritePropertyToCCSObject();
                    Module1.SaveJobToFile(m_pJob, dialog.FileName);
                }
        }

        public override void LoadJobFromFile()
        {
            if (ReadFromFile())
            {
                (m_LocalForm as IDlg_WU_ManagedAncestorEdit)?.InitControlsFromObject();
                m_pManager.RefreshJobTree(this);
            }
        }

        /// <summary>
        /// The job read from a file that the user picks: its record, its description and its items,
        /// which take the place of the job's phases and items (each numbered in turn, with the
        /// quantity that the file gives it); false when the dialog is cancelled or the kernel cannot
        /// read the file.
        /// </summary>
        public unsafe bool ReadFromFile()
        {
            if (m_pJob == null)
                OpenCCSObjectFromDB(true);
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = JobFileFilter })
                if (m_pJob == null || dialog.ShowDialog() != DialogResult.OK || !Module1.LoadJobFromFile(m_pJob, dialog.FileName))
                    return false;
            ReadPropertyFromCCSObject();
            Description = Module1.GetPermanentDataDescriptionByCode(TypeObject, Code) ?? Description;
            m_bReadFromCCSDone = false;
            ReadFromCCS();
            return true;
        }
    }
}
