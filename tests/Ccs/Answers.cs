using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests.Ccs
{
    /// <summary>
    /// Answers the modal windows of a job as a user says yes to them: a message box and the split
    /// window with Yes, a file window with the file given (typed in its name box, then Open/Save).
    /// </summary>
    internal sealed class Answers : IDisposable
    {
        private readonly string _file;
        private readonly System.Threading.Timer _timer;
        public readonly List<string> Titles = new List<string>();

        public Answers(string file = null)
        {
            _file = file;
            _timer = new System.Threading.Timer(_ => Answer(), null, 200, 200);
        }

        private void Answer()
        {
            List<Form> forms;
            try { forms = Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && f.Visible && f.Modal).ToList(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in forms)
                form.BeginInvoke(new Action(() =>
                {
                    if (!form.Visible) return;
                    lock (Titles) Titles.Add(form.Text);
                    ComboBox name = All(form).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (form.GetType().Name == "DialogForm" && name != null && _file != null)
                    {
                        name.Text = _file;
                        ((Button)form.AcceptButton).PerformClick();
                    }
                    else
                        form.DialogResult = DialogResult.Yes;
                }));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
