/*
 * Binds a report parameter to a placeholder in a TX Text Control document: a TextField showing
 * %name% for text parameters, or a drawn Image for image parameters. Assign wraps an existing TX
 * object whose Name parses as Parameter%name%ID, Create inserts a new one, and Write/ReadFrom
 * carry the name and six optional BindingCode scripts as bytes. SetName keeps ParameterName, Text,
 * Name and the TX object in step. On the server, ExecuteImage and ReplaceImage swap the
 * placeholder for the real picture; elsewhere, Regenerate redraws it at a new size.
 */
using HLoggerManager;
using Kernel.dotnet.ReportGenerator.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    /// <summary>
    /// The wrapped TX object is the inherited _TXField, exposed untyped as Field; members cast it
    /// to TextField or Image, the only two kinds handled here.
    /// </summary>
    public class ParameterField : ReportField, IImageField, ITextField
    {
        public object Field { get { return _TXField; } }

        public wrapper.ImageProperties ImageProperties { get; protected set; } = new wrapper.ImageProperties();
        /// <summary>
        /// These names are built from ID, so ID 5 gives isText5Bold, IsText5Underlined,
        /// getText5Color and so on.
        /// </summary>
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

        public string ParameterName { get; private set; }
        public Parameter Parameter { get; set; }

        /// <summary>
        /// ID must be taken from the TX object here, because ReadFrom and SetName both build Name
        /// from it.
        /// </summary>
        private ParameterField(ReportControl textControl, IFormattedText textPart, object txField, Parameter parameter)
            : base(textControl, textPart, txField, eFieldType.Parameter)
        {
            if (txField is TextField)
            {
                ID = (txField as TextField).ID;
            }
            else if (txField is Image)
            {
                ID = (txField as Image).ID;
            }
            // A new Parameter is built from the bytes of the one passed in, and SetName later
            // renames that instance.
            Parameter = new Parameter(parameter.Write());
        }

        public ParameterField(byte[] data) : base(null, null, null, eFieldType.Parameter)
        {
            ReadFrom(data);
        }

        /// <summary>
        /// Returns null unless the TX object's Name parses as a parameter, e.g.
        /// Parameter%Amount%12. When data is given, ReadFrom runs after the constructor has set ID,
        /// so the rebuilt Name uses that ID.
        /// </summary>
        public static ParameterField Assign(ReportControl textControl, IFormattedText textPart, object txField, byte[] data, Parameter parameter)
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
            if (IsParameter(name) == null)
            {
                return null;
            }

            ParameterField field = new ParameterField(textControl, textPart, txField, parameter);
            if (data != null)
            {
                field.ReadFrom(data);
            }
            return field;
        }

        /// <summary>
        /// Returns null if textPart rejects the new object. Image parameters get a 100 x 100
        /// placeholder labelled %name%, and other types get a TextField; SetName then writes the
        /// text and name onto it.
        /// </summary>
        public static ParameterField Create(ReportControl textControl, IFormattedText textPart, int ID, Parameter parameter)
        {
            ParameterField field = null;
            if (parameter.Type != Parameter.eParameterType.Image)
            {
                TextField txField = new TextField();
                txField.ID = ID;
                if (textPart.TextFields.Add(txField) == false)
                {
                    return null;
                }
                field = new ParameterField(textControl, textPart, txField, parameter);
            }
            else
            {
                Image txField = GetPlaceholderImage(string.Format("%{0}%", parameter.Name), 100, 100);
                txField.ID = ID;
                if (textPart.Images.Add(txField, -1) == false)
                {
                    return null;
                }
                field = new ParameterField(textControl, textPart, txField, parameter);
            }
            if (field != null)
            {
                field.SetName(parameter.Name);
            }

            return field;
        }

        public static string GenerateText(string name)
        {
            return string.Format("%{0}%", name);
        }

        public static string GenerateName(int ID, string name)
        {
            return string.Format("{0}{1}{2}{3}{4}", "Parameter", "%", name, "%", ID);
        }

        /// <summary>
        /// Splits on '%' and returns the second piece when the first is exactly Parameter:
        /// Parameter%Amount%12 gives Amount, while Amount or Script%Amount%3 give null.
        /// </summary>
        public static string IsParameter(string name)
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

            if (c[0] != "Parameter")
            {
                return null;
            }
            return c[1];
        }

        /// <summary>
        /// Layout: int 1, then ParameterName, then each of the six BindingCodes as a bool flag
        /// followed by its data when present; ReadFrom reads them in this exact order.
        /// </summary>
        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(1);
                    bw.Write(ParameterName);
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
                    ParameterName = br.ReadString();
                    ScriptBold = readBindingCode(br);
                    ScriptItalic = readBindingCode(br);
                    ScriptUnderline = readBindingCode(br);
                    ScriptColor = readBindingCode(br);
                    ScriptHide = readBindingCode(br);
                    // Version 0 data holds no ScriptSymbol, so it is read only from version 1 on.
                    if (version >= 1)
                        ScriptSymbol = readBindingCode(br);
                    // Text and Name are derived rather than stored, so they follow the field's
                    // current ID; the TX object itself is not updated here.
                    Text = GenerateText(ParameterName);
                    Name = GenerateName(ID, ParameterName);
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
        /// If Parameter.SetName refuses, false is returned and nothing changes. Otherwise, a name
        /// of Amount with ID 12 gives Text %Amount% and Name Parameter%Amount%12.
        /// </summary>
        public bool SetName(string name)
        {
            if (Parameter != null)
            {
                if (Parameter.SetName(name) == false)
                {
                    return false;
                }
            }

            ParameterName = name;
            Text = GenerateText(name);
            Name = GenerateName(ID, name);

            // A TextField takes both Text and Name; an Image takes only Name, because its label is
            // drawn into the picture.
            if (_TXField != null)
            {
                if (_TXField is TextField)
                {
                    (_TXField as TextField).Text = Text;
                    (_TXField as TextField).Name = Name;
                }
                else if (_TXField is Image)
                {
                    (_TXField as Image).Name = Name;
                }
            }
            return true;
        }

        /// <summary>
        /// Text parameters report AsCharacter; image parameters report the wrapped Image's mode.
        /// </summary>
        public ImageInsertionMode GetInsertionMode()
        {
            if (Parameter.Type != Parameter.eParameterType.Image)
            {
                return ImageInsertionMode.AsCharacter;
            }
            return ((Image)Field).InsertionMode;
        }

        /// <summary>
        /// Returns null unless this is the server, the parameter is an image and a value is given.
        /// The bitmap size is the TX image size divided by 1440 and multiplied by 96 dpi, so 2880 x
        /// 1440 gives 192 x 96 pixels. The value, cast to System.Drawing.Image, is then drawn into
        /// it according to ImageProperties.
        /// </summary>
        public System.Drawing.Image ExecuteImage(object value)
        {
            if (TextControl.IsServer == false)
            {
                return null;
            }
            if (Parameter.Type != Parameter.eParameterType.Image)
            {
                return null;
            }

            if (value == null)
            {
                return null;
            }
            System.Drawing.Image x = value as System.Drawing.Image;

            double dpi = 96d;
            double width = ((Image)_TXField).Size.Width / 1440d;
            double height = ((Image)_TXField).Size.Height / 1440d;

            double pixelWidth = width * dpi;
            double pixelHeight = height * dpi;

            var bmp = new System.Drawing.Bitmap((int)pixelWidth, (int)pixelHeight);

            using (var gr = System.Drawing.Graphics.FromImage(bmp))
            {
                System.Drawing.Point srcPt = new System.Drawing.Point(0, 0);
                System.Drawing.Size srcSize = new System.Drawing.Size(x.Width, x.Height);

                // Normal mode fits the source inside the bitmap while keeping its ratio. In a 192
                // x 96 bitmap (ratio 2), a 100 x 100 source fills the height as 96 x 96, and a 400
                // x 100 source (ratio 4) fills the width as 192 x 48. Equal ratios use the full
                // bitmap.
                if (ImageProperties.SizingMode == wrapper.ImageSizingMode.SIZE_MODE_NORMAL)
                {
                    double xratio = x.Width / (double)x.Height;
                    double yratio = bmp.Width / (double)bmp.Height;

                    srcSize.Width = bmp.Width;
                    srcSize.Height = bmp.Height;

                    if (xratio > yratio)
                    {
                        srcSize.Width = bmp.Width;
                        srcSize.Height = (int)(srcSize.Width / xratio);
                    }
                    else if (xratio < yratio)
                    {
                        srcSize.Height = bmp.Height;
                        srcSize.Width = (int)(xratio * srcSize.Height);
                    }
                }
                else if (ImageProperties.SizingMode == wrapper.ImageSizingMode.SIZE_MODE_ZOOM)
                {
                    // Zoom stretches the source to the whole bitmap; any other mode draws the
                    // source at its own pixel size.
                    srcSize.Width = bmp.Width;
                    srcSize.Height = bmp.Height;
                }

                // For a 96-wide result in a 192-wide bitmap, center gives X = 96 - 48 = 48 and
                // right gives 192 - 96 = 96. Y stays 0, so the picture is top-aligned.
                if (ImageProperties.SizingMode != wrapper.ImageSizingMode.SIZE_MODE_ZOOM)
                {
                    if (ImageProperties.Position == wrapper.ImagePosition.IMAGE_POSITION_CENTER)
                    {
                        srcPt.X = (int)(pixelWidth / 2) - srcSize.Width / 2;
                    }
                    else if (ImageProperties.Position == wrapper.ImagePosition.IMAGE_POSITION_RIGHT)
                    {
                        srcPt.X = (int)(pixelWidth) - srcSize.Width;
                    }
                }

                gr.DrawImage(x, srcPt.X, srcPt.Y, srcSize.Width, srcSize.Height);
            }

            return bmp;
        }

        /// <summary>
        /// Returns null when ExecuteImage yields nothing. Otherwise the old image is removed even
        /// if adding the new one threw, with the error only logged, and _TXField is left unchanged.
        /// </summary>
        public Image ReplaceImage(Image imageToReplace, object value)
        {
            var img = ExecuteImage(value);

            if (img == null)
            {
                return null;
            }

            // 15 is 1440 / 96, so bounds of 2880 x 1440 become the same 192 x 96 pixels that
            // ExecuteImage used.
            int scale = 15;

            var yo = new System.Drawing.Bitmap(img,
                imageToReplace.Bounds.Width / scale,
                imageToReplace.Bounds.Height / scale);

            var ms = new MemoryStream();
            // The in-memory Bitmap built by ExecuteImage has no file format of its own, so it is
            // encoded as PNG.
            yo.Save(ms, ImageFormat.Png);
            Image tmpImage = new Image(ms);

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
        /// Runs only off the server and only for image parameters. Width and height are divided by
        /// 1440 / DPI, truncated; at 96 DPI that divisor is 15, so 1500 becomes 100 pixels. The new
        /// placeholder replaces the old image at its position and becomes _TXField.
        /// </summary>
        public void Regenerate(int width, int height)
        {
            if (TextControl.IsServer)
            {
                return;
            }
            if (Parameter.Type != Parameter.eParameterType.Image)
            {
                return;
            }

            string text = string.Format("%{0}%", Parameter.Name);
            int px = (int)(1440f / TextControl.DPI());
            Image img = GetPlaceholderImage(text, width / px, height / px);

            ScrollTo();

            Image old = Field as Image;
            // Reusing the same ID keeps lookups by ID, as in RemoveReference, working after the
            // swap.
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
        /// Draws the text centred over a crossed LightSalmon box and returns it as a JPEG-encoded
        /// TX Image. The font starts at 6 pt and grows in 0.2 steps until the text reaches width -
        /// 4, then steps back once. For a width of 100 it keeps the last size measuring under 96
        /// pixels; if 6 pt is already too wide, it stays at 6.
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
                g.Clear(System.Drawing.Color.LightSalmon);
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

        public override string ToString()
        {
            return string.Format("Parameter ({0} - {1})", ID, Parameter.Name);
        }

        /// <summary>
        /// For images the selection starts at TextPosition - 1 with length 0; text fields scroll
        /// themselves.
        /// </summary>
        public override void ScrollTo()
        {
            base.ScrollTo();

            if (_TXField is TextField)
            {
                (_TXField as TextField).ScrollTo();
            }
            else if (_TXField is Image)
            {
                TextPart.Selection.Start = (_TXField as Image).TextPosition - 1;
                TextPart.Selection.Length = 0;
            }
        }

        /// <summary>
        /// Only text fields get a selection covering their length.
        /// </summary>
        public override void SelectField()
        {
            ScrollTo();
            if (_TXField is TextField)
            {
                TextPart.Selection.Length = (_TXField as TextField).Length;
            }
        }

        /// <summary>
        /// Finds the TX object by ID in Images or TextFields, according to the parameter type, and
        /// removes it from textPart.
        /// </summary>
        public void RemoveReference()
        {
            if (this.Parameter.Type == Parameter.eParameterType.Image)
            {
                var item = TextPart.Images.GetItem(ID);
                TextPart.Images.Remove(item);
            }
            else if (this.Parameter.Type != Parameter.eParameterType.Image)
            {
                var item = TextPart.TextFields.GetItem(ID);
                TextPart.TextFields.Remove(item);
            }
        }
    }
}
