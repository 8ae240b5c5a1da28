using System;
using System.Runtime.InteropServices;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Database;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Sg3D;
using Kernel.dotnet.ParametricBlocks;
using Ccs;


public partial class HN_Material : HN_EditedObject
{
	/// <summary>
	/// Initialization in the constructor
	/// </summary>
	unsafe void Init()
	{
		_pMaterial = null;
		_density = 0f;
		_youngModulus = 0.0;
		_resistance = 0.0;
		_thermalExpansion = 0.0;
		_poisson = 0.0;
		_mappedToDbID = "";
		
		_isMaterialGroupGlass = 0;
		_isMaterialGroupPanel = 0;
		_isMaterialGroupPanelGap = 0;
		_isMaterialGroupPieceArticle = 0;
		_isMaterialGroupLengthArticle = 0;
		
		_gabiCode = "";
		_materialDrawingId = "";
	}


	protected override void InitLocalForm()
	{
		base.InitLocalForm();
	}


	/// <summary>
	/// Constructor of the mfc Ccs object from its attributes
	/// </summary>
	/// <param name="aCode"></param>
	/// <param name="aDescription"></param>
	/// <param name="aManager"></param>
	public HN_Material(string aCode,
					string aDescription,
					HN_Manager aManager)
	: base(aCode, null, aDescription, CCS_pt_type.mph_material, aManager) {
		// If Init throws, the base object is disposed before the exception leaves the constructor.
		bool success = false;
		try
		{
			Init();
			success = true;
		}
		finally
		{
			if (!success)
			{
				base.Dispose(true);
			}
		}
	}


	/// <summary>
	/// Define local form to edit material data
	/// </summary>
	public override IDlg_WU_ManagedAncestor LocalForm
	{
		// The form is created on first access and reused afterwards. It is bound to this object
		// and to m_pManager as they are at that moment.
		get
		{
			if (m_LocalForm == null)
			{
				m_LocalForm = new Dlg_WU_Material(this, m_pManager);
			}
			return m_LocalForm;
		}
	}

