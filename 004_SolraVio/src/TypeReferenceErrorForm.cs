using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;

namespace SolraVio
{
    /// <summary>
    /// The errors and warnings that a node, edge or infill type gave when its model object was
    /// made, one a line with its kind, shown from the type's error icon in the types lists.
    /// </summary>
    public class TypeReferenceErrorForm : Form
    {
        private readonly ListView lv_errors = new ListView();
        private readonly Button bt_close = new Button();
        private M_Error errors;

        public TypeReferenceErrorForm()
        {
            Text = "Type errors";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 300);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            lv_errors.Dock = DockStyle.Fill;
            lv_errors.View = View.Details;
            lv_errors.FullRowSelect = true;
            lv_errors.HeaderStyle = ColumnHeaderStyle.None;
            lv_errors.Columns.Add("", 80);
            lv_errors.Columns.Add("", 420);

            bt_close.Text = "Close";
            bt_close.Dock = DockStyle.Bottom;
            bt_close.DialogResult = DialogResult.OK;
            AcceptButton = bt_close;
            CancelButton = bt_close;

            Controls.Add(lv_errors);
            Controls.Add(bt_close);
        }

        public M_Error Errors
        {
            get { return errors; }
            set
            {
                errors = value;
                lv_errors.Items.Clear();
                if (errors == null)
                    return;
                foreach (Kernel.dotnet.Error.Error error in errors.GetErrors())
                    lv_errors.Items.Add(new ListViewItem(new[] { error.Type.ToString(), error.MessageWithoutId }));
            }
        }
    }
}
