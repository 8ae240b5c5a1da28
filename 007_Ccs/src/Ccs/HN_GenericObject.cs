using System;
using Kernel;
using LibraryWU;
using Ccs;

namespace Ccs
{
  /// <summary>
  /// Represents the profile.
  /// </summary>
  public partial class HN_GenericObject : HN_EditedObject
  {
    #region Attributes
    /// <summary>
    /// The genuine CCS object
    /// </summary>
    private unsafe PermanentData* _ccs;

    #endregion

    /// <summary>
    ///As this class is aggregated in HN_ProfileType, 
    ///this property is necessary as the parent class
    ///will work with "Init" method to avoid GDI problem
    ///(no one want to duplicate these properties in parent class!)
    /// </summary>
    protected override void InitLocalForm()
    {
      base.InitLocalForm();
    }
    #region Constructors / Destructor

    /// <summary>
    /// 
    /// </summary>
    /// <param name="aCode"></param>
    /// <param name="aDescription"></param>
    /// <param name="aManager"></param>
    public HN_GenericObject(String aCode, String aDescription, HN_Manager aManager, CCS_pt_type type) : base(aCode, null, aDescription, type, aManager)
    {
    }
    #endregion
        private void OnDispose()
        {
            
        }

        private void OnFinalize()
        {
            
        }

    #region Properties

    /// <summary>
    /// </summary>
    public override IDlg_WU_ManagedAncestor LocalForm
    {
      get
      {
        if (m_LocalForm == null)
        {
          // Which panel is built depends on TypeObject; any type not listed in
          // CreateTypedLocalForm throws.
          CreateTypedLocalForm();
        }
        return m_LocalForm;
      }
    }

    #endregion

    #region Methods
    /// <summary>
    /// </summary>
    /// <returns></returns>
    public override E_DB_ACCESS Edit()
    {
      // Properties are read before the panel is filled, so the panel shows the stored values.
      E_DB_ACCESS retour = OpenCCSObjectFromDB(true);
      if (retour == E_DB_ACCESS.eOK)
      {
        ReadPropertyFromCCSObject();
        InitLocalForm();

        // The panel is enabled and the base Edit runs only if a form already exists.
        if (m_LocalForm != null)
        {
          ((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
          (LocalForm as Dlg_WU_MFC_Container).EnabledDisabledControls(true);

          base.Edit();
        }
      }
      return retour;
    }

    /// <summary>
    /// </summary>
    /// <param name="viewMode"></param>
    /// <returns></returns>
    public override E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
    {
      // View mode opens without edit access and closes straight after reading; edit mode keeps the
      // object open and records it in history.
      E_DB_ACCESS retour = OpenCCSObjectFromDB(!viewMode);
      if (retour == E_DB_ACCESS.eOK)
      {
        ReadPropertyFromCCSObject();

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

      Dlg_WU_MFC_Container userForm = (Dlg_WU_MFC_Container)LocalForm;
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
      return _ccs;
    }

    /// <summary>
    /// Set Hard points object 
    /// </summary>
    /// <returns></returns>
    public override unsafe void SetHPObject(PermanentData* ccs)
    {
      _ccs = ccs;
    }

    /// <summary>The kernel's object of this wrapper's type over the stored one (_ccs).</summary>
    private unsafe PermanentData* CreateTypedCCSPtObject()
    {
      return Module1.CreateTypedCCSPtObject(TypeObject, _ccs);
    }

    public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare)
    {
      // Buffers are built from a native object made for this wrapper's type, since the one field
      // can hold any type.
      return GenerateMemoryBuffer(CreateTypedCCSPtObject(), useCompare);
    }

    public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
    {
      return OpenCCSObjectFromMemory(CreateTypedCCSPtObject(), A_Error);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public override bool MustUseOriginalHPObject()
    {
      // Always true for this wrapper.
      return true;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="state"></param>
    public override void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
    {
      // Saves backup state only when a panel already exists, so saving never creates one.
      if (m_LocalForm != null)
        LocalForm.SaveBackupState(state);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Release the resources of the edited object.
    /// </summary>
    public override void Close()
    {
      CloseCCSObject();
      base.Close();

      DeleteDialog();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public override E_DB_ACCESS View()
    {
      // Read and closed before the panel is filled, so viewing leaves no lock behind; a failed
      // open is returned as is.
      E_DB_ACCESS status = OpenCCSObjectFromDB(false);
      if (status == E_DB_ACCESS.eOK)
      {
        ReadPropertyFromCCSObject();

        CloseCCSObject();
        InitLocalForm();
        if (m_LocalForm != null)
        {
          ((System.Windows.Forms.UserControl)LocalForm).Enabled = false;
          (LocalForm as Dlg_WU_MFC_Container).EnabledDisabledControls(false);
        }
        GC.KeepAlive(this);
        return E_DB_ACCESS.eOK;
      }
      else
      {
        return status;
      }
    }

    /// <summary>
    /// Implemented only to be compiled
    /// </summary>
    /// <returns></returns>
    public override bool ReadPropertyFromCCSObject()
    {
      // Reads nothing and always reports success.
      return true;
    }

    /// <summary>
    /// This method SHOULD NEVER BE CALLED without protection
    /// </summary>
    /// <returns></returns>
    public override bool WritePropertyToCCSObject()
    {
      return true;
    }

    /// <summary>
    /// 
    /// </summary>
    public void DeleteDialog()
    {
      // Disposes the panel and clears the field so the next LocalForm access builds a new one.
      IDisposable tempForm = m_LocalForm as IDisposable;
      if (tempForm != null)
        tempForm.Dispose();
      m_LocalForm = null;
    }

    private void CreateTypedLocalForm()
    {
      Dlg_WU_MFC_Container localForm = new Dlg_WU_MFC_Container(this, m_pManager);

      // One panel set-up per supported type; any other TypeObject throws an ArgumentException and
      // no form is stored.
      if (this.TypeObject == CCS_pt_type.eSurfaceInformationType)
        localForm.PrepareSurfaceDialog();
      else if (this.TypeObject == CCS_pt_type.eDrawingInformationType)
        localForm.PrepareDrawingDialog();
      else if (this.TypeObject == CCS_pt_type.eHatchInformationType)
        localForm.PrepareHatchDialog();
      else if (this.TypeObject == CCS_pt_type.eSceneType)
        localForm.PrepareSceneDialog();
      else if (this.TypeObject == CCS_pt_type.eLayoutType)
        localForm.PrepareLayoutDialog();
      else if (this.TypeObject == CCS_pt_type.eDonType)
        localForm.PrepareDonDialog();
      else if (this.TypeObject == CCS_pt_type.eProfileType)
        localForm.PrepareProfileDialog();
      else
        throw new ArgumentException();

      m_LocalForm = localForm;
    }

    #endregion
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // True comes from Dispose and false from the finalizer; the base is disposed either
            // way, even if the local step throws.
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
