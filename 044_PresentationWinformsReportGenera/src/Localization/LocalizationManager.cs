using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet;

namespace Presentation.Winforms.ReportGenerator.Localization
{
    /// <summary>
    /// The editor's translations of one context (REPORT_GEN): texts by ID, and the translation of
    /// a clicked ribbon item in place when translating is on.
    /// </summary>
    public class LocalizationManager
    {
        public LocalizationManager(string context)
        {
            Name = context;
            Localization = new HN_Localization(context);
        }

        public string Name { get; private set; }

        public HN_Localization Localization { get; private set; }

        public string Translate(int id, string defaultString, params object[] args)
        {
            return Localization.Translate(id, defaultString, args);
        }

        public string Translate(ID_StringTranslations id, string defaultString, params object[] args)
        {
            return Localization.Translate((int)id, defaultString, args);
        }

        /// <summary>
        /// A Ctrl+Shift click on an item whose Tag holds its translation ID edits that translation
        /// (when translating is on) instead of running the item: true when it did.
        /// </summary>
        public bool OnControlTranslate(object sender, EventArgs e)
        {
            BaseItem item = sender as BaseItem;
            int id;
            if (item == null || Control.ModifierKeys != (Keys.Shift | Keys.Control) || !Localization.IsTranslationActivated()
                || !int.TryParse(item.Tag as string, out id))
                return false;
            item.Text = Localization.TranslateWithDialog(id, item.Text);
            return true;
        }
    }
}
