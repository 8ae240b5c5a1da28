/*
 * Reads the mode and offset from a native H_TreatmentInformation, while the enabled flag lives
 * only in this managed wrapper and is set through SetEnabled.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 810, DefaultLabel = "Treatment Information")]
    public class TreatmentInformation : TreatmentInformationBase
    {
        public unsafe TreatmentInformation(H_TreatmentInformation* pointer) : base(pointer)
        {
        }

        [ContextProperty(TranslateID = 811, DefaultLabel = "Mode")]
        public unsafe TreatmentMode Mode
        {
            get
            {
                // wxh yields a pointer to an int, which is dereferenced here and cast to
                // TreatmentMode by value.
                int r0 = *Module1.wxh(this.pointer);
                GC.KeepAlive(this);
                return (TreatmentMode)r0;
            }
        }

        private bool _isEnabled;
        [ContextProperty(TranslateID = 812, DefaultLabel = "Is Enabled?")]
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isEnabled;
            }
        }

        [ContextProperty(TranslateID = 813, DefaultLabel = "Offset")]
        public unsafe double Offset
        {
            get
            {
                // Offset is read the same way, by dereferencing the double pointer returned by
                // wxi.
                double r0 = *Module1.wxi(this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        public void SetEnabled([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            // Changes only the managed field and does not write to the native object; IsEnabled is
            // false until this is called.
            _isEnabled = enabled;
        }
    }
}
