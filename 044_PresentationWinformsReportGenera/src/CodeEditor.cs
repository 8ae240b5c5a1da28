/*
 * A monospaced text box edits the code of one report-script tab. RefreshCodeTab decides from the
 * page type whether the text is read-only, loads it from the TextStructure through load and
 * customBinding, and clears the page's dirty flag; typing sets that flag again. Save writes the
 * text back, choosing the target by the same page type and DataName, so the cases in customBinding
 * and Save must stay in step. The line tools, brace matching and find and replace all change the
 * text in place.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Code view of one script tab: a named script, the script header, a field's custom code (ListLoop,
    /// ShowItem, ShowTable, Parameters), or the generated report source (read only). Save writes the
    /// text back into the structure.
    /// </summary>
    public class CodeEditor : TextBox
    {
        private readonly TextStructure _structure;
        private readonly TabPageReportGenerator _page;
        /// <summary>
        /// Set while RefreshCodeTab replaces Text, so the TextChanged handler does not mark freshly
        /// loaded code as an edit.
        /// </summary>
        private bool _loading;

        public CodeEditor(TextStructure structure, TabPageReportGenerator page)
        {
            _structure = structure;
            _page = page;
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
            Dock = DockStyle.Fill;
            TextChanged += (s, e) => { if (!_loading && !ReadOnly) _page.IsDirty = true; };
        }

        public bool IsReadOnly()
        {
            return ReadOnly;
        }

        /// <summary>Loads the page's code; for the header and generated pages id is the 0-based line to show.</summary>
        public void RefreshCodeTab(int id)
        {
            _loading = true;
            // Generated source, the script report and ListLoop code can be viewed but not saved;
            // Save and every editing tool return early on these pages.
            ReadOnly = _page.PageType == TabPageReportGenerator.ePageType.SourceCode || _page.PageType == TabPageReportGenerator.ePageType.ScriptReport
                || (_page.PageType == TabPageReportGenerator.ePageType.Custom && _page.DataName == "ListLoop");
            // Both "\r\n" and a lone "\n" become Environment.NewLine, which the multiline TextBox
            // needs to break lines; a null source shows an empty box.
            Text = (load() ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            _loading = false;
            // Loading discards any unsaved edits, so the page starts clean.
            _page.IsDirty = false;
            // On header and generated pages, id picks a line: id 3 highlights the fourth line and
            // scrolls to it. An out-of-range id, or a Script or Custom page, leaves the caret
            // where it is.
            if (_page.PageType != TabPageReportGenerator.ePageType.Script && _page.PageType != TabPageReportGenerator.ePageType.Custom && id >= 0 && id < Lines.Length)
            {
                SelectionStart = GetFirstCharIndexFromLine(id);
                SelectionLength = Lines[id].Length;
                ScrollToCaret();
            }
        }

        private string load()
        {
            switch (_page.PageType)
            {
                case TabPageReportGenerator.ePageType.Script:
                    // A script name missing from ScriptsDefinitions yields null, which shows as
                    // empty text.
                    return _structure.ScriptsDefinitions.TryGetValue(_page.DataName, out Script script) ? script.ScriptCode : null;
                case TabPageReportGenerator.ePageType.ScriptHeader:
                    return _structure.ScriptHeader;
                case TabPageReportGenerator.ePageType.SourceCode:
                    // The source is generated again on every refresh rather than stored, so it
                    // reflects the current structure.
                    return new ReportCodeGenerator().GenerateSourceCode(_structure, true);
                case TabPageReportGenerator.ePageType.ScriptReport:
                    return new ReportCodeGenerator().GenerateSourceCode(_structure, false);
                case TabPageReportGenerator.ePageType.Custom:
                    return customBinding()?.Value;
            }
            return null;
        }

        /// <summary>
        /// The code a Custom page edits, picked by DataName. Null where the field is not a
        /// LoopableField, no translation field has the page's ID, or DataName is none of the four.
        /// </summary>
        private BindingCode? customBinding()
        {
            ReportField field = _structure.GetFieldByID(_page.ID);
            switch (_page.DataName)
            {
                case "ListLoop": return (field as LoopableField)?.CodeListLoop;
                case "ShowItem": return (field as LoopableField)?.CodeShowItem;
                case "ShowTable": return (field as LoopableField)?.CodeShowLoopable;
                case "Parameters": return _structure.TranslationFields.FirstOrDefault(t => t.ID == _page.ID)?.ScriptParameters;
            }
            return null;
        }

        /// <summary>Writes the edited code back where the page's code came from.</summary>
        public void Save()
        {
            if (ReadOnly)
                return;
            string code = Text;
            switch (_page.PageType)
            {
                case TabPageReportGenerator.ePageType.Script:
                    if (_structure.ScriptsDefinitions.TryGetValue(_page.DataName, out Script script))
                        script.ScriptCode = code;
                    break;
                case TabPageReportGenerator.ePageType.ScriptHeader:
                    _structure.ScriptHeader = code;
                    break;
                case TabPageReportGenerator.ePageType.Custom:
                    BindingCode? binding = customBinding();
                    // The old binding's type is kept, or Custom where there was no binding; only
                    // the code text changes.
                    BindingCode updated = new BindingCode(binding?.Type ?? eBindingType.Custom, code);
                    ReportField field = _structure.GetFieldByID(_page.ID);
                    // ListLoop has no branch here because its pages are read-only, so Save has
                    // already returned.
                    if (_page.DataName == "ShowItem" && field is LoopableField showItem)
                        showItem.CodeShowItem = updated;
                    else if (_page.DataName == "ShowTable" && field is LoopableField showTable)
                        showTable.CodeShowLoopable = updated;
                    else if (_page.DataName == "Parameters")
                    {
                        TranslationField tf = _structure.TranslationFields.FirstOrDefault(t => t.ID == _page.ID);
                        if (tf != null)
                            tf.ScriptParameters = updated;
                    }
                    break;
            }
            _page.IsDirty = false;
        }

        public void InsertText(string text)
        {
            if (!ReadOnly)
                SelectedText = text;
        }

        #region Line tools

        /// <summary>
        /// Applies edit to every line the selection touches, then reselects those whole lines.
        /// SelectionLength - 1 stops a selection that ends just after a newline from pulling in the
        /// next line; an empty selection edits the caret's line.
        /// </summary>
        private void editSelectedLines(Func<string, string> edit)
        {
            if (ReadOnly || Lines.Length == 0)
                return;
            int first = GetLineFromCharIndex(SelectionStart);
            int last = GetLineFromCharIndex(SelectionStart + Math.Max(0, SelectionLength - 1));
            string[] lines = Lines;
            for (int i = first; i <= last && i < lines.Length; i++)
                lines[i] = edit(lines[i]);
            Lines = lines;
            SelectionStart = GetFirstCharIndexFromLine(first);
            // The length covers the edited lines and the newlines between them, but not the last
            // newline: lines of 4 and 6 characters with a 2-character newline give (4+2)+(6+2)-2 =
            // 12.
            SelectionLength = Enumerable.Range(first, last - first + 1).Where(i => i < lines.Length).Sum(i => lines[i].Length + Environment.NewLine.Length) - Environment.NewLine.Length;
        }

        public void IncreaseIndent()
        {
            editSelectedLines(l => "    " + l);
        }

        public void DecreaseIndent()
        {
            // Removes one four-space level if present; otherwise strips all leading spaces and
            // tabs, so "\t  x" becomes "x".
            editSelectedLines(l => l.StartsWith("    ") ? l.Substring(4) : l.TrimStart(' ', '\t'));
        }

        public void CommentSelected()
        {
            editSelectedLines(l => "//" + l);
        }

        public void UncommentSelected()
        {
            editSelectedLines(l =>
            {
                // i counts the leading whitespace, so "//" is found after the indent and removed
                // there, and the indent is kept.
                int i = l.Length - l.TrimStart().Length;
                return l.Substring(i).StartsWith("//") ? l.Remove(i, 2) : l;
            });
        }

        /// <summary>Re-indents every line by its depth of braces, four spaces a level.</summary>
        public void AutoIndentAll()
        {
            if (ReadOnly)
                return;
            int depth = 0;
            // Every line is trimmed first, so any existing indentation is thrown away.
            string[] lines = Lines.Select(l => l.Trim()).ToArray();
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                // A line that starts with } goes back one level, so it lines up with the line that
                // opened its block.
                int level = line.StartsWith("}") ? Math.Max(0, depth - 1) : depth;
                lines[i] = line.Length == 0 ? line : new string(' ', 4 * level) + line;
                // Depth counts every brace on the line, including braces inside strings or
                // comments, and never drops below zero. For example, "if (a) {" at depth 0 stays
                // unindented and raises depth to 1.
                depth = Math.Max(0, depth + line.Count(c => c == '{') - line.Count(c => c == '}'));
            }
            Lines = lines;
        }

        /// <summary>Moves the caret to the brace that matches the one beside it.</summary>
        public void SwitchBrace()
        {
            string text = Text;
            int pos = SelectionStart;
            // When the caret is not on a bracket, the character before it is tried instead, so a
            // caret just after a brace also works.
            if (pos < text.Length && "{}()[]".IndexOf(text[pos]) < 0 && pos > 0)
                pos--;
            if (pos < 0 || pos >= text.Length)
                return;
            int kind = "{}()[]".IndexOf(text[pos]);
            if (kind < 0)
                return;
            // Even positions in "{}()[]" are openers and are searched forward; odd positions are
            // closers and are searched backward; kind / 2 gives the pair. For ')', kind is 3, so
            // open is '(', close is ')' and step is -1.
            char open = "{(["[kind / 2], close = "})]"[kind / 2];
            int step = kind % 2 == 0 ? 1 : -1, depth = 0;
            for (int i = pos; i >= 0 && i < text.Length; i += step)
            {
                // The starting bracket itself makes depth nonzero at once, and depth returns to
                // zero at its match; without a match the caret stays put.
                if (text[i] == open) depth += step;
                else if (text[i] == close) depth -= step;
                if (depth == 0)
                {
                    SelectionStart = i;
                    SelectionLength = 0;
                    return;
                }
            }
        }

        #endregion

        #region Find and replace

        private string _lastFind = string.Empty;

        /// <summary>
        /// A modal one-line prompt. It returns the typed text, or null when the dialog is closed
        /// without pressing its button.
        /// </summary>
        private static string ask(string title, string label, string value)
        {
            using (Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 70), MinimizeBox = false, MaximizeBox = false })
            {
                TextBox box = new TextBox { Left = 8, Top = 8, Width = 304, Text = value };
                Button ok = new Button { Text = label, Left = 232, Top = 38, DialogResult = DialogResult.OK };
                form.Controls.AddRange(new Control[] { box, ok });
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }

        /// <summary>Selects the next occurrence of the text after the caret, wrapping to the start.</summary>
        public bool FindNext(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            // The search starts after the current selection, so repeated calls step through the
            // matches; Math.Min keeps the start index within the text.
            int from = Math.Min(Text.Length, SelectionStart + SelectionLength);
            int at = Text.IndexOf(text, from, StringComparison.OrdinalIgnoreCase);
            // Wraps around to the start of the text; both searches ignore case.
            if (at < 0)
                at = Text.IndexOf(text, 0, StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return false;
            Select(at, text.Length);
            ScrollToCaret();
            return true;
        }

        public void Find()
        {
            // The prompt is prefilled with the previous search.
            string text = ask("Find", "Find", _lastFind);
            if (text != null)
                FindNext(_lastFind = text);
        }

        public void Replace()
        {
            if (ReadOnly)
                return;
            string find = ask("Replace", "Next", _lastFind);
            if (string.IsNullOrEmpty(find))
                return;
            string with = ask("Replace with", "Replace", string.Empty);
            if (with == null)
                return;
            _lastFind = find;
            // Replaces every occurrence at once, ignoring case. The search text is escaped so it
            // matches literally, and "$" is doubled so the replacement is not read as a group
            // reference. Assigning Text marks the page dirty through TextChanged.
            Text = System.Text.RegularExpressions.Regex.Replace(Text, System.Text.RegularExpressions.Regex.Escape(find), with.Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        #endregion
    }
}
