/*
 * Callback type receiving the current HN_DbIDModel, in HDialogs.GlassPanelTable namespace.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace HDialogs
{
    namespace GlassPanelTable
    {
        public delegate void ObjectDbId(HDialogsDataModels.HN_DbIDModel currentId);
    }
}
