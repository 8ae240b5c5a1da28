using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Provides a control that can is used to show Tool Tips as image.
    /// </summary>
    public class ImageToolTip : ToolTip
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageToolTip"/> class.
        /// </summary>
        public ImageToolTip()
        {
            this.InitializeComponent();

            // Owner drawing must be on for Draw to fire. Popup decides the size and Draw paints
            // the image.
            this.init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageToolTip"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ImageToolTip(System.ComponentModel.IContainer container)
        {
            // Adding itself to the container means disposing the container also disposes this
            // tooltip.
            container.Add(this);

            this.InitializeComponent();

            this.init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void init()
        {
            this.OwnerDraw = true;
            this.Popup += this.OnPopup;
            this.Draw += this.OnDraw;
        }

        /// <summary>
        /// Handles the Popup event of the tool tip.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PopupEventArgs"/> instance containing the event data.</param>
        private void OnPopup(object sender, PopupEventArgs e)
        {
            var control = e.AssociatedControl;
            // Only a control whose Tag is an Image gets a picture tooltip. Anything else gets a
            // zero size.
            if (control != null && control.Tag != null && control.Tag is Image image)
            {
                if (image.Width == image.Height)
                {
                    e.ToolTipSize = new Size(this.ImageSize, this.ImageSize);
                }
                else if (image.Width > image.Height)
                {
                    // The longer side becomes ImageSize and the other side keeps the aspect ratio.
                    // For example, with ImageSize 100, a 200×50 image gives factor 0.25 and a
                    // 100×25 tooltip.
                    var factor = (double)image.Height / image.Width;
                    e.ToolTipSize = new Size(this.ImageSize, (int)(this.ImageSize * factor));
                }
                else
                {
                    var factor = (double)image.Width / image.Height;
                    e.ToolTipSize = new Size((int)(this.ImageSize * factor), this.ImageSize);
                }

                return;
            }

            e.ToolTipSize = new Size(0, 0);
        }

        /// <summary>
        /// Handles the ownerdrawn event of the tool tip.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DrawToolTipEventArgs"/> instance containing the event data.</param>
        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            var control = e.AssociatedControl;
            if (control != null && control.Tag != null && control.Tag is Image image)
            {
                using (var imageAttributes = new ImageAttributes())
                {
                    // Tiling with flips means scaling samples mirrored edge pixels instead of
                    // empty space, which avoids a faint border around the image.
                    imageAttributes.SetWrapMode(WrapMode.TileFlipXY);

                    var graphics = e.Graphics;
                    // The whole source image is drawn into e.Bounds, so it is stretched to the
                    // size computed in OnPopup.
                    graphics.DrawImage(image, e.Bounds, 0, 0, image.Width, image.Height,
                        GraphicsUnit.Pixel, imageAttributes);
                }
            }
        }

        /// <summary>
        /// Gets or sets the width and height for the image in pixels. The image will be stretched to that size.
        /// </summary>
        public int ImageSize { get; set; } = 100;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
