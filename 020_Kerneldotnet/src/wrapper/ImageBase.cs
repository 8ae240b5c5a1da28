using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Kernel.dotnet.wrapper;
namespace Kernel.dotnet.wrapper
{
    /// Provides a base class for image converters that work with native images
    public class ImageBase: IImageConverter
    {
        private H_ImagePtr _image;
        private ImageProperties _properties;
        /// <summary>
        /// Creates an ImageBase instance
        /// </summary>
        /// <param name="image">The image pointer</param>
        public ImageBase(H_ImagePtr image)
        {
            _image = image;
        }

        /// Dispose pointers for GC
        public virtual void Release()
        {
            // The cast assumes every non-null handle passed in is a NativeImageHandle; any other
            // type throws InvalidCastException.
            if (_image != null)
                _image.Release();
            // Keeps this instance reachable until the native release has returned, so the
            // finalizer cannot run mid-call.
            GC.KeepAlive(this);
        }
        /// Gets or sets image properties. Used by the adapters to draw the image accordingly to the documents <see cref="ImageProperties"/>
        /// <value>
        /// value must be of type <see cref="ImageProperties"/>
        /// </value>
        public virtual ImageProperties Properties
        {
            get 
            { 
                return _properties;
            }
            set
            { 
                _properties = value;
            }
        }
        /// <summary>
        /// The native picture fitted into the field (twips, 1440 an inch, at the picture's own
        /// resolution), centred on white; null for an empty field or a picture that has no image.
        /// </summary>
        public virtual Image CastTo(SizeF twips)
        {
            Bitmap image = _image?.BitmapImage;
            if (image == null || twips.Width == 0 || twips.Height == 0)
                return null;
            int width = (int)(twips.Width / 1440d * image.HorizontalResolution);
            int height = (int)(twips.Height / 1440d * image.VerticalResolution);
            return resizeImage(image, width, height);
        }

        private Bitmap resizeImage(Image image, int width, int height)
        {
            double ratio = 0;
            Graphics g;
            // Ratios are capped at 1, so images smaller than the target are never enlarged, only
            // centered.
            if (image.Width > width)
                ratio = width / (double)image.Width;
            else
                ratio = 1;
            double ratio1 = 0;
            if (image.Height > height)
                ratio1 = height / (double)image.Height;
            else
                ratio1 = 1;

            double ratio2  = 0;
            // The smaller ratio keeps the aspect ratio. Example: 800x400 into 200x200 gives 0.25
            // and 0.5, so 0.25 and a 200x100 draw.
            ratio2 = Math.Min(ratio,ratio1);
            int newWidth = 0;
            int newHeight = 0;
            newWidth = (int)(image.Width * ratio2);
            newHeight = (int)(image.Height * ratio2);

            // The canvas is always the full target size. Unused area stays white from the Clear
            // below.
            Bitmap newBmp = new Bitmap(width, height, image.PixelFormat);
            g = Graphics.FromImage(newBmp);
            newBmp.SetResolution(600,600);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.Clear(Color.White);

            int left = 0;
            int top = 0;
            // Centers the scaled image. With the 200x100 example, top becomes 50 and left stays 0.
            if (width > newWidth)
                left = (width - newWidth) / 2;
            if (height > newHeight)
                top = (height - newHeight) / 2;
            g.DrawImage(image, left, top, newWidth, newHeight);

            Stream output = new MemoryStream();
            // Round-tripping through PNG yields a bitmap decoded from the stream, not the drawing
            // surface.
            newBmp.Save(output, System.Drawing.Imaging.ImageFormat.Png);
            output.Position = 0;
            GC.KeepAlive(this);

            return new Bitmap(output);
        }
    }
}
