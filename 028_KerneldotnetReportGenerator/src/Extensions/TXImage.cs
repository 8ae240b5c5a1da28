/*
 * Copies alignment, movement, insertion, export and save settings from one text-control image onto
 * another, optionally with its name.
 */
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator.Extensions
{
    public static class TXImage
    {
        public static void CopyPropertiesFrom(this Image image, Image from, bool copyName)
        {
            image.Alignment = from.Alignment;
            image.Moveable = from.Moveable;
            image.InsertionMode = from.InsertionMode;
            image.TextDistances = from.TextDistances;
            image.ExportFilterIndex = from.ExportFilterIndex;
            image.ExportCompressionQuality = from.ExportCompressionQuality;
            image.ExportFileName = from.ExportFileName;
            image.ExportMaxResolution = from.ExportMaxResolution;
            // An empty or null source file name is skipped, so the target keeps its own file name.
            if (!string.IsNullOrEmpty(from.FileName))
            {
                image.FileName = from.FileName;
            }
            image.FilterIndex = from.FilterIndex;
            image.SaveMode = from.SaveMode;
            // When copyName is false the target's name is set to empty, not left as it was.
            image.Name = copyName ? from.Name : string.Empty;
        }
    }
}
