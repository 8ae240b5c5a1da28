using Kernel;
using LibraryWU;
using Kernel.dotnet.MemoryBuffer;
using Ccs;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using std;
using HDialogControllers;
using MelneRen;
using HDialogsView;
using CcsView;
using HDrawingGeneratorContainer;
using HDialogs;
using System.Drawing;
using HDialogs.Drawing;

namespace Ccs
{
  /// <summary>
  /// Represents the HN_Drawing class.
  /// This class is the envelope of the HP_drawing object.
  /// </summary>
  public partial class HN_Drawing : HN_EditedObject
  {
    #region Attributes
    /// <summary>
    /// Test flags
    /// </summary>
    bool _isTitleBlockOrFrame = false;

    /// <summary>
    /// The genuine CCS object
    /// </summary>
    protected unsafe HP_Drawing* m_PDrawing;

    /// <summary>
    /// Drawing model associated to this structure
    /// </summary>
    private HDialogsDataModels.HN_DrawingModel _drawingModel = null;

    /// <summary>
    /// 
    /// </summary>
    private HN_DrawingController _drawingController;

    /// <summary>
    /// 
    /// </summary>
    private Dlg_WU_DrawingEditor _drawingEditor = null;


    #endregion

    #region Override Methods
    /// <summary>
    /// 
    /// </summary>
    protected override void InitLocalForm()
    {
      // A new editor is made on every call, and the form is cleared so the LocalForm getter
      // rebuilds it around this editor.
      _drawingEditor = new Dlg_WU_DrawingEditor();
      m_LocalForm = null; // To prevent unnecessary error, we force en exception as soon as this object is merely deferenced.

      base.InitLocalForm();
    }
    #endregion

    #region Methods
    /// <summary>
    /// Allow the user to define the position of an object in the scene with the mouse click
    /// </summary>
    /// <param name="a"></param>
    protected unsafe H_Point2D* CalculateInsertPoint(H_Point2D* a)
    {
      float x, y;
      // The insert point is the current mouse position on the editor scene, so the editor must
      // exist first.
      PointF position = _drawingEditor.GetCurrentMouseOnScene();

      y = position.Y;
      x = position.X;

      Module1.Drw_SetH_Point2D(a, x, y);

      GC.KeepAlive(this);
      return a;
    }

    protected void OnSceneClick()
    {
      
    }

    /// <summary>
    /// Hands the native text to the rich text editor, which works on it in place.
    /// </summary>
    protected unsafe void EditCurrentText(std.da* currText)
    {
      // Call method in HForms
      Module1.EditRTFString(currText);

      GC.KeepAlive(this);
    }
    #endregion

    #region Constructors & Destructor
    /// <summary>
    /// Create a new Drawing in dedicated work unit, and add it in the set of drawings in document.
    /// </summary>
    /// <param name="aCode">Code of the new drawing.</param>
    /// <param name="aDescription">Description of the new drawing.</param>
    /// <param name="aManager">Reference on managed document.</param>
    public unsafe HN_Drawing(String aCode, String aDescription, HN_Manager aManager) :
      base(aCode, null, aDescription, CCS_pt_type.eDrawingType, aManager)
    {
      // If the body throws, the finally disposes the base part so no half-built wrapper stays
      // registered.
      bool tst = false;
      try
      {
        _drawingModel = null;
        _drawingEditor = null;

        m_PDrawing = null;
            tst = true;
        }
        finally
        {
            if (!tst) { base.Dispose(true); }
        }
        return;
    }
        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

    #endregion
    /// <summary>
    /// 
    /// </summary>
    public bool Editing
    {
      // Always true, whatever state the wrapper is in.
      get { return true; }
    }

    /// <summary>
    /// 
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
    /// 
    /// </summary>
    /// <summary>
    /// The drawing's model: the native drawing with the scene it is edited in.
    /// </summary>
    public override unsafe bool ReadPropertyFromCCSObject()
    {
      if (m_PDrawing == null)
        return false;
      _drawingModel?.Dispose();
      _drawingModel = new HDialogsDataModels.HN_DrawingModel(m_PDrawing);
      return true;
    }

    /// <summary>
    /// The editor made by InitLocalForm, joined to the drawing's model through a controller and
    /// embedded in the manager's panel.
    /// </summary>
    public override unsafe IDlg_WU_ManagedAncestor LocalForm
    {
      get
      {
        if (m_LocalForm == null && _drawingEditor != null)
        {
          if (_drawingModel == null && !ReadPropertyFromCCSObject())
            return null;
          if (_drawingController == null)
            _drawingController = new HN_DrawingController(_drawingModel, null);
          _drawingController.SetIsTitleBlockOrFrame(_isTitleBlockOrFrame);
          _drawingEditor.SetPresenter(_drawingController);
          _drawingEditor.SetModel(_drawingModel);
          _drawingEditor.BindToModel(_drawingModel);
          m_LocalForm = new Dlg_WU_EmbededControl(m_pManager, _drawingEditor, "DRAWING_GENERATOR");
        }
        return m_LocalForm;
      }
    }

