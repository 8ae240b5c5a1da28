/*
 * Wraps one kernel machine for the machine ranking dialogs. The constructor keeps the native
 * pointer, and ReadPropertyFromCCSObject copies the kernel's machine data into the item's fields.
 * The short text stays a native translated description: EditObjectInfo edits it through the kernel
 * and LanguageObjectInfo reads it. A copy of the short text and of the barred-article list is kept
 * as the initial state, and DisposeManagedResources frees both native descriptions.
 */
using System;
using System.Collections.ObjectModel;

namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineRankingItem
    {
        /// <summary>
        /// A machine of the ranking, read from the kernel's machine.
        /// </summary>
        public unsafe HN_MachineRankingItem(H_Machine* pHMachine, bool machineIsInUse, int ranking, bool isADefaultMachine, ArticleCollection* allMachineLengthArticles, H_Error* error)
        {
            // The pointer is stored before initialising so that the item keeps the kernel machine
            // that WritePropertyToCCSObject and ReadAgainFromCCSObject later use.
            _pHMachine = pHMachine;
            IntializeMachineRankingItem(pHMachine, machineIsInUse, ranking, isADefaultMachine, allMachineLengthArticles, error);
        }

        /// <summary>
        /// Reads the machine's settings from the kernel's machine, its short text (with a copy kept
        /// as the initial state) and the articles it may not cut (picked out of all the machines'
        /// articles, with the loaded list kept as the initial state).
        /// </summary>
        private unsafe void ReadPropertyFromCCSObject(H_Machine* pHMachine, ArticleCollection* allMachineLengthArticles)
        {
            // The strings of the native data are copied into managed strings, so the fields do not
            // point into kernel memory.
            H_MachineData* m = Module1.H_Machine_getData(pHMachine);
            this._machineId = new string(m->id);
            this._machineDescription = new string(m->description);
            this._machineName = new string(m->name);
            this._machineManufacturer = new string(m->manufacturer);
            this._minimumLength = m->minimumLength;
            // The native flags are bytes and any nonzero value reads as true;
            // WritePropertyToCCSObject writes them back as 1 or 0.
            this._doAllArticles = m->doAllArticles != 0;
            this._machineType = m->machineType;
            // Type 1 is the one the manager passes to H_Machine_Create for a new LORRETOR machine;
            // 2 is the saw.
            this._machineTypeIsLorretor = m->machineType == 1;
            this._canExportCutsWithoutWorks = m->canExportCutsWithoutWorks != 0;
            this._fileType = m->fileType;
            this._fileName = new string(m->fileName);
            this._filePath = new string(m->filePath);
            this._labelFile = new string(m->labelFile);
            this._labelPath = new string(m->labelPath);
            this._etkFileType = m->etkFileType;
            this._etkBarcodeForAllPieces = m->etkBarcodeForAllPieces != 0;
            this._dxfPath = new string(m->dxfPath);
            this._fileNameTelriVia = new string(m->fileNameTelriVia);
            this._filePathTelriVia = new string(m->filePathTelriVia);
            this._dxfPathTelriVia = new string(m->dxfPathTelriVia);
            this._withDxf = m->withDxf != 0;
            this._withSide7 = m->withSide7 != 0;
            this._separateFiles = m->separateFiles != 0;
            this._withTreatments = m->withTreatments != 0;
            this._withActions = m->withActions != 0;
            this._withCrimpingActions = m->withCrimpingActions != 0;
            this._framePosition = m->framePosition != 0;
            this._exportSigleBars = m->exportSingleBars != 0;
            this._barCodeLength = m->barCodeLength;
            this._jobItemNumberingStyleConfiguration = m->jobItemNumberingStyle;
            this._jobNumberStyleConfiguration = m->jobNumberStyle;
            this._TelriviaCodeMachine = new string(m->telriviaCode);
            this._runInTelrivia = m->runInTelrivia != 0;
            this._machineTypes = GetMachineTypesString();
            // The short text stays a native object. Its copy is a separate native object, and
            // DisposeManagedResources frees both.
            this._shortText = Module1.H_Machine_getShortText(pHMachine);
            this._shortTextInitialState = Module1.H_TranslatedDescription_Copy(this._shortText);

            ObservableCollection<HN_MachineLengthArticle> notAllowed = new ObservableCollection<HN_MachineLengthArticle>();
            int count = Module1.ArticleCollection_Count(allMachineLengthArticles);
            for (int i = 0; i < count; i++)
            {
                void* article = Module1.ArticleCollection_At(allMachineLengthArticles, i);
                // Each article the kernel bars for this machine gets a new wrapper flagged as not
                // allowed; with no articles the list stays empty.
                if (Module1.H_Machine_isArticleNotAllowed(pHMachine, article))
                    notAllowed.Add(new HN_MachineLengthArticle(article) { ArticleNotAllowed = true });
            }
            // This is a separate collection holding the same wrappers, so later adds and removes
            // on the live list leave it unchanged.
            this._notAllowedArticlesInitialState = new ObservableCollection<HN_MachineLengthArticle>(notAllowed);
            this.NotAllowedArticlesField = notAllowed;
            // The handler is attached only after the list is filled, so the loading adds above do
            // not raise it.
            notAllowed.CollectionChanged += NotAllowedArticles_CollectionChanged;
            // Keeps this item reachable until the native reads above have finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Opens the kernel's editor of the machine's short text, then records whether it changed.
        /// </summary>
        public unsafe void EditObjectInfo()
        {
            Module1.H_TranslatedDescription_Edit(this._shortText);
            SetShortText_CollectionChanged();
        }

        /// <summary>
        /// The machine's short text in the user's language.
        /// </summary>
        public unsafe void LanguageObjectInfo(ref string text)
        {
            // Copies the kernel's text into a managed string.
            text = new string(Module1.H_TranslatedDescription_GetText(this._shortText));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Frees the short text and its initial copy.
        /// </summary>
        private unsafe void DisposeManagedResources()
        {
            // Each pointer is set to null after it is freed, so a second call frees nothing twice.
            if (this._shortTextInitialState != null)
                Module1.H_TranslatedDescription_Delete(this._shortTextInitialState);
            this._shortTextInitialState = null;
            if (this._shortText != null)
                Module1.H_TranslatedDescription_Delete(this._shortText);
            this._shortText = null;
        }
    }
}
