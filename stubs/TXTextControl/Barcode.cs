// Stand-in for TXTextControl.Barcode (TXBarcodeControl) and TXTextControl.DataVisualization
// (BarcodeFrame): a barcode of a type and text, drawn with ZXing.Net, placed in the document as a frame.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TXTextControl.Barcode
{
    public enum BarcodeType { Code39 = 0, Code93 = 1, Code128 = 2, EAN8 = 3, EAN13 = 4, UPCA = 5, UPCE = 6, Interleaved2of5 = 7, EAN128 = 8, EAN128A = 9, EAN128B = 10, EAN128C = 11, Codabar = 12, QRCode = 13, DataMatrix = 14, PDF417 = 15, Aztec = 16 }

    /// <summary>A barcode of a type and a text that draws itself as an image.</summary>
    public class TXBarcodeControl : System.Windows.Forms.Control
    {
        string _text = string.Empty;

        public BarcodeType BarcodeType { get; set; } = BarcodeType.Code128;
        public int UpperTextLength { get; set; } = 64;
        public bool ShowText { get; set; } = true;

        /// <summary>The encoded text; longer than UpperTextLength or not encodable for the type throws.</summary>
        public override string Text
        {
            get => _text;
            set
            {
                value = value ?? string.Empty;
                if (value.Length > UpperTextLength)
                    throw new ArgumentException("The text is longer than UpperTextLength.");
                if (value.Length > 0) Encode(value, 1, 1);
                _text = value;
            }
        }

        ZXing.BarcodeFormat Format
        {
            get
            {
                switch (BarcodeType)
                {
                    case BarcodeType.Code39: return ZXing.BarcodeFormat.CODE_39;
                    case BarcodeType.Code93: return ZXing.BarcodeFormat.CODE_93;
                    case BarcodeType.EAN8: return ZXing.BarcodeFormat.EAN_8;
                    case BarcodeType.EAN13: return ZXing.BarcodeFormat.EAN_13;
                    case BarcodeType.UPCA: return ZXing.BarcodeFormat.UPC_A;
                    case BarcodeType.UPCE: return ZXing.BarcodeFormat.UPC_E;
                    case BarcodeType.Interleaved2of5: return ZXing.BarcodeFormat.ITF;
                    case BarcodeType.Codabar: return ZXing.BarcodeFormat.CODABAR;
                    case BarcodeType.QRCode: return ZXing.BarcodeFormat.QR_CODE;
                    case BarcodeType.DataMatrix: return ZXing.BarcodeFormat.DATA_MATRIX;
                    case BarcodeType.PDF417: return ZXing.BarcodeFormat.PDF_417;
                    case BarcodeType.Aztec: return ZXing.BarcodeFormat.AZTEC;
                    default: return ZXing.BarcodeFormat.CODE_128;
                }
            }
        }

        Bitmap Encode(string text, int width, int height)
        {
            var writer = new ZXing.BarcodeWriter
            {
                Format = Format,
                Options = new ZXing.Common.EncodingOptions { Width = width, Height = height, Margin = 1, PureBarcode = !ShowText }
            };
            return writer.Write(text);
        }

        public System.Drawing.Image GetImage()
        {
            int w = Math.Max(Width, 40), h = Math.Max(Height, 20);
            if (string.IsNullOrEmpty(_text)) return new Bitmap(w, h);
            return Encode(_text, w, h);
        }

        public void SaveImage(Stream stream, ImageFormat format)
        {
            using (System.Drawing.Image img = GetImage())
                img.Save(stream, format);
        }

        public void SaveImage(string fileName, ImageFormat format)
        {
            using (System.Drawing.Image img = GetImage())
                img.Save(fileName, format);
        }
    }
}

namespace TXTextControl.DataVisualization
{
    /// <summary>A barcode placed in the document.</summary>
    public class BarcodeFrame : FrameBase
    {
        public BarcodeFrame() : this(new Barcode.TXBarcodeControl()) { }

        public BarcodeFrame(Barcode.TXBarcodeControl barcode)
        {
            Barcode = barcode;
            Size = new Size(2880, 1440);
        }

        public Barcode.TXBarcodeControl Barcode { get; }
        internal TXTextControl.Barcode.BarcodeType BarcodeType { get => Barcode.BarcodeType; set => Barcode.BarcodeType = value; }

        internal override FrameBase CloneFrame()
        {
            var b = new Barcode.TXBarcodeControl { BarcodeType = Barcode.BarcodeType, UpperTextLength = Barcode.UpperTextLength };
            b.Text = Barcode.Text;
            return new BarcodeFrame(b) { ID = ID, Name = Name, Location = Location, Size = Size, InsertionModeValue = InsertionModeValue };
        }
    }
}
