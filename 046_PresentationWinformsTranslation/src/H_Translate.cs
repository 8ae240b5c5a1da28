/*
 * Applies translated texts from one section of the inherited Translation store to WinForms and
 * DotNetBar elements. The Get overloads pass an element's current text to the inherited
 * two-argument Get and write the result back. The Translate overloads look up an id, fall back to
 * a default when the lookup yields null, and assign the text. When the shared TagEnabled flag is
 * on, most Translate overloads also store a TranslationTag in the element's Tag. The Shift+Ctrl
 * click handlers in TranslationControlEvents later read that tag to open the translation dialog.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Presentation.Winforms.Translation {
    public class H_Translate : Kernel.dotnet.Translation.Translation {
        /// <summary>
        /// Process-wide switch shared by all instances. It is read on every tagging Translate call
        /// and written by TranslationControlEvents.AddMouseTranslationEvent, so tags exist only for
        /// texts translated while it was on.
        /// </summary>
        public static bool TagEnabled = false;

        /// <summary>
        /// The section string goes unchanged to the base Translation constructor.
        /// </summary>
        public H_Translate(string section) : base(section) {
        }

        /// <summary>
        /// Each Get overload passes the element's present text as the second argument of the
        /// inherited Get(int, string), stores whatever comes back as the new text and returns it;
        /// these overloads never set a tag.
        /// </summary>
        public string Get(BaseItem item, int pcode) {
            return item.Text = Get(pcode, item.Text);
        }

        /// <summary>
        /// Grid columns show their caption in HeaderText, so that property is read and written
        /// instead of Text.
        /// </summary>
        public string Get(DataGridViewColumn pdata, int pcode) {
            return pdata.HeaderText = Get(pcode, pdata.HeaderText);
        }

        public string Get(ListViewItem item, int pcode) {
            return item.Text = Get(pcode, item.Text);
        }

        public string Get(DevComponents.AdvTree.ColumnHeader control, int pcode) {
            return control.Text = Get(pcode, control.Text);
        }

        public string Get(ToolStripItem item, int pcode) {
            return item.Text = Get(pcode, item.Text);
        }

        public string Get(Control control, int pcode) {
            return control.Text = Get(pcode, control.Text);
        }

        /// <summary>
        /// Each three-argument Translate sets the tag first, then the text. The single-argument
        /// Get(id) result is used when it is non-null, otherwise def; e.g. id 12 with no entry and
        /// def "Save" gives the text "Save". An empty string from Get is non-null and is applied as
        /// is.
        /// </summary>
        public void Translate(TextBox control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(TabPage control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(TabItem control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(DataGridViewComboBoxColumn control, int id, string def) {
        }

        /// <summary>
        /// Same steps as the other overloads, but the result goes to HeaderText.
        /// </summary>
        public void Translate(DataGridViewColumn control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.HeaderText = Translation;
        }

        public void Translate(ColumnHeader control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(ButtonBase control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(LabelItem control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        /// <summary>
        /// Sets only the text; the Tag is left as it is, so this item carries a TranslationTag only
        /// if one was set elsewhere.
        /// </summary>
        public void Translate(ButtonItem control, int id, string def) {
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(Label control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(GroupBox control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(DevComponents.AdvTree.ColumnHeader control, int id, string def) {
        }

        public void Translate(ToolStripItem control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(Panel control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        public void Translate(Form control, int id, string def) {
            if (TagEnabled) {
                control.Tag = new TranslationTag(this, id);
            }
            string Translation = Get(id);
            if (Translation == null) {
                Translation = def;
            }
            control.Text = Translation;
        }

        /// <summary>
        /// The two-argument overloads use the element's current text as the default, so a missing
        /// translation leaves the text untouched; e.g. a Label showing "Name" keeps "Name" when
        /// Get(id) returns null. A tag is still attached when TagEnabled is on.
        /// </summary>
        public void Translate(ColumnHeader control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(TabPage control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(TextBox control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(TabItem control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(ButtonBase control, int id) {
            Translate(control, id, control.Text);

        }

        public void Translate(ButtonItem control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(Label control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(GroupBox control, int id) {
            Translate(control, id, control.Text);
        }

        /// <summary>
        /// The default is taken from HeaderText, the same property the three-argument overload
        /// writes.
        /// </summary>
        public void Translate(DataGridViewColumn control, int id) {
            Translate(control, id, control.HeaderText);
        }

        public void Translate(ToolStripItem control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(Panel control, int id) {
            Translate(control, id, control.Text);
        }

        public void Translate(Form control, int id) {
            Translate(control, id, control.Text);
        }
    }
}
