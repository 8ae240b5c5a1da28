/*
 * Holds an IH_Bitmap pointer together with ImageProperties and renders an image from them on
 * request.
 */
using Kernel.dotnet.graph;

namespace Kernel.dotnet.wrapper
{
    public unsafe class ImageBitmap : IImageConverter
    {
        #region Attributes
        IH_Bitmap* _bmp;
        private ImageProperties _properties;
        #endregion

        #region Propreties
        public unsafe virtual ImageProperties Properties
        {
            get
            {
                return this._properties;
            }
            set
            {
                this._properties = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the pointer without taking ownership. Nothing in this class frees it.
        /// </summary>
        public unsafe ImageBitmap(IH_Bitmap* bmp)
        {
            this._bmp = bmp;
        }

        /// <summary>
        /// The bitmap belongs to the native object that handed it out: only the reference is dropped.
        /// </summary>
        public virtual void Release()
        {
            this._bmp = null;
        }

        /// <summary>
        /// Renders from twips and Properties alone. The stored _bmp is not used, so rendering still
        /// works after Release.
        /// </summary>
        public virtual System.Drawing.Image CastTo(System.Drawing.SizeF twips) { return Module1.RenderPicture(twips, Properties); }
        #endregion
    }
}
