/*
 * Wraps a TX Text Control text field bound to a context value. It names the script functions that
 * supply the field's value and formatting, and holds optional script bindings for bold, italic,
 * underline, color, hiding and symbol. Write stores the context info, translation ID, format
 * string and each binding behind a presence flag, under version 1. ReadFrom reads them back in the
 * same order and reads the symbol binding only from version 1 data, so data without it still
 * loads.
 */
using Kernel.dotnet.wrapper;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    public class ContextTextField : ContextField, ITextField
    {
        public TextField Field => _TXField as TextField;
        public override string ScriptGetName
        {
            // Each name embeds the field ID, so ID 3 gives getText3Value, isText3Bold and so on,
            // and names differ between fields.
            get { return string.Format("getText{0}Value", ID); }
        }
        public string IsBoldFunctionName
        {
            get { return string.Format("isText{0}Bold", ID); }
        }
        public string IsItalicFunctionName
        {
            get { return string.Format("isText{0}Italic", ID); }
        }
        public string GetUnderlineFunctionName
        {
            get { return string.Format("IsText{0}Underlined", ID); }
        }
        public string GetColorFunctionName
        {
            get { return string.Format("getText{0}Color", ID); }
        }
        public string IsHidenFunctionName
        {
            get { return string.Format("isHiden{0}", ID); }
        }
        public string GetSymbolFunctionName
        {
            get { return string.Format("getSymbol{0}", ID); }
        }
        /// <summary>
        /// Null means no binding, which Write records as a false flag with nothing after it.
        /// </summary>
        public BindingCode? ScriptBold { get; set; }
        public BindingCode? ScriptItalic { get; set; }
        public BindingCode? ScriptUnderline { get; set; }
        public BindingCode? ScriptColor { get; set; }
        public BindingCode? ScriptHide { get; set; }
        public BindingCode? ScriptSymbol { get; set; }
        /// <summary>
        /// Starts empty and is written as a plain string after TranslateID.
        /// </summary>
        public string Format { get; set; } = string.Empty;

        public ContextTextField(ReportControl textControl, IFormattedText textPart, TextField text)
            : base(textControl, textPart, text)
        {
        }

        public override void ScrollTo()
        {
            base.ScrollTo();

            Field.ScrollTo();
            // Collapses the selection so that SelectField can then extend it over the field's
            // length.
            TextPart.Selection.Length = 0;
        }

        public override void SelectField()
        {
            ScrollTo();
            TextPart.Selection.Length = Field.Length;
        }

        /// <summary>
        /// Shows the text and ID and, when Info is set, the variable path and type joined by #;
        /// with no Info, both of these parts are empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1} - {2}#{3})",
                Text,
                ID,
                Info != null ? Info.VariablePath : string.Empty,
                Info != null ? Info.Type : string.Empty
            );
        }

        /// <summary>
        /// Text must be non-empty, since First throws on an empty string. A missing leading $ is
        /// added, then the TX field and this wrapper both get the same text.
        /// </summary>
        public override void ReTranslate(string text)
        {
            if (text.First() != '$')
                text = string.Format("${0}", text);

            Field.Text = text;
            this.Text = text;
        }

        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // Version 1 tells ReadFrom that a trailing ScriptSymbol entry follows.
                    bw.Write(1);
                    bw.Write(Info.ToString());
                    bw.Write(TranslateID);
                    bw.Write(Format);

                    writeBindingCode(bw, ScriptBold);
                    writeBindingCode(bw, ScriptItalic);
                    writeBindingCode(bw, ScriptUnderline);
                    writeBindingCode(bw, ScriptColor);
                    writeBindingCode(bw, ScriptHide);
                    writeBindingCode(bw, ScriptSymbol);

                    return ms.ToArray();
                }
            }
        }

        public override void ReadFrom(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    int version = br.ReadInt32();
                    Info = ContextInfo.FromFullPaths(br.ReadString());
                    TranslateID = br.ReadInt32();
                    Format = br.ReadString();

                    // The order must match Write exactly, since entries carry no names.
                    ScriptBold = readBindingCode(br);
                    ScriptItalic = readBindingCode(br);
                    ScriptUnderline = readBindingCode(br);
                    ScriptColor = readBindingCode(br);
                    ScriptHide = readBindingCode(br);

                    // Version 0 data ends after ScriptHide, so ScriptSymbol keeps its current
                    // value there.
                    if (version >= 1)
                        ScriptSymbol = readBindingCode(br);
                }
            }
        }

        /// <summary>
        /// A bool flag precedes each binding so that null round-trips as false with no payload.
        /// </summary>
        private void writeBindingCode(BinaryWriter bw, BindingCode? bc)
        {
            bw.Write(bc.HasValue);
            if (bc.HasValue)
                bc.Value.Write(bw);
        }

        private BindingCode? readBindingCode(BinaryReader br)
        {
            if (!br.ReadBoolean())
                return null;

            return BindingCode.ReadFrom(br);
        }
    }
}
