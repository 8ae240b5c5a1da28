/*
 * Holds one report problem: which stage raised it, how severe it is, and a numeric type. It can
 * also carry a line, an arbitrary tag, message text and format arguments. The constructor sets
 * source, severity and type. Type and Line default to -1, and the rest to null.
 */
namespace Kernel.dotnet.ReportGenerator
{
    public class ReportError
    {
        public enum eSource
        {
            TextStructure,
            Executer,
            Compiler
        }

        public enum eSeverity
        {
            CriticalError,
            Warning,
            Information
        }

        public eSource Source { get; set; }
        public eSeverity Severity { get; set; }
        public int Type { get; set; } = -1;

        public int Line { get; set; } = -1;

        public object Tag { get; set; } = null;

        public string Text { get; set; } = null;

        public object[] Arguments { get; set; } = null;

        public ReportError(eSource source, eSeverity severity, int type = -1)
        {
            Source = source;
            Severity = severity;
            Type = type;
        }
    }
}
