/*
 * ObjectDbId callback with the same signature, declared in HDialogs.CommonControls namespace.
 */
using HComp.PlugIn.Parameters;
using System.Windows.Forms;

using HDialogsDataModels;

namespace HDialogs
{
    namespace CommonControls
    {
        public delegate void ObjectDbId(HN_DbIDModel currentId);

    }
}
