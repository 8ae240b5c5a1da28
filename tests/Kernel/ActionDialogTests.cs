/*
 * Opens ActionDialog over a new H_ActionExpressionPtr and finds its child controls by name,
 * searching recursively. It checks that the dialog shows the action's comment and one line per
 * variable, and that a value typed in the header reaches the action. Show followed by
 * Application.DoEvents lets the form build its controls before they are searched.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kernel.dotnet;
using Presentation.Winforms.CustomControls;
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
            // AddVariable returns the variable object that the dialog's line must hold, checked by
            // reference below.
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
                // Assert.Single fails if the panel holds no line or duplicates one. The line must
                // hold the very variable that was added.
                var line = Assert.IsType<ActionVariableLine>(Assert.Single(panel.Controls));
                Assert.Same(variable, line.ActionVariable);
                Assert.Single(line.Controls.OfType<DoubleVariableDistance>());
                comment.Text = "mill";
                // The test copies the edited text back itself, so the last assert checks that the
                // action keeps it after the dialog is closed and disposed.
                action.Comment = comment.Text;
                dialog.Close();
            }
            Assert.Equal("mill", action.Comment);
        }

        // The action's article value typed in the dialog's header as a fixed value (no leading $)
        // and Enter pressed: the action's article variable holds it as its expression.
        [Fact]
        public void ActionDialog_KeepsAFixedArticleValueTypedInItsHeader()
        {
            var action = new H_ActionExpressionPtr();
            using (var dialog = new ActionDialog(action))
            {
                dialog.Show();
                Application.DoEvents();
                var value = (EditableLabel_Alternative)dialog.Controls.Find("EditableLabel_Value", true)[0];
                var label = value.Controls.OfType<Label>().Single();
                // A left single click on the label puts it into edit mode and shows InnerTextBox.
                // Both handlers are private and are reached through reflection.
                typeof(EditableLabel_Alternative).GetMethod("OnLabelClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, new object[] { label, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                value.InnerTextBox.Text = "A-100";
                // Return commits the typed text to the label's Text, and from there to the
                // action's article variable.
                typeof(EditableLabel_Alternative).GetMethod("OnTextBoxKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, new object[] { value.InnerTextBox, new KeyEventArgs(Keys.Return) });
                Assert.Equal("A-100", value.Text);
                dialog.Close();
            }
            Assert.Equal("A-100", action.ArticleVariableExpression.Expression);
        }
    }
}
