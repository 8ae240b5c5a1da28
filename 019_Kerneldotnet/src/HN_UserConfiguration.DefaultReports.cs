/*
 * Gives each kind of printed document a getter and a setter for the user's default report, and all
 * of them go through two private helpers that hand the kernel the wrapped native user pointer plus
 * a fixed key string naming the document kind. The same file also reads the user's short name and
 * the parameter values of every starting location in one call. After each native call,
 * GC.KeepAlive(this) keeps the wrapper reachable until the kernel has returned. The report getters
 * turn a null answer into an empty string, so callers test for "" rather than null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// The report that the user prints by default for each kind of document (the code of a stored
    /// report text, empty when none is chosen), and the report parameters kept for all starting
    /// locations at once.
    /// </summary>
    public partial class HN_UserConfiguration
    {
        /// <summary>
        /// Each getter and setter pair shares one literal key, for example "Job" here. If the two
        /// literals of a pair ever differ, a report chosen through the setter is asked for under
        /// another key by the getter. Changing a key string also changes which stored value the
        /// kernel is asked for.
        /// </summary>
        public string GetDefaultJobReport() { return getDefaultReport("Job"); }
        public void SetDefaultJobReport(string code) { setDefaultReport("Job", code); }
        public string GetDefaultOfferReport() { return getDefaultReport("Offer"); }
        public void SetDefaultOfferReport(string code) { setDefaultReport("Offer", code); }
        public string GetDefaultPartListReport() { return getDefaultReport("PartList"); }
        public void SetDefaultPartListReport(string code) { setDefaultReport("PartList", code); }
        public string GetDefaultPartListJobItemReport() { return getDefaultReport("PartListJobItem"); }
        public void SetDefaultPartListJobItemReport(string code) { setDefaultReport("PartListJobItem", code); }
        public string GetDefaultPartListPWReport() { return getDefaultReport("PartListPW"); }
        public void SetDefaultPartListPWReport(string code) { setDefaultReport("PartListPW", code); }
        public string GetDefaultCuttingListReport() { return getDefaultReport("CuttingList"); }
        public void SetDefaultCuttingListReport(string code) { setDefaultReport("CuttingList", code); }
        public string GetDefaultGlassPerItemReport() { return getDefaultReport("GlassPerItem"); }
        public void SetDefaultGlassPerItemReport(string code) { setDefaultReport("GlassPerItem", code); }
        public string GetDefaultOrderReport() { return getDefaultReport("Order"); }
        public void SetDefaultOrderReport(string code) { setDefaultReport("Order", code); }
        public string GetDefaultUValueReport() { return getDefaultReport("UValue"); }
        public void SetDefaultUValueReport(string code) { setDefaultReport("UValue", code); }
        /// <summary>
        /// The key starts with a digit, as the method name does; it is passed on as plain text like
        /// every other key.
        /// </summary>
        public string GetDefault2DCuttingListReport() { return getDefaultReport("2DCuttingList"); }
        public void SetDefault2DCuttingListReport(string code) { setDefaultReport("2DCuttingList", code); }
        public string GetDefaultStaticsReport() { return getDefaultReport("Statics"); }
        public void SetDefaultStaticsReport(string code) { setDefaultReport("Statics", code); }
        public string GetDefaultCostListReport() { return getDefaultReport("CostList"); }
        public void SetDefaultCostListReport(string code) { setDefaultReport("CostList", code); }
        public string GetDefaultCostListJobItemReport() { return getDefaultReport("CostListJobItem"); }
        public void SetDefaultCostListJobItemReport(string code) { setDefaultReport("CostListJobItem", code); }
        public string GetDefaultInertiaReport() { return getDefaultReport("Inertia"); }
        public void SetDefaultInertiaReport(string code) { setDefaultReport("Inertia", code); }
        public string GetDefaultCEMarkingReport() { return getDefaultReport("CEMarking"); }
        public void SetDefaultCEMarkingReport(string code) { setDefaultReport("CEMarking", code); }
        public string GetDefaultCELabelsReport() { return getDefaultReport("CELabels"); }
        public void SetDefaultCELabelsReport(string code) { setDefaultReport("CELabels", code); }
        public string GetDefaultCooperationReport() { return getDefaultReport("Cooperation"); }
        public void SetDefaultCooperationReport(string code) { setDefaultReport("Cooperation", code); }
        public string GetDefaultSumListReport() { return getDefaultReport("SumList"); }
        public void SetDefaultSumListReport(string code) { setDefaultReport("SumList", code); }
        public string GetDefaultMachineLabelsReport() { return getDefaultReport("MachineLabels"); }
        public void SetDefaultMachineLabelsReport(string code) { setDefaultReport("MachineLabels", code); }
        /// <summary>
        /// The three calculation tables and their three per-item variants are six separate keys.
        /// Setting one of them leaves the other five unchanged.
        /// </summary>
        public string GetDefaultCalculationTable1Report() { return getDefaultReport("CalculationTable1"); }
        public void SetDefaultCalculationTable1Report(string code) { setDefaultReport("CalculationTable1", code); }
        public string GetDefaultCalculationTable2Report() { return getDefaultReport("CalculationTable2"); }
        public void SetDefaultCalculationTable2Report(string code) { setDefaultReport("CalculationTable2", code); }
        public string GetDefaultCalculationTable3Report() { return getDefaultReport("CalculationTable3"); }
        public void SetDefaultCalculationTable3Report(string code) { setDefaultReport("CalculationTable3", code); }
        public string GetDefaultCalculationTable1PerItemReport() { return getDefaultReport("CalculationTable1PerItem"); }
        public void SetDefaultCalculationTable1PerItemReport(string code) { setDefaultReport("CalculationTable1PerItem", code); }
        public string GetDefaultCalculationTable2PerItemReport() { return getDefaultReport("CalculationTable2PerItem"); }
        public void SetDefaultCalculationTable2PerItemReport(string code) { setDefaultReport("CalculationTable2PerItem", code); }
        public string GetDefaultCalculationTable3PerItemReport() { return getDefaultReport("CalculationTable3PerItem"); }
        public void SetDefaultCalculationTable3PerItemReport(string code) { setDefaultReport("CalculationTable3PerItem", code); }
        public string GetDefaultCarbonFootprintReport() { return getDefaultReport("CarbonFootprint"); }
        public void SetDefaultCarbonFootprintReport(string code) { setDefaultReport("CarbonFootprint", code); }
        /// <summary>
        /// "MachineLabelsPerItem" is a key of its own, distinct from "MachineLabels" above, so the
        /// per-item choice is kept apart from the whole-job choice.
        /// </summary>
        public string GetDefaultMachineLabelsPerItemReport() { return getDefaultReport("MachineLabelsPerItem"); }
        public void SetDefaultMachineLabelsPerItemReport(string code) { setDefaultReport("MachineLabelsPerItem", code); }
        public string GetDefaultStockReport() { return getDefaultReport("Stock"); }
        public void SetDefaultStockReport(string code) { setDefaultReport("Stock", code); }
        public string GetDefaultConceptionReport() { return getDefaultReport("Conception"); }
        public void SetDefaultConceptionReport(string code) { setDefaultReport("Conception", code); }
        public string GetDefaultCrossSectionReport() { return getDefaultReport("CrossSection"); }
        public void SetDefaultCrossSectionReport(string code) { setDefaultReport("CrossSection", code); }
        public string GetDefaultCADModuleReport() { return getDefaultReport("CADModule"); }
        public void SetDefaultCADModuleReport(string code) { setDefaultReport("CADModule", code); }
        public string GetDefaultFwkStaticReport() { return getDefaultReport("FwkStatic"); }
        public void SetDefaultFwkStaticReport(string code) { setDefaultReport("FwkStatic", code); }
        /// <summary>
        /// Adding a document kind means adding a pair like these with a new key; the helpers below
        /// need no change.
        /// </summary>
        public string GetDefaultPriceGridReport() { return getDefaultReport("PriceGrid"); }
        public void SetDefaultPriceGridReport(string code) { setDefaultReport("PriceGrid", code); }

        /// <summary>
        /// Unlike the report getters, this returns null when the kernel gives no text, so callers
        /// must handle null here.
        /// </summary>
        public unsafe string GetShortname()
        {
            sbyte* text = Module1.HP_UserConfiguration_GetShortname(pointer);
            // Keeps this wrapper alive until the native call has returned. Without it the garbage
            // collector could collect the object while the kernel still reads through its pointer.
            GC.KeepAlive(this);
            // The sbyte* constructor copies the native text up to its terminating zero byte into a
            // managed string.
            return text == null ? null : new string(text);
        }

        /// <summary>The stored parameter values of every starting location, by location name.</summary>
        public unsafe Dictionary<string, byte[]> GetLocationParameter()
        {
            // The dictionary is keyed by location name, with one byte array per location. It holds
            // the same data that the single-location GetLocationParameter(string) returns for one
            // name.
            Dictionary<string, byte[]> result = Module1.HP_UserConfiguration_GetLocationParameters(pointer);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Shared getter for every default-report method. For example, GetDefaultOfferReport()
        /// passes "Offer"; if the kernel returns null, the caller gets "".
        /// </summary>
        private unsafe string getDefaultReport(string kind)
        {
            string result = Module1.HP_UserConfiguration_GetDefaultReport(pointer, kind);
            GC.KeepAlive(this);
            // The null-coalescing step is what makes "no report chosen" read as an empty string
            // for every caller.
            return result ?? string.Empty;
        }

        /// <summary>
        /// Shared setter for every default-report method. It passes the kind and the code to the
        /// kernel exactly as given, so any null or empty code is forwarded unchanged.
        /// </summary>
        private unsafe void setDefaultReport(string kind, string code)
        {
            Module1.HP_UserConfiguration_SetDefaultReport(pointer, kind, code);
            // Placed after the call for the same reason as in the getters: the pointer must stay
            // valid until the kernel has finished writing.
            GC.KeepAlive(this);
        }
    }
}
