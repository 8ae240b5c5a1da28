/*
 * One row for a macro action variable. The constructor picks an editor from the runtime type of
 * the variable's expression, adds it between a fixed index label and a remove button, and sizes
 * the row to the editor. The remove button only raises OnAskRemoveLine; the owner removes the row
 * and keeps each Index up to date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;

namespace Presentation.Winforms.UserControls
{
    /// <summary>
    /// One variable of a macro action in the action dialog: its index, the editor of its distance
    /// or angle, and a button that asks the dialog to remove it.
    /// </summary>
    public class ActionVariableLine : UserControl
    {
        private readonly Label lbIndex = new Label { AutoSize = false, Width = 30, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button btRemove = new Button { Text = "X", Width = 24, Dock = DockStyle.Right };
        private int _index;

        public event EventHandler OnAskRemoveLine;

        public H_VariableActionPtr ActionVariable { get; private set; }

        public int Index
        {
            get { return _index; }
            // The label shows the zero-based index plus one, so Index 0 reads "1".
            set { _index = value; lbIndex.Text = (value + 1).ToString(); }
        }

        public ActionVariableLine(H_VariableActionPtr variable)
        {
            ActionVariable = variable;
            Width = 600;
            Control editor = null;
            // An expression of neither type gets no editor; the row then holds only the label and
            // the button, at a height of 28.
            if (variable.DoubleExpression is H_DoubleVariableDistanceExpressionPtr)
                editor = new DoubleVariableDistance(variable.DoubleExpression);
            else if (variable.DoubleExpression is H_DoubleVariableAngleExpressionPtr)
                editor = new DoubleVariableAngle(variable.DoubleExpression);
            if (editor != null)
            {
                editor.Dock = DockStyle.Fill;
                Height = editor.Height;
                Controls.Add(editor);
            }
            else
                Height = 28;
            Controls.Add(btRemove);
            Controls.Add(lbIndex);
            // The row passes itself as sender, so one handler on the owner can tell which line to
            // remove.
            btRemove.Click += (s, e) => OnAskRemoveLine?.Invoke(this, EventArgs.Empty);
        }
    }
}
