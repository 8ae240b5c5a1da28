/*
 * Contract for a panel that edits one ReportField: it raises events to open scripts and fetch
 * parameters, and can save or refresh.
 */
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    public interface IPropertiesUserControl
    {
        ReportField Field { get; set; }
        event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;
        event EventDelegates.ParametersEvent GetCurrentParameters;
        void SaveData();
        void Refresh();
    }
}
