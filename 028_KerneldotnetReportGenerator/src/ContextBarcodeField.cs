/*
 * Wraps a barcode frame in the document as a context field and adds a helper that renders text as
 * a QR code bitmap. The barcode frame is the TX object held by the ContextField base, and the
 * barcode control comes from that frame. ScrollTo and SelectField move the caret to the frame
 * through the base class's text-part handling. Write and ReadFrom round-trip the context info and
 * translate ID as a small versioned binary record.
 */
using System;
using System.Drawing;
using System.IO;
using QRCoder;
using TXTextControl;
using TXTextControl.Barcode;
using TXTextControl.DataVisualization;

namespace Kernel.dotnet.ReportGenerator
{
    public class ContextBarcodeField : ContextField
    {
        public BarcodeFrame Frame
        {
            get
            {
                // The `as` cast yields null when the stored TX object is not a BarcodeFrame, and
                // Field then throws when it dereferences Frame.
                return _TXField as BarcodeFrame;
            }
        }

        public TXBarcodeControl Field
        {
            get
            {
                return Frame.Barcode;
            }
        }

        public override string ScriptGetName
        {
            get
            {
                // For example, ID 7 gives "getBarcode7".
                return string.Format("getBarcode{0}", ID);
            }
        }

        public ContextBarcodeField(ReportControl textControl, IFormattedText textPart, BarcodeFrame frame) : base(textControl, textPart, frame)
        {
        }

        public override void ScrollTo()
        {
            base.ScrollTo();
            // Subtracting one from the frame's text position places the caret just before the
            // frame's character, with an empty selection.
            TextPart.Selection.Start = Frame.TextPosition - 1;
            TextPart.Selection.Length = 0;
        }

        public override void SelectField()
        {
            ScrollTo();
            Point p = Field.Location;
            if (p.X == 0 && p.Y == 0) //select textrng from 1 char, in order to be able to select the barcode frame
                TextPart.Selection.Length = 1;
        }

        public override void ReTranslate(string text)
        {
        }

        public override byte[] Write()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(m))
                {
                    // The record is an int version, the context info's string form and an int
                    // TranslateID. ReadFrom must read them in this same order.
                    bw.Write(0);//version
                    bw.Write(Info.ToString());
                    bw.Write(TranslateID);
                    return m.ToArray();
                }
            }
        }

        public override void ReadFrom(byte[] data)
        {
            using (MemoryStream m = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(m))
                {
                    // Reads the fields in the exact order Write wrote them. The version value is
                    // read but does not change how the rest is parsed.
                    int version = br.ReadInt32();
                    Info = ContextInfo.FromFullPaths(br.ReadString());
                    TranslateID = br.ReadInt32();
                    return;
                }
            }
        }

        /// <summary>
        /// The requested size is scaled from 96 to 192 dpi, so 100×80 gives a 200×160 pixel bitmap.
        /// </summary>
        public static Bitmap DrawQRCode(string text, int width, int height)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.L);
            int dpi = 192;
            int w = width * dpi / 96;
            int h = height * dpi / 96;
            int min = Math.Min(w, h);
            // The loops below skip four modules on every side of the matrix, so count is the
            // number of drawn modules per side. For example, a 29-entry matrix gives 21.
            int count = qrCodeData.ModuleMatrix.Count - 8;
            // Worked example: a 200×160 bitmap with count 21 gives min 160 and mw 7. That makes
            // newMin 147, so the code is centred with tx = 26 and ty = 6.
            int mw = min / count;
            int newMin = mw * count;
            int tx = (w - newMin) / 2;
            int ty = (h - newMin) / 2;
            Bitmap bitmap = new Bitmap(w, h);
            bitmap.SetResolution(dpi, dpi);
            using (var gfx = Graphics.FromImage(bitmap))
            {
                using (SolidBrush wBrush = new SolidBrush(Color.White))
                {
                    using (SolidBrush bBrush = new SolidBrush(Color.Black))
                    {
                        gfx.FillRectangle(wBrush, 0, 0, w, h);
                        // When the area is smaller than one pixel per module, mw is 0 and a red X
                        // is drawn in place of the code.
                        if (mw == 0)
                        {
                            gfx.DrawLine(new Pen(Color.Red, 2), 0, 0, w, h);
                            gfx.DrawLine(new Pen(Color.Red, 2), 0, h, w, 0);
                        }
                        else
                        {
                            for (int x = 4; x < qrCodeData.ModuleMatrix.Count - 4; x++)
                            {
                                for (int y = 4; y < qrCodeData.ModuleMatrix.Count - 4; y++)
                                {
                                    int px = tx + (x - 4) * mw;
                                    int py = ty + (y - 4) * mw;
                                    gfx.FillRectangle(qrCodeData.ModuleMatrix[x][y] ? bBrush : wBrush, px, py, mw, mw);
                                }
                            }
                        }
                    }
                }
                gfx.Save();
            }
            return bitmap;
        }
    }
}
