/*
 * Drives the EPD steps for one native job. It holds the job pointer, a list of job item pointers
 * and a list of print entries, and walks both lists with one shared index. SetNextSelectedJobItem
 * moves the index forward and raises OnJobItemSelectedEvent, and the job item methods then act on
 * the item at that index. Transport names and distances are handed on to an HN_EPDTransportList,
 * and material lists are created or deleted in native code for the whole job or for the current
 * item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using std;

namespace Kernel.dotnet.EPD
{
    public partial class HN_EPDManager : IDisposable
    {
        int MaterialCountForSum = 0;

        IntPtr _pJob;
        /// <summary>
        /// Starts at -1, before the first entry, and indexes both PrintInformation and JobItems.
        /// </summary>
        int CurrentlyPrintedIndex { get; set; }
        List<HN_EPDJobInfo> PrintInformation { get; set; }
        List<IntPtr> JobItems { get; set; }
        unsafe H_Job* CurrentJob { get { return (H_Job*)_pJob.ToPointer(); } }
        /// <summary>
        /// Reading this needs CurrentlyPrintedIndex to be a valid index into JobItems, so it must
        /// follow a successful SetNextSelectedJobItem.
        /// </summary>
        unsafe H_JobItem* CurrentJobItem { get { return (H_JobItem*)JobItems[CurrentlyPrintedIndex].ToPointer(); } }
        HN_EPDTransportList EPDTransportListManager { get; set; }
        public event OnJobItemSelectedHandler OnJobItemSelectedEvent;
        /// <summary>
        /// Returns the transport manager's own collection, so views bound to it see the names
        /// InitTransportList fills in.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> TransportList { get { return EPDTransportListManager.TransportList; } }

        public HN_EPDManager(IntPtr pJob)
        {
            _pJob = pJob;
            CurrentlyPrintedIndex = -1;
            PrintInformation = new List<HN_EPDJobInfo>();
            JobItems = new List<IntPtr>();
            EPDTransportListManager = new HN_EPDTransportList();
        }

        public unsafe H_JobItemPtr GetJobItemObject()
        {
            if (CurrentJobItem == null)
                return null;

            return new H_JobItemPtr(CurrentJobItem);
        }

        public bool SetNextSelectedJobItem()
        {
            // The index grows even past the end: with two entries the calls return true, true,
            // then false, and every call from the third on raises the event with null and false.
            if( ++CurrentlyPrintedIndex >= PrintInformation.Count )
            {
                if( OnJobItemSelectedEvent != null )
                    OnJobItemSelectedEvent(null, false);
                return false;
            }
            
            var next = PrintInformation[CurrentlyPrintedIndex];
            if (OnJobItemSelectedEvent != null)
                OnJobItemSelectedEvent(next, true);

            return true;
        }

        public void InitTransportList()
        {
            EPDTransportListManager.Init();
        }

        public void SetTransportDistanceList( List<KeyValuePair<string, double>> value )
        {
            EPDTransportListManager.SetTransportDistanceList(value, _pJob);
        }

        public unsafe void DeleteMaterialList()
        {
            if (_pJob.ToPointer() != null)
                NativeMethods.surf_DeleteMaterialList((H_Job*)_pJob.ToPointer());
        }
        
        public unsafe void CreateMaterialList()
        {
            if (_pJob.ToPointer() != null)
                NativeMethods.surf_CreateMaterialList((H_Job*)_pJob.ToPointer());
        }

        public unsafe void JobItemDeleteMaterialList()
        {
            if (CurrentJobItem != null)
                NativeMethods.surf_JobItem_DeleteMaterialList(CurrentJobItem);
        }
        
        public unsafe void JobItemCreateMaterialList()
        {
            if (CurrentJobItem != null)
                NativeMethods.surf_JobItem_CreateMaterialList(CurrentJobItem);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {

        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
