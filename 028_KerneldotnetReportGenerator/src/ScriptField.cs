/*
 * Binds a report script to a TX Text Control object. Linked scripts use a TextField showing
 * #name#, a placeholder Image or a BarcodeFrame; an inline script, which has no Script object,
 * uses a TextField showing ##name##. Assign wraps an existing object whose Name parses as
 * Script%name%ID, while Create and CreateInlineScript insert new ones. Write/ReadFrom carry the
 * six optional BindingCodes, Format, ScriptName, IsLinked and InlineCode as bytes. SetName
 * validates the name and keeps Text, Name, ScriptName and the TX object in step. On the server,
 * ExecuteImage and ReplaceImage put a converted picture in place of the placeholder; elsewhere,
 * Regenerate redraws it.
 */
using HLoggerManager;
using Kernel.dotnet.ReportGenerator.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TXTextControl;
using TXTextControl.Barcode;
using TXTextControl.DataVisualization;

namespace Kernel.dotnet.ReportGenerator
{
    /// <summary>
    /// Field is the inherited _TXField, cast to TextField, Image or BarcodeFrame as needed;
    /// IsLinked tells whether a Script object backs the field or it is an inline script.
    /// </summary>
    public class ScriptField : ReportField, IImageField, ITextField
    {
        public object Field { get { return _TXField; } }
        public bool IsLinked { get; private set; }
        public string ScriptName { get; set; }
        public Script Script { get; set; }
        /// <summary>
        /// These names are built from ID, so ID 7 gives getScript7Value, isText7Bold, getSymbol7
        /// and so on.
        /// </summary>
        public string InlineScriptGetName { get => string.Format("getScript{0}Value", ID); }
        public string IsBoldFunctionName { get => string.Format("isText{0}Bold", ID); }
        public string IsItalicFunctionName { get => string.Format("isText{0}Italic", ID); }
        public string GetUnderlineFunctionName { get => string.Format("IsText{0}Underlined", ID); }
        public string GetColorFunctionName { get => string.Format("getText{0}Color", ID); }
        public string IsHidenFunctionName { get => string.Format("isHiden{0}", ID); }
        public string GetSymbolFunctionName { get => string.Format("getSymbol{0}", ID); }

        public BindingCode? ScriptBold { get; set; }
        public BindingCode? ScriptItalic { get; set; }
        public BindingCode? ScriptUnderline { get; set; }
        public BindingCode? ScriptColor { get; set; }
        public BindingCode? ScriptHide { get; set; }
        public BindingCode? ScriptSymbol { get; set; }

        /// <summary>
        /// Format and InlineCode start non-null, which Write relies on, since BinaryWriter rejects
        /// null strings.
        /// </summary>
        public string Format { get; set; } = string.Empty;
        public string InlineCode = "0";
        /// <summary>
        /// Inline script names may use only letters, digits and underscores and need at least two
        /// characters, so ab_1 passes and x fails.
        /// </summary>
        private static Regex RegexName = new Regex("^[0-9a-zA-Z_]{2,}$", RegexOptions.IgnoreCase);

        private ScriptField() : base(null, null, null, eFieldType.Script)
        {
        }

        /// <summary>
        /// Keeps the given Script object itself, with no TX object attached; SetName then runs with
        /// IsLinked already true, so the Script validates the name.
        /// </summary>
        public ScriptField(string name, Script script)
            : base(null, null, null, eFieldType.Script)
        {
            Script = script;
            IsLinked = true;
            SetName(name);
        }

        public ScriptField(byte[] data)
            : base(null, null, null, eFieldType.Script)
        {
            ReadFrom(data);
        }

