using Kernel;
using LibraryWU;
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Windows.Forms;
using HDialogsControllers;
using HDialogs.Hatch;
using HDialogs;
using DrariDor.Hatch;

namespace Ccs
{
  /// <summary>
  /// 
  /// </summary>
  public partial class HN_Hatch : HN_EditedObject
  {
    /// <summary>
    /// The genuine CCS object
    /// </summary>
    unsafe private HP_Hatch* m_Hatch = null;

      private Dlg_WU_HatchEditor _hatchEditor;
    private HDialogsDataModels.HN_HatchModel _hatchModel;
    private HDialogsControllers.HN_HatchController _hatchController;
    /// <summary>
    ///As this class is aggregated in HN_HatchType, 
    ///this property is necessary as the parent class
    ///will work with "Init" method to avoid GDI problem
    ///(no one want to duplicate these properties in parent class!)
    /// </summary>
    protected override void InitLocalForm()
    {
      // new model instanciated here
      _hatchEditor = new Dlg_WU_HatchEditor();
      // Cleared so the LocalForm getter builds a new controller and panel around the editor just
      // created.
      m_LocalForm = null; // To prevent unnecessary error, we force en exception as soon as this object is merely deferenced.
      // The editor binds to the hatch's model, read from the record when not read yet.
      if (_hatchModel == null)
        ReadPropertyFromCCSObject();

      base.InitLocalForm();
    }


    #region Constructors / Destructor

    /// <summary>
    /// Create a new hatch object.
    /// </summary>    
    /// <param name="aCode">Code of the new object.</param>
    /// <param name="aDescription">Description of the new object.</param>
    /// <param name="aManager">Reference on managed document.</param>
    public unsafe HN_Hatch(String aCode, String aDescription, HN_Manager aManager) :
            base(aCode, "", aDescription, CCS_pt_type.eHatchType, aManager)
    {
            // If the body throws, the finally disposes the base part so no half-built wrapper
            // stays registered.
            bool tst = false;

      try
      {
        m_Hatch = (HP_Hatch*)null;
                tst = true;
            }
            finally
      {
                if (!tst) { base.Dispose(true); }
            }
            return;
        
    }

    #endregion

    #region Properties

    /// <summary>
    /// The hatch's model: the kernel's hatch of the record, with its code.
    /// </summary>
    public override unsafe bool ReadPropertyFromCCSObject()
    {
      if (m_Hatch == null)
        return false;
      _hatchModel?.Dispose();
      _hatchModel = new HDialogsDataModels.HN_HatchModel(Module1.HP_Hatch_GetHatch(m_Hatch), "", Code);
      var description = new HN_LanguageItemList();
      description.SetLanguageItemList(Module1.HP_Hatch_GetDescription(m_Hatch));
      _hatchModel.Description = description;
      return true;
    }

    /// <summary>
    /// The hatch's description, as its model holds it, goes into the record (the model's hatch is
    /// the record's own), and is the record's description in the lists.
    /// </summary>
    public override unsafe bool WritePropertyToCCSObject()
    {
      if (m_Hatch == null || !(_hatchModel?.Description is HN_LanguageItemList description))
        return false;
      Module1.H_LanguageItemList_Copy(Module1.HP_Hatch_GetDescription(m_Hatch), description.GetLanguageItemList());
      Description = description.GetTextInCurrentLanguage(false);
      return true;
    }

    /// <summary>
    /// </summary>
        public override IDlg_WU_ManagedAncestor LocalForm 
    {
      get
      {
        if (m_LocalForm == null)
        {
          // The controller is made together with the panel and gets the model field as it is at
          // that moment.
          _hatchController = new HN_HatchController(_hatchModel, _hatchEditor);
          m_LocalForm = new Dlg_WU_EmbededControl(m_pManager, _hatchEditor, "EDITOR");
        }
                return m_LocalForm;
      }
    }

    #endregion
        private void OnDispose()
        {
            
            // Copied to a local and cleared after, so a second dispose does not dispose the
            // controller twice.
            HDialogsControllers.HN_HatchController controller = _hatchController;
            if (controller != null)
            {
             controller.Dispose();
            }
           _hatchController = null;
        }

