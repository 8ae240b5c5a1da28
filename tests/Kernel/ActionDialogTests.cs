using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet;
using Presentation.Winforms.Forms;
using Presentation.Winforms.UserControls;
using Xunit;

namespace Tests.KernelParts
{
    public class ActionDialogTests
    {
        [Fact]
        public void ActionDialog_ShowsTheActionsVariablesAndKeepsItsComment()
        {
            var action = new H_ActionExpressionPtr();
            action.Comment = "drill";
            H_VariableActionPtr variable = action.AddVariable();
            // the stand-in's double expressions are of type 0: a distance, edited by its own control
            Assert.IsType<H_DoubleVariableDistanceExpressionPtr>(variable.DoubleExpression);

            using (var dialog = new ActionDialog(action))
            {
                dialog.Show();
                Application.DoEvents();
                var comment = (RichTextBox)dialog.Controls.Find("rtbComment", true)[0];
                Assert.Equal("drill", comment.Text);
                var panel = dialog.Controls.Find("flpLineActionVariable", true)[0];
                var line = Assert.IsType<ActionVariableLine>(Assert.Single(panel.Controls));
                Assert.Same(variable, line.ActionVariable);
                Assert.Single(line.Controls.OfType<DoubleVariableDistance>());
                comment.Text = "mill";
                action.Comment = comment.Text;
                dialog.Close();
            }
            Assert.Equal("mill", action.Comment);
        }
    }
}
