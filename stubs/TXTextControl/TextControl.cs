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

    public enum ContextMenuLocation { TextOrTable, TextField, Image, TextFrame, Barcode, HeaderFooter, Table }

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
    }

    public class TextControl : Control, IFormattedText
    {
        internal readonly Engine Engine;
        readonly RichTextBox _view;
        bool _refreshing;

        public TextControl()
        {
            Engine = new Engine(this);
            _view = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None, HideSelection = false };
            _view.KeyPress += OnViewKeyPress;
            _view.KeyDown += (s, e) => OnKeyDown(e);
            _view.MouseUp += (s, e) => OnMouseUp(e);
            _view.SelectionChanged += (s, e) =>
            {
                if (_refreshing) return;
                Engine.ActiveCore.Selection.Select(_view.SelectionStart, _view.SelectionLength);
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
            Selection s = Engine.ActiveCore.Selection;
            if (e.KeyChar == '\b')
            {
                if (s.Length == 0 && s.Start > 0) s.Select(s.Start - 1, 1);
                s.Text = string.Empty;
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
        public void ResetContents() => Engine.Reset();
        public void Clear() { Selection.Text = string.Empty; RefreshView(); }
        public void ClearUndo() { }
        public int Find(string text, int start, FindOptions options) => Engine.Find(text, start, options);
        public void Select(int start, int length) { Selection.Select(start, length); RefreshView(); }
        public void SelectAll() => Select(0, Engine.ActiveCore.Doc.Length);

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

namespace TXTextControl.Windows.Forms
{
    /// <summary>Placeholder of the namespace the WinForms parts are published in.</summary>
    public static class WindowsFormsInfo
    {
    }
}
