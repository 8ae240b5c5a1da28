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
    }
}
