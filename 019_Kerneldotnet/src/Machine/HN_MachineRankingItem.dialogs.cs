/*
 * Exposes the item's kernel machine to the manager and writes the item's fields back into the
 * kernel's machine data. Strings are turned into ANSI native memory and booleans into 0 or 1
 * bytes. ReadAgainFromCCSObject reruns the read and marks the item changed; this is how the
 * manager's import from permanent data reaches the item.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineRankingItem
    {
        // The kernel's machine that this item reads and writes.
        private unsafe H_Machine* _pHMachine;

        /// <summary>
        /// The manager uses this pointer to add, copy, remove and reimport the machine in the
        /// kernel's configuration.
        /// </summary>
        internal unsafe H_Machine* NativeMachine
        {
            get { return _pHMachine; }
        }

        private static unsafe sbyte* NativeText(string text)
        {
            // A null text becomes "" so that the kernel field never gets a null pointer. The copy
            // is in unmanaged memory, in the ANSI code page.
            return (sbyte*)Marshal.StringToHGlobalAnsi(text ?? "");
        }

        /// <summary>
        /// Writes the machine's settings back into the kernel's machine (the reverse of
        /// ReadPropertyFromCCSObject).
        /// </summary>
        public unsafe void WritePropertyToCCSObject()
        {
            // An item without a kernel machine writes nothing.
            if (_pHMachine == null)
                return;
            H_MachineData* m = Module1.H_Machine_getData(_pHMachine);
            m->id = NativeText(_machineId);
            m->description = NativeText(_machineDescription);
            m->name = NativeText(_machineName);
            m->manufacturer = NativeText(_machineManufacturer);
            m->minimumLength = _minimumLength;
            // True is written as 1 and false as 0, the reverse of the != 0 test used when reading.
            m->doAllArticles = (byte)(_doAllArticles ? 1 : 0);
            m->machineType = _machineType;
            m->canExportCutsWithoutWorks = (byte)(_canExportCutsWithoutWorks ? 1 : 0);
            m->fileType = _fileType;
            m->fileName = NativeText(_fileName);
            m->filePath = NativeText(_filePath);
            m->labelFile = NativeText(_labelFile);
            m->labelPath = NativeText(_labelPath);
            m->etkFileType = _etkFileType;
            m->etkBarcodeForAllPieces = (byte)(_etkBarcodeForAllPieces ? 1 : 0);
            m->dxfPath = NativeText(_dxfPath);
            m->fileNameTelriVia = NativeText(_fileNameTelriVia);
            m->filePathTelriVia = NativeText(_filePathTelriVia);
            m->dxfPathTelriVia = NativeText(_dxfPathTelriVia);
            m->withDxf = (byte)(_withDxf ? 1 : 0);
            m->withSide7 = (byte)(_withSide7 ? 1 : 0);
            m->separateFiles = (byte)(_separateFiles ? 1 : 0);
            m->withTreatments = (byte)(_withTreatments ? 1 : 0);
            m->withActions = (byte)(_withActions ? 1 : 0);
            m->withCrimpingActions = (byte)(_withCrimpingActions ? 1 : 0);
            m->framePosition = (byte)(_framePosition ? 1 : 0);
            m->exportSingleBars = (byte)(_exportSigleBars ? 1 : 0);
            m->barCodeLength = _barCodeLength;
            m->jobItemNumberingStyle = _jobItemNumberingStyleConfiguration;
            m->jobNumberStyle = _jobNumberStyleConfiguration;
            m->telriviaCode = NativeText(_TelriviaCodeMachine);
            m->runInTelrivia = (byte)(_runInTelrivia ? 1 : 0);
            GC.KeepAlive(this);
        }
    }
}

namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineRankingItem
    {
        /// <summary>
        /// Reads the settings from the kernel's machine again; the machine then counts as changed.
        /// </summary>
        internal unsafe void ReadAgainFromCCSObject(ArticleCollection* allMachineLengthArticles)
        {
            ReadPropertyFromCCSObject(_pHMachine, allMachineLengthArticles);
            // Setting HasChanges makes the manager's WritePropertyToCCSObject write the reloaded
            // settings back at the next save.
            HasChanges = true;
        }
    }
}
