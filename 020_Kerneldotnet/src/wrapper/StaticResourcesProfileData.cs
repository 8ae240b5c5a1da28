/*
 * Wraps native profile section data, taken either from an existing H_StaticResourcesProfileData
 * pointer or created by Module1 from an article and a length. Getters read the native values and
 * rescale the moments and moduli to the units in their labels. Release first lets go of the
 * drawing and then frees the native data through the base class.
 */
using System;

using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 723, DefaultLabel = "StaticResourcesProfileData")]
    public class StaticResourcesProfileData : NativeProfileHandleBase
    {
        public unsafe StaticResourcesProfileData(H_StaticResourcesProfileData* t) : base(t) { }

        /// <summary>
        /// The section values of an article's profile for a beam of the given length (mm), as the
        /// kernel works them out.
        /// </summary>
        public unsafe StaticResourcesProfileData(HM_EndLengthArticle* article, double length) : base(Module1.H_StaticResourcesProfileData_Create(article, length)) { }
        #region Attributes

        /// <summary>
        /// Only ReleaseComponents touches this field, and it releases the drawing only when one is
        /// set.
        /// </summary>
        ImageDrawing _drawing;

        #endregion
        
        #region Properties
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public unsafe MaterialType Type
        {
            get
            {
                // The native integer is cast to MaterialType unchecked, so a code with no matching
                // member still comes back as that number.
                var result = Module1.wuh(pointer);
                GC.KeepAlive(this);
                return (MaterialType)result;
            }
        }
        [ContextProperty(TranslateID = 724, DefaultLabel = "Section (m2)")]
        public unsafe double Section
        {
            get
            {
                // Returned without scaling, unlike the four values below.
                var result = Module1.wug(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        [ContextProperty(TranslateID = 725, DefaultLabel = "IX (cm4)")]
        public unsafe double IX
        {
            get
            {
                // The factor 10^8 is the number of cm4 in one m4, so a native 2.5e-7 reads as 25
                // cm4.
                var result = Module1.wuf(pointer) * 100000000;
                GC.KeepAlive(this);
                return result;
            }
        }
        [ContextProperty(TranslateID = 726, DefaultLabel = "IY (cm4)")]
        public unsafe double IY
        {
            get
            {
                var result = Module1.wue(pointer) * 100000000;
                GC.KeepAlive(this);
                return result;
            }
        }
        [ContextProperty(TranslateID = 727, DefaultLabel = "WX (cm3)")]
        public unsafe double WX
        {
            get
            {
                // The factor 10^6 is the number of cm3 in one m3, so a native 4e-6 reads as 4 cm3.
                var result = Module1.wud(pointer) * 1000000;
                GC.KeepAlive(this);
                return result;
            }
        }
        [ContextProperty(TranslateID = 728, DefaultLabel = "WY (cm3)")]
        public unsafe double WY
        {
            get
            {
                var result = Module1.wuc(pointer) * 1000000;
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion

        #region Methods

        public override void Release()
        {
            // Order matters: the drawing is released while the native pointer still exists, and
            // base.Release then frees the pointer and nulls it.
            this.ReleaseComponents();
            base.Release();
        }

        public void ReleaseComponents()
        {
            // Reads the field into a local and releases the drawing only if one is set.
            var _currentDrawing = this._drawing;
            if (_currentDrawing != null)
            {
                _currentDrawing.Release();
            }
            GC.KeepAlive(this);
        }
        #endregion

    }
}