    public override void InitAndEnableLocalForm(bool enable)
    {
      InitLocalForm();

      // The editor's ribbon tab is added each time the panel is set up; Close removes it.
      m_pManager.AddRibbonTab(_drawingEditor.GetRibbonTab());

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
      return (PermanentData*)m_PDrawing;
    }

    /// <summary>
    /// Set Hard points object 
    /// </summary>
    /// <returns></returns>
    public override unsafe void SetHPObject(PermanentData* ccs)
    {
      m_PDrawing = (HP_Drawing*)ccs;
    }

    /// <summary>
    /// Fills the FDC properties of the drawing class by copying the values stored in the CCS object.
    /// </summary>
    /// <param name="A_Error"></param>
    /// <returns></returns>
    public override unsafe bool PostOpenCCSObject(H_Error* A_Error)
    {
      // Properties are read only when the open produced a native object.
      if (m_PDrawing != null)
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

        // The ribbon tab is added before the panel is enabled, so the editor tools are there as
        // editing starts.
        m_pManager.AddRibbonTab(_drawingEditor.GetRibbonTab());

        if (LocalForm != null)
        {
          ((UserControl)LocalForm).Enabled = true;
          (LocalForm as Dlg_WU_EmbededControl).EnabledDisabledControls(true);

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

      // Only runs when a controller exists, since DisableTitleBlocksProperties uses it without
      // checking.
      if (_drawingController != null)
      {
        DisableTitleBlocksProperties(false);
      }

      // Keeps the properties from disappearing after save, SaveAs or Close
      if (_drawingEditor != null)
      {
        // Set before the tab is removed, so removing it does not raise a save prompt.
        m_pManager.DoNotAskToSavePD = true;
        m_pManager.RemoveRibbonTab(_drawingEditor.GetRibbonTab());
        // Remove all the references to the controls to be able to destroy them
        {
          // Clear the ribbon tab items
          Dlg_WU_DrawingEditor parent1stLevel = _drawingEditor;
          if (parent1stLevel != null)
          {
            HDialogs.Drawing.IRibbonTab parent2ndLevel = parent1stLevel.GetRibbonTab();
            // The submenus are the items in the Panel
            Control.ControlCollection col = parent2ndLevel.GetRibbonTabItem().Panel.Controls;
            // The panel's child controls are cleared and the editor is unbound from its property
            // and model so nothing still holds them when they are disposed below.
            col.Clear();
          }

          _drawingEditor.SetProperty(null);
          _drawingEditor.BindToModel(null);
        }
        
      }


      // Native object first, then base close, then model, editor and controller in that order;
      // each field is cleared so a second Close skips it.
      CloseCCSObject();
      base.Close();
      if (_drawingModel != null)
      {
        _drawingModel.Dispose();
      }
      _drawingModel = null;

      if (_drawingEditor != null)
      {
        _drawingEditor.Dispose();
      }
      _drawingEditor = null;

      if (_drawingController != null)
      {
        _drawingController.Dispose();
      }
      _drawingController = null;

    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public override E_DB_ACCESS View()
    {
      // View opens without edit access, and the object stays open afterwards, unlike
      // OpenAndReadObjectForEdit.
      E_DB_ACCESS status = OpenCCSObjectFromDB(false);
      if (status != E_DB_ACCESS.eOK)
        return status;

      InitLocalForm();

      if (LocalForm != null)
      {
        ((UserControl)LocalForm).Enabled = false;
        (LocalForm as Dlg_WU_EmbededControl).EnabledDisabledControls(false);
      }

      GC.KeepAlive(this);
      return E_DB_ACCESS.eOK;
    }

    /// <summary>
    /// This method SHOULD NEVER BE CALLED without protection
    /// </summary>
    /// <returns></returns>
    public override bool WritePropertyToCCSObject()
    {
      // Writes nothing and always reports success.
      return true;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="disable"></param>
    public void DisableTitleBlocksProperties(bool disable)
    {
      // Throws if no controller has been set; callers must check first, as Close does.
      _drawingController.DisableTitleBlocksProperties(disable);

      // MAD_TITLE_BLOCK state change assure new TitleBlocck populate input file value
      // Prevent for deny changes if current drawing is titleBlock
      // Especially MAD_TITLE_BLOCK state switch at the end of DB generate
      _drawingController.SetIsTitleBlockOrFrame(true);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Close CCS object.
    /// </summary>
    public unsafe void CloseCCSObject()
    {
      if (m_PDrawing != null)
      {
        // Release with the lock specification, then drop the lock level, then clear the pointer so
        // a second call does nothing.
        Module1.ptObject_ReleaseWithLock((PtObject*)m_PDrawing,m_pLockSpec );
        Module1.ptObject_DecrementLockLevel((PtObject*)m_PDrawing, null);
        m_PDrawing = null;
      }
    }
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
