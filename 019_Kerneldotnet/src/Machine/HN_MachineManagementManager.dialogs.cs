using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineManagementManager
    {
        private unsafe ArticleCollection* m_allMachineLengthArticles;

        /// <summary>
        /// Loads the kernel's machine configuration: every machine of the ranking (in use or not,
        /// its rank, whether it is a default machine), the length articles the machines may be
        /// barred from, the LORRETOR and saw file formats, and the fabricators' prefixes for the
        /// article search.
        /// </summary>
        public unsafe HN_MachineManagementManager()
        {
            m_MachinesToBeSyncInUserConf = new Dictionary<HN_MachineRankingItem, MACHINE_MODIFICATION_TYPE>();
            m_OptimizationData = Module1.H_OptimizationData_Create();
            m_allMachineLengthArticles = Module1.MachineConfiguration_GetArticles(m_OptimizationData);

            _allArticles = new ObservableCollection<HN_MachineLengthArticle>();
            int articleCount = Module1.ArticleCollection_Count(m_allMachineLengthArticles);
            for (int i = 0; i < articleCount; i++)
                _allArticles.Add(new HN_MachineLengthArticle(Module1.ArticleCollection_At(m_allMachineLengthArticles, i)));

            _allMachineList = new ObservableCollection<HN_MachineRankingItem>();
            _machinesList = new ObservableCollection<HN_MachineRankingItem>();
            int machineCount = Module1.MachineConfiguration_GetMachineCount(m_OptimizationData);
            for (int i = 0; i < machineCount; i++)
            {
                H_MachineRankingElement* element = Module1.MachineConfiguration_GetMachine(m_OptimizationData, i);
                var machine = new HN_MachineRankingItem(Module1.H_MachineRankingElement_GetMachine(element),
                    Module1.H_MachineRankingElement_IsInUse(element), Module1.H_MachineRankingElement_GetRanking(element),
                    Module1.H_MachineRankingElement_IsDefault(element), m_allMachineLengthArticles, null);
                _allMachineList.Add(machine);
                if (machine.MachineIsInUse)
                    _machinesList.Add(machine);
            }
            m_lastMachineIdNumber = machineCount;

            _machineFileLorretorTypeList = new List<HN_MachineFileFormat>();
            foreach (ENG_LORRETORFormat format in Enum.GetValues(typeof(ENG_LORRETORFormat)))
                _machineFileLorretorTypeList.Add(new HN_MachineFileFormat(format.ToString().Substring("ENG_LORRETORFormat_".Length), (int)format, format == ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT));
            _machineFileSawTypeList = new List<HN_MachineFileFormat>();
            foreach (ENG_SAWFormat format in Enum.GetValues(typeof(ENG_SAWFormat)))
                _machineFileSawTypeList.Add(new HN_MachineFileFormat(format.ToString().Substring("ENG_SAWFormat_".Length), (int)format, false));
            _machineFileEtkTypeList = new List<HN_MachineFileFormat>();

            _searchArticlesFilterPrefixList = new Dictionary<int, string>();
            for (int i = 0; i < Module1.GetFabricatorCount(); i++)
                _searchArticlesFilterPrefixList.Add(i, new string(Module1.GetFabricatorPrefix(i)));
        }

        /// <summary>
        /// Writes every changed machine into the kernel and saves the configuration with the
        /// machines created and deleted since the last save.
        /// </summary>
        public unsafe void WritePropertyToCCSObject()
        {
            foreach (HN_MachineRankingItem machine in _allMachineList)
            {
                if (machine.HasChanges || machine.IsANewRecord)
                    machine.WritePropertyToCCSObject();
            }
            foreach (KeyValuePair<HN_MachineRankingItem, MACHINE_MODIFICATION_TYPE> change in m_MachinesToBeSyncInUserConf)
            {
                if (change.Value == MACHINE_MODIFICATION_TYPE.MMT_DELETED)
                    Module1.MachineConfiguration_RemoveMachine(m_OptimizationData, change.Key.NativeMachine);
            }
            m_MachinesToBeSyncInUserConf.Clear();
            Module1.MachineConfiguration_Save(m_OptimizationData);
        }

        /// <summary>
        /// True when the licence has no DXF export: the machines then write no DXF file.
        /// </summary>
        public unsafe bool DisableDxf()
        {
            return !Module1.MachineConfiguration_HasDxfModule(m_OptimizationData);
        }

        /// <summary>
        /// The saw's output file takes the saw format's extension (defaultExtension, e.g. "pbz"); an
        /// empty name becomes the filter's "*." form.
        /// </summary>
        public void GetSawFileFilter(int sawType, string defaultExtension, string filter, ref string file)
        {
            if (string.IsNullOrEmpty(defaultExtension))
                return;
            file = string.IsNullOrEmpty(file) ? "*." + defaultExtension : Path.ChangeExtension(file, defaultExtension);
        }

        /// <summary>
        /// The fabricator prefix the user last chose, as the settings keep it in the registry
        /// ("" when none is kept).
        /// </summary>
        public string GetDefaultFabricatorPrefixFromRegistry()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings"))
            {
                object value = key == null ? null : key.GetValue("DefaultFabricatorPrefix");
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// Takes the machine's settings again from its permanent data in the kernel.
        /// </summary>
        public unsafe void ImportMachineInformationFromPermanentData(object obj)
        {
            HN_MachineRankingItem machine = obj as HN_MachineRankingItem;
            if (machine == null || !Module1.H_Machine_ImportFromPermanentData(machine.NativeMachine))
                return;
            machine.ReadAgainFromCCSObject(m_allMachineLengthArticles);
        }

        public unsafe HN_MachineRankingItem CreateNewLorretorElement()
        {
            return AddNewMachine(Module1.H_Machine_Create(1));
        }

        public unsafe HN_MachineRankingItem CreateNewSawElement()
        {
            return AddNewMachine(Module1.H_Machine_Create(2));
        }

        /// <summary>
        /// A new machine with the settings of the given one.
        /// </summary>
        public unsafe HN_MachineRankingItem CreateACopyElement(HN_MachineRankingItem machine)
        {
            if (machine == null)
                return null;
            machine.WritePropertyToCCSObject();
            return AddNewMachine(Module1.H_Machine_Copy(machine.NativeMachine));
        }

        private unsafe HN_MachineRankingItem AddNewMachine(H_Machine* nativeMachine)
        {
            if (nativeMachine == null)
                return null;
            m_lastMachineIdNumber++;
            var machine = new HN_MachineRankingItem(nativeMachine, true, _machinesList.Count + 1, false, m_allMachineLengthArticles, null);
            machine.IsANewRecord = true;
            Module1.MachineConfiguration_AddMachine(m_OptimizationData, nativeMachine);
            _allMachineList.Add(machine);
            _machinesList.Add(machine);
            return machine;
        }
    }
}
