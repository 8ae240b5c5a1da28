// Members of the memory list (the objects that the permanent data tabs hold locked and their
// originals, kept by the native kernel) that the main window calls and no file of the first commit
// holds: dropping one object of a closed tab from both lists, the name of the file an object is
// kept in, and the release of the lists when the window closes. The lists are the kernel's
// (Module1).
using System.IO;

namespace Ccs
{
    internal partial class HN_MemoryList
    {
        public static void RemoveHPObjectFromMemoryList(CCS_pt_type type, string code)
        {
            Module1.RemoveHPObjectFromMemoryList(type, code);
        }

        public static void RemoveOriginalHPObjectFromMemoryList(CCS_pt_type type, string code)
        {
            Module1.RemoveOriginalHPObjectFromMemoryList(type, code);
        }

        /// <summary>The file of an object of a type and code, in the temporary folder.</summary>
        public static string HPObjectMemoryFileName(CCS_pt_type type, string code)
        {
            return Path.Combine(Path.GetTempPath(), "Ccs", (int)type + "_" + code + ".hpo");
        }

        public static void Cleanup()
        {
            Module1.CleanupMemoryLists();
        }
    }
}
