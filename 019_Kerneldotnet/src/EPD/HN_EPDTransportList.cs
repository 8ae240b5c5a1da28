using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using std;

namespace Kernel.dotnet.EPD
{
    /// <summary>
    /// Holds the transport names shown in the UI; starts empty.
    /// </summary>
    public class HN_EPDTransportList
    {
        ObservableCollection<string> _transportList;

        public ObservableCollection<string> TransportList
        {
            get { return _transportList; }
            set { _transportList = value; }
        }

        public HN_EPDTransportList()
        {
            _transportList = new ObservableCollection<string>();
        }

        /// <summary>
        /// Fills the list with the names of the kernel's transport kinds, in its order.
        /// </summary>
        public unsafe void Init()
        {
            _transportList.Clear();
            int count = Module1.EPD_TransportCount();
            for (int i = 0; i < count; i++)
            {
                _transportList.Add(new string(Module1.EPD_TransportName(i)));
            }
        }

        /// <summary>
        /// Gives the job the distance of each named transport; nothing is written without a job.
        /// </summary>
        public unsafe void SetTransportDistanceList(List<KeyValuePair<string, double>> value, IntPtr job)
        {
            if (job == IntPtr.Zero || value == null)
            {
                return;
            }
            foreach (KeyValuePair<string, double> transport in value)
            {
                IntPtr name = Marshal.StringToHGlobalAnsi(transport.Key);
                try
                {
                    Module1.EPD_SetTransportDistance((H_Job*)job.ToPointer(), (sbyte*)name, transport.Value);
                }
                finally
                {
                    Marshal.FreeHGlobal(name);
                }
            }
        }
    }
}
