// Stand-in for TXTextControl.ServerTextControl: the non-visual document (main text, headers and
// footers, frames), edited through its collections and selection, loaded and saved in the stream formats.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace TXTextControl
{
    [Flags]
    public enum FindOptions { None = 0, MatchCase = 1, MatchWholeWord = 2, NoMessageBox = 4, Reverse = 8, NoHighlight = 16 }

    /// <summary>The document engine both controls are built on.</summary>
    internal sealed class Engine
    {
        public readonly DocSet Set;
        public Engine(IFormattedText owner) { Set = new DocSet(owner); }

        public PartCore Main => Set.MainCore;
        public PartCore ActiveCore => Set.Active is HeaderFooter h ? h.Core : Set.Active is TextFrame f ? f.Core : Main;

        public event EventHandler Changed;
        public void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void Load(DocSet loaded) { Set.Replace(loaded); OnChanged(); }

        public void Load(string text, StringStreamType type) => Load(StreamIO.Read(text, type, null));
        public void Load(byte[] data, BinaryStreamType type) => Load(StreamIO.Read(data, type, null));
        public void Load(string path, StreamType type) => Load(StreamIO.Read(File.ReadAllBytes(path), type));

        public void Save(out string text, StringStreamType type) => text = StreamIO.WriteString(Set, type);
        public void Save(out byte[] data, BinaryStreamType type, SaveSettings settings)
        {
            Apply(settings);
            data = StreamIO.WriteBinary(Set, type);
        }
        public void Save(string path, StreamType type, SaveSettings settings)
        {
            Apply(settings);
            File.WriteAllBytes(path, StreamIO.WriteStream(Set, type));
        }

        public void SetMargins(PageMargins m)
        {
            if (m == null || m == Set.Margins) return;
            double f = m.Set == null ? Units.Factor(Set.PageUnit) : 1;
            Set.Margins.L = m.L * f; Set.Margins.T = m.T * f; Set.Margins.R = m.R * f; Set.Margins.B = m.B * f;
        }

        void Apply(SaveSettings settings)
        {
            SetMargins(settings?.PageMargins);
            if (settings?.PageSize != null && settings.PageSize != Set.Size)
            {
                PageSize s = settings.PageSize;
                double f = s.Set == null ? Units.Factor(Set.PageUnit) : 1;
                Set.Size.W = s.W * f; Set.Size.H = s.H * f;
            }
        }

        /// <summary>Adds a document in a string format at the end of the main text.</summary>
        public void Append(string text, StringStreamType type, AppendSettings settings) => Append(StreamIO.Read(text, type, null).Main, settings);
        public void Append(byte[] data, BinaryStreamType type, AppendSettings settings) => Append(StreamIO.Read(data, type, null).Main, settings);

        void Append(Doc src, AppendSettings settings)
        {
            Doc main = Set.Main;
            if ((settings & (AppendSettings.StartWithNewPage | AppendSettings.StartWithNewSection)) != 0)
                main.InsertText(main.Length, (settings & AppendSettings.StartWithNewSection) != 0 ? Doc.SectionBreak.ToString() : "\f");
            main.InsertDoc(main.Length, src);
            OnChanged();
        }

        public void Reset()
        {
            Set.Replace(new DocSet((IFormattedText)null));
            OnChanged();
        }

        /// <summary>Prints the text, one page per page break, at the page margins.</summary>
        public void Print(System.Drawing.Printing.PrintDocument printDocument)
        {
            // Unlike TX Text Control, which prints the laid-out, formatted document, this stub
            // draws only the visible plain text of the main text in Arial 10 pt and starts a new
            // sheet only at form feeds, turning the twip margins into hundredths of an inch by
            // dividing by 14.4.
            string[] pages = Doc.Visible(Set.Main.Flat()).Split('\f');
            int page = 0;
            printDocument.PrintPage += (s, e) =>
            {
                using (var font = new System.Drawing.Font("Arial", 10f))
                    e.Graphics.DrawString(pages[page], font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(
                        (float)(Set.Margins.L / 14.4), (float)(Set.Margins.T / 14.4), (float)((Set.Size.W - Set.Margins.L - Set.Margins.R) / 14.4), (float)((Set.Size.H - Set.Margins.T - Set.Margins.B) / 14.4)));
                e.HasMorePages = ++page < pages.Length;
            };
            printDocument.Print();
        }

        public int Find(string text, int start, FindOptions options)
        {
            Doc d = ActiveCore.Doc;
            if ((options & FindOptions.Reverse) != 0)
            {
                string flat = d.Flat();
                int from = Math.Min(start < 0 ? flat.Length - 1 : start, flat.Length - 1);
                return from < 0 ? -1 : flat.LastIndexOf(text, from, (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            }
            return d.Find(text, start, (options & FindOptions.MatchCase) != 0);
        }
    }

    public class ServerTextControl : Component, IFormattedText
    {
        internal readonly Engine Engine;

        public ServerTextControl() { Engine = new Engine(this); }

        public bool Create() => true;

        public string Text { get => Engine.Main.Text; set { Engine.Main.Text = value; } }
        public TableCollection Tables => Engine.Main.Tables;
        public TextFieldCollection TextFields => Engine.Main.TextFields;
        public ImageCollection Images => Engine.Main.Images;
        public BarcodeCollection Barcodes => Engine.Main.Barcodes;
        public TextFrameCollection TextFrames => Engine.Main.TextFrames;
        public FrameCollection Frames => Engine.Main.Frames;
        public Selection Selection => Engine.Main.Selection;
        public InputPosition InputPosition { get => Engine.Main.InputPosition; set => Engine.Main.InputPosition = value; }
        public TextPartCollection TextParts => new TextPartCollection(Engine.Set);
        public HeaderFooterCollection HeadersAndFooters => new HeaderFooterCollection(Engine.Set);
        public PageMargins PageMargins { get => Engine.Set.Margins; set => Engine.SetMargins(value); }
        public PageSize PageSize { get => Engine.Set.Size; set { Engine.Set.Size.W = value.W; Engine.Set.Size.H = value.H; } }
        public MeasuringUnit PageUnit { get => Engine.Set.PageUnit; set => Engine.Set.PageUnit = value; }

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
        public void Clear() => Engine.Main.Selection.Text = string.Empty;
        public int Find(string text, int start, FindOptions options) => Engine.Find(text, start, options);
        public void Select(int start, int length) => Engine.Main.Selection.Select(start, length);
        public void Print(System.Drawing.Printing.PrintDocument printDocument) => Engine.Print(printDocument);
        public SectionCollection Sections => new SectionCollection(Engine);
    }
}
