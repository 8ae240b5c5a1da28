using HAlgorithm;
using HPreConfigSystem.PreConfigurator.ArticleLayer;
using HControlLibrary;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace HManageDialogHelper
{
    /// <summary>
    /// Has no state or members, and the constructor does nothing.
    /// </summary>
    public class HComboBoxLists
    {
        public HComboBoxLists()
        {
        }

        /// <summary>
        /// The fabricator prefixes of the database ids that the kernel knows, for the prefix
        /// combo boxes of the editors.
        /// </summary>
        public static unsafe System.Collections.Generic.List<HDialogsDataModels.HN_DbIdFabricator> GetFabricatorList()
        {
            var fabricators = new System.Collections.Generic.List<HDialogsDataModels.HN_DbIdFabricator>();
            int count = Module1.GetFabricatorCount();
            for (int i = 0; i < count; i++)
                fabricators.Add(new HDialogsDataModels.HN_DbIdFabricator(new string(Module1.GetFabricatorPrefix(i))));
            return fabricators;
        }
    }
}
