/*
 * Base class for piece articles that holds three unmanaged pointers: the specific article piece,
 * the length part and the opposite length part. Each has a plain getter and setter, and the
 * constructor starts them at null. Virtual members return neutral defaults (-1, null, or nothing),
 * which derived types such as HN_PieceArticle override. VariableExprList and the DrawingInfoId
 * indexer both go through PPieceArticle, so a derived override decides which record they read. The
 * constructor runs InitData and, if that throws, disposes the base before the exception leaves.
 */
using System;
using System.Runtime.CompilerServices;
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
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.IO;
using Kernel.dotnet.Service;
namespace Ccs
{
    public partial class HN_PieceArticleRoot : HN_EditedObject
    {
        #region Direct access to unmanaged memory.
        #pragma warning disable 169
        #endregion

        #region Nested Types.
        #endregion

        #region Directly accessed unmanaged data.
        /// <summary>
        /// These three pointers are stored and returned as given, with no allocation or release in
        /// this class.
        /// </summary>
        private unsafe H_SpecificArticlePiece* m_pSpecificArticlePiece;
        private unsafe H_LengthPart* m_pLengthPart;
        private unsafe H_LengthPart* m_pOppositeLengthPart;
        #region MR_Cpp_INFO
        #endregion
        #region MR_CPP_INFO_V4
        #endregion
        #endregion

        #region Constructor. Only used in static method.
        #endregion

        #region Public and protected methods and properties.
        /// <summary>
        /// -1 is the value HN_PieceArticle also returns when an edit is not confirmed.
        /// </summary>
        public virtual unsafe int EditPieceArticleIndependentForm(H_SpecificArticlePiece* pSpecificArticle, [MarshalAs(UnmanagedType.U1)] bool bPassOverDbAccessAndSave)
        {
            return -1;
        }
        #region MR_CPP
        /// <summary>
        /// No-op here; HN_PieceArticle overrides it to close its database object.
        /// </summary>
        public virtual void CloseCCSObject()
        {
        }
        #endregion
        #region MR_CPP
        public virtual void LanguageObjectInfo()
        {
        }
        #endregion

        #endregion

        #region Methods that directly access unmanaged memory.
        #region MR_GET
        public unsafe H_LengthPart* LengthPartP()
        {
            return m_pLengthPart;
        }
        #endregion
        #region MR_Set
        public unsafe void SetLengthPartP(H_LengthPart* pLP)
        {
            m_pLengthPart = pLP;
        }
        #endregion
        #region MR_GET
        public unsafe H_LengthPart* OppositeLengthPartP()
        {
            return m_pOppositeLengthPart;
        }
        #endregion
        #region MR_Set
        public unsafe void SetOppositeLengthPartP(H_LengthPart* pLP)
        {
            m_pOppositeLengthPart = pLP;
        }
        #endregion
        #endregion

        #region Internal Fields.
        #endregion

        #region Values read on the database.
        #endregion

        #region Standard Cpp methods forwared.
        /// <summary>
        /// Null by default, so VariableExprList returns null and the indexer takes its branch
        /// without a family pointer unless a derived type overrides this.
        /// </summary>
        public virtual unsafe HP_PieceArticleRoot* PPieceArticle
        {
            get
            {
                return null;
            }
        }
        public unsafe H_SpecificArticlePiece* SpecificArticlePiece
        {
            get
            {
                return m_pSpecificArticlePiece;
            }
            set
            {
                this.m_pSpecificArticlePiece = value;
            }
        }
        public unsafe H_VariableExpressionList* VariableExprList
        {
            get
            {
                HP_PieceArticleRoot* pieceArticle = PPieceArticle;
                // Without an underlying record there is no list to fetch, so null is returned.
                if (pieceArticle == null)
                {
                    GC.KeepAlive( this);
                    return null;
                }
                return ptrGetVariableExprList(pieceArticle);
            }
        }
        /// <summary>
        /// IndexerName exposes this indexer under the property name DrawingInfoId. The call fills
        /// anItem in place and returns that same pointer.
        /// </summary>
        [IndexerName("DrawingInfoId")]
        public unsafe H_DbId* this[H_DbId* anItem]
        {
            get
            {
                HP_PieceArticleRoot* pieceArticle = PPieceArticle;
                if (pieceArticle == null)
                {
                    // With no record, the drawing info is looked up without a family pointer.
                    ptrGetPrimaryDrawingInfoOfPieceArticle(anItem);
                    GC.KeepAlive( this);
                    return anItem;
                }
                // With a record, its family pointer is passed so the lookup uses that family.
                ptrGetPrimaryDrawingInfoOfPieceArticle(anItem, ptrGetFamilyPointerHP2(pieceArticle));
                GC.KeepAlive( this);
                return anItem;
            }
        }
        #endregion

        #region Destructor and C# Close mechanism.
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same pattern as the derived Dispose: HN_PieceArticle's Dispose(true) closes its
            // object and then calls this method, which runs the empty DestroyRoot and then
            // HN_EditedObject's Dispose(true) in its finally.
            if (disposing)
            {
                try
                {
                    DestroyRoot();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                FinalizeRoot();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region Constructor, destructor and related methods
        private void DestroyRoot()
        {
        }
        private void FinalizeRoot()
        {
        }

        public unsafe HN_PieceArticleRoot(string aCode, string aDescription, CCS_pt_type AType, HN_Manager aManager) : 
            base(aCode, null, aDescription, AType, aManager)
        {
            m_pSpecificArticlePiece = null;
            m_pLengthPart = null;
            m_pOppositeLengthPart = null;
            // The flag is set only after InitData returns, so the finally disposes the base only
            // when InitData threw; with no catch, that exception still reaches the caller.
            bool allocationDone = false;
            try
            {
                InitData();
                allocationDone = true;
            }
            finally
            {
                if ( !allocationDone)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion
    };
}
