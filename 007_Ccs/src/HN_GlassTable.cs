/*
 * Glass table record wrapping a native HP_GlassTable pointer. SetHPObject sets the pointer,
 * ReadPropertyFromCCSObject copies it into an HN_GlassTableModel, and the LocalForm getter binds
 * that model to a Dlg_WU_GlassPanelTable view through a controller. WritePropertyToCCSObject sends
 * compositions, thermal data and the description back to the native table. The object also acts as
 * the dialog's callback, opening database pickers, editors, help and price updates, while its
 * plain properties hold the values the glass list columns show. Dispose and Close both go through
 * CloseCCSObject.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Forms;
using Ccs;
using HColorSetting;
using HComp;
using HDialogs;
using HDialogs.GlassPanelTable;
using HDialogs.GlassSupplierAddress;
using HDialogs.SurfaceFinishPicker;
using HDialogControllers;
using HDialogsDataModels;
using HWindLoad;
using Presentation.Model.Velranex;
using Presentation.Winforms.Translation;
using Presentation.Model;


public partial class HN_GlassTable : HN_EditedObject, BRANEREN_GlassTableCallback
{
	// Fields
	private unsafe HP_GlassTable* m_pPGlassTable;

	/// <summary>
	/// The fields from here to the price are plain values behind the properties the glass list
	/// columns read; nothing in this class fills them from the native object.
	/// </summary>
	private string _glass;

	private string _typeOfGlass;

	private string _noiseReduction;

	private string _fireResistance;

	private string _safetyClass;

	private string _composition;

	private string _spacer;

	private double _totalThickness;

	private double _ug;

	private string _supplier;

	private DateTime _lastPriceListUpdate;

	/// <summary>
	/// The lists show this as the price when the Price text is empty.
	/// </summary>
	private double _pricePerMeterOrPricePerPiece;

	/// <summary>
	/// Built by ReadPropertyFromCCSObject; null until then, and replaced by a new model on every
	/// later read.
	/// </summary>
	private BRANEREN_GlassTableModel _glassTableModel;

	/// <summary>
	/// Carries this object as the dialog's callback, so the view's picker, editor and price
	/// requests come back here.
	/// </summary>
	private HN_GlassTableInitialData _initialData;

	/// <summary>
	/// Created the first time the LocalForm getter builds the form and reused after that.
	/// </summary>
	private HN_GlassPanelTableController _glassPanelController; 

	/// <summary>
	/// Created by the first ReadPropertyFromCCSObject; validation, view mode and thermal data all
	/// go through it.
	/// </summary>
	private Dlg_WU_GlassPanelTable _glassPanelTableView;

	/// <summary>
	/// Article type given at construction. It chooses the model type, the icon index and the byte
	/// passed on save.
	/// </summary>
	private fixed_glazing_article _fixedGlazingArticleType;

	private bool _isNew;

	private void EditObject(HN_DbIDModel currentDbId, CCS_pt_type type, IntPtr parentHandle)
	{
		EditObject(currentDbId, type, parentHandle, false);
	}

	// Constructors
	public unsafe HN_GlassTable(string aCode, string aDescription, HN_Manager aManager, fixed_glazing_article fixedGlazingArticleType) : base(aCode, null, aDescription, CCS_pt_type.CCS_GLASS_TABLE, aManager)
	{
		// constructed stays false only if an assignment throws, and then the finally disposes the
		// base part that was already built.
		bool constructed = false;
		try
		{
            _isNew = false;
            _fixedGlazingArticleType = fixedGlazingArticleType;
            _glassTableModel = null;
            _initialData = null;  
            _glassPanelTableView = null; 
            // There is no native object yet, so ReadPropertyFromCCSObject and PostOpenCCSObject
            // return false until SetHPObject supplies one.
            this.m_pPGlassTable = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	// Properties
	public override IDlg_WU_ManagedAncestor LocalForm
	{
		get
		{
			// Built once and cached in m_LocalForm. The getter returns null when there is no
			// native object to read the model from.
			if (m_LocalForm == null)
			{
				// ReadPropertyFromCCSObject creates the view with the model; BindModel joins them.
				if (_glassTableModel == null && !ReadPropertyFromCCSObject())
					return null;

				// Only the first build creates the controller and binds the view to the model and
				// initial data; the view must already exist, which ReadPropertyFromCCSObject
				// ensures.
				if (_glassPanelController == null)
				{
					var controller = new HN_GlassPanelTableController(_glassTableModel, _initialData);
					_glassPanelController = controller;
				    _glassPanelTableView.BindModel(_glassTableModel, _initialData, controller);
				}

                // The controller opens as a user control before the view is wrapped in the
                // embedded control along with the GLASS_TAB string.
                _glassPanelController.OpenAsUserControl();
				m_LocalForm = new Dlg_WU_EmbededControl(m_pManager, _glassPanelTableView, "GLASS_TAB");
			}
			return m_LocalForm;
		}
	} 

	/// <summary>
	/// Reads the glass table's model from its native object, with the dialog's lists and this object
	/// as the dialog's callback; false when there is no native object.
	/// </summary>
	public override unsafe bool ReadPropertyFromCCSObject()
	{
		if (this.m_pPGlassTable == null)
			return false;
		// Palette prices are read from the native table while the commercial part is built;
		// FromNative then fills the rest of the model from the same table.
		HN_GlassTableModel model = new HN_GlassTableModel
		{
			FixedGlazingArticleType = ModelArticleType(_fixedGlazingArticleType),
			GeneralPart = new HN_GlassTableModel_GeneralPart(),
			CommercialPart = new HN_GlassTableModel_CommercialPart { PalettePrice = new HN_PalettePriceModel(NativeApi.GetPalettePrices(Module1.HP_GlassTable_GetGlassTable(this.m_pPGlassTable))) },
			TechnicalPart = new HN_GlassTableModel_TechnicalPart(),
		};
		model.FromNative(Module1.HP_GlassTable_GetGlassTable(this.m_pPGlassTable));
		// The description comes from the record's own language item list, not from the glass
		// table.
		var description = new HN_LanguageItemList();
		description.SetLanguageItemList(Module1.HP_GlassTable_GetDescription(this.m_pPGlassTable));
		model.Description = description;
		_glassTableModel = model;
		_initialData = new HN_GlassTableInitialData { GlassTableCallback = this };
		// Only the first read creates the view; later reads keep it, while the model and initial
		// data are new each time.
		if (_glassPanelTableView == null)
			_glassPanelTableView = new Dlg_WU_GlassPanelTable();
		return true;
	}

	/// <summary>
	/// The build-up and the description typed in the model, and the thermal data of the form where it is
	/// shown, go into the record; the description is the record's description in the lists.
	/// </summary>
	public override unsafe bool WritePropertyToCCSObject()
	{
		// Needs both the native object and a language item description in the model; the pattern
		// match also supplies the description copied below.
		if (this.m_pPGlassTable == null || !(_glassTableModel?.Description is HN_LanguageItemList description))
			return false;
		(_glassTableModel.Compositions as HN_GlassTableModel_Compositions)?.ToNative(NativeApi.GetPanelCompounds(Module1.HP_GlassTable_GetGlassTable(this.m_pPGlassTable)));
		// Thermal data live in the view, so they are written only once the local form exists.
		if (m_LocalForm != null)
			_glassPanelTableView.ThermalDataToNative(NativeApi.GetThermalData(Module1.HP_GlassTable_GetGlassTable(this.m_pPGlassTable)));
		Module1.H_LanguageItemList_Copy(Module1.HP_GlassTable_GetDescription(this.m_pPGlassTable), description.GetLanguageItemList());
		this.Description = description.GetTextInCurrentLanguage(false);
		return true;
	}

	/// <summary>
	/// Panel and door panel share the panel table model; glass and any type not listed map to the
	/// glass table model.
	/// </summary>
	private static FIXED_GLAZING_ARTICLE_TYPE ModelArticleType(fixed_glazing_article article)
	{
		switch (article)
		{
			case fixed_glazing_article.FROMFFT_PANEL:
			case fixed_glazing_article.FROMFFT_DOOR_PANEL:
				return FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_PANEL_TABLE;
			case fixed_glazing_article.FROMFFT_METAL_SHEET:
				return FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_METAL_SHEET_TABLE;
			case fixed_glazing_article.FROMFFT_COMPOSITE:
				return FIXED_GLAZING_ARTICLE_TYPE.COMPOSITE;
			default:
				return FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_GLASS_TABLE;
		}
	}

	/// <summary>
	/// Both the dispose path and the finalise path end in CloseCCSObject.
	/// </summary>
	private void CloseOnDispose()
	{
		CloseCCSObject();
	}

	private void CloseOnFinalize()
	{
		CloseCCSObject();
	}

	/// <summary>
	/// Always returns true.
	/// </summary>
	public bool Editing
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public string Glass
	{
		get
		{
			return this._glass;
		}
		set
		{
			this._glass = value;
		}
	}

	public string TypeOfGlass
	{
		get
		{
			return this._typeOfGlass;
		}
		set
		{
			this._typeOfGlass = value;
		}
	}

	public string NoiseReduction
	{
		get
		{
			return this._noiseReduction;
		}
		set
		{
			this._noiseReduction = value;
		}
	}

	public string FireResistance
	{
		get
		{
			return this._fireResistance;
		}
		set
		{
			this._fireResistance = value;
		}
	}

	public string SafetyClass
	{
		get
		{
			return this._safetyClass;
		}
		set
		{
			this._safetyClass = value;
		}
	}

	public string Composition
	{
		get
		{
			return this._composition;
		}
		set
		{
			this._composition = value;
		}
	}

	public string Spacer
	{
		get
		{
			return this._spacer;
		}
		set
		{
			this._spacer = value;
		}
	}

	public double TotalThickness
	{
		get
		{
			return this._totalThickness;
		}
		set
		{
			this._totalThickness = value;
		}
	}

	public double UG
	{
		get
		{
			return this._ug;
		}
		set
		{
			this._ug = value;
		}
	}

	public string Supplier
	{
		get
		{
			return this._supplier;
		}
		set
		{
			this._supplier = value;
		}
	}

	public DateTime LastPriceListUpdate
	{
		get
		{
			return this._lastPriceListUpdate;
		}
		set
		{
			this._lastPriceListUpdate = value;
		}
	}

    public double pricePerMeterOrPricePerPiece
    {
        get
        {
            return this._pricePerMeterOrPricePerPiece;
        }
        set
        {
            this._pricePerMeterOrPricePerPiece = value;
        }
    }

    public fixed_glazing_article FixedGlazingArticleType
    {
        get { return _fixedGlazingArticleType; }
        set { _fixedGlazingArticleType = value; }
    }

	// Methods
	public override unsafe PermanentData* GetHPObject()
	{
		// Hands the native pointer out as its PermanentData base; SetHPObject casts it back the
		// same way.
		return (PermanentData*)this.m_pPGlassTable;
	}

	public override unsafe void SetHPObject(PermanentData* ccs)
	{
		this.m_pPGlassTable = (HP_GlassTable*)ccs;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool PostOpenCCSObject(H_Error* A_Error)
	{
		// Once the native object is open, the model is read; the read's result is not needed,
		// because the pointer is already known to be non-null.
		if (this.m_pPGlassTable != null)
		{
			this.ReadPropertyFromCCSObject();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Initialises the form, then makes the embedded control and its controls match enable. A null
	/// LocalForm, meaning there is no native object, makes the Enabled access throw
	/// NullReferenceException.
	/// </summary>
	public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.U1)] bool enable)
	{
		this.InitLocalForm();
		var localForm = (Dlg_WU_EmbededControl)this.LocalForm;
		if (localForm.Enabled != enable)
		{
            localForm.Enabled = enable;
		}
		localForm.EnabledDisabledControls(enable);
        GC.KeepAlive(this);
	}

	/// <summary>
	/// With viewMode false, the object is opened for editing, stays open and is added to the
	/// history. With viewMode true, the native object is closed again right after a successful
	/// open. Any other result is returned unchanged.
	/// </summary>
	public override E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
	{
	    // 1 asks for edit access and 0 for view only.
	    byte editMode = (byte)(viewMode ? 0 : 1);
		E_DB_ACCESS result = this.OpenCCSObjectFromDB(editMode != 0);
		if (result == E_DB_ACCESS.CE_ACCESS_SUCCEEDED)
		{
			if (!viewMode)
			{
				this.AddMfcObjectInHistory();
			}
			else
			{
				this.CloseCCSObject();
			}
		}
		return result;
	}

    public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
	{
		// Goes through rjb to GenerateTypedMemoryBuffer.
		return this.rjb(useCompare);
	} 

	// The glass table's memory image, written and read back by the kernel.
	private unsafe H_MemoryBufferWriter* rjb(bool useCompare)
	{
		return GenerateTypedMemoryBuffer(useCompare);
	}

	private unsafe E_DB_ACCESS rjc(H_Error* A_Error)
	{
		return OpenTypedCCSObjectFromMemory(A_Error);
	}

	public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
	{
		// Goes through rjc to OpenTypedCCSObjectFromMemory.
		return this.rjc(A_Error);
	}

	/// <summary>
	/// Opens for editing. The form is enabled and base.Edit runs only when a local form exists, but
	/// the database result is returned either way, so success can come back with no form shown.
	/// </summary>
	public override E_DB_ACCESS Edit()
	{
		E_DB_ACCESS eDBAccess = this.OpenCCSObjectFromDB(true);
		if (eDBAccess == E_DB_ACCESS.CE_ACCESS_SUCCEEDED)
		{
			this.InitLocalForm();
			if (this.LocalForm != null)
			{
				((UserControl)this.LocalForm).Enabled = true;
                ((Dlg_WU_EmbededControl)this.LocalForm).EnabledDisabledControls(true);
				base.Edit();
			}
		}
		return eDBAccess; 
	}
 
    /// <summary>
    /// The base save and the native save run only when the view accepts its input. The Module1 call
    /// after them runs whether or not the input was valid, and passes the article type as a byte
    /// when its first call returns more than zero.
    /// </summary>
    public override unsafe void Save()
    {
        if (CheckValidityOfDialogInputData())
        {
            base.Save();
            this.SaveCCSObjectToDB();
        }
        if (Module1.njj((anc*)Module1.nle(Module1.krj())) > 0uL)
        {
            Module1.nld(Module1.nji((anc*)Module1.nle(Module1.krj())), (byte)_fixedGlazingArticleType);
        }
        GC.KeepAlive(this);
    }

    public override void Close()
    {
        // The native object is closed before the base close runs.
        CloseCCSObject();
        base.Close();
    }

    /// <summary>
    /// Opens read-only, puts the view into view mode and disables its controls. Success is returned
    /// even when no local form could be built.
    /// </summary>
    public override E_DB_ACCESS View()
    {
        E_DB_ACCESS eDBAccess = OpenCCSObjectFromDB(false);
        if (eDBAccess == E_DB_ACCESS.CE_ACCESS_SUCCEEDED)
        {
            InitLocalForm();
            if (LocalForm != null)
            {
                _glassPanelTableView.View();
                ((Dlg_WU_EmbededControl)LocalForm).EnabledDisabledControls(false);
            }
            GC.KeepAlive(this);
            return E_DB_ACCESS.CE_ACCESS_SUCCEEDED;
        }
        return eDBAccess;
    }  

    /// <summary>
    /// Returns true if the fields required for the glass were correctly filled.
    /// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool CheckValidityOfDialogInputData()
	{
	    // Relies on the view created by ReadPropertyFromCCSObject; calling this earlier throws
	    // NullReferenceException.
	    bool result = _glassPanelTableView.CanClose();
	    GC.KeepAlive(this);
		return result;
	}

    /// <summary>
    /// The kernel's picker of the records of the type, starting at the id; a pick writes the
    /// picked record's prefix and code into the id.
    /// </summary>
    private void OpenDbPicker(HN_DbIDModel currentDbId, CCS_pt_type type)
    {
        // Prefix and code are joined with a slash, for example prefix A and code 123 give "A/123".
        // A null or empty prefix name gives the code alone, and a null code gives an empty string.
        var id = Kernel.dotnet.H_DbIdPtr.Create(currentDbId.Prefix != null && !string.IsNullOrEmpty(currentDbId.Prefix.Name)
            ? currentDbId.Prefix.Name + "/" + currentDbId.Code : currentDbId.Code ?? "");
        if (!id.OpenPicker((Kernel.dotnet.ePermanentData)type))
            return;
        // A pick returning "B/77" sets prefix B and code 77. Text without a slash sets only the
        // code and leaves the prefix untouched. With several slashes, the first part is the prefix
        // and the last part is the code.
        string[] parts = id.AsText("/").Split('/');
        if (parts.Length > 1 && currentDbId.Prefix != null)
            currentDbId.Prefix.Name = parts[0];
        currentDbId.Code = parts[parts.Length - 1];
    }

    public virtual void OpenGlassSupplierAddresPicker(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        OpenDbPicker(currentDbId, CCS_pt_type.CCS_SUPP_GLASS_ADDRESS);
    }

    /// <summary>
    /// The irregular shaped glass surcharges are one of the permanent glazing tables.
    /// </summary>
    public virtual void OpenIrrShapedGlassPicker(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        // The irregular shape picker lists records of the permanent glazing tables type.
        OpenDbPicker(currentDbId, CCS_pt_type.PT_PERMANENT_GLAZING_TABLES);
    }

    public virtual void OpenColorIdPicker(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        OpenDbPicker(currentDbId, CCS_pt_type.CCS_COLORS_RAL);
    }

    /// <summary>
    /// A composite's panel is another glass or panel table.
    /// </summary>
    public virtual void OpenPanelPicker(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        // Lists glass tables, the same type as this record.
        OpenDbPicker(currentDbId, CCS_pt_type.CCS_GLASS_TABLE);
    }

    /// <summary>
    /// The surface finish picker; with dual colours the finishes show both sides' colours (the
    /// kernel's picker shows them as it lists them).
    /// </summary>
    private void OpenDbSurfaceFinishPicker(HN_DbIDModel currentDbId, IntPtr parentHandle, bool displayDualColors, object filter)
    {
        OpenDbPicker(currentDbId, CCS_pt_type.CCS_SURFACE_FINISH);
    }

    /// <summary>
    /// Opens the record of the id in the program's editor (from the tree, as the history does).
    /// </summary>
    private void EditObject(HN_DbIDModel currentDbId, CCS_pt_type type, IntPtr parentHandle, bool modal)
    {
        // Does nothing without a code or without the manager's tree. Otherwise the record is
        // looked up by code and type among the tree's nodes.
        if (currentDbId == null || string.IsNullOrEmpty(currentDbId.Code) || m_pManager.TreeViewGroup == null)
            return;
        m_pManager.EditItemFromHistory(m_pManager.TreeViewGroup.Nodes, currentDbId.Code, type);
    }

    /// <summary>
    /// The kernel works the prices of the glass table out again from the supplier's list (or, by
    /// the inclusive price, from the comprehensive price); the model then reads them back.
    /// </summary>
    public virtual unsafe bool UpdatePricesInModel(BRANEREN_GlassTableModel model, IntPtr parentHandle)
    {
        // Only an HN_GlassTableModel has a native table. Any other model, or a failed kernel
        // update, returns false and leaves the model as it was. This method passes false; the
        // inclusive price version passes true.
        HN_GlassTableModel glassTable = model as HN_GlassTableModel;
        if (glassTable == null || !Module1.HM_GlassTable_UpdatePrices(glassTable.GetNativeGlassTable(), false))
            return false;
        glassTable.FromNative(glassTable.GetNativeGlassTable());
        return true;
    }

    public virtual unsafe bool UpdatePricesInModelByInclusivePrice(BRANEREN_GlassTableModel model, IntPtr parentHandle)
    {
        HN_GlassTableModel glassTable = model as HN_GlassTableModel;
        if (glassTable == null || !Module1.HM_GlassTable_UpdatePrices(glassTable.GetNativeGlassTable(), true))
            return false;
        // The model reads the prices back only after a successful update.
        glassTable.FromNative(glassTable.GetNativeGlassTable());
        return true;
    }

    /// <summary>
    /// The glass table's code and description.
    /// </summary>
    public virtual void EditBaseInformation()
    {
        // The caption falls back to empty text when TypeOfGlass is null.
        System.Windows.Forms.MessageBox.Show(Code + Environment.NewLine + Description, TypeOfGlass ?? "", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// The complete description in the string editor; the edited text, or the input when cancelled.
    /// </summary>
    public virtual string EditCompleteDescription(string input)
    {
        var editor = new Presentation.WPF.Dlg_WPF_StringEditor(input, Description);
        // Only an explicit true from ShowDialog takes the edited text; anything else returns the
        // input unchanged.
        return editor.ShowDialog() == true ? editor.CurrentValue : input;
    }

    public virtual void EditCompleteDescription()
    {
        // Does nothing until the model has been read.
        if (_glassTableModel != null)
            _glassTableModel.CompleteDescription = EditCompleteDescription(_glassTableModel.CompleteDescription);
    }

    /// <summary>
    /// The program's help, at the table's topic.
    /// </summary>
    public virtual void ShowHelpDialog(string tableName, IntPtr parentHandle)
    {
        // Looks tableName up in the keyword index of the help file in the program's startup
        // folder.
        Help.ShowHelp(null, System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Ccs.chm"), HelpNavigator.KeywordIndex, tableName);
    }

    public virtual void EditGlassSupplierAddresPicker(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        EditObject(currentDbId, CCS_pt_type.CCS_SUPP_GLASS_ADDRESS, parentHandle, false);
    }

    public virtual void EditColorObject(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        EditObject(currentDbId, CCS_pt_type.CCS_COLORS_RAL, parentHandle, false);
    }

   public virtual void EditSurfaceFinish(HN_DbIDModel currentDbId, IntPtr parentHandle)
    {
        // Passes modal as true, while the supplier and colour editors pass false.
        EditObject(currentDbId, CCS_pt_type.CCS_SURFACE_FINISH, parentHandle, true);
    }

    public virtual unsafe void OpenSurfaceFinishPicker(HN_DbIDModel currentDbId, IntPtr parentHandle, [MarshalAs(UnmanagedType.U1)] bool displayDualColors)
    {
        OpenDbSurfaceFinishPicker(currentDbId, parentHandle, displayDualColors, null);
        GC.KeepAlive(this);
    }  

	public override int GetImageIndexWithLockCheck()
	{
        // Icon index for the article type. A type not listed gets 52, the same as glass, while the
        // static version below returns -1 for it.
        switch (_fixedGlazingArticleType)
	    {
            case fixed_glazing_article.FROMFFT_GLASS:
				return 52;
            case fixed_glazing_article.FROMFFT_PANEL:
				return 53;
            case fixed_glazing_article.FROMFFT_DOOR_PANEL:
				return 51;
            case fixed_glazing_article.FROMFFT_METAL_SHEET:
				return 50;
            case fixed_glazing_article.FROMFFT_COMPOSITE:
				return 60;
			default:
				return 52;
		}
	}

	/// <summary>
	/// Same indexes as the instance method, but -1 for a type not listed, so a caller can tell that
	/// case apart.
	/// </summary>
	public static int GetImageIndexByFixedGlazingArticle(fixed_glazing_article fixedGlazingArticle)
	{
		switch (fixedGlazingArticle)
		{
			case fixed_glazing_article.FROMFFT_GLASS:
				return 52;
            case fixed_glazing_article.FROMFFT_PANEL:
				return 53;
            case fixed_glazing_article.FROMFFT_DOOR_PANEL:
				return 51;
            case fixed_glazing_article.FROMFFT_METAL_SHEET:
				return 50;
            case fixed_glazing_article.FROMFFT_COMPOSITE:
				return 60;
			default:
				return -1;
		}
	} 

    /// <summary>
    /// disposing true means an explicit Dispose and false means finalisation. The native object is closed
    /// on both paths, and base.Dispose runs even if closing throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The explicit path returns after its own base.Dispose(true), so the finalise path below
		// never runs after it.
		if (disposing)
		{
		    try
		    {
		        CloseOnDispose();
		    }
		    finally
		    {
		        base.Dispose(true);
		    }
		    return;
		}
        
	    // On finalisation, the native object is closed as well, and then the base disposes with
	    // false.
	    try
	    {
	        CloseOnFinalize();
	    }
	    finally
	    {
	        base.Dispose(false);
	    }
	}
}
