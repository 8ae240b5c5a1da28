/*
 * Serves as the edit form for one job item (a construction): it fills its controls from the item,
 * shows the item's drawing and writes edits back before native construction editing runs. The
 * thumbnail area holds one child control at a time, chosen by the rendering mode: a wireframe or
 * realistic scene graph viewer, or the stored-image Drawing view. Clicks that open other tabs or
 * dialogs are queued with BeginInvoke, on the manager's main dialog or on this control, so they
 * run after the current handler returns. Message 0x462 re-initializes the cost and hour lists,
 * reloads the data and passes the same message on to the job's LocalForm. Status updates are sent
 * as window messages to the main dialog's handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;
using Kernel.dotnet.wrapper;

namespace Ccs
{
	public unsafe partial class Dlg_WU_Item : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{

        /// <summary>
        /// Casts Drawing through object, so a wrong runtime type is not caught at compile time and
        /// fails with InvalidCastException on first use; Init, UpdateDrawing, InitCsys and
        /// EditConstruction all depend on this view.
        /// </summary>
        public Dlg_WU_DrawView userControl1 { get { return (Dlg_WU_DrawView) (object) (Drawing); } }

        /// <summary>
        /// Init sets this back to null each time a construction is assigned.
        /// </summary>
        public HN_JobItemOptionRowList JobItemOptionRowList
        {
            get { return fJobItemOptionRowList; }
            set { fJobItemOptionRowList = value; }
        }

        public byte IsFastAccess
        {
            // Reads through CurrentItem, so it throws if no item has been assigned yet.
            get { return CurrentItem.IsFastAccess; }
        }

		public string CalcVarChoiceNameUser
		{
			// Filled by ReadIniFile from CALCULATION_VARIABLES / CALC_VARS_CHOICE_USER, with an
			// empty default passed when the key is absent.
			get { return calcVarChoiceNameUser; }
			set { calcVarChoiceNameUser = value; }
		}

		public string CalcVarChoiceNameSystem
		{
			// Filled by ReadIniFile from CALCULATION_VARIABLES / CALC_VARS_CHOICE_SYST, with an
			// empty default passed.
			get { return calcVarChoiceNameSystem; }
			set { calcVarChoiceNameSystem = value; }
		}

        //------------------------------
        public Dlg_WU_Item()
            : base()
		{
            // If any step fails, the partly built control is disposed and the exception is
            // rethrown with a bare throw, which keeps the original stack trace.
            try
            {
			    InitializeComponent();

			    System.Drawing.Size lMaxSize;
                // Sets the maximum size
                lMaxSize = dataGridViewAddCostsAndHours.MaximumSize;
                // Caps the width of both grids at the width of the left pane while keeping their
                // maximum height, so AutoSize can grow them but not make them wider than that
                // pane.
                lMaxSize.Width = SPLIT_Content.Panel1.Width;
                dataGridViewAddCostsAndHours.MaximumSize = lMaxSize;

                lMaxSize = dataGridViewAddArticles.MaximumSize;
                lMaxSize.Width = SPLIT_Content.Panel1.Width;
                dataGridViewAddArticles.MaximumSize = lMaxSize;

                dataGridViewAddCostsAndHours.AutoSize = true;
                dataGridViewAddArticles.AutoSize = true;

                InitializeSurfaceGlassCompletion();

                m_bTabCommentChecked = false; // just once

                // Everything above runs in every case; InitThermalStandaloneMod runs only when
                // Module1.IsForReal accepts the flag returned by GetForRealFlag.
                if (!Module1.IsForReal(Module1.GetForRealFlag()))
                    return;

                InitThermalStandaloneMod();

                
            }
            catch 
            {
                Dispose();
                
                throw;
            }
		}
        //------------------------------
		public virtual string GetDialogName()
		{
			// Base name; derived forms can override it.
			return "Job Item";
		}  
   
        //------------------------------

        private void OnDrawingGenButtonClick(object sender, EventArgs e)
		{
			// Queued on the main dialog so the tab opens after this click handler has returned, on
			// that dialog's UI thread.
			MFCallBack cbDelegate = new MFCallBack(OpenDrawingGenTab);
			Manager.DlgMain.BeginInvoke(cbDelegate);
		}

        private void OnMachiningButtonClick(object sender, EventArgs e)
        {
            MFCallBack cbDelegate = new MFCallBack(OpenMachiningTab);
            Manager.DlgMain.BeginInvoke(cbDelegate);
        }
        //------------------------------

		private void OnWireframeRenderingClick(object sender, EventArgs e)
		{
            // Choosing the mode that is already active does nothing, so the viewer is not rebuilt
            // again.
            if (meThumbnailRenderingSettingState != eSavedPictureType.ePIC_USE_WIREFRAME_ALWAYS)
            {
                meThumbnailRenderingSettingState = eSavedPictureType.ePIC_USE_WIREFRAME_ALWAYS;
                // A new viewer is created before any of its settings below are applied; every
                // setting after this line goes to that new instance.
                CreateSceneGraphViewer();

                renderingMenuStripButton.SelectItem(wireframeContextMenuItem);

                // The unsaved and the saved rendering state of the construction are both set to
                // the same mode.
                Module1.ConstructionNoSave_SetRenderingState(CurrentItem.Construction, eSavedPictureType.ePIC_USE_WIREFRAME_ALWAYS);
                Module1.Construction_SetRenderingState(CurrentItem.Construction, eSavedPictureType.ePIC_USE_WIREFRAME_ALWAYS);

                // Wireframe uses GDI+ with the zoom tool in place of the camera tool and without
                // the overlay buttons, which the realistic mode adds.
                sceneGraphViewer.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.GDIPlus;
                sceneGraphViewer.ShowCameraButtons = false;
                sceneGraphViewer.RemoveTool(cameraTool);
                sceneGraphViewer.AddTool(zoomTool);

                // Remove buttons
                sceneGraphViewer.RemoveButton(btnSaveView);
                sceneGraphViewer.RemoveButton(btnEdgeCode);
                sceneGraphViewer.RemoveButton(btnInfillCode);
                sceneGraphViewer.RemoveButton(btnInfillCompThickness);
                sceneGraphViewer.RemoveButton(btnInfillIndicators);

                // Clearing first leaves the viewer as the only child of the drawing panel.
                UsercontrolDrawing.Controls.Clear();
                UsercontrolDrawing.Controls.Add(sceneGraphViewer);

                userControl1.Refresh();
                refreshLabelConstructionView();
            }
		}
		//------------------------------
		private void OnRealisticRenderingClick(object sender, EventArgs e)
		{
			
			if (meThumbnailRenderingSettingState != eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS)
			{
                meThumbnailRenderingSettingState = eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS;
                CreateSceneGraphViewer();

                renderingMenuStripButton.SelectItem(realisticContextMenuItem);
                
                Module1.ConstructionNoSave_SetRenderingState(CurrentItem.Construction, eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS);
                Module1.Construction_SetRenderingState(CurrentItem.Construction, eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS);

                // The comparison is exact: "DIRECTX" or "XNA" selects DirectX, while "OPENGL" (the
                // default), "directx" or any other value selects OpenGL.
                string renderApi = Kernel.dotnet.HN_ConfigurationFile.GetINIString("3DFRAMEWORK", "RENDER_API", "OPENGL");

                if (renderApi == "DIRECTX" || renderApi == "XNA")
                {
                    sceneGraphViewer.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.DirectX;
                }
                else
                {
                    sceneGraphViewer.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL;
                }
                
                // Mirrors the wireframe branch: camera buttons are shown, the camera tool replaces
                // the zoom tool and the overlay buttons are added.
                sceneGraphViewer.ShowCameraButtons = true;
                sceneGraphViewer.RemoveTool(zoomTool);
                sceneGraphViewer.AddTool(cameraTool);

                // Add buttons
                sceneGraphViewer.AddButton(btnSaveView);
                sceneGraphViewer.AddButton(btnEdgeCode);
                sceneGraphViewer.AddButton(btnInfillCode);
                sceneGraphViewer.AddButton(btnInfillCompThickness);
                sceneGraphViewer.AddButton(btnInfillIndicators);

                UsercontrolDrawing.Controls.Clear();
                UsercontrolDrawing.Controls.Add(sceneGraphViewer);

                userControl1.Refresh();
                refreshLabelConstructionView();
            }
        }
        //------------------------------
        private void OnUseStoredImgClick(object sender, EventArgs e)
        {
            // No scene graph viewer is created here; the stored image is shown by putting the
            // Drawing view back as the panel's only child.
            if (meThumbnailRenderingSettingState != eSavedPictureType.ePIC_USE_SAVED_ALWAYS)
            {
                meThumbnailRenderingSettingState = eSavedPictureType.ePIC_USE_SAVED_ALWAYS;

                renderingMenuStripButton.SelectItem(storedImageMenuItem);

                Module1.ConstructionNoSave_SetRenderingState(CurrentItem.Construction, eSavedPictureType.ePIC_USE_SAVED_ALWAYS);
                Module1.Construction_SetRenderingState(CurrentItem.Construction, eSavedPictureType.ePIC_USE_SAVED_ALWAYS);

                UsercontrolDrawing.Controls.Clear();
                UsercontrolDrawing.Controls.Add(Drawing);

                userControl1.Refresh();
            }
        }
        //------------------------------

        private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only realistic mode filters the menu; in the other modes it always opens.
            if (meThumbnailRenderingSettingState == eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS) // Realistic mode
            {
                if (sceneGraphViewer.IsDragging) // If user is dragging the mouse, the menu won't open
                {
                    e.Cancel = true;
                    return;
                }

                // The menu location is in screen coordinates and is converted to the drawing
                // panel's client coordinates before hit-testing the viewer's overlay buttons; a
                // right-click on a button cancels the menu.
                Point menuLocation = (sender as ContextMenuStrip).Location;
                Point mouseCoordInGraphicPanel = UsercontrolDrawing.PointToClient(menuLocation);

                if (sceneGraphViewer.IsInsideButtons(mouseCoordInGraphicPanel.X, mouseCoordInGraphicPanel.Y))
                {
                    e.Cancel = true;
                    return;
                }

                // Before the menu opens, the viewer drops focus and the camera tool is told that
                // the cursor is not moving, so no camera motion goes on under the open menu.
                sceneGraphViewer.LoseFocus();
                cameraTool.InsistThatTheCursorIsNotMovingInsidePanel();
            }
        }

        private void OnConstructionCtxtMnClick(object sender, EventArgs e)
        {
            // Each of the context menu handlers that follow forwards to the matching button or
            // click handler, so both paths behave the same.
            userControl1_DoubleClick(sender, e);
        }

        private void OnWireframeCtxtMnClick(object sender, EventArgs e)
        {
            OnWireframeRenderingClick(sender, e);
        }

        private void OnRealisticCtxtMnClick(object sender, EventArgs e)
        {
            OnRealisticRenderingClick(sender, e);
        }

        private void OnOpenImgCtxtMnClick(object sender, EventArgs e)
        {
            OnBrowseImgClick(sender, e);
        }

        private void OnUseImgCtxtMnClick(object sender, EventArgs e)
        {
            OnUseStoredImgClick(sender, e);
        }

        private void OnRemoveImgCtxtMnClick(object sender, EventArgs e)
        {
            OnRemoveStoredImgClick(sender, e);
        }

        private void OnImgCtxtMnDblClick(object sender, EventArgs e)
        {
            // The menu is closed first so it does not stay open over whatever the double-click
            // opens.
            thumbnailContextMenu.Close();
            OnImageDoubleClick(sender, e);
        }

        private void lowDefintionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportCurrentItem();
        }
        private void lowDefintionXmlRevitMenuItem_Click(object sender, EventArgs e)
        {
            // The boolean passed to XmlExportCurrentItem is the only difference between the two
            // Revit XML menu items.
            XmlExportCurrentItem(false);
        }

        private void highDefintionXmlRevitMenuItem_Click(object sender, EventArgs e)
        {
            XmlExportCurrentItem(true);
        }
        //------------------------------
        protected override unsafe void WndProc(ref Message m)
        {

            if (m.Msg == 0x462) // Message received from status dialog confirming that it has finished loading.
            {
                // Order matters: the cost and hour lists are initialized before Dlg_WU_Item_Load
                // reloads the data that fills them.
                InitAddCostAndHours(); // initialize cost and hours lists
                Dlg_WU_Item_Load(null, null); // reload data
                // after loading data, notify other parent using status dialog that item is properly initialized
                if (CurrentItem.TypeObject != CCS_pt_type.kLBC_3DFRAMEWORK) // LBC openning may be due to linked SPL and current dialog used for popup
                {
                    // Forwarding happens only when the job has a LocalForm; that form is cast to
                    // UserControl to get its window handle.
                    if (Manager.CurrentEditedJob.LocalForm != null) 
                    {
                        // propapage the LOAD completion message to LBC dialoge
                        IntPtr ptr = ((UserControl)Manager.CurrentEditedJob.LocalForm).Handle;
                        Module1.SendMessageA((Kernel.dotnet.HWND__*)(void*)ptr, 0x462, (uint)0, (long)0);
                    }
                }
            }
            // Runs for every message, 0x462 included, so default processing still takes place.
            base.WndProc(ref m);
        }
        //------------------------------
        private bool IsFormInPanel
		{
			get 
			{
				// True only when a container is assigned and this control is among its children.
				bool       lbIsForm = false;
				
				if (m_psplitContainer != null)
				{
				    
					// Finds this control's position in the container's Controls; -1 means it is
					// not in the container.
					m_psplitContainer.Controls.IndexOf(this);

					if (m_psplitContainer.Controls.IndexOf(this) != -1)
						lbIsForm = true;
				}
				return lbIsForm;
			}
		}

		public virtual void InsertFormInPanel()
		{
            System.Windows.Forms.Panel lContainer = Manager.PanelEditListContainer;
			// A container change empties the previous container before the new one is taken over.
			// The old container is emptied only when one has been assigned.
			if (lContainer != m_psplitContainer)
			{
				if (m_psplitContainer != null)
					m_psplitContainer.Controls.Clear();
				m_psplitContainer = lContainer;
			}

			if (m_psplitContainer != null)
			{
				// Layout is suspended around clearing, adding and resizing so the container lays
				// itself out once, on ResumeLayout.
				m_psplitContainer.SuspendLayout();
				// Clearing even when the container has not changed removes any other form before
				// this one is added.
				m_psplitContainer.Controls.Clear();
				m_psplitContainer.Controls.Add(this);

                // The container's size is copied unless NoOverrideSplitContainerSize is set; Dock
                // Fill is applied in either case.
                if (!m_bNoOverrideSplitContainerSize)
                {
                    System.Drawing.Size tmpSize = m_psplitContainer.Size;
                    this.Size = tmpSize;
                }
				this.Dock = DockStyle.Fill;
				m_psplitContainer.ResumeLayout();
			} 
			
			// Repainting and restoring the splitter positions run even when there is no container.
			Invalidate();
            RestoreSplitterPositions(); 
		}

        //------------------------------
        public void OnExecuteButtonClick(object sender, EventArgs e)
        {
            // Moving focus off the edited control lets it finish its edit before
            // SaveControlsToObjects reads the controls and ExecuteConstruction runs.
            BT_Construction.Focus();
            SaveControlsToObjects();
            ExecuteConstruction();
        }

        /// <summary>
        /// Empty hook; derived forms override it to fill the autocomplete list.
        /// </summary>
        public virtual void E_SearchData_TextChanged(string aCode, 
                                      BindingList<Presentation.Winforms.CustomControls.CcsAutoCompleteTextBoxItem> List,
                                      ImageList imageList)
		{

		}

        public void Elevation_DoubleClick(object sender, EventArgs e)
        {
            // Queued on this control rather than the main dialog, so the work runs after the
            // double-click handler returns.
            MFCallBack cbDelegate = new MFCallBack(Elevation_DoDoubleClick);
            this.BeginInvoke(cbDelegate);
        }

        public void BTN_Construction_Click(object sender, EventArgs e)
        {
            MFCallBack cbDelegate = new MFCallBack(BTN_Construction_DoClick);
            this.BeginInvoke(cbDelegate);
        }

        public void SceneGraphViewChanged()
        {
            refreshLabelConstructionView();
        }

		//------------------------------
		public virtual bool HasVariables()
		{
			// Defaults for the base form: no variables and always-valid input; derived forms
			// override them.
			return false;
		}

        public virtual bool CheckValidityOfDialogInputData()
		{
			return true;
		}

        /// <summary>
        /// Empty by default; derived forms override it to store their state.
        /// </summary>
        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
        }

        //----------------------------------
        public void ConfigurateDlgForLinkSPL()
		{
			// For a linked SPL these three text boxes become read-only.
			textBox1.ReadOnly = true;
			textBox2.ReadOnly = true;
			textBox3.ReadOnly = true;
		}

		//------------------------------
		
		/// <summary>
		/// The edit form of a job item (HN_Item.LocalForm), placed in the manager's edit panel:
		/// built, translated and filled from the item.
		/// </summary>
		public Dlg_WU_Item(HN_Construction aCurrentItem, HN_Manager aManager)
		{
			// Manager, container and item are assigned before InitializeComponent; a null manager
			// leaves the container null.
			this.m_pManager = aManager;
			this.m_psplitContainer = aManager?.PanelEditListContainer;
			this.fCurrentItem = aCurrentItem;
			this.InitializeComponent();
			this.InitializeSurfaceGlassCompletion();
			this.InitAutoCompleteListCombobox();
			// The drawing view, the VAT and calculation variable lists, the icons and the texts.
			this.InsertDrawing();
			this.ReadIniFile();
			this.Init(aCurrentItem);
			this.InitControlsFromObject();
		}

		public void Init(HN_Construction aCurrentItem)
		{
			// Also called on its own to switch the form to another construction; the drawing view
			// and the construction label follow the new item.
			this.fCurrentItem = aCurrentItem;
			userControl1.SetConstruction(aCurrentItem);
            this.refreshLabelConstructionView();
			//------------------------------
            JobItemOptionRowList = null;
            InsertTextEditor();

            //--------------------------
            if (m_DualColorCtrl == null)
            {
                // Created only on the first call, so repeated Init calls do not add a second
                // colour control to PNL_Color.
                m_DualColorCtrl = new Dlg_WU_DualColorCtrl();
                PNL_Color.Controls.Add(m_DualColorCtrl);
                m_DualColorCtrl.Dock = DockStyle.Fill;
            }
		}

        //------------------------------
        // Read the ini file to know the calculation variables : System and User choice
        public void ReadIniFile()
		{
            // Get the calcul vars choice
            calcVarChoiceNameUser = Kernel.dotnet.HN_ConfigurationFile.GetINIString("CALCULATION_VARIABLES", "CALC_VARS_CHOICE_USER", "");
            calcVarChoiceNameSystem = Kernel.dotnet.HN_ConfigurationFile.GetINIString("CALCULATION_VARIABLES", "CALC_VARS_CHOICE_SYST", "");
		}

        public unsafe void EditConstruction(int iTab)
        {
            // Painting is suspended while the controls are saved, the native editor runs on this
            // window's handle, and the controls and data are reloaded from the edited item.
            userControl1.SuspendPaint();
            SaveControlsToObjects();
            unsafe
            {
                CurrentItem.EditConstruction( iTab, this.Handle);

                InitControlsFromObject();

                Dlg_WU_Item_Load(null, null);

                // Determine if there are values modified by the static calculation
                InterfaceSapaLogic.InterfaceSPL* pSaveTmpSPL = Module1.ptrSPL();

                // Short-circuits: the main dialog's validation runs only when the SPL is exported,
                // and the object is saved only when both are true.
                if (Module1.IsSPLExported(pSaveTmpSPL) && ((Dlg_WF_Main)Manager.DlgMain).InvokeValidation())
                    Manager.SaveCurrentObject();
            }
             
            refreshLabelConstructionView();
            userControl1.ResumePaint();
        }
        //----------------------------------
        // Updates the label showing the floating state in the construcion tab
		public unsafe void UpdateLORRETORStatusLabel(ePSLorretorStatus lorretorStatus)
		{
			// We must invoke the static graphical construction status from the UIThread of the Dlg_Wf_Main dialog
			IntPtr ptr = Manager.DlgMain.Handle;
			// Message 1110 carries the LORRETOR status in lParam to the main window, which updates the
			// label on its own UI thread.
			Module1.SendMessageA( (Kernel.dotnet.HWND__*) (void*) ptr,  1110, (uint)0, (long)lorretorStatus);

		}

		//----------------------------------
		public unsafe void UpdateStaticStatusLabel(H_EStaticsStates A_State)
		{
			// We must invoke the static graphical construction status from the UIThread of the Dlg_Wf_Main dialog
			IntPtr ptr = Manager.DlgMain.Handle;
            // Same pattern as the LORRETOR label: message 1139 carries the statics state as lParam
            // to the main window's handle.
            Module1.SendMessageA((Kernel.dotnet.HWND__*)(void*)ptr, 1139, 0, (int)A_State);
		  
		}

        //----------- Drawing Utilities -------------
        public unsafe void UpdateDrawing()
        {
            // The drawing view is given the native construction behind the current item.
            this.userControl1.UpdateDrawing(Module1.GetNativeConstruction(CurrentItem.Construction));
        }

        public unsafe void InitCsys(Construction_I.H_CsysOn3D* Csys)
        {
            // The pointer is recast between the two H_CsysOn3D declarations before being passed to
            // the view, and the construction label is refreshed after the new coordinate system is
            // set.
            this.userControl1.InitCsys((H_CsysOn3D*)Csys);
            this.refreshLabelConstructionView();
        }

        //------------------------------
        public HN_Construction CurrentItem 
        {
            get { return fCurrentItem; }
            set { fCurrentItem = value; }
        }
        public unsafe void PopulateBindingSourceWithAdditionalArticles(ref System.Windows.Forms.BindingSource bindingSource, 
                                                                        Construction_I.H_ConstructionCommandList* commandList)
        {
            // Cleared first so repeated calls replace the articles instead of appending to them.
            bindingSource.Clear();
            // Populates the binding source with additional articles.
            PopulateBSWithAdditionalArticles(ref bindingSource, commandList, false);
        }
       
        public void PopulateBindingSourceWithAddCostsAndHours(ref System.Windows.Forms.BindingSource bindingSource, HN_Construction lItem)
        {
            // clear an empty the binding
            foreach (HN_JobItemAddCostsAndHoursRow ccshr in bindingSource)
            {
                using (ccshr) ;
            }
            bindingSource.Clear();

            // The cost and hour command is searched on the given item before the rows are built
            // from it.
            SearchAddCostsAndHoursCommand(lItem);

            // The currency combo reuses the parent job's currency list when the item has one; an
            // item without a JobParent (for example, inside a composition) gets a fresh currency
            // list that is disposed once the combo is filled.
            bCurrencyListBuild = false;
            // With the start edit, the dialog already searched once the cost and currency list, therefore use it in this dlg
            HN_Item tmpItem = CurrentItem as HN_Item;
            if (tmpItem != null && tmpItem.JobParent != null)
            {
                Module1.PopulateComboBoxWithSelectList(cbCurrency, tmpItem.JobParent.CurrencyList);
                bCurrencyListBuild = true;
            }

            if (!bCurrencyListBuild)
            {
                // we have to fill the cost and currency list here, item is from other place (composition)
                HN_SelectItemList lSelList = new HN_SelectItemList();
                lSelList.PopulateWithCurrencies();
                Module1.PopulateComboBoxWithSelectList(cbCurrency, lSelList);
                if (lSelList != null)
                    lSelList.Dispose();
            }
            

            // Populates the binding source based on the list.
            PopulateBSWithAddCostsAndHours(ref bindingSource, lItem, false);
        }

        public void CleanBSWithAddCostsAndHours(ref System.Windows.Forms.BindingSource bindingSource)
        {
  
            // CleanObject is called on each cost and hour row; entries of any other type are
            // skipped, and the rows stay in the list.
            for (int iIndex = 0; iIndex < bindingSource.Count; iIndex++)
            {
                HN_JobItemAddCostsAndHoursRow lRow = bindingSource[iIndex] as HN_JobItemAddCostsAndHoursRow;
                if (lRow != null)
                {
                    lRow.CleanObject();
                }
            }

        }

        public void ClearDataBound()
        {
            // Clears the three lists without disposing their rows.
            this.bindingSourceAddArticles.Clear();
            this.bindingSourceAddCosts.Clear();
			this.calcVarList.Clear();
        }

        public void CleanObject() 
        {
            // Only the cost and hour rows are cleaned; the additional articles are left as they
            // are.
            CleanBSWithAddCostsAndHours(ref this.bindingSourceAddCosts);
        }
       
        public System.Windows.Forms.BindingSource BindingSourceAddCosts
        {
            get { return bindingSourceAddCosts; }
        }

        public void RefreshDescription()
        {
            // Sets the description shown on the form from the current item.
            SetDescription(CurrentItem.Description);
        }

		public unsafe void DisplaySpecialPieceArticleImage(Construction_I.H_ConstructionSpecialPieceArticle* pConstrSpecialPieceArticle)
		{
			// A null pointer is ignored; otherwise the piece article is taken from the
			// special-piece article and displayed.
			if (pConstrSpecialPieceArticle != null)
			{
				Construction_I.HP_PieceArticle* pPieceArticle = Module1.pPieceArticle(pConstrSpecialPieceArticle);
				DisplayPieceArticle(pPieceArticle);
			}
		}

        public void OnSceneGraphResize(object sender, EventArgs e)
        {
            
            // After a resize the drawing counts as not centered, and the camera is refocused on
            // the scene root before redrawing.
            IsDrawingCentered = false;

            sceneGraphViewer.Scene.Camera.Focus(sceneGraphViewer.Scene, sceneGraphViewer.Scene.Root);
            sceneGraphViewer.UpdateRender();
        }

        //------------------------------
        public void OnFrameworkButtonClick(object sender, EventArgs e)
		{
			// Like the other tab buttons, the framework tab opens on the main dialog after this
			// handler returns.
			MFCallBack cbDelegate = new MFCallBack(OpenFrameworkTab);
			Manager.DlgMain.BeginInvoke(cbDelegate);
		}

		private bool Event
		{
			get { return m_bEvent; }
			set { m_bEvent = value; }
		}
		//------------------------------
        private bool NoOverrideSplitContainerSize
        {
			get { return m_bNoOverrideSplitContainerSize; }
            set { m_bNoOverrideSplitContainerSize = value; }
        }
        //------------------------------
        private Panel SpliterContainer
        {
			get { return m_psplitContainer; }
			set { m_psplitContainer = value; }
        }
		//------------------------------
		private HN_Manager Manager
		{
			// Used by every handler that reaches the main dialog or the current job, so it has to
			// be set before those handlers run.
			get { return m_pManager; }
			set { m_pManager = value; }
		}

	}
}
