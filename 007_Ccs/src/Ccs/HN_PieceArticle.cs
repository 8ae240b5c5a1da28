/*
 * Wraps one unmanaged HP_PieceArticle record, reached through m_pPieceArticle, and drives its
 * database life cycle and its tabbed editing dialog. Each entry point opens the object with
 * OpenCCSObjectFromDB, reads it into managed properties with ReadPropertyFromCCSObject only when
 * the status is all_ok, then shows or sets up a Dlg_WU_PieceArticleTabsCtrl. Afterwards it either
 * keeps the object open and records it in history, or closes it. SetHPObject writes the pointer
 * that GetHPObject and the PPieceArticle override hand back to the inherited code. Dispose(true)
 * and Close both end with CloseCCSObject.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kernel.dotnet.Database;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Keyboard;
using Kernel.dotnet.Undo;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.dotnet.MemoryBuffer;
using Presentation.Winforms;

namespace Ccs
{
    public partial class HN_PieceArticle : HN_PieceArticleRoot
    {
        #region Direct access to unmanaged memory.
        #pragma warning disable 169
        #endregion

        #region Nested Types.
        #endregion

        #region Directly accessed unmanaged data.
        /// <summary>
        /// Null after construction until SetHPObject assigns it; GetHPObject and PPieceArticle
        /// return this same address under different pointer types.
        /// </summary>
        private unsafe HP_PieceArticle* m_pPieceArticle;
        #region MR_Cpp_INFO
        #endregion
        #region MR_CPP_INFO_V4
        #endregion
        #endregion

        #region Constructor. Only used in static method.
        #endregion

        #region Public and protected methods and properties.
        #region MR_CPP
        // viewMode: pass true for view mode, false for edit mode.
        public override E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
        {

            // The flag is inverted before it is passed on: viewMode=true gives 0, and so false,
            // which is the value View passes; viewMode=false gives 1, and so true, which is the
            // value EditPieceArticleIndependentForm passes.
            byte localViewModeInByte = (byte)(!viewMode ? 1 : 0);
            E_DB_ACCESS returnValue = OpenCCSObjectFromDB(localViewModeInByte != 0);
            if (returnValue== E_DB_ACCESS.all_ok)
            {
                // Properties are read only after a successful open; on any other status the status
                // is returned with nothing read or closed.
                ReadPropertyFromCCSObject();

                if ( !viewMode)
                {
                    // Edit mode leaves the object open and records it in history. View mode only
                    // needed the read, so it closes at once.
                    AddMfcObjectInHistory();
                }
                else
                {
                    CloseCCSObject();
                }
            }
            return returnValue;
        }
        #endregion

        #region MR_CPP
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the disposing path the return inside try still runs the finally, so
            // base.Dispose(true) runs even if closing the object throws.
            if (disposing)
            {
                try
                {
                    DestroyPieceArticle();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                // Finalizer path: FinalizePieceArticle is empty, so only the base cleanup with
                // false does any work.
                FinalizePieceArticle();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region MR_CPP
        public override void InitAndEnableLocalForm( [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            
            // The cast below relies on the LocalForm getter, which creates a
            // Dlg_WU_PieceArticleTabsCtrl when no form exists yet.
            InitLocalForm();
            Dlg_WU_PieceArticleTabsCtrl theDialog = ((Dlg_WU_PieceArticleTabsCtrl)LocalForm);
            // Enabled is only written when it differs from the requested value.
            if (theDialog.Enabled != enable)
            {
                theDialog.Enabled=enable;
            }
            // Individual controls are set disabled whatever value enable has.
            theDialog.EnabledDisabledControls( false );
            // Set the tab index of the tabs control to the global variable of the manager.
            // For edit not from the file manager the value is also in the global variable of the manager "CurrentTabIndex" 
            if ( 
				(!theDialog.Visible) &&
				(m_pManager.TreeViewMode==E_TREE_VIEW_MODE.E_TVM_PIECE_ELEMENT )
				)
            {
                 // The stored tab index is applied only while the dialog is hidden and the tree is
                 // in piece-element mode, so a dialog already on screen keeps its current tab.
                 theDialog.CurrentTabIndex=m_pManager.CurrentTabIndexPieceArticleDialog;
            }
            // Keeps this instance reachable until the form work above has finished.
            GC.KeepAlive( this);
        }
        #endregion

        #region MR_SET_GET
        public override unsafe PermanentData* GetHPObject()
        {
            return (PermanentData*)m_pPieceArticle;
        }
        #endregion
        #region MR_Set
        public override unsafe void SetHPObject(PermanentData* ccs)
        {
            m_pPieceArticle = (HP_PieceArticle*)ccs;
        }
        #endregion
        #region MR_Cpp
        /// <summary>
        /// Always true for this type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool MustUseOriginalHPObject()
        {
            return true;
        }
        #endregion
        #region MR_GET
        // Protection of variables are taking into account.
        public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
        {
            // Forwards to GeneratePieceArticleMemoryBuffer, passing useCompare through unchanged.
            return GeneratePieceArticleMemoryBuffer(useCompare);
        }
        #endregion
        #region MR_Cpp
        public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
        {
            return OpenPieceArticleFromMemory(A_Error);
        }
        #endregion
        #region MR_CPP
        /// <summary>
        /// Read-only display: it opens with false, reads, builds a disabled form, then closes the
        /// object, so nothing stays open afterwards.
        /// </summary>
        public override E_DB_ACCESS View()
        {
            E_DB_ACCESS returnValue = OpenCCSObjectFromDB(false);
            if (returnValue == E_DB_ACCESS.all_ok)
            {
                ReadPropertyFromCCSObject();
                InitLocalForm();
                ((System.Windows.Forms.UserControl)(object)LocalForm).Enabled = false;
                ((Dlg_WU_PieceArticleTabsCtrl)LocalForm).EnabledDisabledControls(false);
                
                CloseCCSObject();
                return E_DB_ACCESS.all_ok;
            }
            return returnValue;
        }
        #endregion

        #region MR_CPP
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CheckValidityOfDialogInputData()
        {
            bool returnValue = true;
            // Reads the m_LocalForm field rather than the LocalForm property, so a check made with
            // no form open creates no form and reports valid (true).
            IDlg_WU_ManagedAncestor localForm = m_LocalForm;
            if (localForm != null)
            {
                returnValue = localForm.CheckValidityOfDialogInputData();
            }
            GC.KeepAlive (this);
            return returnValue;
        }
        #endregion

        #region MR_CPP
        /// <summary>
        /// Returns 1 only when the sheet closes with DialogResult.Yes, and -1 in every other case,
        /// including a failed open.
        /// </summary>
        public override unsafe int EditPieceArticleIndependentForm(H_SpecificArticlePiece* pSpecificArticle, [MarshalAs(UnmanagedType.U1)] bool bPassOverDbAccessAndSave)
        {
            int returnValue = -1;
            E_DB_ACCESS odbcAccess = OpenCCSObjectFromDB(true);
            // When bPassOverDbAccessAndSave is true, the dialog is shown even if the open failed.
            if (bPassOverDbAccessAndSave || odbcAccess==E_DB_ACCESS.all_ok)
            {
                ReadPropertyFromCCSObject();
                // A separate sheet and a new tabs dialog bound to pSpecificArticle are built here,
                // apart from the lazily created LocalForm.
                Dlg_WF_PieceArticleTabsCtrl theSheet = new Dlg_WF_PieceArticleTabsCtrl ("ARTICLE") ;

                Dlg_WU_PieceArticleTabsCtrl dialog = new Dlg_WU_PieceArticleTabsCtrl(this, m_pManager, pSpecificArticle);
                dialog.NoOverrideSplitContainerSize = true;
                theSheet.AddPieceArticleDlg(dialog);
                

                
                dialog.InitControlsFromObject();
                // Unlike View and InitAndEnableLocalForm, the controls here are enabled for
                // editing.
                dialog.EnabledDisabledControls( true );
                
                // Only DialogResult.Yes counts as confirmation. Save happens only when
                // bPassOverDbAccessAndSave is false; otherwise the caller handles saving after the
                // 1 result.
                if (theSheet.ShowDialog() == DialogResult.Yes)
                {
                    if (!bPassOverDbAccessAndSave)
                    {
                        SaveCCSObjectToDB();
                    }
                    returnValue = 1;
                }
                // Both the sheet and the dialog are disposed whether or not the edit was
                // confirmed.
                theSheet.Dispose();
                dialog.Dispose();
            }
            GC.KeepAlive (this);
            return returnValue;
        }
        #endregion
        
        
        #endregion

        #region Internal Fields.
        #endregion

        #region Values read on the database.
        #endregion

        #region Standard Cpp methods forwared.
        /// <summary>
        /// Created on first access with no specific article piece, then cached in m_LocalForm for
        /// later calls.
        /// </summary>
        public override unsafe Ccs.IDlg_WU_ManagedAncestor LocalForm
        {
            get
            {
                if(m_LocalForm==null)
                {
                    m_LocalForm = new Dlg_WU_PieceArticleTabsCtrl(this, m_pManager, null);
                }
                return m_LocalForm;
            }
        }

        /// <summary>
        /// Overrides the base, which returns null, so VariableExprList and the DrawingInfoId
        /// indexer reach the real record.
        /// </summary>
        public override unsafe HP_PieceArticleRoot* PPieceArticle
        {
            get
            {
                return (HP_PieceArticleRoot*)m_pPieceArticle;
            }
        }
        #endregion

        #region Destructor and C# Close mechanism.
        private void DestroyPieceArticle()
        {
            // Called from Dispose(true), so disposing an instance closes its database object.
            CloseCCSObject();
        }
        private void FinalizePieceArticle()
        {
        }
       
        /// <summary>
        /// The database object is closed before the base close runs.
        /// </summary>
        public override void Close( )
        {
            CloseCCSObject();
            base.Close();
        }
        #endregion

        #region Constructor, destructor and related methods
        /// <summary>
        /// Only forwards to the base constructor; m_pPieceArticle stays null until SetHPObject is
        /// called.
        /// </summary>
        public HN_PieceArticle(string aCode, string aDescription, CCS_pt_type AType, HN_Manager aManager) : 
            base(aCode, aDescription,AType,aManager)
        {
        }

		#endregion
    };
}
