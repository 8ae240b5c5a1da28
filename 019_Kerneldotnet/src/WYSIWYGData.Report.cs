using System;

namespace Kernel.dotnet
{
    /// <summary>
    /// The parts of a stored report (WYSIWYG text): the document, the structure data of its fields,
    /// the global data, the compiled script and the name of its starting location.
    /// </summary>
    public partial class WYSIWYGDataPtr
    {
        const int ReportText = 0, ReportData = 1, GlobalData = 2, ReportDLL = 3;

        /// <summary>A new, empty record, owned by the caller (see Release).</summary>
        public static unsafe WYSIWYGDataPtr Create()
        {
            return new WYSIWYGDataPtr(Module1.CWYSIWYGData_create());
        }

        public unsafe void Release()
        {
            Module1.CWYSIWYGData_release(pointer);
            GC.KeepAlive(this);
        }

        public byte[] GetReportText() { return get(ReportText); }
        public byte[] GetReportData() { return get(ReportData); }
        public byte[] GetGlobalData() { return get(GlobalData); }
        public void SetReportText(byte[] value) { set(ReportText, value); }
        public void SetReportData(byte[] value) { set(ReportData, value); }
        public void SetGlobalData(byte[] value) { set(GlobalData, value); }
        public void SetReportDLL(byte[] value) { set(ReportDLL, value); }

        public unsafe string GetStartingLocation()
        {
            string result = Module1.CWYSIWYGData_getStartingLocation(pointer);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetStartingLocation(string name)
        {
            Module1.CWYSIWYGData_setStartingLocation(pointer, name);
            GC.KeepAlive(this);
        }

        private unsafe byte[] get(int part)
        {
            byte[] result = Module1.CWYSIWYGData_getBuffer(pointer, part);
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void set(int part, byte[] value)
        {
            Module1.CWYSIWYGData_setBuffer(pointer, part, value);
            GC.KeepAlive(this);
        }
    }
}
