using Kernel;
using LibraryWU;
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Collections.Generic;

namespace Ccs
{
  public partial class HN_DynamicSelection : HN_EditedObject
  {
    #region Attributes
    /// <summary>
    /// The genuine CCS object
    /// </summary>
    unsafe HP_DynamicSelection* pDynSel;
    private String m_sFilters;
    private List<String> m_Choices;
    #endregion


    #region Override Methods
    /// <summary>
    /// Adds nothing of its own, so the panel is filled entirely by the base initialisation.
    /// </summary>
    protected override void InitLocalForm()
    {
      base.InitLocalForm();
      return;
    }
    #endregion


    #region Properties
        public String Filters
    {
            get { return m_sFilters; }
            set
      {
                m_sFilters = value;
      }
    }

        public List<String> Choices
    {
            get { return m_Choices; }
            set
      {
                m_Choices = value;
      }
    }
    #endregion

    #region Constructors & Destructor
    /// <summary>
    /// Create a new dynamic selection object in dedicated work unit, and add it in the set of dynamic selection
    /// </summary>
    /// <param name="aCode">Code of the new object.</param>
        /// <param name="aDescription">Description of the new object.</param>
    /// <param name="aManager">Reference on managed document.</param>
    public unsafe HN_DynamicSelection(String aCode, String aDescription, HN_Manager aManager) :
            base(aCode, "", aDescription, CCS_pt_type.eDynamicSelectionListType, aManager)
    {
            // Starts unopened; a null pointer is what CloseCCSObject, OnDispose and
            // PostOpenCCSObject test before touching the native object.
            pDynSel = null;
            bool tst = false;
            // If anything in the body throws, the finally disposes the base part so a half-built
            // wrapper holds nothing.
            try
      {
                Choices = new List<String>();
                tst = true;
            }
            finally
      {
                if (!tst) { base.Dispose(true); }
            }
            
            return;
    }

        private unsafe void OnDispose()
        {
            // Copied to a local and cleared after, so a second dispose finds null and does not
            // decrement the lock level twice.
            HP_DynamicSelection* dynSel = pDynSel;
            if (dynSel != null)
            {
                // Only the lock level is dropped here; the lock itself is released only by
                // CloseCCSObject.
                Module1.ptObject_DecrementLockLevel((PtObject*)dynSel, null);
                pDynSel = null;
            }
        }
        private void OnFinalize()
        {
            
        }

    #endregion
    public override IDlg_WU_ManagedAncestor LocalForm
    {
      get
      {
        // Created on first access and kept until Close disposes it and clears the field.
        if (m_LocalForm == null)
        {
          m_LocalForm = new Dlg_WU_DynamicData(this, m_pManager);
        }
        return m_LocalForm;
      }
    }

    #region Methods
    /// <summary>
    /// Open the MFC object in database for edit.
    /// If it has been possible to lock the database, initialize the local form and enable the controls
    /// </summary>
    /// <returns>The database access status</returns>
    public override E_DB_ACCESS Edit()
    {
      // Opens for edit; the panel is filled and enabled only when the database access returns eOK.
      E_DB_ACCESS retour = OpenCCSObjectFromDB(true);
      if (retour == E_DB_ACCESS.eOK)
      {
        InitLocalForm();

        // The panel is enabled and the base Edit runs only if a form already exists; the getter is
        // not used to create one here.
        if (m_LocalForm != null)
        {
          ((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
          (LocalForm as Dlg_WU_DynamicData).EnabledDisabledControls(true);

          base.Edit();
        }
      }
      return retour;
    }
    
    /// <summary>
    /// Release the resources of the edited object.
    /// </summary>
    public override void Close()
    {
      // The native object is released before the base close and before the panel is disposed.
      CloseCCSObject();
      base.Close();

      IDisposable tempForm = m_LocalForm as IDisposable;
      if (tempForm != null)
        tempForm.Dispose();
      m_LocalForm = null;
    }

    /// <summary>
    /// Open object in DB for consult only
    /// </summary>
    /// <returns>The database access status</returns>
    public override E_DB_ACCESS View()
    {
      // The panel is disabled before it is filled, so it never shows editable controls in view
      // mode.
      if (E_DB_ACCESS.eOK == OpenCCSObjectFromDB(true))
      {
        (LocalForm as System.Windows.Forms.UserControl).Enabled = false;
        InitLocalForm();
      }
      // Runs whatever the open returned, and eOK is always returned, so a failed open is not
      // reported to the caller.
      CloseCCSObject();

      return E_DB_ACCESS.eOK;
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

      Dlg_WU_DynamicData userForm = (Dlg_WU_DynamicData)LocalForm;
      if (userForm.Enabled != enable)
      {
        userForm.Enabled = enable;
      }
      userForm.EnabledDisabledControls(enable);

      // Keeps this wrapper reachable until the panel calls finish, so a finalizer cannot release
      // the native object during them.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Get Hard points object 
    /// </summary>
    /// <returns></returns>
    public override unsafe PermanentData* GetHPObject()
    {
      return (PermanentData*)pDynSel;
    }

    /// <summary>
    /// Set Hard points object 
    /// </summary>
    /// <returns></returns>
    public override unsafe void SetHPObject(PermanentData* ccs)
    {
      pDynSel = (HP_DynamicSelection*)ccs;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="A_Error"></param>
    /// <returns></returns>
    public override unsafe bool PostOpenCCSObject(H_Error* A_Error)
    {
      // A null pointer means the open did not produce an object; properties are read only when it
      // did.
      if (pDynSel != null)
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

    public override bool CheckValidityOfDialogInputData()
    {
      bool retour = true;

      IDlg_WU_ManagedAncestor tempForm;

      // Read from the field so that checking never creates a panel; with no panel the input counts
      // as valid.
      tempForm = m_LocalForm;
      if (tempForm != null)
      {
        retour = tempForm.CheckValidityOfDialogInputData();
      }

      GC.KeepAlive(this);
      return retour;
    }
    #endregion

    /// <summary>
    /// Close CCS object.
    /// </summary>
    public unsafe void CloseCCSObject()
    {
      // Release with the lock specification, then drop the lock level, then clear the pointer, so
      // a second call does nothing.
      if (pDynSel != null)
      {
        Module1.ptObject_ReleaseWithLock((PtObject*)pDynSel, m_pLockSpec);
        Module1.ptObject_DecrementLockLevel((PtObject*)pDynSel, null);
        pDynSel = null;
      }
    }
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // True comes from Dispose and releases the native lock; false comes from the finalizer
            // and leaves native state alone. The base is always disposed.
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
