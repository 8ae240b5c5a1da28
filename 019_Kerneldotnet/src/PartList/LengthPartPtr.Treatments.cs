using System;
using Kernel.dotnet.MacroTreatment;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.TelriviaTreatment;

namespace Kernel.dotnet.PartList
{
    // The treatments of a length part as the kernel lists them (vectors of shared pointers to its
    // automatic treatments and to the macros put on it by hand), read again into the managed lists.
    public partial class LengthPartPtr
    {
        public unsafe void UpdateAutomaticTreatmentListSimplified()
        {
            this._automaticTreatmentListSimplified.Clear();
            foreach (IntPtr element in NativeSharedVector.Elements(Module1.LengthPart_AutomaticTreatments(GetHLengthPartPtr())))
            {
                var treatment = new HN_Telrivia_Simplified();
                treatment.Attach((void*)element);
                this._automaticTreatmentListSimplified.Add(treatment);
            }
            GC.KeepAlive(this);
        }

        public unsafe void UpdateManualTreatmentListSimplified()
        {
            this._manualTreatmentListSimplified.Clear();
            foreach (IntPtr element in NativeSharedVector.Elements(Module1.LengthPart_ManualTreatments(GetHLengthPartPtr())))
            {
                var macro = new HN_Type_Makro_Simplified();
                macro.Attach((void*)element);
                this._manualTreatmentListSimplified.Add(macro);
            }
            GC.KeepAlive(this);
        }
    }
}
