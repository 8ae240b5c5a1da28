using Presentation.Winforms.Translation;
using System.Windows.Forms;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
    }
}
