/*
 * Holds a raw native wind load zone result pointer for managed wrappers. Subclasses read it
 * through ToPointer, Release tears it down in native code and clears it, and PointersAreEquals
 * compares two wrappers by address.
 */
using System;
using CctxClasses;
using CPPToolClasses;
namespace Kernel.dotnet
{
    unsafe public class NativePointerBase
    {
        protected unsafe WindLoad.H_WindLoadZoneResult* pointer;


        unsafe public NativePointerBase(WindLoad.H_WindLoadZoneResult* t)
        {
            this.pointer = t;
        }
        public virtual unsafe WindLoad.H_WindLoadZoneResult* ToPointer()
        {
            return this.pointer;
        }
        /// <summary>
        /// Calls Module1.wzl and then Module1.delete on a non-null pointer; nulling the field
        /// afterwards makes any repeat call skip both native calls.
        /// </summary>
        public virtual unsafe void Release()
        {
            WindLoad.H_WindLoadZoneResult* zoneResult = this.pointer;
            if (zoneResult != null)
            {
                Module1.wzl(zoneResult);
                Module1.delete((void*)(zoneResult), 120UL);
            }
            this.pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(NativePointerBase another)
        {
            // Compares addresses only, so two wrappers of the same native object are equal; a null
            // argument throws NullReferenceException.
            bool areEqual = ((nint)(this.pointer)) == ((nint)(another.ToPointer()));
            GC.KeepAlive(this);
            return areEqual;
        }
    }
}
