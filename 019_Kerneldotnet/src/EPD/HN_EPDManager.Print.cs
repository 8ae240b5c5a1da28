using System;
using System.Collections.Generic;

namespace Kernel.dotnet.EPD
{
    /// <summary>
    /// What the EPD export window (047 Dlg_WPF_EPDExport) asks of the manager beside HN_EPDManager.cs: the job
    /// items to print, one after the other, the material lists that the report sums, and the report to print.
    /// </summary>
    public partial class HN_EPDManager
    {
        /// <summary>Lists the job's selected items with their print information and selects the first one.</summary>
        public unsafe bool InitJobItem()
        {
            PrintInformation.Clear();
            JobItems.Clear();
            CurrentlyPrintedIndex = -1;
            int count = CurrentJob == null ? 0 : Module1.EPD_JobItemCount(CurrentJob);
            for (int i = 0; i < count; i++)
            {
                H_JobItem* item = Module1.EPD_JobItem(CurrentJob, i);
                JobItems.Add((IntPtr)item);
                PrintInformation.Add(new HN_EPDJobInfo
                {
                    FileName = text(Module1.EPD_JobItemFileName(item)),
                    JobNumber = text(Module1.EPD_JobNumber(CurrentJob)),
                    JobItemNumber = text(Module1.EPD_JobItemNumber(item)),
                    Description = text(Module1.EPD_JobItemDescription(item))
                });
            }
            return SetNextSelectedJobItem();
        }

        /// <summary>
        /// Makes the material list of the whole job (<paramref name="sumEPD"/>) or of the selected job item, with
        /// the transport distances given; false when it holds no material, or no job item is selected.
        /// </summary>
        public unsafe bool InitializeEPDCollection(bool sumEPD, List<KeyValuePair<string, double>> transportDistances)
        {
            SetTransportDistanceList(transportDistances);
            if (sumEPD)
            {
                CreateMaterialList();
                MaterialCountForSum = CurrentJob == null ? 0 : Module1.EPD_MaterialCount(CurrentJob);
                return MaterialCountForSum > 0;
            }
            if (CurrentlyPrintedIndex < 0 || CurrentlyPrintedIndex >= JobItems.Count)
                return false;
            JobItemCreateMaterialList();
            return Module1.EPD_JobItemMaterialCount(CurrentJobItem) > 0;
        }

        /// <summary>The user's carbon footprint report; null, with no message of its own, when none is chosen.</summary>
        public string GetEPDTemplateTextID(bool sumEPD, out string errorMessage)
        {
            errorMessage = string.Empty;
            string code = HN_UserConfiguration.GetInstance().GetDefaultCarbonFootprintReport();
            return string.IsNullOrWhiteSpace(code) ? null : code;
        }

        private static unsafe string text(sbyte* value)
        {
            return value == null ? string.Empty : new string(value);
        }
    }
}
