/*
 * Holds the machine ranking lists and length articles that a machine-management view binds to, and
 * forwards edit, drawing and text requests to the items themselves after checking their type with
 * as. A deleted item is removed from the visible machine list and also recorded in a dictionary,
 * keyed by item, with MMT_DELETED. Two style settings are read and written as single bytes through
 * native pointers reached from m_OptimizationData. Dispose, with either argument, ends in
 * dispose_MachineManagementManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Media.Imaging;
using std;

namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineManagementManager : IDisposable
    {
        /// <summary>
        /// Native optimization data; JobItemStyleConfiguration and JobNumberStyleConfiguration read
        /// and write bytes at the addresses Module1 derives from this pointer.
        /// </summary>
        unsafe private H_OptimizationData* m_OptimizationData;
        unsafe private H_MachineRankingElementList* m_machinesConfigurationData;
        unsafe private H_Blob* m_machinesConfigurationDataBlob;
        // array of machines to be sent to user configuration for unlock them
        unsafe private NativeMachineList* m_machinesToUnlock;
        private int m_lastMachineIdNumber;
        /// <summary>
        /// Pending changes to send to the user configuration, one entry per item; DeleteAnElement
        /// overwrites any earlier entry for the same item with MMT_DELETED.
        /// </summary>
        private Dictionary<HN_MachineRankingItem, MACHINE_MODIFICATION_TYPE> m_MachinesToBeSyncInUserConf;

        private ObservableCollection<HN_MachineRankingItem> _machinesList;
        public ObservableCollection<HN_MachineRankingItem> MachinesList
        {
            get { return _machinesList; }
            set { _machinesList = value; }
        }
        private ObservableCollection<HN_MachineLengthArticle> _allArticles;
        public ObservableCollection<HN_MachineLengthArticle> AllArticles
        {
            get { return _allArticles; }
            set { _allArticles = value; }
        }
        private List<HN_MachineFileFormat> _machineFileLorretorTypeList;
        public List<HN_MachineFileFormat> MachineFileLorretorTypeList
        {
            get { return _machineFileLorretorTypeList; }
            set { _machineFileLorretorTypeList = value; }
        }
        private List<HN_MachineFileFormat> _machineFileSawTypeList;
        public List<HN_MachineFileFormat> MachineFileSawTypeList
        {
            get { return _machineFileSawTypeList; }
            set { _machineFileSawTypeList = value; }
        }
        private List<HN_MachineFileFormat> _machineFileEtkTypeList;
        public List<HN_MachineFileFormat> MachineFileEtkTypeList
        {
            get { return _machineFileEtkTypeList; }
            set { _machineFileEtkTypeList = value; }
        }
        private Dictionary<int, string> _searchArticlesFilterPrefixList;
        public Dictionary<int, string> SearchArticlesFilterPrefixList
        {
            get { return _searchArticlesFilterPrefixList; }
            set { _searchArticlesFilterPrefixList = value; }
        }

        private bool _isCalledFromJob;
        public bool IsCalledFromJob
        {
            get { return _isCalledFromJob; }
            set { _isCalledFromJob = value; }
        }
        private bool _isCalledFromUserConfiguration;
        public bool IsCalledFromUserConfiguration
        {
            get { return _isCalledFromUserConfiguration; }
            set { _isCalledFromUserConfiguration = value; }
        }
        private bool _doShowTelriviaOption;
        public bool DoShowTelriviaOption
        {
            get { return _doShowTelriviaOption; }
            set { _doShowTelriviaOption = value; }
        }
        // job Item Style configuration
        unsafe public JOB_OUTPUT_STYLE_CONFIGURATION JobItemStyleConfiguration
        {
            get 
            {  
                // The stored byte is cast straight to the enum, so a byte with no named member
                // comes back as an unnamed enum value rather than failing.
                return (JOB_OUTPUT_STYLE_CONFIGURATION)(byte)(*Module1.iih(m_OptimizationData));
            }
            set 
            { 
                *Module1.iih(m_OptimizationData) = (byte)value;
            }
        }
        unsafe public JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION JobNumberStyleConfiguration
        {
            get
            {
                return (JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION)(byte)(*Module1.iig(m_OptimizationData));
            }
            set
            {
                *Module1.iig(m_OptimizationData) = (byte)value;
            }
        }
        private ObservableCollection<HN_MachineRankingItem> _allMachineList;
        public ObservableCollection<HN_MachineRankingItem> AllMachinesList
        {
            get { return _allMachineList; }
            set { _allMachineList = value; }
        }

        private void ReleaseManagedResources()
        {
            this.dispose_MachineManagementManager();
        }

        /// <summary>
        /// When either object is null or not of the expected type, the method returns without
        /// touching drawing; otherwise the article draws itself for the machine's MachineType at
        /// the given size.
        /// </summary>
        public void GetDrawingForSelectedLengthArticle(ref BitmapImage drawing, object lengthArtObj,
                                                       object machineRankObj, int width, int height) 
        {
            HN_MachineRankingItem typedMachineRank = machineRankObj as HN_MachineRankingItem;
            HN_MachineLengthArticle typedLengthArticle = lengthArtObj as HN_MachineLengthArticle;
            if(typedMachineRank != null && typedLengthArticle != null)
                typedLengthArticle.GetDrawing(ref drawing,typedMachineRank.MachineType,width,height);
        }

        /// <summary>
        /// Objects of any other type are ignored without error, as in LanguageObjectInfo, where
        /// text is then left as it was.
        /// </summary>
        public void EditObjectInfo(object obj) 
        {
            HN_MachineRankingItem editedMachine = obj as HN_MachineRankingItem;
            if(editedMachine != null)
                editedMachine.EditObjectInfo();
        }

        public void LanguageObjectInfo(object obj, ref string text) 
        {
            HN_MachineRankingItem editedMachine = obj as HN_MachineRankingItem;
            if(editedMachine != null)
                editedMachine.LanguageObjectInfo(ref text);
        }

        /// <summary>
        /// Adds the given instance itself, not a copy, and does not check for duplicates, so
        /// pasting the same object twice lists it twice; false means the object was not a
        /// HN_MachineRankingItem.
        /// </summary>
        public bool PasteACopyElement(object copiedObject) 
        {
            HN_MachineRankingItem rankItemToAdd = copiedObject as HN_MachineRankingItem;
            if (rankItemToAdd != null) 
            {
                _machinesList.Add(rankItemToAdd);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the article's own result, or false when the object is not a
        /// HN_MachineLengthArticle.
        /// </summary>
        public bool EditLengthArticle(object obj) 
        {
            HN_MachineLengthArticle lengthArticle = obj as HN_MachineLengthArticle;
            if (lengthArticle != null) 
            {
                return lengthArticle.EditLengthArticle();
            }
            return false;
        }

        /// <summary>
        /// Only the value 1 counts as a LORRETOR machine; every other value, including 0 and negatives,
        /// returns false.
        /// </summary>
        public bool IsALorretorMachine(int value) 
        {
            return value == 1;
        }

        /// <summary>
        /// Returns true for any HN_MachineRankingItem, even one not in MachinesList, because the
        /// deletion is recorded in the sync dictionary regardless.
        /// </summary>
        public bool DeleteAnElement(object obj) 
        {
            HN_MachineRankingItem rankItemToRemove = obj as HN_MachineRankingItem;
            if (rankItemToRemove != null) 
            {
                // Dictionary.Add throws on a key that is already present, so an earlier entry for
                // the item is removed first; the deletion then replaces whatever change was
                // recorded before.
                if (m_MachinesToBeSyncInUserConf.ContainsKey(rankItemToRemove))
                    m_MachinesToBeSyncInUserConf.Remove(rankItemToRemove);

                m_MachinesToBeSyncInUserConf.Add(rankItemToRemove, MACHINE_MODIFICATION_TYPE.MMT_DELETED);

                if (_machinesList.Contains(rankItemToRemove))
                {
                    _machinesList.Remove(rankItemToRemove);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds each selected item not yet in MachinesList, in the order given; items already
        /// there, or repeated within selectedItems, end up listed once.
        /// </summary>
        public void PutSelectedMachinesInTheUserConfiguration(List<HN_MachineRankingItem> selectedItems) 
        {
            foreach (var item in selectedItems)
            {
                if(!_machinesList.Contains(item))
                    _machinesList.Add(item);
            }
        }

        /// <summary>
        /// Implemenation of Dispose Pattern => https://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.110).aspx
        /// </summary>

        #region IDiposable Support

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the same way, so a call with false frees the same resources as
            // one with true.
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
            else
            {
                this.ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to finalize this object, since its resources were released
            // just above.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
