/*
 * Exposes a phase item's ID from the native pointer held by the NativePhaseHandle base.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 222, DefaultLabel = "Phase")]
    public class Phase : NativePhaseHandle
    {
        public unsafe Phase(H_PhaseItem* t) : base(t) { }
        private double? _totalPriceExclTaxes;

        [ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
        public unsafe int ID
        {
            get
            {
                H_PhaseItem* ptr = pointer;
                int result;
                // Once Release has nulled the pointer, ID reports 0 without calling the kernel, so
                // a released phase reads as ID 0.
                if (ptr == null)
                {
                    result = 0;
                }
                else
                {
                    result = ProjectLink.PhaseItem_GetID(ptr);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
