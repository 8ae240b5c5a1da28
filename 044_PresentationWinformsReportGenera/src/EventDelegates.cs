using System.Collections.Generic;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Delegates of the events the report generator's panels and trees raise towards the main form.
    /// </summary>
    public static class EventDelegates
    {
        public delegate void TabPageReportGenerateEventHandler(TabPageReportGenerator.ePageType type, string name, int id);

        public delegate SortedDictionary<string, Parameter> ParametersEvent();

        public delegate void ObjectEventHandler(object sender, object tag);

        public delegate void BasicEventHandler(object sender);
    }
}
