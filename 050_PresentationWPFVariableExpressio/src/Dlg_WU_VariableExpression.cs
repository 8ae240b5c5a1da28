using System.Windows.Forms;

namespace Presentation.WPF.VariableExpression
{
    /// <summary>
    /// The variable expression editor as a Windows Forms control, declared on the piece article tabs
    /// (Dlg_WU_PieceArticleTabsCtrl.UC_VarExpr), which neither creates nor uses it.
    /// </summary>
    public class Dlg_WU_VariableExpression : UserControl
    {
    }
}
