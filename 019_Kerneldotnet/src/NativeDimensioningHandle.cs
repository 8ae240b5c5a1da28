/*
 * Holds a raw pointer to a native dimensioning configuration, hands it out unchanged, and compares
 * handles by address.
 */
using System;
using std;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{
    public class NativeDimensioningHandle
    {
        protected unsafe H_DimensioningConfig* pointer;

        public unsafe NativeDimensioningHandle(H_DimensioningConfig* t)
        {
            this.pointer = t;
        }

        public virtual unsafe H_DimensioningConfig* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe void Release()
        {
            // Destructs and frees the native object with a sized delete, then clears the field so
            // a second call does nothing; nothing frees the object if Release is never called.
            H_DimensioningConfig* temp_pointer = this.pointer;
            if (temp_pointer != null)
            {
                NativeMethods.H_DimensioningConfig_destruct(temp_pointer);
                NativeMethods.OperatorDelete((void*)temp_pointer, 440ul);
            }
            pointer = null;
        }

        public virtual unsafe Boolean PointersAreEquals(NativeDimensioningHandle another)
        {
            bool result = ((IntPtr)this.pointer == (IntPtr)another.ToPointer());
            GC.KeepAlive(this);
            return result;
        }
    }
}
