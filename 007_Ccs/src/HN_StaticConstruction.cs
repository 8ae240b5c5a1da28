/*
 * Connects a native static construction record to an editor form driven by a managed model.
 * SetHPObject stores the native pointer and wraps it in a StaticConstruction model; the LocalForm
 * getter later builds, once, an interface factory over that model and the embedded-control form
 * that shows it, so SetHPObject has to run before the form is first requested. Edit and View open
 * the record from the database, for writing or only for reading, then initialize the form, and
 * View disables it; Close and Dispose close the native object.
 */
using System;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.StaticConstruction;
using Presentation.Winforms.Interface;
using Presentation.Winforms.Translation;
using Presentation.Winforms;
using Kernel.StaticConstruction.FrameworkHelper.CcsServices;
using Presentation.Model.Velranex;
using System.Runtime.ExceptionServices;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

public unsafe class HN_StaticConstruction : HN_EditedObject
{
	/// <summary>
	/// Set only by SetHPObject; while it is null, PostOpenCCSObject reports failure.
	/// </summary>
	HP_StaticConstruction* _pStaticConstruction;
	StaticConstruction _managedModel;
	/// <summary>
	/// Created together with the form in the LocalForm getter and read by
	/// CheckValidityOfDialogInputData.
	/// </summary>
	StaticConstructionInterfaceFactory _interfaceFactory;

	private void Init()
	{
        _pStaticConstruction = null;
		_interfaceFactory = null;
    }

    protected override void InitLocalForm()
    {
        base.InitLocalForm();
    }

	public HN_StaticConstruction(string aCode, string aDescription, HN_Manager aManager) : base(aCode, null, aDescription, CCS_pt_type.STCO, aManager)
    {
		bool initialized = false;
		try
		{
			Init();
			initialized = true;
		}
        finally
		{
			if (!initialized)
				base.Dispose(true);
        }
    }    

	public override Ccs.IDlg_WU_ManagedAncestor LocalForm
	{
		get
		{
			// Built only on first access, so the factory keeps the model that existed then; a
			// later SetHPObject creates a new model that an existing form does not see.
			if (m_LocalForm == null)
			{
				ICcsCaller caller = new HN_ConstructionStaticCcsCaller();
				_interfaceFactory = new StaticConstructionInterfaceFactory(_managedModel, caller);

				m_LocalForm = new Ccs.Dlg_WU_EmbededControl(m_pManager, _interfaceFactory);
			}
			return m_LocalForm;
		}
	}

		
	public override E_DB_ACCESS Edit()
    {
        // true opens the record for editing, whereas View passes false.
        E_DB_ACCESS result = OpenCCSObjectFromDB(true);
        if (result == E_DB_ACCESS.CCS_DB_OK)
        {
            InitLocalForm();            
        }
        return result;
    }

    public override void Close()
    {
        CloseCCSObject();
        
        base.Close();

        // The main window is told not to ask about saving. A record only selected, never opened,
        // has no form to disable (one made now would show a construction of no record).
        Ccs.Dlg_WF_Main.Manager.DoNotAskToSavePD = true;		
        (m_LocalForm as Ccs.Dlg_WU_EmbededControl)?.EnabledDisabledControls(false);
        // Keeps this object reachable until here, so the finalizer path of Dispose cannot close
        // the native record while the calls above still use it.
        GC.KeepAlive(this);
    }


	public override E_DB_ACCESS View()
    {
        E_DB_ACCESS result = OpenCCSObjectFromDB(false);
        
        if (result == E_DB_ACCESS.CCS_DB_OK)
        {
			ReadPropertyFromCCSObject();

			InitLocalForm();
            if (m_LocalForm != null)
            {
                ((UserControl)LocalForm).Enabled = false;
                ((Ccs.Dlg_WU_EmbededControl)LocalForm).EnabledDisabledControls(false);
            }
            GC.KeepAlive(this);
            return E_DB_ACCESS.CCS_DB_OK;
        }
        return result;
    }

	public override PermanentData* GetHPObject()
	{
		return (PermanentData*)_pStaticConstruction;
	}

	public override void SetHPObject(PermanentData* ccs)
	{
		_pStaticConstruction = (HP_StaticConstruction*)ccs;
		// The form's interface factory works on the managed model of this native construction.
		_managedModel = new StaticConstruction((H_StaticConstruction*)ccs);
	}
    

	public override bool PostOpenCCSObject(H_Error* A_Error)
    {
		if (_pStaticConstruction != null)
        {
			ReadPropertyFromCCSObject();

			return true;
		}
        return false;
	}

    public override void InitAndEnableLocalForm(bool enable)
    {
        InitLocalForm();
        Ccs.Dlg_WU_EmbededControl form = (Ccs.Dlg_WU_EmbededControl)LocalForm;
        if (form.Enabled != enable)
            form.Enabled = enable;
        form.EnabledDisabledControls(enable);
        GC.KeepAlive(this);
    }

	public override E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
	{
		E_DB_ACCESS result;

		// View mode opens read-only and closes straight after the read; edit mode keeps the record
		// open and adds it to the history.
		result = OpenCCSObjectFromDB(!viewMode);
		if (result == E_DB_ACCESS.CCS_DB_OK)
		{
			if (viewMode)
				CloseCCSObject();
			else
				AddMfcObjectInHistory();
		}
        return result;
	}

	public override H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare)
	{
		return base.GenerateMemoryBuffer(useCompare);
	}

	public override E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
	{
		return base.OpenCCSObjectFromMemory(A_Error);
	}

	public override bool CheckValidityOfDialogInputData()
    {
		// Input is accepted as long as the form's interface factory has not been disposed.
		return !_interfaceFactory.Disposed;
	}

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
		// Both paths close the native record, because the garbage collector does not release it;
		// each finally still runs the base disposal if closing throws.
		if (disposing)
		{
			try
			{
				CloseCCSObject();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				CloseCCSObject();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
