/*
 * Wraps a TX Text Control image that stands for a context value in a report template, and swaps it
 * for real pictures or placeholder pictures. On the server, ExecuteImage passes the field's
 * ImageProperties and size to the bound value, if it is an IImageConverter, and gets a
 * System.Drawing image back. ReplaceImage inserts that image where the template image stood and
 * then removes the template image. Off the server, Regenerate draws a placeholder bitmap labelled
 * with the field text and makes it the field's own image by reassigning _TXField. Write and
 * ReadFrom store the context info, translation ID and image properties in one fixed binary order.
 */
using HLoggerManager;
using Kernel.dotnet.ReportGenerator.Extensions;
using Kernel.dotnet.wrapper;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using TXTextControl;
using Image = TXTextControl.Image;

namespace Kernel.dotnet.ReportGenerator
{
    public class ContextImageField : ContextField, IImageField
    {
        /// <summary>
        /// Null when the wrapped TX object is not an Image, since it is read with as.
        /// </summary>
        public Image Field => _TXField as Image;
        public ImageProperties ImageProperties { get; protected set; }
        public override string ScriptGetName
        {
            // Script function name built from the field ID: for example, ID 7 gives getImage7.
            get { return string.Format("getImage{0}", ID); }
        }

        public ContextImageField(ReportControl textControl, IFormattedText textPart, Image image)
            : base(textControl, textPart, image)
        {
            ImageProperties = new ImageProperties();
        }

        public ImageInsertionMode GetInsertionMode()
        {
            return Field.InsertionMode;
        }

        /// <summary>
        /// Returns null on the client, or when value is not an IImageConverter. Otherwise the
        /// converter gets this field's properties before it is asked for an image of the template
        /// image's size.
        /// </summary>
        public System.Drawing.Image ExecuteImage(object value)
        {
            if (TextControl.IsServer)
            {
                IImageConverter converter = value as IImageConverter;
                if (converter == null)
                    return null;

                converter.Properties = ImageProperties;

                return converter.CastTo(Field.Size);
            }

            return null;
        }

        /// <summary>
        /// When no image comes back, the template image is removed and null is returned, so the
        /// picture disappears from the text. Otherwise the new image takes the template's
        /// properties with ID 0. It goes in as a character at the text position or, for other
        /// modes, at the template's location.
        /// </summary>
        public Image ReplaceImage(Image imageToReplace, object value)
        {
            System.Drawing.Image img = ExecuteImage(value);
            if (img == null)
            {
                TextPart.Images.Remove(imageToReplace);
                return null;
            }

            Image nimg = new Image(img);
            nimg.ID = 0;
            nimg.CopyPropertiesFrom(imageToReplace, false);

            try
            {
                if (nimg.InsertionMode != ImageInsertionMode.AsCharacter)
                {
                    TextPart.Images.Add(nimg, imageToReplace.Location, imageToReplace.TextPosition, nimg.InsertionMode);
                }
                else
                {
                    TextPart.Images.Add(nimg, imageToReplace.TextPosition);
                }
            }

            catch (Exception e)
            {
                // An insertion failure is only logged: the template is still removed below and the
                // new image is still returned.
                LogCLR.GetInstance().Write(HLoggerManager.eCategory.CLR, eSeverity.Error, e.Message);
            }

            TextPart.Images.Remove(imageToReplace);
            return nimg;
        }

        /// <summary>
        /// Font size starts at 6 and grows by 0.2 while the measured text stays inside the bitmap
        /// less a 4 pixel margin. The first size that no longer fits is stepped back once, unless
        /// it is still 6, so text too long even at 6 is drawn at 6. The bitmap is saved as JPEG
        /// into a memory stream, which the returned TX image reads.
        /// </summary>
        public static Image GetPlaceholderImage(string text, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                float fontSize = 6;
                while (true)
                {
                    Font f = new Font("Arial", fontSize);
                    SizeF textsize = g.MeasureString(text, f);
                    if (textsize.Width < width - 4 && textsize.Height < height - 4)
                        fontSize += 0.2f;
                    else
                    {
                        if (fontSize != 6)
                            fontSize -= 0.2f;
                        break;
                    }
                }

                // Light yellow fill with a gray border and both diagonals, with the text centred
                // over them.
                g.Clear(Color.LightYellow);
                g.DrawRectangle(Pens.LightGray, 0, 0, width - 1, height - 1);
                g.DrawLine(Pens.LightGray, 0, 0, width, height);
                g.DrawLine(Pens.LightGray, 0, height, width, 0);
                StringFormat sformat = new StringFormat();
                sformat.Alignment = StringAlignment.Center;
                sformat.LineAlignment = StringAlignment.Center;
                g.DrawString(text, new Font("Arial", fontSize), Brushes.Black, new Rectangle(0, 0, width, height), sformat);
            }

            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Jpeg);

            return new Image(ms);
        }

        public override void ScrollTo()
        {
            base.ScrollTo();
            // Places the selection start one before the image's text position.
            TextPart.Selection.Start = Field.TextPosition - 1;
        }

        public override void SelectField()
        {
            ScrollTo();
            TextPart.Selection.Start = Field.TextPosition - 1;
            Point loc = Field.Location;
            // As in Regenerate, a 0,0 location marks an image placed at a text position rather
            // than at a point, and that image is then selected as one character.
            if (loc.X == 0 && loc.Y == 0)
                TextPart.Selection.Length = 1;
        }

        /// <summary>
        /// Runs only on the client; the server returns at once. Text must be non-empty, since First
        /// throws on an empty string, and it gets a leading $ if one is missing.
        /// </summary>
        public void Regenerate(string text, int width, int height)
        {
            if (TextControl.IsServer)
                return;

            if (text.First() != '$')
                text = string.Format("${0}", text);

            // 1440 divided by DPI, with the fraction dropped, is the twips in one pixel, so width
            // and height are taken as twips. At 96 DPI the divisor is 15, and a 3000 by 1500 field
            // gives a 200 by 100 pixel placeholder.
            int conversionToCentimetre = (int)(1440f / TextControl.DPI());
            Image nimg = GetPlaceholderImage(text, width / conversionToCentimetre, height / conversionToCentimetre);

            ScrollTo();

            // The placeholder keeps this field's ID and properties. It is inserted at the old
            // location or, when that is 0,0, at the old text position. Only after that is the old
            // image removed and the wrapper pointed at the new one.
            nimg.ID = ID;
            nimg.CopyPropertiesFrom(Field, true);
            var pt = Field.Location;
            var pos = Field.TextPosition;
            if (pt.X != 0 || pt.Y != 0)
            {
                TextPart.Images.Add(nimg, pt, pos, nimg.InsertionMode);
            }
            else
            {
                TextPart.Images.Add(nimg, pos);
            }
            TextPart.Images.Remove(Field);

            _TXField = nimg;
        }

        public override void ReTranslate(string text)
        {
            // Redraws the placeholder at the current image size.
            Regenerate(text, Field.Size.Width, Field.Size.Height);
        }

        /// <summary>
        /// Layout is int 0, the Info string, TranslateID, then ImageProperties; ReadFrom must read
        /// in the same order.
        /// </summary>
        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(0);
                    bw.Write(Info.ToString());
                    bw.Write(TranslateID);

                    ImageProperties.Write(bw);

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
                    br.ReadInt32(); // unused version
                    Info = ContextInfo.FromFullPaths(br.ReadString());
                    TranslateID = br.ReadInt32();

                    // ImageProperties is replaced by the instance read from the stream.
                    ImageProperties = ImageProperties.ReadFrom(br);
                }
            }
        }
    }
}
