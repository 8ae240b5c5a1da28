/*
 * Represents one machine entry with its export, label and numbering settings, and tracks whether
 * it was edited since it was loaded. Initialization fills the fields. Then
 * InitializePropertyChangedElements copies every public property value into _backingStore and
 * marks each name true in _changes. After that, most setters pass through OnPropertyChanged, which
 * records for each property whether the new value still equals the snapshot and derives HasChanges
 * from those flags before raising PropertyChanged. The article list and the translated short text
 * are compared against their own initial copies by separate methods. Their results land in
 * CollectionHasChanges and DescriptionHasChanges, and so feed HasChanges the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Kernel.dotnet.Translation;
using System.ComponentModel;

using Kernel.dotnet.Error;
using System.Reflection;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils;
using System.Collections.Specialized;
using System.Runtime.ExceptionServices;

namespace Kernel.dotnet.Machine
{
    [Serializable]
    public partial class HN_MachineRankingItem : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Maps each property name to the value captured by InitializePropertyChangedElements. This
        /// is the reference point for every later comparison in OnPropertyChanged.
        /// </summary>
        private Dictionary<string, object> _backingStore;
        /// <summary>
        /// Maps each property name to whether its current value still equals the snapshot. True
        /// means unchanged, so HasChanges is true exactly when some entry is false.
        /// </summary>
        private Dictionary<string, bool> _changes;
        private string _machineId;
        private string _machineDescription;
        private string _machineName;
        private string _machineManufacturer;
        private string _machineTypes;
        private double _minimumLength;
        private bool _doAllArticles;
        /// <summary>
        /// IsMachineLorretor tests this code for 1 and IsMachineSaw tests it for 2; any other value
        /// satisfies neither.
        /// </summary>
        private int _machineType;
        /// <summary>
        /// Backs LorretorCanSaw. Together with _machineTypeIsLorretor it also selects the
        /// MachineTypes label.
        /// </summary>
        private bool _canExportCutsWithoutWorks;
        private bool _machineIsInUse;
        private int _ranking;
        private bool _isADefaultMachine;
        private int _fileType;
        private string _fileName;
        private string _filePath;
        private string _labelFile;
        private string _labelPath;
        private int _etkFileType;
        private bool _etkBarcodeForAllPieces;
        private string _dxfPath;
        private string _fileNameTelriVia;
        private string _filePathTelriVia;
        private string _dxfPathTelriVia;
        private bool _withDxf;
        private bool _withSide7;
        private bool _separateFiles;
        private bool _withTreatments;
        private bool _withActions;
        private bool _withCrimpingActions;
        private bool _framePosition;
        /// <summary>
        /// This is a derived flag, true while any _changes entry is false, and it is written from
        /// OnPropertyChanged.
        /// </summary>
        private bool _hasChanges;
		/// <summary>
		/// Chooses between the LORRETOR labels and the saw label in GetMachineTypesString,
		/// independently of the _machineType code.
		/// </summary>
		private bool _machineTypeIsLorretor;
		private bool _collectionHasChanges;
        private bool _descriptionHasChanges;
        private bool _isANewRecord;
        private bool _exportSigleBars;
        private int _barCodeLength;
        private Byte _jobItemNumberingStyleConfiguration;
        private Byte _jobNumberStyleConfiguration;
        /// <summary>
        /// Set to true at the end of initialization by a direct field write, without going through
        /// the setter.
        /// </summary>
        private bool _machineDoesExist;
        /// <summary>
        /// Pointers to description data. SetShortText_CollectionChanged compares the current
        /// pointer's list with the initial one, so both must stay set for that comparison.
        /// </summary>
        private unsafe H_TranslatedDescription* _shortText;
        private unsafe H_TranslatedDescription* _shortTextInitialState;
        private string _TelriviaCodeMachine;
        /// <summary>
        /// The NonSerialized field attribute keeps the subscriber list out of binary serialization
        /// of the item.
        /// </summary>
        [field: NonSerialized]
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
		private bool _runInTelrivia;
		/// <summary>
		/// This is the reference list for NotAllowedArticles_CollectionChanged, and it must be
		/// non-null before that handler runs.
		/// </summary>
		private ObservableCollection<HN_MachineLengthArticle> _notAllowedArticlesInitialState;

		/// <summary>
		/// Order matters here. The dictionaries are created empty first, so while fields are read,
		/// OnPropertyChanged sees zero counts and only raises events, recording nothing as an edit.
		/// The snapshot then captures the loaded values.
		/// </summary>
		private unsafe void IntializeMachineRankingItem(H_Machine* pHMachine, bool machineIsInUse, int ranking, bool isADefaultMachine, ArticleCollection* allMachineLengthArticles, H_Error* error)
        {
            this._backingStore = new Dictionary<string, object>();
            this._changes = new Dictionary<string, bool>();
            this._machineIsInUse = machineIsInUse;
            this._ranking = ranking;
            this._isADefaultMachine = isADefaultMachine;
            // These fields are written directly, so no events fire, and the snapshot records false
            // for HasChanges and IsANewRecord.
            this._hasChanges = false;
            this._isANewRecord = false;
            this.ReadPropertyFromCCSObject(pHMachine, allMachineLengthArticles);
            this.InitializePropertyChangedElements();
            // Assigned after the snapshot, so _backingStore keeps whatever MachineDoesExist held
            // before this line, and no event is raised.
            this._machineDoesExist = true;
        }
        
        /// <summary>
        /// Compares the current article list with _notAllowedArticlesInitialState, first by count
        /// and then by membership in both directions, using Contains and therefore the items'
        /// equality. Order is ignored: [a, b] against [b, a] counts as unchanged. Because
        /// CollectionHasChanges goes through OnPropertyChanged, the result also updates HasChanges.
        /// </summary>
        private void NotAllowedArticles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Different counts mean a change with no further checks; for example, 3 current items
            // against 2 initial ones.
            if(NotAllowedArticlesField.Count != _notAllowedArticlesInitialState.Count)
            {
                this.CollectionHasChanges = true;
            }
            else
            {
                // With equal counts, any current item missing from the initial list is a change.
                foreach(HN_MachineLengthArticle article in NotAllowedArticlesField)
                {
                    if (!_notAllowedArticlesInitialState.Contains(article))
                    {
                        this.CollectionHasChanges = true;
                        GC.KeepAlive(this);
                        return;
                    }
                }

				// Checks the reverse direction. With duplicates the first pass is not enough:
				// current [a, a] against initial [a, b] passes it, and this loop finds b missing.
				foreach (var article in _notAllowedArticlesInitialState)
				{
					var NotAllowedArticlesField2 = NotAllowedArticlesField;
					if (NotAllowedArticlesField2.Contains(article))
						continue;

					this.CollectionHasChanges = true;
					GC.KeepAlive(this);
					return;
				}

				// Reached when both membership checks pass, which also clears a flag set by an
				// earlier edit that was since undone.
				this.CollectionHasChanges = false;
            }
        }
        
        /// <summary>
        /// The setter stores the pointer without notification or change tracking; description edits
        /// are reported through SetShortText_CollectionChanged.
        /// </summary>
        public unsafe H_TranslatedDescription* ShortText
        {
            get
            {
                return this._shortText;
            }
            set
            {
                if (this._shortText != value)
                {
                    this._shortText = value;
                }
            }
        }
        
        /// <summary>
        /// Like most setters below, an equal value is ignored, and a different one is stored and
        /// passed to OnPropertyChanged, which compares it with the snapshot.
        /// </summary>
        public string MachineId
        {
            get
            {
                return this._machineId;
            }
            set
            {
                if (this._machineId != value)
                {
                    this._machineId = value;
                    this.OnPropertyChanged("MachineId", value);
                }
            }
        }
        
        /// <summary>
        /// There is no setter, so this property never enters OnPropertyChanged, and its snapshot
        /// entry stays whatever the field held at initialization.
        /// </summary>
        public string MachineDescription
        {
            get
            {
                return this._machineDescription;
            }
        }
        
        public string MachineName
        {
            get
            {
                return this._machineName;
            }
            set
            {
                if (this._machineName != value)
                {
                    this._machineName = value;
                    this.OnPropertyChanged("MachineName", value);
                }
            }
        }
        
        public string MachineManufacturer
        {
            get
            {
                return this._machineManufacturer;
            }
            set
            {
                if (this._machineManufacturer != value)
                {
                    this._machineManufacturer = value;
                    this.OnPropertyChanged("MachineManufacturer", value);
                }
            }
        }
        
        public string MachineTypes
        {
            get
            {
                return this._machineTypes;
            }
            set
            {
                if (this._machineTypes != value)
                {
                    this._machineTypes = value;
                    this.OnPropertyChanged("MachineTypes", value);
                }
            }
        }
        
        public double MinimumLength
        {
            get
            {
                return this._minimumLength;
            }
            set
            {
                if (this._minimumLength != value)
                {
                    this._minimumLength = value;
                    this.OnPropertyChanged("MinimumLength", value);
                }
            }
        }
        
        public bool DoAllArticles
        {
             get
            {
                return this._doAllArticles;
            }
            set
            {
                if (this._doAllArticles != value)
                {
                    this._doAllArticles = value;
                    this.OnPropertyChanged("DoAllArticles", value);
                }
            }
        }
        
        public int MachineType
        {
            get
            {
                return this._machineType;
            }
            set
            {
                if (this._machineType != value)
                {
                    this._machineType = value;
                    this.OnPropertyChanged("MachineType", value);
                }
            }
        }
        
        /// <summary>
        /// Exposes _canExportCutsWithoutWorks. The field is stored before GetMachineTypesString
        /// runs because that method reads it, and the MachineTypes change is raised before this
        /// property's own. Example: with MachineTypeIsLorretor true, setting this to true switches
        /// MachineTypes to the WU_MACHINE text for id 68 with default __LORRETOR and SAW.
        /// </summary>
        public bool LorretorCanSaw
        {
            get
            {
                return this._canExportCutsWithoutWorks;
            }
            set
            {
                if (this._canExportCutsWithoutWorks != value)
                {
                    this._canExportCutsWithoutWorks = value;
                    this.MachineTypes = this.GetMachineTypesString();
                    this.OnPropertyChanged("LorretorCanSaw", value);
                }
            }
        }
        
        public bool MachineIsInUse
        {
            get
            {
                return this._machineIsInUse;
            }
            set
            {
                if (this._machineIsInUse != value)
                {
                    this._machineIsInUse = value;
                    this.OnPropertyChanged("MachineIsInUse", value);
                }
            }
        }
        
        /// <summary>
        /// Raises PropertyChanged directly instead of through OnPropertyChanged, so a new ranking
        /// never updates _changes or HasChanges.
        /// </summary>
        public int Ranking
        {
            get
            {
                return this._ranking;
            }
            set
            {
                if (this._ranking != value)
                {
                    this._ranking = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Ranking"));
                }
            }
        }
        
        public bool IsADefaultMachine
        {
            get
            {
                return this._isADefaultMachine;
            }
            set
            {
                if (this._isADefaultMachine != value)
                {
                    this._isADefaultMachine = value;
                    this.OnPropertyChanged("IsADefaultMachine", value);
                }
            }
        }
        
        public int FileType
        {
            get
            {
                return this._fileType;
            }
            set
            {
                if (this._fileType != value)
                {
                    this._fileType = value;
                    this.OnPropertyChanged("FileType", value);
                }
            }
        }
        
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                if (this._fileName != value)
                {
                    this._fileName = value;
                    this.OnPropertyChanged("FileName", value);
                }
            }
        }
        
        public string FilePath
        {
            get
            {
                return this._filePath;
            }
            set
            {
                if (this._filePath != value)
                {
                    this._filePath = value;
                    this.OnPropertyChanged("FilePath", value);
                }
            }
        }
        
        public string LabelFile
        {
            get
            {
                return this._labelFile;
            }
            set
            {
                if (this._labelFile != value)
                {
                    this._labelFile = value;
                    this.OnPropertyChanged("LabelFile", value);
                }
            }
        }
        
        public string LabelPath
        {
            get
            {
                return this._labelPath;
            }
            set
            {
                if (this._labelPath != value)
                {
                    this._labelPath = value;
                    this.OnPropertyChanged("LabelPath", value);
                }
            }
        }
        
        public int EtkFileType
        {
            get
            {
                return this._etkFileType;
            }
            set
            {
                if (this._etkFileType != value)
                {
                    this._etkFileType = value;
                    this.OnPropertyChanged("EtkFileType", value);
                }
            }
        }
        
        public bool EtkBarcodeForAllPieces
        {
            get
            {
                return this._etkBarcodeForAllPieces;
            }
            set
            {
                if (this._etkBarcodeForAllPieces != value)
                {
                    this._etkBarcodeForAllPieces = value;
                    this.OnPropertyChanged("EtkBarcodeForAllPieces", value);
                }
            }
        }
        
        public string DxfPath
        {
            get
            {
                return this._dxfPath;
            }
            set
            {
                if (this._dxfPath != value)
                {
                    this._dxfPath = value;
                    this.OnPropertyChanged("DxfPath", value);
                }
            }
        }
        
        public string FileNameTelriVia
        {
            get
            {
                return this._fileNameTelriVia;
            }
            set
            {
                if (this._fileNameTelriVia != value)
                {
                    this._fileNameTelriVia = value;
                    this.OnPropertyChanged("FileNameTelriVia", value);
                }
            }
        }
        
        public string FilePathTelriVia
        {
            get
            {
                return this._filePathTelriVia;
            }
            set
            {
                if (this._filePathTelriVia != value)
                {
                    this._filePathTelriVia = value;
                    this.OnPropertyChanged("FilePathTelriVia", value);
                }
            }
        }
        
        public string DxfPathTelriVia
        {
            get
            {
                return this._dxfPathTelriVia;
            }
            set
            {
                if (this._dxfPathTelriVia != value)
                {
                    this._dxfPathTelriVia = value;
                    this.OnPropertyChanged("DxfPathTelriVia", value);
                }
            }
        }
        
        public bool WithDxf
        {
            get
            {
                return this._withDxf;
            }
            set
            {
                if (this._withDxf != value)
                {
                    this._withDxf = value;
                    this.OnPropertyChanged("WithDxf", value);
                }
            }
        }
        
        public bool WithSide7
        {
            get
            {
                return this._withSide7;
            }
            set
            {
                if (this._withSide7 != value)
                {
                    this._withSide7 = value;
                    this.OnPropertyChanged("WithSide7", value);
                }
            }
        }
        
        public bool SeparateFiles
        {
            get
            {
                return this._separateFiles;
            }
            set
            {
                if (this._separateFiles != value)
                {
                    this._separateFiles = value;
                    this.OnPropertyChanged("SeparateFiles", value);
                }
            }
        }
        
        public bool WithTreatments
        {
            get
            {
                return this._withTreatments;
            }
            set
            {
                if (this._withTreatments != value)
                {
                    this._withTreatments = value;
                    this.OnPropertyChanged("WithTreatments", value);
                }
            }
        }
        
        public bool WithActions
        {
            get
            {
                return this._withActions;
            }
            set
            {
                if (this._withActions != value)
                {
                    this._withActions = value;
                    this.OnPropertyChanged("WithActions", value);
                }
            }
        }
        
        public bool WithCrimpingActions
        {
            get
            {
                return this._withCrimpingActions;
            }
            set
            {
                if (this._withCrimpingActions != value)
                {
                    this._withCrimpingActions = value;
                    this.OnPropertyChanged("WithCrimpingActions", value);
                }
            }
        }
        
        public bool FramePosition
        {
            get
            {
                return this._framePosition;
            }
            set
            {
                if (this._framePosition != value)
                {
                    this._framePosition = value;
                    this.OnPropertyChanged("FramePosition", value);
                }
            }
        }
        
        /// <summary>
        /// Raises the event directly, so this flag is not itself compared with its snapshot or
        /// counted in _changes.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return this._hasChanges;
            }
            set
            {
                if (this._hasChanges != value)
                {
                    this._hasChanges = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("HasChanges"));
                }
            }
        }
        
        /// <summary>
        /// Changing this flag does not refresh MachineTypes; that label is recomputed in the
        /// LorretorCanSaw setter.
        /// </summary>
        public bool MachineTypeIsLorretor
        {
            get
            {
                return this._machineTypeIsLorretor;
            }
            set
            {
                if (this._machineTypeIsLorretor != value)
                {
                    this._machineTypeIsLorretor = value;
                    this.OnPropertyChanged("MachineTypeIsLorretor", value);
                }
            }
        }
        
        /// <summary>
        /// Written by NotAllowedArticles_CollectionChanged. If it was snapshotted as false, setting
        /// it true makes its _changes entry false and so turns HasChanges on.
        /// </summary>
        public bool CollectionHasChanges
        {
            get
            {
                return this._collectionHasChanges;
            }
            set
            {
                if (this._collectionHasChanges != value)
                {
                    this._collectionHasChanges = value;
                    this.OnPropertyChanged("CollectionHasChanges", value);
                }
            }
        }
        
        /// <summary>
        /// Written by SetShortText_CollectionChanged, and it feeds HasChanges the same way
        /// CollectionHasChanges does.
        /// </summary>
        public bool DescriptionHasChanges
        {
            get
            {
                return this._descriptionHasChanges;
            }
            set
            {
                if (this._descriptionHasChanges != value)
                {
                    this._descriptionHasChanges = value;
                    this.OnPropertyChanged("DescriptionHasChanges", value);
                }
            }
        }
        
        public bool IsANewRecord
        {
            get
            {
                return this._isANewRecord;
            }
            set
            {
                if (this._isANewRecord != value)
                {
                    this._isANewRecord = value;
                    this.OnPropertyChanged("IsANewRecord", value);
                }
            }
        }
        
        public bool ExportSigleBars
        {
            get
            {
                return this._exportSigleBars;
            }
            set
            {
                if (this._exportSigleBars != value)
                {
                    this._exportSigleBars = value;
                    this.OnPropertyChanged("ExportSigleBars", value);
                }
            }
        }
        
        public int BarCodeLength
        {
            get
            {
                return this._barCodeLength;
            }
            set
            {
                if (this._barCodeLength != value)
                {
                    this._barCodeLength = value;
                    this.OnPropertyChanged("BarCodeLength", value);
                }
            }
        }
        
        public bool MachineDoesExist
        {
            get
            {
                return this._machineDoesExist;
            }
            set
            {
                if (this._machineDoesExist != value)
                {
                    this._machineDoesExist = value;
                    this.OnPropertyChanged("MachineDoesExist", value);
                }
            }
        }
        
        /// <summary>
        /// The replacement dictionary becomes the one OnPropertyChanged writes to. If it is empty,
        /// OnPropertyChanged stops tracking from then on, because it requires a non-empty _changes.
        /// </summary>
        public Dictionary<string, bool> Changes
        {
            get
            {
                return this._changes;
            }
            set
            {
                if (this._changes != value)
                {
                    this._changes = value;
                    this.OnPropertyChanged("Changes", value);
                }
            }
        }
        private ObservableCollection<HN_MachineLengthArticle> NotAllowedArticlesField;
        
        /// <summary>
        /// This plain setter raises no notification and does not update CollectionHasChanges when
        /// the whole collection is replaced.
        /// </summary>
        public ObservableCollection<HN_MachineLengthArticle> NotAllowedArticles
        {
            get
            {
                return this.NotAllowedArticlesField;
            }
            set
            {
                this.NotAllowedArticlesField = value;
            }
        }
        
        /// <summary>
        /// Unlike most setters, this one notifies even when the value is unchanged, and the
        /// comparison with the snapshot then yields the same flag as before.
        /// </summary>
        public bool RunInTelrivia
        {
            get
            {
                return this._runInTelrivia;
            }
            set
            {
                this._runInTelrivia = value;
                this.OnPropertyChanged("RunInTelrivia", value);
            }
        }
        
        /// <summary>
        /// This setter also notifies on every assignment, including an equal value.
        /// </summary>
        public string TelriviaCodeMachine
        {
            get
            {
                return this._TelriviaCodeMachine;
            }
            set
            {
                this._TelriviaCodeMachine = value;
                this.OnPropertyChanged("TelriviaCodeMachine", value);
            }
        }
        
        public Byte JobItemNumberingStyleConfiguration
        {
            get
            {
                return this._jobItemNumberingStyleConfiguration;
            }
            set
            {
                if (this._jobItemNumberingStyleConfiguration != value)
                {
                    this._jobItemNumberingStyleConfiguration = value;
                    this.OnPropertyChanged("JobItemNumberingStyleConfiguration", value);
                }
            }
        }
        
        public Byte JobNumberStyleConfiguration
        {
            get
            {
                return this._jobNumberStyleConfiguration;
            }
            set
            {
                if (this._jobNumberStyleConfiguration != value)
                {
                    this._jobNumberStyleConfiguration = value;
                    this.OnPropertyChanged("JobNumberStyleConfiguration", value);
                }
            }
        }
        
        private void ReleaseUnmanagedResources()
        {
        }
        
        /// <summary>
        /// Type codes: 1 is LORRETOR and 2 is saw. The Set methods write the field directly and raise no
        /// notification.
        /// </summary>
        public bool IsMachineLorretor()
        {
            return this._machineType == 1;
        }
        
        public bool IsMachineSaw()
        {
            return this._machineType == 2;
        }
        
        public void SetMachineIsLorretor()
        {
            // Because the field is written directly, _changes and HasChanges are not updated.
            this._machineType = 1;
        }
        
        public void SetMachineIsSaw()
        {
            this._machineType = 2;
        }
        
        /// <summary>
        /// Checks the LORRETOR flag, not the _machineType code, so the label can disagree with
        /// IsMachineLorretor.
        /// </summary>
        public string GetMachineTypesString()
        {
            if (this._machineTypeIsLorretor)
            {
                if (this._canExportCutsWithoutWorks)
                {
                    // Each branch passes an empty argument array along with the WU_MACHINE group,
                    // a numeric id and a default text.
                    object[] args = new object[0];
                    string describedMachineTypesLorretor = HN_Localization.Translate("WU_MACHINE", 68, "__LORRETOR and SAW", args);
                    // GC.KeepAlive(this) keeps the instance reachable up to this point and does
                    // not affect the returned string.
                    GC.KeepAlive(this);
                    return describedMachineTypesLorretor;
                }
                else
                {
                    object[] args = new object[0];
                    string describedMachineTypesLorretor = HN_Localization.Translate("WU_MACHINE", 67, "__LORRETOR only", args);
                    GC.KeepAlive(this);
                    return describedMachineTypesLorretor;
                }
            }
            else
            {
                // Taken whenever the LORRETOR flag is false, whatever _canExportCutsWithoutWorks
                // holds.
                object[] args = new object[0];
                string describedMachineTypesSaw = HN_Localization.Translate("WU_MACHINE", 69, "__SAW only", args);
                GC.KeepAlive(this);
                return describedMachineTypesSaw;
            }
        }
        
        public unsafe void SetShortText_CollectionChanged()
        {
            // Casts both description pointers to H_LanguageItemList* and compares them with
            // NativeModule.LanguageItemListsAreEqual. Unequal sets DescriptionHasChanges and equal
            // clears it, so reverting an edit clears the flag on the next call.
            if (!NativeModule.LanguageItemListsAreEqual(((H_LanguageItemList*)this._shortText), (H_LanguageItemList*)this._shortTextInitialState))
            {
                this.DescriptionHasChanges = true;
            }
            else
            {
                this.DescriptionHasChanges = false;
            }
        }
        
        public override bool Equals(object other)
        {
            // Two items are equal when id, name, file type and machine type all match, while
            // settings such as Ranking are ignored. Anything that is not an HN_MachineRankingItem,
            // including null, is unequal.
            HN_MachineRankingItem ranking = other as HN_MachineRankingItem;
            if (ranking != null)
            {
                string currentId = ranking._machineId;
                string currentName = ranking._machineName;
                if (this._machineId == currentId && this._machineName == currentName && this._fileType == ranking._fileType && this._machineType == ranking._machineType)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                {
                    GC.KeepAlive(this);
                    return false;
                }
            }
            else
            {
                GC.KeepAlive(this);
                return false;
            }
        }
        
        public override int GetHashCode()
        {
            // Hashes the id alone, which agrees with Equals because equal items always share an
            // id.
            int hashCode = this._machineId.GetHashCode();
            GC.KeepAlive(this);
            return hashCode;
        }

		/// <summary>
		/// Copies the delegate to a local before the null check, so a handler removed between the
		/// check and the call cannot cause a null invocation.
		/// </summary>
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
		
        public void OnPropertyChanged(string propertyName, object propValue)
        {
            // Tracking runs only after the snapshot, because before
            // InitializePropertyChangedElements both dictionaries are empty and the call just
            // raises the event. Example: with MinimumLength snapshotted as 100, setting 120 stores
            // false and HasChanges becomes true. Setting 100 again stores true, since boxed 100.0
            // equals 100.0, and HasChanges returns to false if no other entry is false.
            if (this._changes != null && this._backingStore != null && this._changes.Count > 0 && this._backingStore.Count > 0)
            {
                // Throws KeyNotFoundException for a name that was not snapshotted. A null snapshot
                // value, for example an unset string, equals only a null value.
                this._changes[propertyName] = object.Equals(this._backingStore[propertyName], propValue);
                // HasChanges is recomputed from every entry, so reverting one property leaves it
                // true while another still differs.
                if (this._changes != null && this._changes.ContainsValue(false))
                {
                    this.HasChanges = true;
                }
                else
                {
                    this.HasChanges = false;
                }
            }
            
            // Raised in every case, whether or not tracking ran.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Snapshots every public property through its getter and marks each as unchanged.
        /// Reference-type values such as NotAllowedArticles and Changes are stored as references to
        /// the same objects, not as copies of their contents. Running it again replaces all
        /// snapshot values and marks every name unchanged without touching HasChanges.
        /// </summary>
        public void InitializePropertyChangedElements()
        {
            // The list includes getter-only properties such as MachineDescription and bookkeeping
            // ones such as HasChanges and Changes, so each has a snapshot entry.
            System.Reflection.PropertyInfo[] publicProperties = GetType().GetProperties();
            for (int propertyIndex = 0; (propertyIndex < publicProperties.Length); propertyIndex = (propertyIndex + 1))
            {
                System.Reflection.PropertyInfo currentProperty = publicProperties[propertyIndex];
                object propValue = currentProperty.GetGetMethod(true).Invoke(this, null); // through the getter: a pointer-typed property (ShortText) is then read under Mono too
                this._backingStore[currentProperty.Name] = propValue;
                this._changes[currentProperty.Name] = true;
            }

            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Dispose() passes true, which runs managed cleanup; the false branch runs only
            // ReleaseUnmanagedResources.
            if (disposing)
            {
                this.DisposeManagedResources();
            }
            else
            {
                this.ReleaseUnmanagedResources();
            }
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization after cleanup, so the runtime does not finalize this object
            // afterward.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
