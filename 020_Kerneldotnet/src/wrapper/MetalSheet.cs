/*
 * Presents one MetalSheetCuttingDetail as a labelled metal sheet, reading its waste rate natively
 * while the base Release frees the native object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1160, DefaultLabel = "Metal Sheet")]
    public class MetalSheet : MetalSheetCuttingDetailBase
    {
        public unsafe MetalSheet(MetalSheetCuttingDetail* pointer) : base(pointer)
        {
        }

        [ContextProperty(TranslateID = 396, DefaultLabel = "Waste Rate (%)")]
        public unsafe double Waste
        {
            get
            {
                // Waste is fetched from vxm on each read, with no caching.
                double r0 = Module1.vxm(this.pointer);
                GC.KeepAlive(this);
                return r0;
            }
        }

        private List<MetalSheetCutDetail> _cuttings;
        private List<MetalSheetDetail> _iDsInformations;
        private ImageSystem _image;
    }

}
