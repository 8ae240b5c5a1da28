// The main window's view state that its tab and clipboard rules read (Dlg_WF_Main.ContextMenuAndClipboardChecks.cs): whether the
// permanent data shown are a job's own, which types are the piece article's additional kinds (shown
// in tabs of their own, kept as piece articles), and the default fabricator, which the native kernel
// holds.
namespace Ccs
{
    internal static class MainViewModel
    {
        /// <summary>
        /// True while the permanent data tabs are tied to a job (the kernel's current job, which the
        /// window clears when another tab is selected).
        /// </summary>
        public static bool IsPermanentDataOfJob()
        {
            return HN.CurrentJob.Value != 0;
        }

        /// <summary>The piece article's additional kinds, which the window folds into piece articles.</summary>
        public static bool IsAdditionalPieceType(CCS_pt_type type)
        {
            return type == CCS_pt_type.CCS_PT_PIECE || type == CCS_pt_type.CCS_PT_PIECE_ARTICLE;
        }

        /// <summary>
        /// After the language changes, the default fabricator is the one that the user's fabricator
        /// options name; those options and the default live in the native kernel (its stand-in holds
        /// no fabricator), so nothing is left to set here.
        /// </summary>
        public static void SetDefaultFabricator()
        {
        }
    }
}