        /// <summary>
        /// Without a script the field is inline, and txField must be a TextField. With a script,
        /// the field gets its own Script built from that script's bytes, and this copy's code and
        /// type are reset to match the kind of TX object.
        /// </summary>
        private ScriptField(ReportControl textControl, IFormattedText textPart, object txField, Script script)
            : base(textControl, textPart, txField, eFieldType.Script)
        {
            if (script == null)
            {
                IsLinked = false;
                ID = (txField as TextField).ID;
            }
            else
            {
                Script = new Script(script.Write());
                IsLinked = true;
                if (txField is TextField)
                {
                    ID = (txField as TextField).ID;
                    Script.ScriptCode = "return 0;";
                    Script.Type = Script.eScriptType.Text;
                }
                else if (txField is Image)
                {
                    ID = (txField as Image).ID;
                    Script.ScriptCode = "return null;";
                    Script.Type = Script.eScriptType.Image;
                }
                else if (txField is BarcodeFrame)
                {
                    ID = (txField as BarcodeFrame).ID;
                    Script.ScriptCode = "return null;";
                    Script.Type = Script.eScriptType.Barcode;
                }
            }
        }

        /// <summary>
        /// Returns null unless the TX object's Name parses as a script name, e.g. Script%Total%7.
        /// Without data, only ScriptName is taken from that name; with data, ReadFrom restores
        /// everything after the constructor has set ID.
        /// </summary>
        public static ScriptField Assign(ReportControl textControl, IFormattedText textPart, object txField, byte[] data, Script script)
        {
            string name = null;
            if (txField is TextField)
            {
                name = (txField as TextField).Name;
            }
            else if (txField is Image)
            {
                name = (txField as Image).Name;
            }
            else if (txField is BarcodeFrame)
            {
                name = (txField as BarcodeFrame).Name;
            }
            string scriptName = IsScript(name);
            if (scriptName == null)
            {
                return null;
            }

            ScriptField field = new ScriptField(textControl, textPart, txField, script);
            if (data != null)
            {
                field.ReadFrom(data);
            }
            else
            {
                field.ScriptName = scriptName;
            }
            return field;
        }

        /// <summary>
        /// Returns null if textPart rejects the new object. Image scripts get a 100 x 100
        /// placeholder labelled #name#, barcode scripts get a sizeable BarcodeFrame showing the
        /// sample text 123, and others get a TextField; SetName then names the object.
        /// </summary>
        public static ScriptField Create(ReportControl textControl, IFormattedText textPart, int ID, string name, Script script)
        {
            ScriptField fld = null;
            if (script.Type == Script.eScriptType.Image)
            {
                Image txField = GetPlaceholderImage(string.Format("#{0}#", name), 100, 100);
                txField.ID = ID;
                if (textPart.Images.Add(txField, -1) == false)
                {
                    return null;
                }
                fld = new ScriptField(textControl, textPart, txField, script);
            }
            else if (script.Type == Script.eScriptType.Barcode)
            {
                TXBarcodeControl txBarcodeControl = new TXBarcodeControl();
                BarcodeFrame txField = new BarcodeFrame(txBarcodeControl);
                txBarcodeControl.BarcodeType = (BarcodeType)8;
                txBarcodeControl.UpperTextLength = 3;
                txBarcodeControl.Text = "123";
                txField.Sizeable = true;
                txField.ID = ID;
                if (textPart.Barcodes.Add(txField, -1) == false)
                {
                    return null;
                }
                fld = new ScriptField(textControl, textPart, txField, script);
            }
            else
            {
                TextField txField = new TextField();
                txField.ID = ID;
                if (textPart.TextFields.Add(txField) == false)
                {
                    return null;
                }
                fld = new ScriptField(textControl, textPart, txField, script);
            }
            if (fld != null)
            {
                fld.SetName(name);
            }

            return fld;
        }

        /// <summary>
        /// Inline scripts pass no Script, so the constructor marks the field unlinked, and SetName
        /// applies the regex and the ##name## text.
        /// </summary>
        public static ScriptField CreateInlineScript(ReportControl textControl, IFormattedText textPart, int ID, string name)
        {
            ScriptField fld = null;
            TextField txField = new TextField();
            txField.ID = ID;
            if (textPart.TextFields.Add(txField) == false)
            {
                return null;
            }
            fld = new ScriptField(textControl, textPart, txField, null);
            if (fld != null)
            {
                fld.SetName(name);
            }
            return fld;
        }

