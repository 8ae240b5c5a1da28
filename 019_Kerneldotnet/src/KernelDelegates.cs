/*
 * Callback types for progress reports, cancellation polls and job item selection;
 * IsCanceledHandler's bool return is marshalled as one byte.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    namespace BackWorker
    {
        public delegate void ReportProgressHandler(int percentProgress);

        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool IsCanceledHandler();
    }

    namespace EPD
    {
        public delegate void OnJobItemSelectedHandler(HN_EPDJobInfo jobInfo, bool isEnabled);
    }
}
