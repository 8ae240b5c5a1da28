/*
 * Wraps a .NET Image and redraws it onto a new bitmap sized to a field given in twips, at the
 * source image's own resolution. CastTo converts the field to pixels, picks the drawn size from
 * the SizingMode in Properties, then shifts the picture horizontally by Position unless it is
 * stretched. Release does nothing, so the source image stays with whoever supplied it. Properties
 * starts as a fresh ImageProperties and can be replaced.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Kernel.dotnet.wrapper;
namespace Kernel.dotnet.wrapper
{
    /// Provides an image converter that works with .NET images
    public class ImageSystem: IImageConverter
    {
        private Image _image;
        private ImageProperties _properties = new ImageProperties();
        /// <summary>
        /// Creates an ImageSystem isntance
        /// </summary>
        /// <param name="image">Image to cast</param>
        public ImageSystem(Image image)
        {
            _image = image;
        }
        /// <inheritdoc />
        public virtual void Release()
        {
            // .NET images must not be disposed
        }
        /// <inheritdoc/>
        public virtual Image CastTo(SizeF twips)
        {            
            // A missing image or a zero width or height yields null instead of a bitmap.
            if (_image != null && twips.Height != 0 && twips.Width != 0 && twips != SizeF.Empty)
            {
                double scaleX = twips.Width / 1440d;
                double scaleY = twips.Height / 1440d;

                // Twips to pixels: 2880 twips wide at 96 dpi gives 2 * 96 = 192 pixels; the casts
                // below truncate any fraction.
                double x_pixel = _image.HorizontalResolution * scaleX;
                double y_pixel = _image.VerticalResolution * scaleY;

                int width = (int) x_pixel;

                Bitmap temp = new Bitmap(width, 
                    (int)y_pixel);
                temp.SetResolution(_image.HorizontalResolution,_image.VerticalResolution); 

                Graphics g = Graphics.FromImage(temp);
                Size drawingSize = new Size(_image.Width,  _image.Height);
                Point drawingPoint = new Point(0,0);

                // With any other sizing mode, the picture keeps its natural pixel size and may be
                // cropped by the bitmap edges.
                switch (_properties.SizingMode)
                {
                    case ImageSizingMode.ZOOMED:
                        // Fits inside the bitmap while keeping the aspect ratio. A 200x100 image
                        // (ratio 2) in a 100x100 bitmap (ratio 1) draws at 100x50; equal ratios
                        // fill the bitmap exactly.
                        double imageAspectRatio = (double)_image.Width / _image.Height;
                        double panelAspectRatio = (double)temp.Width / temp.Height;

                        drawingSize.Width=temp.Width;
                        drawingSize.Height =temp.Height;

                        if (imageAspectRatio > panelAspectRatio)
                        {
                            drawingSize.Width =temp.Width;
                            drawingSize.Height = (int)(drawingSize.Width / imageAspectRatio);
                        }
                        else if(imageAspectRatio < panelAspectRatio)
                        {
                            drawingSize.Height= temp.Height;
                            drawingSize.Width = (int)(drawingSize.Height * imageAspectRatio);
                        }

                        break;
                    case ImageSizingMode.STRETCH:
                        drawingSize.Width =temp.Width;
                        drawingSize.Height =temp.Height;
                        break;
                }


                ImageProperties properties = _properties;
                // A stretched picture already covers the whole bitmap, so no offset applies. The Y
                // offset is never changed, so the picture always sits at the top.
                if (properties.SizingMode != ImageSizingMode.STRETCH)
                {
                    switch (properties.Position)
                    {
                        case ImagePosition.CENTER:
                            // Example: a 100-pixel bitmap and a 60-pixel drawing give X = 50 - 30
                            // = 20. Any other position leaves X at 0, which is left-aligned.
                            drawingPoint.X = (width  / 2) - (drawingSize.Width / 2);
                            break;
                        case ImagePosition.RIGHT:
                            drawingPoint.X = width - drawingSize.Width;
                            break;
                    }
                }
                
                g.DrawImage(_image, drawingPoint.X, drawingPoint.Y, drawingSize.Width, drawingSize.Height);

                if (g!= null)
                {
                    g.Dispose();
                }
                GC.KeepAlive(this);

                // The new bitmap goes to the caller, who is then responsible for disposing it.
                return temp;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <inheritdoc/>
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
    }

}