        /// <summary>
        /// Layout: int version 1, then the six BindingCodes as a bool flag plus data, then Format,
        /// ScriptName, IsLinked and InlineCode; ReadFrom must read them in this order.
        /// </summary>
        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(1);//version
                    writeBindingCode(bw, ScriptBold);
                    writeBindingCode(bw, ScriptItalic);
                    writeBindingCode(bw, ScriptUnderline);
                    writeBindingCode(bw, ScriptColor);
                    writeBindingCode(bw, ScriptHide);
                    writeBindingCode(bw, ScriptSymbol);
                    bw.Write(Format);
                    bw.Write(ScriptName);
                    bw.Write(IsLinked);
                    bw.Write(InlineCode);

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
                    ScriptBold = readBindingCode(br);
                    ScriptItalic = readBindingCode(br);
                    ScriptUnderline = readBindingCode(br);
                    ScriptColor = readBindingCode(br);
                    ScriptHide = readBindingCode(br);
                    // Version 0 data holds no ScriptSymbol, so it is read only from version 1 on.
                    if (version >= 1)
                        ScriptSymbol = readBindingCode(br);
                    Format = br.ReadString();
                    ScriptName = br.ReadString();
                    IsLinked = br.ReadBoolean();
                    InlineCode = br.ReadString();

