/*
 * A rich text comment editor control that keeps two copies of one text: a managed string and a
 * native text reached through a pointer, with edits moved between them by Module1 calls.
 * Construction runs InitializeComponent, Translate and then init, which loads the string into the
 * RichTextBox; only after init finishes do TextChanged events count as edits. Leaving or
 * validating the box writes the edited RTF back into both copies. The full editor dialog, file
 * import and language choice all reload or change the box, and the first two and the language
 * change go through init. Toolbar buttons, context menu items and shortcut keys share one set of
 * formatting helpers, each followed by refreshToolsState so buttons and menu checks follow the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Ccs
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using std;
    
    public partial class Dlg_WU_RtEditor : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        // fields
        private unsafe da* m_sCommentMFC;
        /// <summary>
        /// Managed copy of the comment. After an edit it holds ConvertRtfFromWfToMfc output, and
        /// init and GetRemark pass it through ConvertRtfFromMfcToWf before use; plain text without
        /// the RTF header is shown by init as is.
        /// </summary>
        private string m_sComment;
        /// <summary>
        /// Set by TextChanged once loading is done; init clears it and editor sets it again after a
        /// dialog edit. Leave writes nothing while it is false.
        /// </summary>
        private bool m_bRT_CommentsChanged;
        /// <summary>
        /// False while init loads text into the box, so the TextChanged events that loading raises
        /// are not taken as user edits; RT_CommentsChanged needs both flags true.
        /// </summary>
        private bool m_bSet_RT_CommentsChanged;
        /// <summary>
        /// Form language text behind the language, history and description controls; every handler
        /// that uses it checks for null first, and both constructors start it at null.
        /// </summary>
        private unsafe HP_FormLanguageText* _language;
        /// <summary>
        /// Manager handed on to the full text editor dialog that editor opens.
        /// </summary>
        private HN_Manager m_pManager;
        private Panel m_psplitContainer;
        private bool m_bEvent;
        private Panel pBarTools;
        private Button btnRedo;
        private Button btnUndo;
        private Button btnPaste;
        private Button btnCopy;
        private Button btnCut;
        private Button btnUnderline;
        private Button btnItalic;
        private Button btnBold;
        private Button btnColor;
        private Panel pBorder;
        private Panel pDescription;
        private Button btnEditor;
        private ContextMenuStrip cmsEditor;
        private ToolStripMenuItem tsmiUndo;
        private ToolStripMenuItem tsmiRedo;
        private ToolStripSeparator tsmiSeparator1;
        private ToolStripMenuItem tsmiCut;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private ToolStripSeparator tsmiSeparator2;
        private ToolStripMenuItem tsmiSelectAll;
        private ToolStripMenuItem tsmiClear;
        private ToolStripSeparator tsmiSeparator3;
        private ToolStripMenuItem tsmiColor;
        private ToolStripMenuItem tsmiBold;
        private ToolStripMenuItem tsmiItalic;
        private ToolStripMenuItem tsmiUnderline;
        private ToolTip toolTip1;
        private ComboBox cbLanguages;
        private TextBox tbDescription;
        private Label lDescription;
        private Button btnDescription;
        private Panel pSeparator;
        private Button btnHistory;
        private ComboBox cbFontSize;
        private Button btnImportText;
        /// <summary>
        /// When true, InsertFormInPanel docks the control without first copying the panel size.
        /// </summary>
        private bool m_bNoOverrideSplitContainerSize;
        private RichTextBox RT_Comments;
        
        // properties
        private bool Event
        {
            get
            {
                return m_bEvent;
            }
            set
            {
                m_bEvent = value;
            }
        }
        private bool NoOverrideSplitContainerSize
        {
            get
            {
                return m_bNoOverrideSplitContainerSize;
            }
            set
            {
                m_bNoOverrideSplitContainerSize = value;
            }
        }
        private Panel SpliterContainer
        {
            get
            {
                return m_psplitContainer;
            }
            set
            {
                m_psplitContainer = value;
            }
        }

        /// <summary>
        /// Looks up each menu caption under the "WU_RTEDIT" group, passing the designer text along
        /// with its key, then sets the button tooltips; buttons with no menu twin get keys of their
        /// own.
        /// </summary>
        private void Translate()
        {
            HN_Translation translation = new HN_Translation("WU_RTEDIT");
            
            tsmiUndo.Text = translation.Get(1, tsmiUndo.Text);
            tsmiRedo.Text = translation.Get(2, tsmiRedo.Text);
            tsmiCut.Text = translation.Get(3, tsmiCut.Text);
            tsmiCopy.Text = translation.Get(4, tsmiCopy.Text);
            tsmiPaste.Text = translation.Get(5, tsmiPaste.Text);
            tsmiSelectAll.Text = translation.Get(6, tsmiSelectAll.Text);
            tsmiClear.Text =     translation.Get(7, tsmiClear.Text);
            tsmiColor.Text =     translation.Get(10, tsmiColor.Text);
            tsmiBold.Text =      translation.Get(11, tsmiBold.Text);
            tsmiItalic.Text =      translation.Get(12, tsmiItalic.Text);
            tsmiUnderline.Text =      translation.Get(13, tsmiUnderline.Text);

            // Buttons reuse the translated menu captions as tooltips, so a button and its menu
            // item show the same text; this must run after the menu captions above are set.
            toolTip1.SetToolTip(btnUndo, tsmiUndo.Text);
            toolTip1.SetToolTip(btnRedo, tsmiRedo.Text);
            toolTip1.SetToolTip(btnCut, tsmiCut.Text);
            toolTip1.SetToolTip(btnCopy, tsmiCopy.Text);
            toolTip1.SetToolTip(btnPaste, tsmiPaste.Text);
            toolTip1.SetToolTip(btnBold, tsmiBold.Text);
            toolTip1.SetToolTip(btnItalic, tsmiItalic.Text);
            toolTip1.SetToolTip(btnUnderline, tsmiUnderline.Text);
            toolTip1.SetToolTip(btnColor, tsmiColor.Text);
            toolTip1.SetToolTip(btnEditor, translation.Get(0, "__Text Editor"));
            toolTip1.SetToolTip(btnHistory, translation.Get(14, "__History"));
			toolTip1.SetToolTip(btnDescription, translation.Get(15, "__Descriptions"));
			toolTip1.SetToolTip(btnImportText, translation.Get(9, "__Import existing text"));
    
            lDescription.Text = translation.Get(18, lDescription.Text);

            // Disposed through IDisposable after the last lookup, so every Get call has to come
            // before this point.
            IDisposable temp1 = translation;
            if (temp1 != null)
            {
                temp1.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes the first "\#" together with the one character after it, then the first "\&gt;"
        /// in what remains; later occurrences stay. Example: "a\#xb\&gt;c" loses "\#x" to give
        /// "ab\&gt;c", then "\&gt;" to give "abc". Text without "\#" comes back unchanged even if
        /// it contains "\&gt;".
        /// </summary>
        private string ConvertRtfFromMfcToWf(string AString)
        {
            string AStr;
            int index = AString.IndexOf(@"\#");
            if (index > -1)
            {
                string str;
                str = AString.Substring(0, index);
                str = str + AString.Substring(index + 3);
                index = str.IndexOf(@"\>");
                if (index > -1)
                {
                    AStr = str.Substring(0, index);
                    AStr = AStr + str.Substring(index + 2);
                }
                else
                {
                    AStr = str;
                }
            }
            else
            {
                AStr = AString;
            }
            GC.KeepAlive(this);
            return AStr;
        }

        /// <summary>
        /// Keeps the text up to and including the first "}}", drops the two characters after it,
        /// then cuts the last two characters of the result. Example: "{a}}XY}Z" becomes "{a}}" plus
        /// "}Z", then loses "}Z" to give "{a}}". Text without "}}" comes back unchanged.
        /// </summary>
        private string ConvertRtfFromWfToMfc(string AString)
        {
            string str2;
            int index = AString.IndexOf(@"}}");
            if (index > -1)
            {
                string str;
                str = AString.Substring(0, index + 2);
                str = str + AString.Substring(index + 4);
                str2 = str.Substring(0, str.Length - 2);
            }
            else
            {
                str2 = AString;
            }
            GC.KeepAlive(this);
            return str2;
        }

        /// <summary>
        /// Toggles bold by building a new font from the selection font with only the Bold flag
        /// cleared or set, so other flags survive; Bold|Italic becomes Italic, Regular becomes
        /// Bold. SelectionFont is null when the selection mixes fonts, and then nothing changes and
        /// the tool state is not refreshed.
        /// </summary>
        private void bold()
        {
            if (RT_Comments.SelectionFont == null)
            {
                GC.KeepAlive(this);
            }
            else
            {
                if (RT_Comments.SelectionFont.Bold)
                {
                    RT_Comments.SelectionFont = new System.Drawing.Font(RT_Comments.SelectionFont, RT_Comments.SelectionFont.Style & ~System.Drawing.FontStyle.Bold);
                }
                else
                {
                    RT_Comments.SelectionFont = new System.Drawing.Font(RT_Comments.SelectionFont, RT_Comments.SelectionFont.Style | System.Drawing.FontStyle.Bold);
                }
                refreshToolsState();
            }
        }

        /// <summary>
        /// Same toggle as bold for the Italic flag: Italic|Underline becomes Underline, Regular
        /// becomes Italic; a mixed-font selection is left alone.
        /// </summary>
        private void italic()
        {
            if (RT_Comments.SelectionFont == null)
            {
                GC.KeepAlive(this);
            }
            else
            {
                if (RT_Comments.SelectionFont.Italic)
                {
                    RT_Comments.SelectionFont = new System.Drawing.Font(RT_Comments.SelectionFont, RT_Comments.SelectionFont.Style & ~System.Drawing.FontStyle.Italic);
                }
                else
                {
                    RT_Comments.SelectionFont = new System.Drawing.Font(RT_Comments.SelectionFont, RT_Comments.SelectionFont.Style | System.Drawing.FontStyle.Italic);
                }
                refreshToolsState();
            }
        }

        /// <summary>
        /// Same toggle for the Underline flag, keeping bold and italic as they are; a mixed-font
        /// selection is left alone.
        /// </summary>
        private void underline()
        {
            if (RT_Comments.SelectionFont == null)
            {
                GC.KeepAlive(this);
            }
            else
            {
                if (RT_Comments.SelectionFont.Underline)
                {
                    RT_Comments.SelectionFont = new System.Drawing.Font(RT_Comments.SelectionFont, RT_Comments.SelectionFont.Style & ~System.Drawing.FontStyle.Underline);
                }
                else
                {
                    RT_Comments.SelectionFont = new System.Drawing.Font(RT_Comments.SelectionFont, RT_Comments.SelectionFont.Style | System.Drawing.FontStyle.Underline);
                }
                refreshToolsState();
            }
        }

        /// <summary>
        /// The dialog opens preset to the selection color. The new color is applied only when OK is
        /// pressed and it differs from the current one, so an unchanged pick triggers no tool
        /// refresh.
        /// </summary>
        private void color()
        {
            System.Windows.Forms.ColorDialog currentProcessTime = new System.Windows.Forms.ColorDialog();
            System.Drawing.Color selectionColor = RT_Comments.SelectionColor;
            currentProcessTime.Color = selectionColor;
            if (currentProcessTime.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                selectionColor = RT_Comments.SelectionColor;
                if (!currentProcessTime.Color.Equals(selectionColor))
                {
                    selectionColor = currentProcessTime.Color;
                    RT_Comments.SelectionColor = selectionColor;
                    refreshToolsState();
                }
            }
        }

        /// <summary>
        /// Empties the clipboard first, so copying with nothing selected leaves the clipboard empty
        /// instead of keeping older content.
        /// </summary>
        private void copy()
        {
            Clipboard.Clear();
            if (RT_Comments.SelectedText != "")
            {
                RT_Comments.Copy();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Like copy, the clipboard is emptied even when nothing is selected, and only a non-empty
        /// selection is removed from the box.
        /// </summary>
        private void cut()
        {
            Clipboard.Clear();
            if (RT_Comments.SelectedText != "")
            {
                RT_Comments.Cut();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validation saves the text the same way leaving does, so the edit is stored even when
        /// validation runs before focus leaves the box. The cancel argument is never set, so
        /// validation never fails.
        /// </summary>
        private void RT_Comments_Validating(object sender, CancelEventArgs e)
        {
            RT_Comments_Leave(null, null);
        }

        /// <summary>
        /// Keeps undo and redo state in step with the box after every change, including those made
        /// by init. Only once init has set m_bSet_RT_CommentsChanged does a change count as an edit
        /// and pull focus back into the box.
        /// </summary>
        private void RT_Comments_TextChanged(object sender, System.EventArgs e)
        {
            tsmiUndo.Enabled = RT_Comments.CanUndo;
            tsmiRedo.Enabled = RT_Comments.CanRedo;
            btnUndo.Enabled = RT_Comments.CanUndo;
            btnRedo.Enabled = RT_Comments.CanRedo;
            if (m_bSet_RT_CommentsChanged)
            {
                this.m_bRT_CommentsChanged = true;
                this.RT_Comments.Focus();
            }
            GC.KeepAlive(this);
        }

        private void MI_Undo_Click(object sender, System.EventArgs e)
        {
            this.RT_Comments.Undo();
            GC.KeepAlive(this);
        }

        private void MI_Redo_Click(object sender, System.EventArgs e)
        {
            this.RT_Comments.Redo();
            GC.KeepAlive(this);
        }

        private void MI_Cut_Click(object sender, System.EventArgs e)
        {
            cut();
        }

        private void MI_Copy_Click(object sender, System.EventArgs e)
        {
            copy();
        }

        private void MI_Paste_Click(object sender, System.EventArgs e)
        {
            RT_Comments.Paste();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Empties the box, calls Module1.hln on the native text and blanks the managed copy. Clear
        /// raises TextChanged, so after init this also marks the text changed and a later Leave
        /// writes the empty box's RTF back.
        /// </summary>
        private unsafe void MI_Clear_Click(object sender, System.EventArgs e)
        {
            RT_Comments.Clear();
            Module1.hln(this.m_sCommentMFC);
            this.m_sComment = "";
        }

        private void MI_color_Click(object sender, System.EventArgs e)
        {
            color();
        }

        private void MI_Bold_Click(object sender, System.EventArgs e)
        {
            bold();
        }

        private void MI_Italic_Click(object sender, System.EventArgs e)
        {
            italic();
        }

        private void MI_Underline_Click(object sender, System.EventArgs e)
        {
            underline();
        }
       
        private void MI_SelectAll_Click(object sender, System.EventArgs e)
        {
            RT_Comments.SelectAll();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the incoming native text through Module1.gqs into a new block from
        /// Module1.@new(32) and keeps that result, not the caller's pointer. If
        /// InitializeComponent, Translate, the copy or init throws, the finally disposes the base
        /// control.
        /// </summary>
        public unsafe Dlg_WU_RtEditor(da* sCommentMFC, string sComment, HN_Manager aManager)
        {
            _language = null;
            bool tempBool1 = false;
            try
            {
                this.InitializeComponent();
                Translate();
                this.m_pManager = aManager;
                // The finally below deletes this block only when the copy step throws, since
                // tempBool2 becomes true on both normal branches. A null block leaves
                // m_sCommentMFC null, and Leave and SetTexts then skip the native side.
                da* tempPointer2 = (da*)Module1.@new(32uL);
                bool tempBool2 = false;
                da* tempPointer1;
                try
                {
                    if (tempPointer2 != null)
                    {
                        tempPointer1 = Module1.gqs(tempPointer2, sCommentMFC);
                        tempBool2 = true;
                    }
                    else
                    {
                        tempPointer1 = null;
                        tempBool2 = true;
                    }
                }
                finally
                {
                    if (!tempBool2)
                    {
                        Module1.delete(tempPointer2, 32uL);
                    }
                }
                this.m_sCommentMFC = tempPointer1;
                // The string is stored as given; init decides whether it is RTF or plain text.
                this.m_sComment = sComment;
                this.init();
                tempBool1 = true;
            }
            finally
            {
                if (!tempBool1)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds the editor with no native text and a null comment; init shows an empty box and
        /// Leave then only updates the managed copy.
        /// </summary>
        public unsafe Dlg_WU_RtEditor()
        {
            _language = null;
            bool tempBool1 = false;
            try
            {
                this.InitializeComponent();
                Translate();
                this.init();
                tempBool1 = true;
            }
            finally
            {
                if (!tempBool1)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// With disposing true, tvm releases this control's own resources. The finally makes sure the
        /// base class is disposed even if tvm or tvn throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.tvm();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.tvn();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Empty, so the finalizer path of Dispose only reaches base.Dispose(false).
        /// </summary>
        private void tvn()
        {
        }

        /// <summary>
        /// Disposes the designer component container, which owns the context menu and the tooltip,
        /// then runs tvn.
        /// </summary>
        private void tvm()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            this.tvn();
        }

        /// <summary>Shows the comment in the box; changes count from here on.</summary>
        private void init()
        {
            // Cleared first so the TextChanged raised by loading the text below is not taken as an
            // edit and does not move focus.
            this.m_bSet_RT_CommentsChanged = false;
            string comment = this.m_sComment ?? "";
            // Text starting with the RTF header is converted and loaded as RTF; anything else,
            // including the empty string used for a null comment, is shown as plain text.
            if (comment.StartsWith(@"{\rtf"))
                this.RT_Comments.Rtf = ConvertRtfFromMfcToWf(comment);
            else
                this.RT_Comments.Text = comment;
            // Reset after loading and before re-arming, so a freshly loaded text reads as
            // unchanged.
            this.m_bRT_CommentsChanged = false;
            this.m_bSet_RT_CommentsChanged = true;
            this.refreshToolsState();
        }

        /// <summary>Hands a new text (the native one and its managed copy) to the editor.</summary>
        public unsafe void SetTexts(void* sCommentMFC, string sComment)
        {
            // The native copy is updated through Module1.gqs only when both the held and the given
            // pointers are non-null; otherwise only the managed string changes. init then reloads
            // the box and clears the changed flag.
            if (this.m_sCommentMFC != null && sCommentMFC != null)
            {
                Module1.gqs(this.m_sCommentMFC, (da*)sCommentMFC);
            }
            this.m_sComment = sComment;
            this.init();
        }

        /// <summary>The bold, italic and underline buttons and menus follow the selection.</summary>
        private void refreshToolsState()
        {
            // A mixed-font selection gives a null font, which clears all three checks.
            System.Drawing.Font font = this.RT_Comments.SelectionFont;
            this.tsmiBold.Checked = font != null && font.Bold;
            this.tsmiItalic.Checked = font != null && font.Italic;
            this.tsmiUnderline.Checked = font != null && font.Underline;
            // Active styles get the Standard button look and inactive ones Flat, so the toolbar
            // mirrors the menu checks.
            this.btnBold.FlatStyle = this.tsmiBold.Checked ? FlatStyle.Standard : FlatStyle.Flat;
            this.btnItalic.FlatStyle = this.tsmiItalic.Checked ? FlatStyle.Standard : FlatStyle.Flat;
            this.btnUnderline.FlatStyle = this.tsmiUnderline.Checked ? FlatStyle.Standard : FlatStyle.Flat;
            this.btnUndo.Enabled = this.tsmiUndo.Enabled = this.RT_Comments.CanUndo;
            this.btnRedo.Enabled = this.tsmiRedo.Enabled = this.RT_Comments.CanRedo;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Keeps the text typed in: the managed copy, and the native text in the form the kernel
        /// stores. Reads neither argument (validation passes null for both).
        /// </summary>
        private unsafe void RT_Comments_Leave(object sender, EventArgs e)
        {
            // Nothing is written unless an edit happened after init. The flag is not reset here,
            // so every later leave or validation writes again until init runs.
            if (!this.m_bRT_CommentsChanged)
                return;
            // The box's RTF goes through ConvertRtfFromWfToMfc before both copies store it;
            // GetRemark passes it through ConvertRtfFromMfcToWf on the way out.
            this.m_sComment = ConvertRtfFromWfToMfc(this.RT_Comments.Rtf);
            if (this.m_sCommentMFC != null)
            {
                Module1.DaSetText(this.m_sCommentMFC, this.m_sComment);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Opens the text in the full text editor and takes back what it returns.</summary>
        private unsafe void editor()
        {
            // Saves pending edits first so the dialog receives the current text in both copies.
            this.RT_Comments_Leave(null, null);
            using (var dialog = new Dlg_WF_RtfEditor((global::SelectionValue*)this.m_sCommentMFC, this.m_sComment, this.m_pManager))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog's remark is stored in the same converted form that Leave
                    // produces.
                    this.m_sComment = ConvertRtfFromWfToMfc(dialog.GetRemark());
                    this.init();
                    // Set after init, which clears it, so RT_CommentsChanged reports the dialog's
                    // edit and the next Leave writes it to the native text.
                    this.m_bRT_CommentsChanged = true;
                }
            }
        }

        /// <summary>Inserts an existing text (a text or rich text file) at the caret.</summary>
        private void evImportText(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Rich text (*.rtf)|*.rtf|Text (*.txt)|*.txt" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The whole file is read as text; the RTF header decides whether it replaces the
                // selection as RTF or as plain text. The insertion raises TextChanged and so
                // counts as an edit.
                string text = System.IO.File.ReadAllText(dialog.FileName);
                if (text.StartsWith(@"{\rtf"))
                    this.RT_Comments.SelectedRtf = text;
                else
                    this.RT_Comments.SelectedText = text;
            }
        }

        /// <summary>Shows the text in the chosen language of the form language text.</summary>
        private unsafe void evLanguageChanged(object sender, EventArgs e)
        {
            // A negative index means no language is chosen. The selected index is passed as is to
            // Module1.FormLanguageText_Text and the returned text is loaded through init, which
            // clears the changed flag.
            if (this._language != null && this.cbLanguages.SelectedIndex >= 0)
            {
                this.m_sComment = Module1.FormLanguageText_Text(this._language, this.cbLanguages.SelectedIndex);
                this.init();
            }
        }

        private unsafe void evHistory(object sender, EventArgs e)
        {
            // Without a form language text the history button does nothing.
            if (this._language != null)
                Module1.FormLanguageText_EditHistory(this._language);
        }

        /// <summary>Shows or hides the description of the text.</summary>
        private void evDescription(object sender, EventArgs e)
        {
            this.pDescription.Visible = !this.pDescription.Visible;
        }

        private unsafe void evDescriptionChanged(object sender, EventArgs e)
        {
            // Every keystroke in the description box is passed on at once, when a form language
            // text is present.
            if (this._language != null)
                Module1.FormLanguageText_SetDescription(this._language, this.tbDescription.Text);
        }

        public string GetRemark()
        {
            // Returns the stored managed copy converted back, not the box contents, so edits not
            // yet saved by Leave or validation are not included.
            return ConvertRtfFromMfcToWf(this.m_sComment);
        }

        public string GetRemarkWithoutRftFormat()
        {
            // Reads the box directly, so unsaved edits are included and all formatting is dropped.
            string text = this.RT_Comments.Text;
            GC.KeepAlive(this);
            return text;
        }

        public bool RT_CommentsChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True only when loading has finished and an edit happened since the last init.
                return this.m_bSet_RT_CommentsChanged && this.m_bRT_CommentsChanged;
            }
        }

        public HN_Manager Manager
        {
            get
            {
                return this.m_pManager;
            }
            set
            {
                this.m_pManager = value;
            }
        }

        public void HideBarTools()
        {
            // Hides the toolbar together with the gray line under it; the description and
            // separator panels keep their place.
            this.pBarTools.Visible = false;
            this.pBorder.Visible = false;
            GC.KeepAlive(this);
        }

        public void HideButtonEditor()
        {
            this.btnEditor.Visible = false;
            GC.KeepAlive(this);
        }

        public virtual void SaveControlsToObjects()
        {
        }

        public virtual void InitControlsFromObject()
        {
            Invalidate();
        }

        public virtual void EnabledDisabledControls([MarshalAs(UnmanagedType.U1)] bool aEnabled)
        {
            // Passes this control's own child collection to Module1.EnabledDisabledControlsForm
            // with the requested state.
            Module1.EnabledDisabledControlsForm(this.Controls, aEnabled);
            GC.KeepAlive(this);
        }

        public virtual void InsertFormInPanel()
        {
            if (this.m_psplitContainer != null)
            {
                // The panel keeps only this editor; its earlier children are removed first.
                this.m_psplitContainer.Controls.Clear();
                this.m_psplitContainer.Controls.Add(this);
                // Unless turned off, the control takes the panel size before docking; Fill then
                // keeps it sized with the panel.
                if (!this.m_bNoOverrideSplitContainerSize) 
                {
                	System.Drawing.Size size = this.m_psplitContainer.Size;
                    this.Size = size;
                }
                this.Dock = DockStyle.Fill;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckValidityOfDialogInputData()
        {
            // No input checks: the editor reports its data as valid in every case.
            return true;
        }

        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
        }

        public int LinesNumber
        {
            get
            {
                // Counts lines as the RichTextBox splits the text at line breaks, so word-wrapped
                // lines are not counted separately.
                int Length = this.RT_Comments.Lines.Length;
                GC.KeepAlive(this);
                return Length;
            }
        }

        #region WindowsFormDesign

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Builds the controls and wires every event. Docking lays out the Controls collection in
        /// reverse order of adding, so pBarTools (added last) takes the top 25 pixels, then
        /// pDescription at 25, pBorder at 57 (25 plus 32), pSeparator at 59, and RT_Comments fills
        /// the rest from 64.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_RtEditor));
            this.RT_Comments = new System.Windows.Forms.RichTextBox();
            this.cmsEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBold = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiItalic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnderline = new System.Windows.Forms.ToolStripMenuItem();
            this.pBarTools = new System.Windows.Forms.Panel();
            this.btnImportText = new System.Windows.Forms.Button();
            this.cbFontSize = new System.Windows.Forms.ComboBox();
            this.cbLanguages = new System.Windows.Forms.ComboBox();
            this.btnEditor = new System.Windows.Forms.Button();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnUnderline = new System.Windows.Forms.Button();
            this.btnItalic = new System.Windows.Forms.Button();
            this.btnBold = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.pBorder = new System.Windows.Forms.Panel();
            this.pDescription = new System.Windows.Forms.Panel();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnDescription = new System.Windows.Forms.Button();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lDescription = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pSeparator = new System.Windows.Forms.Panel();
            this.cmsEditor.SuspendLayout();
            this.pBarTools.SuspendLayout();
            this.pDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // RT_Comments
            // 
            this.RT_Comments.AcceptsTab = true;
            this.RT_Comments.BackColor = System.Drawing.Color.White;
            this.RT_Comments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RT_Comments.ContextMenuStrip = this.cmsEditor;
            this.RT_Comments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RT_Comments.Location = new System.Drawing.Point(0, 64);
            this.RT_Comments.Name = "RT_Comments";
            this.RT_Comments.Size = new System.Drawing.Size(663, 208);
            this.RT_Comments.TabIndex = 3;
            this.RT_Comments.Text = "";
            this.RT_Comments.SelectionChanged += new System.EventHandler(this.evSelectionChanged);
            this.RT_Comments.TextChanged += new System.EventHandler(this.RT_Comments_TextChanged);
            this.RT_Comments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evKeyDown);
            this.RT_Comments.Leave += new System.EventHandler(this.RT_Comments_Leave);
            this.RT_Comments.Validating += new System.ComponentModel.CancelEventHandler(this.RT_Comments_Validating);
            // 
            // cmsEditor
            // 
            this.cmsEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.tsmiSeparator1,
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiSeparator2,
            this.tsmiSelectAll,
            this.tsmiClear,
            this.tsmiSeparator3,
            this.tsmiColor,
            this.tsmiBold,
            this.tsmiItalic,
            this.tsmiUnderline});
            this.cmsEditor.Name = "cmsEditor";
            this.cmsEditor.Size = new System.Drawing.Size(136, 264);
            this.cmsEditor.Opening += new System.ComponentModel.CancelEventHandler(this.evContextMenuEditorOpening);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Size = new System.Drawing.Size(135, 22);
            this.tsmiUndo.Text = "__Undo";
            this.tsmiUndo.Click += new System.EventHandler(this.MI_Undo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Size = new System.Drawing.Size(135, 22);
            this.tsmiRedo.Text = "__Redo";
            this.tsmiRedo.Click += new System.EventHandler(this.MI_Redo_Click);
            // 
            // tsmiSeparator1
            // 
            this.tsmiSeparator1.Name = "tsmiSeparator1";
            this.tsmiSeparator1.Size = new System.Drawing.Size(132, 6);
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.Size = new System.Drawing.Size(135, 22);
            this.tsmiCut.Text = "__Cut";
            this.tsmiCut.Click += new System.EventHandler(this.MI_Cut_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new System.Drawing.Size(135, 22);
            this.tsmiCopy.Text = "__Copy";
            this.tsmiCopy.Click += new System.EventHandler(this.MI_Copy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Size = new System.Drawing.Size(135, 22);
            this.tsmiPaste.Text = "__Paste";
            this.tsmiPaste.Click += new System.EventHandler(this.MI_Paste_Click);
            // 
            // tsmiSeparator2
            // 
            this.tsmiSeparator2.Name = "tsmiSeparator2";
            this.tsmiSeparator2.Size = new System.Drawing.Size(132, 6);
            // 
            // tsmiSelectAll
            // 
            this.tsmiSelectAll.Name = "tsmiSelectAll";
            this.tsmiSelectAll.Size = new System.Drawing.Size(135, 22);
            this.tsmiSelectAll.Text = "__Select all";
            this.tsmiSelectAll.Click += new System.EventHandler(this.MI_SelectAll_Click);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Size = new System.Drawing.Size(135, 22);
            this.tsmiClear.Text = "__Clear";
            this.tsmiClear.Click += new System.EventHandler(this.MI_Clear_Click);
            // 
            // tsmiSeparator3
            // 
            this.tsmiSeparator3.Name = "tsmiSeparator3";
            this.tsmiSeparator3.Size = new System.Drawing.Size(132, 6);
            // 
            // tsmiColor
            // 
            this.tsmiColor.Name = "tsmiColor";
            this.tsmiColor.Size = new System.Drawing.Size(135, 22);
            this.tsmiColor.Text = "__Color";
            this.tsmiColor.Click += new System.EventHandler(this.MI_color_Click);
            // 
            // tsmiBold
            // 
            this.tsmiBold.Name = "tsmiBold";
            this.tsmiBold.Size = new System.Drawing.Size(135, 22);
            this.tsmiBold.Text = "__Bold";
            this.tsmiBold.Click += new System.EventHandler(this.MI_Bold_Click);
            // 
            // tsmiItalic
            // 
            this.tsmiItalic.Name = "tsmiItalic";
            this.tsmiItalic.Size = new System.Drawing.Size(135, 22);
            this.tsmiItalic.Text = "__Italic";
            this.tsmiItalic.Click += new System.EventHandler(this.MI_Italic_Click);
            // 
            // tsmiUnderline
            // 
            this.tsmiUnderline.Name = "tsmiUnderline";
            this.tsmiUnderline.Size = new System.Drawing.Size(135, 22);
            this.tsmiUnderline.Text = "__Underline";
            this.tsmiUnderline.Click += new System.EventHandler(this.MI_Underline_Click);
            // 
            // pBarTools
            // 
            this.pBarTools.BackColor = System.Drawing.Color.White;
            this.pBarTools.Controls.Add(this.btnImportText);
            this.pBarTools.Controls.Add(this.cbFontSize);
            this.pBarTools.Controls.Add(this.cbLanguages);
            this.pBarTools.Controls.Add(this.btnEditor);
            this.pBarTools.Controls.Add(this.btnColor);
            this.pBarTools.Controls.Add(this.btnUnderline);
            this.pBarTools.Controls.Add(this.btnItalic);
            this.pBarTools.Controls.Add(this.btnBold);
            this.pBarTools.Controls.Add(this.btnPaste);
            this.pBarTools.Controls.Add(this.btnCopy);
            this.pBarTools.Controls.Add(this.btnCut);
            this.pBarTools.Controls.Add(this.btnRedo);
            this.pBarTools.Controls.Add(this.btnUndo);
            this.pBarTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBarTools.Location = new System.Drawing.Point(0, 0);
            this.pBarTools.Name = "pBarTools";
            this.pBarTools.Size = new System.Drawing.Size(663, 25);
            this.pBarTools.TabIndex = 5;
            // 
            // btnImportText
            // 
            this.btnImportText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportText.FlatAppearance.BorderSize = 0;
            this.btnImportText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportText.Image = ((System.Drawing.Image)(resources.GetObject("btnImportText.Image")));
            this.btnImportText.Location = new System.Drawing.Point(614, 0);
            this.btnImportText.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportText.Name = "btnImportText";
            this.btnImportText.Size = new System.Drawing.Size(23, 23);
            this.btnImportText.TabIndex = 11;
            this.btnImportText.UseVisualStyleBackColor = true;
            this.btnImportText.Click += new System.EventHandler(this.evImportText);
            // 
            // cbFontSize
            // 
            this.cbFontSize.FormattingEnabled = true;
            this.cbFontSize.Location = new System.Drawing.Point(270, 2);
            this.cbFontSize.Name = "cbFontSize";
            this.cbFontSize.Size = new System.Drawing.Size(40, 21);
            this.cbFontSize.TabIndex = 10;
            this.cbFontSize.SelectedIndexChanged += new System.EventHandler(this.evFontSizeChanged);
            // 
            // cbLanguages
            // 
            this.cbLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguages.FormattingEnabled = true;
            this.cbLanguages.Location = new System.Drawing.Point(496, 2);
            this.cbLanguages.Name = "cbLanguages";
            this.cbLanguages.Size = new System.Drawing.Size(115, 21);
            this.cbLanguages.TabIndex = 9;
            this.cbLanguages.Visible = false;
            this.cbLanguages.SelectedIndexChanged += new System.EventHandler(this.evLanguageChanged);
            // 
            // btnEditor
            // 
            this.btnEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditor.FlatAppearance.BorderSize = 0;
            this.btnEditor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnEditor.Image")));
            this.btnEditor.Location = new System.Drawing.Point(640, 0);
            this.btnEditor.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.Size = new System.Drawing.Size(23, 23);
            this.btnEditor.TabIndex = 8;
            this.btnEditor.UseVisualStyleBackColor = true;
            this.btnEditor.Click += new System.EventHandler(this.evOpenTextEditor);
            // 
            // btnColor
            // 
            this.btnColor.FlatAppearance.BorderSize = 0;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColor.Image = ((System.Drawing.Image)(resources.GetObject("btnColor.Image")));
            this.btnColor.Location = new System.Drawing.Point(244, 0);
            this.btnColor.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(23, 23);
            this.btnColor.TabIndex = 6;
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.evColor);
            // 
            // btnUnderline
            // 
            this.btnUnderline.FlatAppearance.BorderSize = 0;
            this.btnUnderline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnderline.Image = ((System.Drawing.Image)(resources.GetObject("btnUnderline.Image")));
            this.btnUnderline.Location = new System.Drawing.Point(201, 0);
            this.btnUnderline.Margin = new System.Windows.Forms.Padding(0);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(23, 23);
            this.btnUnderline.TabIndex = 7;
            this.btnUnderline.UseVisualStyleBackColor = true;
            this.btnUnderline.Click += new System.EventHandler(this.evUnderline);
            // 
            // btnItalic
            // 
            this.btnItalic.FlatAppearance.BorderSize = 0;
            this.btnItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItalic.Image = ((System.Drawing.Image)(resources.GetObject("btnItalic.Image")));
            this.btnItalic.Location = new System.Drawing.Point(178, 0);
            this.btnItalic.Margin = new System.Windows.Forms.Padding(0);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(23, 23);
            this.btnItalic.TabIndex = 6;
            this.btnItalic.UseVisualStyleBackColor = true;
            this.btnItalic.Click += new System.EventHandler(this.evItalic);
            // 
            // btnBold
            // 
            this.btnBold.BackColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.BorderSize = 0;
            this.btnBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBold.Image = ((System.Drawing.Image)(resources.GetObject("btnBold.Image")));
            this.btnBold.Location = new System.Drawing.Point(155, 0);
            this.btnBold.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(23, 23);
            this.btnBold.TabIndex = 5;
            this.btnBold.UseVisualStyleBackColor = false;
            this.btnBold.Click += new System.EventHandler(this.evBold);
            // 
            // btnPaste
            // 
            this.btnPaste.FlatAppearance.BorderSize = 0;
            this.btnPaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.Location = new System.Drawing.Point(112, 0);
            this.btnPaste.Margin = new System.Windows.Forms.Padding(0);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(23, 23);
            this.btnPaste.TabIndex = 4;
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.evPaste);
            // 
            // btnCopy
            // 
            this.btnCopy.FlatAppearance.BorderSize = 0;
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(89, 0);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.evCopy);
            // 
            // btnCut
            // 
            this.btnCut.FlatAppearance.BorderSize = 0;
            this.btnCut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCut.Image = ((System.Drawing.Image)(resources.GetObject("btnCut.Image")));
            this.btnCut.Location = new System.Drawing.Point(66, 0);
            this.btnCut.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnCut.Name = "btnCut";
            this.btnCut.Size = new System.Drawing.Size(23, 23);
            this.btnCut.TabIndex = 2;
            this.btnCut.UseVisualStyleBackColor = true;
            this.btnCut.Click += new System.EventHandler(this.evCut);
            // 
            // btnRedo
            // 
            this.btnRedo.FlatAppearance.BorderSize = 0;
            this.btnRedo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
            this.btnRedo.Location = new System.Drawing.Point(23, 0);
            this.btnRedo.Margin = new System.Windows.Forms.Padding(0);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(23, 23);
            this.btnRedo.TabIndex = 1;
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.evRedo);
            // 
            // btnUndo
            // 
            this.btnUndo.FlatAppearance.BorderSize = 0;
            this.btnUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.Location = new System.Drawing.Point(0, 0);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(0);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(23, 23);
            this.btnUndo.TabIndex = 0;
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.evUndo);
            // 
            // pBorder
            // 
            this.pBorder.BackColor = System.Drawing.Color.LightGray;
            this.pBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBorder.Location = new System.Drawing.Point(0, 57);
            this.pBorder.Margin = new System.Windows.Forms.Padding(0);
            this.pBorder.Name = "pBorder";
            this.pBorder.Size = new System.Drawing.Size(663, 2);
            this.pBorder.TabIndex = 6;
            // 
            // pDescription
            // 
            this.pDescription.BackColor = System.Drawing.Color.White;
            this.pDescription.Controls.Add(this.btnHistory);
            this.pDescription.Controls.Add(this.btnDescription);
            this.pDescription.Controls.Add(this.tbDescription);
            this.pDescription.Controls.Add(this.lDescription);
            this.pDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDescription.Location = new System.Drawing.Point(0, 25);
            this.pDescription.Margin = new System.Windows.Forms.Padding(0);
            this.pDescription.Name = "pDescription";
            this.pDescription.Size = new System.Drawing.Size(663, 32);
            this.pDescription.TabIndex = 7;
            this.pDescription.Visible = false;
            // 
            // btnHistory
            // 
            this.btnHistory.FlatAppearance.BorderSize = 0;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.Location = new System.Drawing.Point(0, 1);
            this.btnHistory.Margin = new System.Windows.Forms.Padding(0);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(23, 23);
            this.btnHistory.TabIndex = 10;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.evHistory);
            // 
            // btnDescription
            // 
            this.btnDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDescription.FlatAppearance.BorderSize = 0;
            this.btnDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDescription.Image = ((System.Drawing.Image)(resources.GetObject("btnDescription.Image")));
            this.btnDescription.Location = new System.Drawing.Point(640, 1);
            this.btnDescription.Margin = new System.Windows.Forms.Padding(0);
            this.btnDescription.Name = "btnDescription";
            this.btnDescription.Size = new System.Drawing.Size(23, 23);
            this.btnDescription.TabIndex = 9;
            this.btnDescription.UseVisualStyleBackColor = true;
            this.btnDescription.Click += new System.EventHandler(this.evDescription);
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.Location = new System.Drawing.Point(137, 3);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(500, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.TextChanged += new System.EventHandler(this.evDescriptionChanged);
            // 
            // lDescription
            // 
            this.lDescription.Location = new System.Drawing.Point(23, 1);
            this.lDescription.Margin = new System.Windows.Forms.Padding(0);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(111, 23);
            this.lDescription.TabIndex = 0;
            this.lDescription.Text = "__Description";
            this.lDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pSeparator
            // 
            this.pSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSeparator.Location = new System.Drawing.Point(0, 59);
            this.pSeparator.Margin = new System.Windows.Forms.Padding(0);
            this.pSeparator.Name = "pSeparator";
            this.pSeparator.Size = new System.Drawing.Size(663, 5);
            this.pSeparator.TabIndex = 8;
            // 
            // Dlg_WU_RtEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RT_Comments);
            this.Controls.Add(this.pSeparator);
            this.Controls.Add(this.pBorder);
            this.Controls.Add(this.pDescription);
            this.Controls.Add(this.pBarTools);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(300, 100);
            this.Name = "Dlg_WU_RtEditor";
            this.Size = new System.Drawing.Size(663, 272);
            this.cmsEditor.ResumeLayout(false);
            this.pBarTools.ResumeLayout(false);
            this.pDescription.ResumeLayout(false);
            this.pDescription.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Events

        /// <summary>
        /// Toolbar handlers run the same action as the menu and then return focus to the box, since
        /// clicking a button moves focus onto it.
        /// </summary>
        private void evUndo(object sender, System.EventArgs e)
        {
            RT_Comments.Undo();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evRedo(object sender, System.EventArgs e)
        {
            RT_Comments.Redo();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evCut(object sender, System.EventArgs e)
        {
            cut();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evCopy(object sender, System.EventArgs e)
        {
            copy();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evPaste(object sender, System.EventArgs e)
        {
            RT_Comments.Paste();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evBold(object sender, System.EventArgs e)
        {
            bold();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evItalic(object sender, System.EventArgs e)
        {
            italic();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evUnderline(object sender, System.EventArgs e)
        {
            underline();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        private void evColor(object sender, System.EventArgs e)
        {
            color();
            RT_Comments.Focus();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Every caret or selection move updates the format buttons and menu checks.
        /// </summary>
        private void evSelectionChanged(object sender, System.EventArgs e)
        {
            refreshToolsState();
        }

        private void evTextEditor(object sender, System.EventArgs e)
        {
            editor();
        }

        /// <summary>
        /// Clicking btnEditor opens the full text editor.
        /// </summary>
        private void evOpenTextEditor(object sender, System.EventArgs e)
        {
            editor();
        }

        private void evKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.B)
                {
                    bold();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.U)
                {
                    underline();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.I)
                {
                    italic();
                    e.SuppressKeyPress = true;
                }
            }
        }
        
        private void evContextMenuEditorOpening(object sender, CancelEventArgs e)
        {
        }
        
        /// <summary>
        /// Builds a new font with the same family and style at the chosen size; the item goes
        /// through Convert.ToSingle, so an item "12" gives a 12 point font. Nothing happens for a
        /// mixed-font selection or when no item is chosen.
        /// </summary>
        private void evFontSizeChanged(object sender, EventArgs e)
        {
            if (RT_Comments.SelectionFont != null && cbFontSize.SelectedIndex != -1)
            {
                RT_Comments.SelectionFont = new System.Drawing.Font(
                    RT_Comments.SelectionFont.FontFamily,
                    Convert.ToSingle(cbFontSize.SelectedItem),
                    RT_Comments.SelectionFont.Style);
                this.refreshToolsState();
                RT_Comments.Focus();
                GC.KeepAlive(this);
            }
            else
            {
                GC.KeepAlive(this);
            }
        }

        #endregion

        #endregion
    }
}