	/// <summary>
	/// Edit material data
	/// </summary>
	public override E_DB_ACCESS Edit()
	{
		// Order matters: open for edit, copy native values into the fields, then prepare the form.
		// Without a form, base.Edit is skipped but DB_OK is still returned.
		E_DB_ACCESS dbResult = OpenCCSObjectFromDB(true);
		if (dbResult == E_DB_ACCESS.DB_OK)
		{
			//
			// Read data from CCS objet
			//
			ReadPropertyFromCCSObject();
			
			//
			// Initialize local form
			//
			InitLocalForm();
			if (m_LocalForm != null)
			{
				((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
				((Dlg_WU_Material)LocalForm).EnabledDisabledControls(true);
				//
				// Call default edit process, that will update database and lock objects.
				//
				base.Edit();
			}
		}
		return dbResult;
	}

	/// <summary>
	/// Open (with view or edit mode), read hp object and keep memory
	/// </summary>
	/// <param name="viewMode"> If true, view mode, else edit mode </param>
	/// <returns>Database error code</returns>
	public override E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
	{
		E_DB_ACCESS dbResult;
		// 1 means edit and 0 means view. It only decides the flag passed to OpenCCSObjectFromDB.
		byte dbEdit = (byte)(viewMode ? 0 : 1);
		
		//
		// Open object
		//
		dbResult = OpenCCSObjectFromDB(dbEdit != 0);
		// On success the values are always read. Edit mode keeps the native object open and
		// registers it in change history, while view mode closes it right away. On failure nothing
		// is read or registered, and the error code is returned.
		if (dbResult == E_DB_ACCESS.DB_OK)
		{
			//
			// Initialize dialog if not already done
			//
			ReadPropertyFromCCSObject();
			
			//
			// if we are in edit mode, the object will be added to change history
			// else it is closed
			//
			if (viewMode == false)
			{
				AddMfcObjectInHistory();
			} // if (viewMode == false)
			else
			{
				CloseCCSObject();
			} // if (viewMode == true)
		} // if (dbResult == DB_OK)
		else
		{
			//
			// Error during opening: we do not need to catalog this object
			//
		}
		return dbResult;
	}

	/// <summary>
	/// Define read frame access mode
	/// </summary>
	/// <param name="enable"> if true, open frame in read mode </param>
	public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.U1)] bool enable)
	{
		//
		// Initialize frame
		//
		InitLocalForm();
		
		//
		// Set frame modification access mode
		//
		Dlg_WU_Material theForm = (Dlg_WU_Material)LocalForm;
		// Enabled is assigned only when it changes, but the per-control enabling always runs.
		if (theForm.Enabled != enable)
		{
			theForm.Enabled = enable;
		} // if (theForm.Enabled != enable)
		theForm.EnabledDisabledControls(enable);
		
		GC.KeepAlive(this);
	} // InitAndEnableLocalForm



	/// <summary>
	/// Get a pointer to the basic CCS object
	/// </summary>
	/// <returns>the pointer</returns>
	public override unsafe PermanentData* GetHPObject()
	{
		// This is a plain pointer reinterpretation, so a null material yields null.
		return (PermanentData*)_pMaterial; // HP_Material* -> PermanentData*
	}


	/// <summary>
	/// Initialize the class pointer with a basic CCS object
	/// </summary>
	/// <param name="ccs">the pointer</param>
	public override unsafe void SetHPObject(PermanentData* ccs)
	{
		// The type is not checked; the caller must pass a material object.
		_pMaterial = (HP_Material*)ccs; // PermanentData* -> HP_Material*
	}


	/// <summary>
	/// Called by H_Manager object after BDD opening
	/// This function must also read frame data from HP_Material, to used them with the frame memory copy
	/// </summary>
	/// <returns> true if everything was correct</returns>
	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool PostOpenCCSObject(H_Error* A_Error)
	{
		// Returns false when no native material is attached. In that case the fields keep their
		// previous values.
		if (_pMaterial != null)
		{
			//
			// Initialize data
			//
			ReadPropertyFromCCSObject();
			
			return true;
		} /* if (_pMaterial != NULL) */
		return false;
	} // PostOpenCCSObject


	/// <summary>
	/// Create a memory buffer which containts local datas
	/// </summary>
	/// <returns>the memory buffer (to delete after)</returns>
	public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
	{
		return  GenerateMaterialMemoryBuffer( useCompare);
	}


	/// <summary>
	/// Open a CCS object in memory only
	/// </summary>
	/// <param name="A_Error"> To receive error code </param>
	/// <returns> Database error code </returns>
	public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
	{
		return  OpenMaterialFromMemory( A_Error);
	}


	/// <summary>
	/// Indicate if this Mfc shares the basic CCS objects with its history copy
	/// </summary>
	/// <returns>true if CCS objects is the original one</returns>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool MustUseOriginalHPObject()
	{
		// Always true for materials, so the history copy shares the native object instead of
		// holding its own.
		return true;
	}

	/// <summary>
	/// Called by H_Manager object when destructing
	/// </summary>
	public override void Close()
	{
		// The native object is closed before the base close runs.
		CloseCCSObject();
		base.Close();
	}


	/// <summary>
	/// Function to display all objects in tree
	/// </summary>
	/// <returns></returns>
	public override E_DB_ACCESS View()
	{
		// Opens in view mode, copies the values, then closes the native object at once, so only
		// the managed fields remain. The form is shown disabled. DB_OK is returned only on
		// success; otherwise the open error is returned.
		E_DB_ACCESS result = OpenCCSObjectFromDB(false);
		if (result == E_DB_ACCESS.DB_OK)
		{
			ReadPropertyFromCCSObject();
			CloseCCSObject();
			InitLocalForm();
			if (m_LocalForm != null)
			{
				((System.Windows.Forms.UserControl)LocalForm).Enabled = false;
				((Dlg_WU_Material)LocalForm).EnabledDisabledControls(false);
			}
			GC.KeepAlive(this);
			return E_DB_ACCESS.DB_OK;
		}
		return result;
	}


	/// <summary>
	/// GabiCode property access
	/// </summary>
	/// <param name="A_sGabiCode"> Gabi Code value </param>
	/// <returns></returns>
	public void SetGabiCode(string A_sGabiCode)
	{
		_gabiCode = A_sGabiCode;
	}


	/// <summary>
	/// GabiCode property access
	/// </summary>
	/// <returns>Gabi Code value</returns>
	public string GetGabiCode()
	{
		return _gabiCode;
	}


	public void SetDensity(double A_iDensity)
	{
		_density = A_iDensity;
	}

	public double Density()
	{
		return _density;
	}


	public void SetYoungModulus(double A_dYoungModulus)
	{
		_youngModulus = A_dYoungModulus;
	}


	public double YoungModulus()
	{
		return _youngModulus;
	}


	public void SetResistance(double A_dResistance)
	{
		_resistance = A_dResistance;
	}


	public double Resistance()
	{
		return _resistance;
	}


	public void SetThermalExpansion(double A_dThermalExpansion)
	{
		_thermalExpansion = A_dThermalExpansion;
	}


	public double ThermalExpansion()
	{
		return _thermalExpansion;
	}


	public void SetPoisson(double A_dPoisson)
	{
		_poisson = A_dPoisson;
	}


	public double Poisson()
	{
		return _poisson;
	}


	/// <summary>
	/// Returns the caller's pointer in both branches. With no native material the flags are set to
	/// zero.
	/// </summary>
	public unsafe H_Flags32* GetFlags(H_Flags32* a)
	{
		if (_pMaterial != null)
		{
			NativeMethods.GetMaterialFlags(_pMaterial, a);
			GC.KeepAlive(this);
			return a;
		}
		else
		{
			NativeMethods.InitFlags32(a, 0U);
			GC.KeepAlive(this);
			return a;
		}
	}


	public void SetIsMatGrpGlass(int val)
	{
		_isMaterialGroupGlass = val;
	}


	public int IsMatGrpGlass()
	{
		return _isMaterialGroupGlass;
	}


	public void SetIsMatGrpPanel(int val)
	{
		_isMaterialGroupPanel = val;
	}


	public int IsMatGrpPanel()
	{
		return _isMaterialGroupPanel;
	}


	public void SetIsMatGrpGlassGap(int val)
	{
		_isMaterialGroupGlassGap = val;
	}


	public int IsMatGrpGlassGap()
	{
		return _isMaterialGroupGlassGap;
	}


	public void SetIsMatGrpPanelGap(int val)
	{
		_isMaterialGroupPanelGap = val;
	}


	public int IsMatGrpPanelGap()
	{
		return _isMaterialGroupPanelGap;
	}


	public void SetIsMatGrpPieceArticle(int val)
	{
		_isMaterialGroupPieceArticle = val;
	}


	public int IsMatGrpPieceArticle()
	{
		return _isMaterialGroupPieceArticle;
	}


	public void SetIsMatGrpLengthArticle(int val)
	{
		_isMaterialGroupLengthArticle = val;
	}


	public int IsMatGrpLengthArticle()
	{
		return _isMaterialGroupLengthArticle;
	}


	public void SetMaterialIndex(int idx)
	{
		_materialIndex = idx;
	}


	public int GetMaterialIndex()
	{
		return _materialIndex;
	}


	public void SetMaterialType(material_type type)
	{
		_materialType = type;
	}


	public material_type GetMaterialType()
	{
		return _materialType;
	}


	public string GetMappedToDbID()
	{
		return _mappedToDbID;
	}


	public void SetMappedToDbID(string mappedToDbID)
	{
		_mappedToDbID = mappedToDbID;
	}


	public string GetMaterialDrawingId()
	{
		return _materialDrawingId;
	}


	public void SetMaterialDrawingId(string matrialDrawingId)
	{
		_materialDrawingId = matrialDrawingId;
	}


	/// <summary>
	/// This function allows to access to the MFC material from the CCS objest
	/// </summary>
	/// <returns></returns>
	public unsafe H_Gaz* GetGaz()
	{
		H_Gaz* gaz = NativeMethods.GetMaterialGaz(_pMaterial);
		GC.KeepAlive(this);
		return gaz;
	}

	//
	// Protected Data
	//
	/// <summary>
	/// The memory image of the permanent material, made by the kernel; opening from it reads the
	/// properties as after any open.
	/// </summary>
	private unsafe H_MemoryBufferWriter* GenerateMaterialMemoryBuffer(bool useCompare)
	{
		return (H_MemoryBufferWriter*)Module1.GeneratePermanentDataMemoryBuffer((PermanentData*)_pMaterial, useCompare);
	}

	private unsafe E_DB_ACCESS OpenMaterialFromMemory(H_Error* A_Error)
	{
		return base.OpenCCSObjectFromMemory(A_Error);
	}

	unsafe HP_Material* _pMaterial;

	string _gabiCode;
	string _gabiCode2;
	string _epdgroupName;

	double _density;
	double _youngModulus;
	double _resistance;
	double _thermalExpansion;       // Coefficient of thermal expansion
	double _poisson;                // Coefficient de poisson

	int _isMaterialGroupGlass;      // If Material is Glass, Min, Max, or Moyenne value defining this material (exists for article with multiple glasses)
	int _isMaterialGroupPanel;
	int _isMaterialGroupGlassGap;
	int _isMaterialGroupPanelGap;
	int _isMaterialGroupPieceArticle;
	int _isMaterialGroupLengthArticle;
	int _materialIndex;             // used to track material when is used with an article through an EPD, Plus4, or CCO file
	material_type _materialType;    // used to track material when is used with an article through an EPD, Plus4, or CCO file
	string _mappedToDbID;           // used to track material when is used with an article through an EPD, Plus4, or CCO file
	string _materialDrawingId;      // used to track material when is used with an article through an EPD, Plus4, or CCO file
}
