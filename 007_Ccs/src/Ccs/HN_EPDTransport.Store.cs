using System;

namespace Ccs
{
    // The memory image of the transport's permanent data, and the editor of its fuel type's texts.
    public partial class HN_EPDTransport
    {
        private unsafe H_MemoryBufferWriter* GenerateHPMemoryBuffer(bool useCompare)
        {
            return _pEPDTransport != null ? Module1.HP_EPDTransport_GenerateMemoryBuffer(_pEPDTransport, useCompare) : null;
        }

        private unsafe E_DB_ACCESS OpenHPObjectFromMemory(H_Error* A_Error)
        {
            return base.OpenCCSObjectFromMemory(A_Error);
        }

        /// <summary>Opens the kernel's editor of the fuel type's texts in the languages, and keeps its result.</summary>
        public unsafe void EditFuelType()
        {
            sbyte* text = Module1.HP_EPDTransport_EditFuelType(_pEPDTransport, GetFuelType() ?? "");
            if (text != null)
                SetFuelType(new string(text));
        }
    }
}
