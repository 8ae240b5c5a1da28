// The job's file commands that the main window's Save / Load to file pass on through the manager:
// the user picks the file, the kernel writes the job's record (with what the job's form shows) to
// it or reads it back, and the job's form shows what was read.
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
                    Module1.SaveJobToFile(m_pJob, dialog.FileName);
                }
        }

        public override unsafe void LoadJobFromFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = JobFileFilter })
                if (m_pJob != null && dialog.ShowDialog() == DialogResult.OK && Module1.LoadJobFromFile(m_pJob, dialog.FileName))
                {
                    ReadPropertyFromCCSObject();
                    (m_LocalForm as IDlg_WU_ManagedAncestorEdit)?.InitControlsFromObject();
                }
        }
    }
}
