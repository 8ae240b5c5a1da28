/*
 * Reads one profile's summed values from native code on each access and scales the section values
 * by fixed powers of ten before returning them; the base class holds the native pointer.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1080, DefaultLabel = "StaticResourcesSummedValues")]
    public class StaticResourcesSummedValues : NativeProfileHandleBase
    {
        public unsafe StaticResourcesSummedValues(H_StaticResourcesProfileData* t) : base(t) { }
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public unsafe MaterialType Type
        {
            get
            {
                // With the unchecked cast, a native value that matches no MaterialType member
                // still converts and comes back as that number.
                MaterialType _ret_val_0 = unchecked((MaterialType)(Module1.wuh(pointer)));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 725, DefaultLabel = "IX (cm4)")]
        public unsafe double IX
        {
            get
            {
                // Multiplies by 10^8; for example, a native 2.5e-7 gives 25. IY uses the same
                // factor.
                double _ret_val_0 = Module1.wuf(pointer) * 100000000L;
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 726, DefaultLabel = "IY (cm4)")]
        public unsafe double IY
        {
            get
            {
                double _ret_val_0 = Module1.wue(pointer) * 100000000L;
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 727, DefaultLabel = "WX (cm3)")]
        public unsafe double WX
        {
            get
            {
                // Multiplies by 10^6; for example, 4e-6 becomes 4. WY does the same.
                double _ret_val_0 = Module1.wud(pointer) * 1000000;
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 728, DefaultLabel = "WY (cm3)")]
        public unsafe double WY
        {
            get
            {
                double _ret_val_0 = Module1.wuc(pointer) * 1000000;
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
    }
}
