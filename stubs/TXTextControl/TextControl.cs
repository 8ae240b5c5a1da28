// Stand-in for TXTextControl.TextControl (TXTextControl.Windows.Forms): the WinForms control over
// the same document engine as ServerTextControl. It shows the document in a read-only RichTextBox,
// takes typed characters into the document at the input position and raises the element events.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    public class TextFieldEventArgs : EventArgs
    {
        public TextFieldEventArgs(TextField textField) { TextField = textField; }
        public TextField TextField { get; }
    }
    public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);

    public class ImageEventArgs : EventArgs
    {
        public ImageEventArgs(Image image) { Image = image; }
        public Image Image { get; }
    }
    public delegate void ImageEventHandler(object sender, ImageEventArgs e);

    public class TextFrameEventArgs : EventArgs
    {
        public TextFrameEventArgs(TextFrame textFrame) { TextFrame = textFrame; }
        public TextFrame TextFrame { get; }
    }
    public delegate void TextFrameEventHandler(object sender, TextFrameEventArgs e);

    public class FrameEventArgs : EventArgs
    {
        public FrameEventArgs(FrameBase frame) { Frame = frame; }
        public FrameBase Frame { get; }
    }

    public class TableEventArgs : EventArgs
    {
        public TableEventArgs(Table table) { Table = table; }
        public Table Table { get; }
    }
    public delegate void TableEventHandler(object sender, TableEventArgs e);

    public class HeaderFooterEventArgs : EventArgs
    {
        public HeaderFooterEventArgs(HeaderFooter headerFooter) { HeaderFooter = headerFooter; }
        public HeaderFooter HeaderFooter { get; }
    }
    public delegate void HeaderFooterEventHandler(object sender, HeaderFooterEventArgs e);

    public class HypertextLink : TextField
    {
        public HypertextLink() { }
        public HypertextLink(string text, string target) : base(text) { Target = target; }
        public string Target { get; set; } = string.Empty;
    }

    public class HypertextLinkEventArgs : EventArgs
    {
        public HypertextLinkEventArgs(HypertextLink link) { HypertextLink = link; }
        public HypertextLink HypertextLink { get; }
    }
    public delegate void HypertextLinkEventHandler(object sender, HypertextLinkEventArgs e);

    public enum ContextMenuLocation { TextOrTable, Document = TextOrTable, TextField, Image, TextFrame, Barcode, HeaderFooter, HeaderPrimary = HeaderFooter, HeaderText, HeaderPrimaryFirstPage, HeaderHeaderPrimaryFirstPage = HeaderPrimaryFirstPage, Table }

    public class TextContextMenuEventArgs : EventArgs
    {
        public TextContextMenuEventArgs(ContextMenuStrip menu, ContextMenuLocation location) { TextContextMenu = menu; ContextMenuLocation = location; }
        public ContextMenuStrip TextContextMenu { get; set; }
        public ContextMenuLocation ContextMenuLocation { get; }
        public bool Cancel { get; set; }
    }
    public delegate void TextContextMenuEventHandler(object sender, TextContextMenuEventArgs e);

    public enum RulerBarAlignment { Top, Left }

    /// <summary>The ruler beside the text (drawn empty).</summary>
    public class RulerBar : Control
    {
        public RulerBarAlignment Alignment { get; set; }
    }

    /// <summary>The status line under the text: shows the input position.</summary>
    public class StatusBar : Label
    {
        public bool ShowLanguage { get; set; } = true;
    }

    public class TextControl : Control, IFormattedText
    {
        internal readonly Engine Engine;
        readonly RichTextBox _view;
        readonly InputFormat _inputFormat;
        readonly UndoStack _undo;
        bool _refreshing, _readOnly;

        public TextControl()
        {
            Engine = new Engine(this);
            _inputFormat = new InputFormat(Engine);
            _undo = new UndoStack(Engine);
            _view = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None, HideSelection = false };
            _view.KeyPress += OnViewKeyPress;
            _view.KeyDown += (s, e) => OnKeyDown(e);
            _view.MouseUp += (s, e) => OnMouseUp(e);
            _view.SelectionChanged += (s, e) =>
            {
                if (_refreshing) return;
                Engine.ActiveCore.Selection.Select(_view.SelectionStart, _view.SelectionLength);
                _inputFormat.Update();
                InputPositionChanged?.Invoke(this, EventArgs.Empty);
            };
            Controls.Add(_view);
            Engine.Changed += (s, e) => RefreshView();
            Hook(Engine.Main.Doc);
        }

        void Hook(Doc d)
        {
            d.Created = o => Raise(o, true);
            d.Deleted = o => Raise(o, false);
        }

        void Raise(object o, bool created)
        {
            switch (o)
            {
                case TextField f: (created ? TextFieldCreated : TextFieldDeleted)?.Invoke(this, new TextFieldEventArgs(f)); break;
                case Table t: (created ? TableCreated : TableDeleted)?.Invoke(this, new TableEventArgs(t)); break;
                case Image i: (created ? ImageCreated : ImageDeleted)?.Invoke(this, new ImageEventArgs(i)); break;
                case TextFrame tf: (created ? TextFrameCreated : TextFrameDeleted)?.Invoke(this, new TextFrameEventArgs(tf)); break;
                case DataVisualization.BarcodeFrame b: (created ? BarcodeCreated : BarcodeDeleted)?.Invoke(this, new DataVisualization.BarcodeEventArgs(b)); break;
            }
            RefreshView();
        }

        /// <summary>Shows the document text and the selection in the view.</summary>
        void RefreshView()
        {
            if (_refreshing) return;
            _refreshing = true;
            try
            {
                Hook(Engine.Main.Doc);
                _view.Text = Engine.ActiveCore.Doc.Flat().Replace(Doc.ObjectMark, ' ').Replace(Doc.EmptyField, ' ');
                Selection s = Engine.ActiveCore.Selection;
                _view.Select(Math.Min(s.Start, _view.TextLength), s.Length);
            }
            finally { _refreshing = false; }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        void OnViewKeyPress(object sender, KeyPressEventArgs e)
        {
            if (_readOnly) return;
            if (AllowUndo) _undo.Record();
            Selection s = Engine.ActiveCore.Selection;
            if (e.KeyChar == '\b')
            {
                if (s.Length == 0 && s.Start > 0) s.Select(s.Start - 1, 1);
                s.Text = string.Empty;
            }
            else if (InsertionMode == InsertionMode.Overwrite && !char.IsControl(e.KeyChar))
            {
                if (s.Length == 0 && s.Start < Engine.ActiveCore.Doc.Length && Engine.ActiveCore.Doc.Atoms[s.Start].C != '\n') s.Select(s.Start, 1);
                s.Text = e.KeyChar.ToString();
            }
            else if (e.KeyChar == '\r' || !char.IsControl(e.KeyChar))
                s.Text = e.KeyChar == '\r' ? "\n" : e.KeyChar.ToString();
            else return;
            e.Handled = true;
            RefreshView();
        }

        public override string Text { get => Engine.ActiveCore.Text; set { Engine.ActiveCore.Text = value; RefreshView(); } }
        public TableCollection Tables => Engine.ActiveCore.Tables;
        public TextFieldCollection TextFields => Engine.ActiveCore.TextFields;
        public ImageCollection Images => Engine.ActiveCore.Images;
        public BarcodeCollection Barcodes => Engine.ActiveCore.Barcodes;
        public TextFrameCollection TextFrames => Engine.ActiveCore.TextFrames;
        public FrameCollection Frames => Engine.ActiveCore.Frames;
        public Selection Selection => Engine.ActiveCore.Selection;
        public InputPosition InputPosition { get => Engine.ActiveCore.InputPosition; set { Engine.ActiveCore.InputPosition = value; RefreshView(); } }
        public TextPartCollection TextParts => new TextPartCollection(Engine.Set);
        public HeaderFooterCollection HeadersAndFooters => new HeaderFooterCollection(Engine.Set);
        public PageMargins PageMargins { get => Engine.Set.Margins; set => Engine.SetMargins(value); }
        public PageSize PageSize { get => Engine.Set.Size; set { Engine.Set.Size.W = value.W; Engine.Set.Size.H = value.H; } }
        public MeasuringUnit PageUnit { get => Engine.Set.PageUnit; set => Engine.Set.PageUnit = value; }

        public bool AllowUndo { get; set; } = true;
        public RulerBar RulerBar { get; set; }
        public RulerBar VerticalRulerBar { get; set; }
        public StatusBar StatusBar { get; set; }
        public string[] UserNames { get; set; }
        public int ZoomFactor { get; set; } = 100;

        public void Load(string text, StringStreamType type) => Engine.Load(text, type);
        public void Load(byte[] data, BinaryStreamType type) => Engine.Load(data, type);
        public void Load(string path, StreamType type) => Engine.Load(path, type);
        public void Save(out string text, StringStreamType type) => Engine.Save(out text, type);
        public void Save(out byte[] data, BinaryStreamType type) => Engine.Save(out data, type, null);
        public void Save(out byte[] data, BinaryStreamType type, SaveSettings settings) => Engine.Save(out data, type, settings);
        public void Save(string path, StreamType type) => Engine.Save(path, type, null);
        public void Save(string path, StreamType type, SaveSettings settings) => Engine.Save(path, type, settings);
        public void Append(string text, StringStreamType type, AppendSettings settings) => Engine.Append(text, type, settings);
        public void Append(byte[] data, BinaryStreamType type, AppendSettings settings) => Engine.Append(data, type, settings);
        public void ResetContents() => Engine.Reset();
        public void Clear() { Selection.Text = string.Empty; RefreshView(); }
        public void ClearUndo() => _undo.Clear();
        public int Find(string text, int start, FindOptions options) => Engine.Find(text, start, options);
        public void Select(int start, int length) { Selection.Select(start, length); RefreshView(); }
        public void SelectAll() => Select(0, Engine.ActiveCore.Doc.Length);

        public HypertextLinkCollection HypertextLinks => new HypertextLinkCollection(Engine.ActiveCore);
        public SectionCollection Sections => new SectionCollection(Engine);
        public InputFormat InputFormat => _inputFormat;
        public LayoutCollection<Line> Lines => new LayoutCollection<Line>(TextLayout.Lines(Engine.Set), () => TextLayout.Lines(Engine.Set).FindLastIndex(l => l.Start - 1 <= Selection.Start) + 1);
        public LayoutCollection<TextChar> TextChars => new LayoutCollection<TextChar>(TextLayout.Chars(Engine.Set), () => Selection.Start + 1);
        public LayoutCollection<Page> GetPages() => new LayoutCollection<Page>(TextLayout.Pages(Engine.Set), () => 1 + (Lines.GetItem()?.TextBounds.Y ?? 0) / Math.Max(1, (int)Engine.Set.Size.H));
        public int Pages => TextLayout.Pages(Engine.Set).Count;
        public Point ScrollLocation { get; set; }
        public bool ControlChars { get; set; }
        public bool TextFrameMarkerLines { get; set; } = true;
        public ViewMode ViewMode { get; set; } = ViewMode.PageView;
        public EditMode EditMode { get => _view.ReadOnly && _readOnly ? EditMode.ReadOnly : EditMode.Edit; set => _readOnly = value == EditMode.ReadOnly; }
        public InsertionMode InsertionMode { get; set; } = InsertionMode.Insert;

        public bool CanCopy => Selection.Length > 0;
        public bool CanPaste => Clipboard.ContainsText() || Clipboard.ContainsText(TextDataFormat.Rtf);
        public bool CanUndo => _undo.CanUndo;
        public bool CanRedo => _undo.CanRedo;

        /// <summary>Puts the selection on the clipboard as rich text and as plain text.</summary>
        public void Copy()
        {
            if (!CanCopy) return;
            Selection.Save(out string rtf, StringStreamType.RichTextFormat);
            var data = new DataObject();
            data.SetData(DataFormats.Rtf, rtf);
            data.SetData(DataFormats.UnicodeText, Selection.Text);
            Clipboard.SetDataObject(data, true);
        }

        public void Cut()
        {
            if (!CanCopy) return;
            Copy();
            Edit(() => Selection.Text = string.Empty);
        }

        public void Paste()
        {
            if (Clipboard.ContainsText(TextDataFormat.Rtf))
                Edit(() => Selection.Load(Clipboard.GetText(TextDataFormat.Rtf), StringStreamType.RichTextFormat));
            else if (Clipboard.ContainsText())
                Edit(() => Selection.Text = Clipboard.GetText());
        }

        public void Undo() { _undo.Undo(); RefreshView(); }
        public void Redo() { _undo.Redo(); RefreshView(); }

        void Edit(Action change)
        {
            if (_readOnly) return;
            if (AllowUndo) _undo.Record();
            change();
            RefreshView();
        }

        public void Print(string docName) => Engine.Print(new System.Drawing.Printing.PrintDocument { DocumentName = docName });
        public void Print(System.Drawing.Printing.PrintDocument printDocument) => Engine.Print(printDocument);

        /// <summary>Find and replace is asked for; the stand-in shows no dialog.</summary>
        public void Replace() { }

        /// <summary>Lets the user pick the font of the selection.</summary>
        public DialogResult FontDialog()
        {
            using (var dialog = new System.Windows.Forms.FontDialog { Font = new Font(Selection.FontName, Math.Max(1, Selection.FontSize / 20f)) })
            {
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                    Edit(() => { Selection.FontName = dialog.Font.Name; Selection.FontSize = (int)(dialog.Font.SizeInPoints * 20); Selection.Bold = dialog.Font.Bold; Selection.Italic = dialog.Font.Italic; });
                return result;
            }
        }

        // The other format dialogs of the editor are not part of the stand-in: they are cancelled.
        public DialogResult ParagraphFormatDialog() => DialogResult.Cancel;
        public DialogResult TabDialog() => DialogResult.Cancel;
        public DialogResult FormattingStylesDialog() => DialogResult.Cancel;
        public DialogResult ListFormatDialog() => DialogResult.Cancel;
        public DialogResult SectionFormatDialog() => DialogResult.Cancel;
        public DialogResult TableFormatDialog() => DialogResult.Cancel;
        public DialogResult ImageAttributesDialog() => DialogResult.Cancel;
        public DialogResult TextFrameAttributesDialog() => DialogResult.Cancel;
        public DialogResult BarcodeLayoutDialog() => DialogResult.Cancel;

        public event EventHandler FrameLayoutChanged;
        public event EventHandler PageFormatChanged;
        public event EventHandler Changed;
        public event EventHandler InputPositionChanged;
        public event EventHandler Zoomed;
        public event TextContextMenuEventHandler TextContextMenuOpening;
        public event TextFieldEventHandler TextFieldClicked, TextFieldCreated, TextFieldDoubleClicked, TextFieldDeleted, TextFieldChanged, TextFieldEntered, TextFieldLeft;
        public event HypertextLinkEventHandler HypertextLinkClicked;
        public event ImageEventHandler ImageCreated, ImageDeleted, ImageDoubleClicked, ImageSized, ImageSelected, ImageDeselected;
        public event TextFrameEventHandler TextFrameCreated, TextFrameDeleted, TextFrameSized, TextFrameActivated, TextFrameDeactivated, TextFrameSelected, TextFrameDeselected;
        public event DataVisualization.BarcodeEventHandler BarcodeCreated, BarcodeDeleted, BarcodeSelected, BarcodeDeselected;
        public event HeaderFooterEventHandler HeaderFooterActivated, HeaderFooterDeactivated;
        public event TableEventHandler TableCreated, TableDeleted;
    }
}

namespace TXTextControl.DataVisualization
{
    public class BarcodeEventArgs : EventArgs
    {
        public BarcodeEventArgs(BarcodeFrame barcodeFrame) { BarcodeFrame = barcodeFrame; }
        public BarcodeFrame BarcodeFrame { get; }
    }
    public delegate void BarcodeEventHandler(object sender, BarcodeEventArgs e);
}

