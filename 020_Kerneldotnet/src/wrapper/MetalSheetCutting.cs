/*
 * Presents a MetalSheetCuttingResult as a labelled cutting result whose pointer the base class
 * frees in Release.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.wrapper
{

    [ContextClass(TranslateID = 1166, DefaultLabel = "Metal sheet cutting")]
    public class MetalSheetCutting : MetalSheetCuttingResultBase
    {
        public unsafe MetalSheetCutting(MetalSheetCuttingResult* pointer) : base(pointer)
        {
        }

        [ContextProperty(TranslateID = 1172, DefaultLabel = "Total waste")]
        public unsafe double totalWaste
        {
            get
            {
                // totalWaste calls vxo each time it is read; nothing is cached in this wrapper.
                double r0 = Module1.vxo(this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        private List<MetalSheet> _metalSheets;
    }

}