                    // Text depends on IsLinked, so it is derived only after that flag is read; the
                    // TX object itself is not updated here.
                    Text = GenerateText(ScriptName, IsLinked);
                    Name = GenerateName(ID, ScriptName);
                }
            }
        }

        private void writeBindingCode(BinaryWriter bw, BindingCode? bc)
        {
            bw.Write(bc.HasValue);
            if (bc.HasValue)
                bc.Value.Write(bw);
        }

        private BindingCode? readBindingCode(BinaryReader br)
        {
            bool hasValue = br.ReadBoolean();
            if (hasValue == false)
                return null;
            return BindingCode.ReadFrom(br);
        }

        /// <summary>
        /// Unlinked names must match RegexName and linked ones must be accepted by Script.SetName;
        /// a linked field with no Script skips both checks. On failure nothing changes. A name of
        /// Total with ID 7 gives Text #Total#, or ##Total## when unlinked, and Name Script%Total%7.
        /// </summary>
        public bool SetName(string name)
        {
            if (IsLinked == false)
            {
                if (RegexName.Match(name).Success == false)
                {
                    return false;
                }
            }
            else if (this.Script != null)
            {
                if (this.Script.SetName(name) == false)
                {
                    return false;
                }
            }

            Text = GenerateText(name, IsLinked);
            Name = GenerateName(ID, name);
            if (Field != null)
            {
                // A TextField takes both Text and Name; Image and BarcodeFrame take only Name.
                if (Field is TextField)
                {
                    (Field as TextField).Text = Text;
                    (Field as TextField).Name = Name;
                }
                else if (Field is Image)
                {
                    (Field as Image).Name = Name;
                }
                else if (Field is BarcodeFrame)
                {
                    (Field as BarcodeFrame).Name = Name;
                }
            }
            // ScriptName is set even when no TX object is attached, as with the name-and-script
            // constructor.
            ScriptName = name;

            return true;
        }

        /// <summary>
        /// Only the flag changes; Text keeps its # or ## form until SetName runs again.
        /// </summary>
        public void SetIsLinked(bool isLinked)
        {
            IsLinked = isLinked;
        }

        public override string ToString()
        {
            return string.Format("Script ({0} - {1})", ID, ScriptName);
        }

        /// <summary>
        /// Images and barcodes get a selection start at TextPosition - 1, and the selection length
        /// is then cleared for every kind.
        /// </summary>
        public override void ScrollTo()
        {
            base.ScrollTo();

            if (Field is TextField)
            {
                (Field as TextField).ScrollTo();
            }
            else if (Field is Image)
            {
                TextPart.Selection.Start = (Field as Image).TextPosition - 1;
            }
            else if (Field is BarcodeFrame)
            {
                TextPart.Selection.Start = (Field as BarcodeFrame).TextPosition - 1;
            }
            TextPart.Selection.Length = 0;
        }

        /// <summary>
        /// Only text fields get a selection covering their length.
        /// </summary>
        public override void SelectField()
        {
            ScrollTo();

            if (Field is TextField)
            {
                TextPart.Selection.Length = (Field as TextField).Length;
            }
        }

        /// <summary>
        /// Returns null unless this is the server, the script is an image script and the value is
        /// an IImageConverter; the converter then produces the picture for the wrapped Image's
        /// size.
        /// </summary>
        public System.Drawing.Image ExecuteImage(object value)
        {
            if (TextControl.IsServer == false)
            {
                return null;
            }
            if (this.Script.Type != Script.eScriptType.Image)
            {
                return null;
            }

            if (!(value is Kernel.dotnet.wrapper.IImageConverter converter))
            {
                return null;
            }

            return converter.CastTo((Field as Image).Size);
        }

        /// <summary>
        /// The converted picture is wrapped directly in a TX Image, without rescaling or
        /// re-encoding. The old image is removed even if adding the new one threw, with the error
        /// only logged, and _TXField is left unchanged.
        /// </summary>
        public Image ReplaceImage(Image imageToReplace, object value)
        {
            var img = ExecuteImage(value);

            if (img == null)
            {
                return null;
            }

            Image tmpImage = new Image(img);

            TXImage.CopyPropertiesFrom(tmpImage, imageToReplace, false);
            try
            {
                // Images not inserted as characters go back at the old location and text position;
                // character images need only the text position.
                if (tmpImage.InsertionMode != ImageInsertionMode.AsCharacter)
                {
                    TextPart.Images.Add(tmpImage, imageToReplace.Location, imageToReplace.TextPosition, tmpImage.InsertionMode);
                }
                else
                {
                    TextPart.Images.Add(tmpImage, imageToReplace.TextPosition);
                }
            }
            catch (Exception e)
            {
                LogCLR.GetInstance().Write(HLoggerManager.eCategory.INTERNAL, HLoggerManager.eSeverity.ERROR, e.Message);
            }

            TextPart.Images.Remove(imageToReplace);
            return tmpImage;
        }

        /// <summary>
        /// Non-image scripts report AsCharacter; image scripts report the wrapped Image's mode.
        /// </summary>
        public ImageInsertionMode GetInsertionMode()
        {
            if (this.Script.Type != Script.eScriptType.Image)
            {
                return ImageInsertionMode.AsCharacter;
            }
            return ((Image)Field).InsertionMode;
        }

        /// <summary>
        /// Draws the text centred over a crossed Aqua box and returns it as a JPEG-encoded TX
        /// Image. The font grows from 6 pt in 0.2 steps until the text reaches width - 4, then
        /// steps back once. For a width of 100 it keeps the last size under 96 pixels, or 6 pt if
        /// that is already too wide.
        /// </summary>
        private static Image GetPlaceholderImage(string text, int width, int height)
        {
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))
            {
                float size = 6f;
                System.Drawing.Font f;
                while (true)
                {
                    f = new System.Drawing.Font("Arial", size);
                    System.Drawing.SizeF fSize = g.MeasureString(text, f);
                    if (fSize.Width < width - 4)
                    {
                        size += 0.2f;
                        continue;
                    }
                    if (size != 6f)
                    {
                        size -= 0.2f;
                    }
                    break;
                }
                g.Clear(System.Drawing.Color.Aqua);
                g.DrawRectangle(System.Drawing.Pens.LightGray, new System.Drawing.Rectangle(0, 0, width - 1, height - 1));
                g.DrawLine(System.Drawing.Pens.LightGray, new System.Drawing.Point(0, 0), new System.Drawing.Point(width, height));
                g.DrawLine(System.Drawing.Pens.LightGray, new System.Drawing.Point(0, height), new System.Drawing.Point(width, 0));
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat()
                {
                    Alignment = System.Drawing.StringAlignment.Center,
                    LineAlignment = System.Drawing.StringAlignment.Center
                };
                g.DrawString(text, new System.Drawing.Font("Arial", size), System.Drawing.Brushes.Black, new System.Drawing.Rectangle(0, 0, width, height), sf);
            }
            MemoryStream ms = new MemoryStream();
            bm.Save(ms, ImageFormat.Jpeg);

            return new Image(ms);
        }

        /// <summary>
        /// Runs only off the server and only for image scripts. Sizes are divided by 1440 / DPI,
        /// truncated, so at 96 DPI 1500 becomes 100 pixels. The #ScriptName# placeholder replaces
        /// the old image and becomes _TXField.
        /// </summary>
        public void Regenerate(int width, int height)
        {
            if (TextControl.IsServer)
            {
                return;
            }
            if (Script.Type != Script.eScriptType.Image)
            {
                return;
            }

            string text = string.Format("#{0}#", ScriptName);
            int px = (int)(1440f / TextControl.DPI());
            Image img = GetPlaceholderImage(text, width / px, height / px);

            ScrollTo();

            Image old = Field as Image;
            // Reusing the same ID keeps RemoveReference's lookup by ID working after the swap.
            img.ID = ID;
            TXImage.CopyPropertiesFrom(img, old, true);

            System.Drawing.Point loc = old.Location;
            int textpos = old.TextPosition;

            // An image at location 0,0 is inserted inline at its text position only; any other
            // location anchors the image there.
            if (loc.X != 0 || loc.Y != 0)
            {
                TextPart.Images.Add(img, loc, textpos, img.InsertionMode);
            }
            else
            {
                TextPart.Images.Add(img, textpos);
            }
            TextPart.Images.Remove(old);
            _TXField = img;
        }

        /// <summary>
        /// A null Script means an inline script held in a TextField; otherwise the script type
        /// picks Images, Barcodes or TextFields for the lookup by ID.
        /// </summary>
        public void RemoveReference()
        {
            if (this.Script == null)
            {
                var item = TextPart.TextFields.GetItem(ID);
                TextPart.TextFields.Remove(item);
            }
            else if (this.Script.Type == Script.eScriptType.Image)
            {
                var item = TextPart.Images.GetItem(ID);
                TextPart.Images.Remove(item);
            }
            else if (this.Script.Type == Script.eScriptType.Barcode)
            {
                var item = TextPart.Barcodes.GetItem(ID);
                TextPart.Barcodes.Remove(item);
            }
            else if (this.Script.Type == Script.eScriptType.Text)
            {
                var item = TextPart.TextFields.GetItem(ID);
                TextPart.TextFields.Remove(item);
            }
        }

        /// <summary>
        /// Compares ScriptName against each name with a case-sensitive ordinal match; an empty
        /// sequence gives false.
        /// </summary>
        public bool ExistInReport(IEnumerable<string> allNamechildren)
        {
            foreach (var str in allNamechildren)
            {
                if (this.ScriptName.Equals(str))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A linked Total gives #Total#, and an unlinked one gives ##Total##.
        /// </summary>
        public static string GenerateText(string name, bool isLinked)
        {
            if (isLinked == false)
            {
                return string.Format("##{0}##", name);
            }
            else
            {
                return string.Format("#{0}#", name);
            }
        }

        public static string GenerateName(int ID, string name)
        {
            return string.Format("{0}{1}{2}{3}{4}", "Script", "%", name, "%", ID);
        }

        /// <summary>
        /// Splits on '%' and returns the second piece when the first is exactly Script:
        /// Script%Total%7 gives Total, while Parameter%Total%7 or Total give null.
        /// </summary>
        public static string IsScript(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            string[] c = name.Split("%"[0]);
            if (c.Length < 2)
            {
                return null;
            }

            if (c[0] != "Script")
            {
                return null;
            }
            return c[1];
        }
    }
}
