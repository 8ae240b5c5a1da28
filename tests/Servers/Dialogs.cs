using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Tests that answer message boxes run alone: the answering closes every open dialog.
    /// </summary>
    [CollectionDefinition("Dialogs", DisableParallelization = true)]
    public class DialogsCollection
    {
    }

    /// <summary>
    /// Answers the message boxes that the code under test shows (it has no other way to report),
    /// and keeps their texts, so a test can run a path that ends in a message box and check it.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly List<string> _texts = new List<string>();
        private readonly System.Threading.Timer _timer;

        public Dialogs()
        {
            _timer = new System.Threading.Timer(_ => CloseOpenDialogs(), null, 200, 200);
        }

        public IReadOnlyList<string> Texts
        {
            get { lock (_texts) { return _texts.ToArray(); } }
        }

        private void CloseOpenDialogs()
        {
            var forms = new List<Form>();
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    forms.Add(form);
                }
            }
            catch (InvalidOperationException)
            {
                return; // the collection changed under us; try again on the next tick
            }
            foreach (Form form in forms)
            {
                if (!form.IsHandleCreated || !form.Visible)
                {
                    continue;
                }
                form.BeginInvoke(new Action(() =>
                {
                    // Mono's message box keeps its text in a private field.
                    FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (_texts)
                    {
                        _texts.Add(field?.GetValue(form) as string ?? form.Text);
                    }
                    form.Close();
                }));
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
