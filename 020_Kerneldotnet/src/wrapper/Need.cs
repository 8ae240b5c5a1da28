/*
 * Presents optimization settings on a need object, but every property reads from
 * Module1.GetOptimizationData() rather than from this need's own pointer. That call takes no
 * argument, so the values do not depend on which Need instance is asked, only on what it returns
 * at the time. Each getter fetches the data anew on every access and keeps this wrapper alive
 * until the read finishes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 118, DefaultLabel = "Need")]
    public partial class Need : NeedBase
    {
        public unsafe Need(H_Need* t) : base(t) { }
        private List<Machine> _machines;
        private List<MetalSheetResult> _metalSheetCuttingResults;
        
        [ContextProperty(TranslateID = 481, DefaultLabel = "Cut Thickness")]
        public unsafe double CutThickness
        {
            get
            {
                // Nothing is cached, so each read goes back to GetOptimizationData and reflects
                // its current result.
                double returnResult = Module1.vxq(Module1.GetOptimizationData());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 482, DefaultLabel = "End Loss")]
        public unsafe double EndLoss
        {
            get
            {
                double returnResult = Module1.vxr(Module1.GetOptimizationData());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 483, DefaultLabel = "Bending Surcharge")]
        public unsafe double BendingSurcharge
        {
            get
            {
                double returnResult = Module1.vxx(Module1.GetOptimizationData());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1075, DefaultLabel = "Order Cutting Length by ASC")]
        public unsafe bool OrderCuttingLengthASC
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int isAscending;
                // Any nonzero result maps to true and only 0 maps to false, so a return of 2 or -1
                // also means ascending.
                if (Module1.vxs(Module1.GetOptimizationData()) == 0)
                {
                    isAscending = 0;
                }
                else
                {
                    isAscending = 1;
                }

                bool returnResult = isAscending != 0;
                // KeepAlive stays in place even though this getter never reads pointer.
                GC.KeepAlive(this);
                return returnResult;
            }
        }
    }
}