        private void OnFinalize()
        {
            
        }

    /// <summary>
    /// 
    /// </summary>
    public bool Editing
    {
      get { return true; }
    }

    #region Methods
    /// <summary>
    /// </summary>
    /// <param name="viewMode"></param>
    /// <returns></returns>
    public override E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
    {
      // View mode opens without edit access and closes straight after; edit mode keeps the object
      // open and records it in history.
      E_DB_ACCESS retour = OpenCCSObjectFromDB(!viewMode);
      if (retour == E_DB_ACCESS.eOK)
      {
        if (!viewMode)
          AddMfcObjectInHistory();
        else
          CloseCCSObject();
      }
      return retour;
    }

    /// <summary>
    /// </summary>
    /// <param name="enable"></param>
    public override void InitAndEnableLocalForm(bool enable)
    {
      InitLocalForm();

      Dlg_WU_EmbededControl userForm = (Dlg_WU_EmbededControl)LocalForm;
      if (userForm.Enabled != enable)
      {
        userForm.Enabled = enable;
      }
      userForm.EnabledDisabledControls(enable);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Get Hard points object 
    /// </summary>
    /// <returns></returns>
    public override unsafe PermanentData* GetHPObject()
    {
      return (PermanentData*)m_Hatch;
    }

    /// <summary>
    /// Set Hard points object 
    /// </summary>
    /// <returns></returns>
    public override unsafe void SetHPObject(PermanentData* ccs)
    {
      m_Hatch = (HP_Hatch*)ccs;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="A_Error"></param>
    /// <returns></returns>
    public override unsafe bool PostOpenCCSObject(H_Error* A_Error)
    {
      // Properties are read only when the open produced a native object.
      if (m_Hatch != null)
      {
        ReadPropertyFromCCSObject();
        return true;
      }

      return false;
    }

    public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare)
    {
      return GenerateTypedMemoryBuffer(useCompare);
    }

    public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
    {
      return OpenTypedCCSObjectFromMemory(A_Error);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public override E_DB_ACCESS Edit()
    {
      E_DB_ACCESS retour = OpenCCSObjectFromDB(true);
      if (retour == E_DB_ACCESS.eOK)
      {
        InitLocalForm();

        if (m_LocalForm != null)
        {
          ((UserControl)LocalForm).Enabled = true;
          (LocalForm as Dlg_WU_EmbededControl).EnabledDisabledControls(true);

          base.Edit();
        }
      }
      return retour;
    }

    /// <summary>The editor's input is valid when it can close: its code is not empty (the typed description then goes into the hatch's model).</summary>
    public override bool CheckValidityOfDialogInputData()
    {
      return _hatchEditor == null || _hatchEditor.CanClose();
    }

    public override void Save()
    {
      // Nothing is saved, to the base or to the database, unless the panel input is valid.
      if (CheckValidityOfDialogInputData())
      {
        base.Save();
        // The base save runs first, then the object is written to the database.
        SaveCCSObjectToDB();
      }

    }

    /// <summary>
    /// Release the resources of the edited object.
    /// </summary>
    public override void Close()
    {
      // Releases only the native object; the base close is not called and the panel is not
      // disposed.
      CloseCCSObject();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public override E_DB_ACCESS View()
    {
      // Opens nothing and returns the default value of the access status.
      return default(E_DB_ACCESS);
    }
    #endregion

    /// <summary>
    /// Close CCS object.
    /// </summary>
    public unsafe void CloseCCSObject()
    {
      // Release with the lock specification, then drop the lock level, then clear the pointer so a
      // second call does nothing.
      if (m_Hatch != null)
      {
        Module1.ptObject_ReleaseWithLock((PtObject*)m_Hatch, m_pLockSpec);
        Module1.ptObject_DecrementLockLevel((PtObject*)m_Hatch, null);
        m_Hatch = null;
      }
    }
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // True comes from Dispose and disposes the controller; false comes from the finalizer.
            // The base is disposed either way.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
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
                    this.OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }
}
