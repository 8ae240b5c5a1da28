/*
 * Reads an order origin's completion flag and batch number from its native entity, keeping the
 * wrapper alive across each call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 917, DefaultLabel = "Order origin")]
    public partial class OrderOrigin : OrderOriginBase
    {
        public unsafe OrderOrigin(H_OrderOriginEntity* t) : base(t) { }
        private List<string> _jobItems;

        [ContextProperty(TranslateID = 918, DefaultLabel = "Is Complete?")]
        public unsafe bool IsComplete
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Only an exact 1 from vyl counts as complete; any other value gives false.
                bool returnResult = Module1.vyl(pointer) == 1;
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 919, DefaultLabel = "Batch number")]
        public unsafe int BatchNumber
        {
            get
            {
                uint result = Module1.vyk(pointer);
                GC.KeepAlive(this);
                // In an unchecked context the uint is reinterpreted, so values above int.MaxValue
                // turn negative: 4294967295 becomes -1.
                return (int)result;
            }
        }
    }
}
