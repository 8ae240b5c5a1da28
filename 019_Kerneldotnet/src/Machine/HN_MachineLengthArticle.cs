/*
 * Bindable, serializable article record with an id, a description and two flags, whose setters
 * raise PropertyChanged only when the value actually changes. Identity is the article id alone:
 * Equals and GetHashCode both use _articleId, so two instances with the same id count as the same
 * article in sets and dictionaries. The object is built from a native pointer. It also offers a
 * helper that scales an image onto a new transparent bitmap.
 */
namespace Kernel.dotnet.Machine
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using Error;
    using MemoryBuffer;

    [Serializable]
    public partial class HN_MachineLengthArticle : INotifyPropertyChanged, IDisposable
    {
        private bool _articleNotAllowed;

        private string _articleId;

        private string _articleDescription;

        private bool _isForLorretorEnabled;
        /// <summary>
        /// The event's backing field is left out of serialization, so subscribers are not written
        /// with the object and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public bool ArticleNotAllowed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._articleNotAllowed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this._articleNotAllowed != value)
                {
                    this._articleNotAllowed = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("ArticleNotAllowed"));
                }
            }
        }

        public string ArticleId
        {
            get
            {
                return this._articleId;
            }
            set
            {
                // String != compares content, so assigning an equal string raises nothing.
                if (this._articleId != value)
                {
                    this._articleId = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("ArticleId"));
                }
            }
        }

        public string ArticleDescription
        {
            get
            {
                return this._articleDescription;
            }
            set
            {
                if (this._articleDescription != value)
                {
                    this._articleDescription = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("ArticleDescription"));
                }
            }
        }

        public bool IsForLorretorEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._isForLorretorEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this._isForLorretorEnabled != value)
                {
                    this._isForLorretorEnabled = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("IsForLorretorEnabled"));
                }
            }
        }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing path runs only ReleaseManagedResources and the finalizer path only
            // ReleaseUnmanagedResources; neither path runs both.
            if (disposing)
            {
                this.ReleaseManagedResources();
                return;
            }
            this.ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~HN_MachineLengthArticle()
        {
            this.Dispose(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object other)
        {
            HN_MachineLengthArticle hN_MachineLengthArticle = other as HN_MachineLengthArticle;
            if (hN_MachineLengthArticle != null)
            {
                // Only ids are compared: articles "A1"/"Bolt" and "A1"/"Screw" are equal. Two null
                // ids are also equal, and a non-article or null argument gives false.
                bool sameArticle = this._articleId == hN_MachineLengthArticle._articleId;
                GC.KeepAlive(this);
                return sameArticle;
            }
            GC.KeepAlive(this);
            return false;
        }

        public override int GetHashCode()
        {
            // Throws NullReferenceException when _articleId is null. Because ArticleId is
            // settable, changing it while the object is in a hash set or used as a dictionary key
            // leaves it in the wrong bucket.
            int result = this._articleId.GetHashCode();
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The event args carry only the name, so handlers must read the new value from the
        /// property itself.
        /// </summary>
        public void OnPropertyChanged(string propertyName, object propValue)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// All setup is left to IntializeMachineLengthArticle, which receives the raw pointer as
        /// given.
        /// </summary>
        public unsafe HN_MachineLengthArticle(void* lengthArticle)
        {
            this.IntializeMachineLengthArticle(lengthArticle);
        }

        /// <summary>
        /// Returns a new width-by-height bitmap with the source's resolution, stretched to fill the
        /// target without keeping the aspect ratio. For example, a 200×100 image resized to 50×50
        /// is squeezed four times horizontally and twice vertically. The caller owns the returned
        /// Bitmap and must dispose it.
        /// </summary>
        public Bitmap ResizeImage(global::System.Drawing.Image image, int width, int height, float dpiX, float dpiY, [MarshalAs(UnmanagedType.U1)] bool shrinkImage)
        {
            Bitmap bitmap = new Bitmap(width, height);
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            // This Graphics object is disposed when drawing ends.
            using (Graphics graphics = Graphics.FromImage(bitmap))
            if (graphics != null)
            {
                Color transparent = Color.Transparent;
                graphics.Clear(transparent);
                // These four settings select the smoothest, slowest resampling that GDI+ offers.
                graphics.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                if (shrinkImage)
                {
                    global::System.Drawing.Imaging.ImageAttributes imageAttributes = new global::System.Drawing.Imaging.ImageAttributes();
                    if (imageAttributes != null)
                    {
                        // TileFlipXY mirrors the image past its edges while sampling, which stops
                        // the bicubic filter from blending in outside pixels and leaving a faint
                        // border.
                        imageAttributes.SetWrapMode(global::System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                        Rectangle destRect = new Rectangle(0, 0, width, height);
                        // Draws the whole source, measured in pixels, into the full target
                        // rectangle.
                        graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
                    }
                }
                else
                {
                    // Without the wrap attributes, edge pixels may blend with the transparent
                    // background during scaling.
                    graphics.DrawImage(image, 0, 0, width, height);
                }
            }
            GC.KeepAlive(this);
            return bitmap;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, e);
            }
        }
    }
}
