/*
 * Drives a wind module configuration dialog for UI tests. The constructor applies settings and
 * translations, places the dialog on a visible host form and pumps messages once. Run executes a
 * test step while a 50 ms timer polls the application's open forms: each tick records and closes
 * message boxes and passes other visible non-host forms to the caller's handler. Find and Raise
 * let a test locate child controls by name and invoke non-public Control methods, and Dispose
 * closes the host after the last Run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using WindLoad;

namespace Tests.Wind
{
    /// <summary>
    /// Hosts the wind module dialog in a shown form, and answers the modal windows (map dialogs,
    /// message boxes) that the dialog opens while a step runs.
    /// </summary>
    internal sealed class WindModuleUi : IDisposable
    {
        public readonly Form Host = new Form();
        public readonly DLG_WindModuleConfig Dialog = new DLG_WindModuleConfig();
        public readonly List<string> MessageCaptions = new List<string>();

        public WindModuleUi(string settings, params string[] translations)
        {
            if (settings != null)
                Dialog.SetSettings(settings);
            // Translations come as flat key/value pairs, so ("a", "b", "c") registers only a→b; a
            // trailing odd item is ignored because i + 1 must stay in range.
            for (int i = 0; i + 1 < translations.Length; i += 2)
                Dialog.SetTranslationForTxt(translations[i], translations[i + 1], -1, "");
            Host.Controls.Add(Dialog);
            Host.Show();
            // DoEvents lets the shown host process its pending messages, so the dialog is laid out
            // before a test touches it.
            Application.DoEvents();
        }

        public T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            // The search covers the whole subtree and takes the first match, returning null when
            // there is none; a match of another type throws on the cast.
            return found.Length > 0 ? (T)found[0] : null;
        }

        public static void Raise(Control control, string method, EventArgs args)
        {
            // The method is looked up on Control but invoked on the instance, so an override in
            // the control's own class still runs through virtual dispatch.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Runs step; while it runs, each modal window that opens is handed to onModal (message
        /// boxes are recorded and closed).
        /// </summary>
        public void Run(Action step, Action<Form> onModal = null)
        {
            // This is a Windows Forms timer, so its ticks only fire while the step pumps messages,
            // for example inside a modal dialog's loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The open forms are copied first because closing a message box inside the loop
                // removes it from Application.OpenForms.
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (form == Host || !form.Visible)
                        continue;
                    // Message boxes are recognised by their type's full name, and every other
                    // dialog is left to onModal; with no handler such a form stays open.
                    if (form.GetType().FullName.Contains("MessageBox"))
                    {
                        MessageCaptions.Add(form.Text);
                        form.Close();
                    }
                    else if (onModal != null)
                    {
                        onModal(form);
                    }
                }
            };
            timer.Start();
            try
            {
                step();
            }
            finally
            {
                // Stopping in finally keeps the handler from acting on forms opened after the
                // step, even when the step throws.
                timer.Stop();
                timer.Dispose();
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public void Dispose()
        {
            Host.Close();
            Host.Dispose();
        }
    }
}
