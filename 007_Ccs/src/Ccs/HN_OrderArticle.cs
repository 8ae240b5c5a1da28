using Presentation.StaticConstruction;
using System;
using Velranex;

namespace Ccs
{
    /// <summary>
    /// Class HN_OrderPieceArticle.
    /// </summary>
    public partial class HN_OrderPieceArticle : HN_OrderArticle
    {
        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            Dlg_WF_OrderPieceArticle lDialog;
            int lResult = 0;
            /* Open a dialog for order piece article */
            lDialog = new Dlg_WF_OrderPieceArticle(m_pManager, this, aCurrentList, false);
            if (lDialog != null)
            {
                if (lDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    lResult = 1;
                lDialog.Dispose();
            }
            // The dialog gets this wrapper and its native Item. Keeping the wrapper reachable
            // until the dialog has closed stops the finalizer from releasing the native object
            // while the dialog still uses it.
            GC.KeepAlive(this);
            return lResult;
        }

        /// <summary>
        /// Gets and sets a flag specifying if the article is modified by user. 
        /// </summary>
        public unsafe int IsModifiedArticleId
        {
             get
             {
                // Item is cast to the native piece-article type, so this wrapper must hold that
                // kind of native object. The KeepAlive that follows keeps the wrapper reachable
                // until the native call has returned.
                int lRet = NativeMethods.HN_OrderPieceArticle_IsModifiedArticleId_get((H_OrderPieceArticle*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                // The flag is written straight into the native object. Nothing is cached in the
                // wrapper, so the getter always reads the current native value.
                NativeMethods.HN_OrderPieceArticle_IsModifiedArticleId_set((H_OrderPieceArticle*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the shape was modified by the user.
        /// </summary>
        public unsafe int IsModifiedSfId
        {
             get
             {
                int lRet = NativeMethods.HN_OrderPieceArticle_IsModifiedSfId_get((H_OrderPieceArticle*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                // Unlike the other setters in this class, this one calls no GC.KeepAlive after the
                // native call.
                NativeMethods.HN_OrderPieceArticle_IsModifiedSfId_set((H_OrderPieceArticle*)Item, value);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the pack unit was modified by the user.
        /// </summary>
        public unsafe int IsModifiedPackUnit
        {
             get
             {
                int lRet = NativeMethods.HN_OrderPieceArticle_IsModifiedPackUnit_get((H_OrderPieceArticle*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                // Unlike the other setters in this class, this one calls no GC.KeepAlive after the
                // native call.
                NativeMethods.HN_OrderPieceArticle_IsModifiedPackUnit_set((H_OrderPieceArticle*)Item, value);
             }
        }
        /// <summary>
        /// Dispose for type HN_OrderPieceArticle.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             // The explicit-dispose path runs base.Dispose(true) in a finally block, so the native
             // object is released even if work added to the try block throws.
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   base.Dispose(true);
                }
             }
             else
             {
                // The finalizer path passes false straight to the base and touches no other
                // managed objects.
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderLengthArticle.
    /// </summary>
    public partial class HN_OrderLengthArticle : HN_OrderArticle
    {
        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            Dlg_WF_OrderLengthArticle lDialog;
            int lResult = 0;
            /* Open a dialog for order length article */
            lDialog = new Dlg_WF_OrderLengthArticle(m_pManager, this, aCurrentList, false);
            if (lDialog != null)
            {
                if (lDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    lResult = 1;
                lDialog.Dispose();
            }
            // The dialog holds this wrapper. Keeping it reachable until after ShowDialog and
            // Dispose stops the native object from being finalized mid-edit.
            GC.KeepAlive(this);
            return lResult;
        }

        /// <summary>
        /// Gets and sets a flag specifying if the article is modified by user. 
        /// </summary>
        public unsafe int IsModifiedArticleId
        {
             get
             {
                // Item must point to a native length article for this cast to be valid.
                int lRet = NativeMethods.HN_OrderLengthArticle_IsModifiedArticleId_get((H_OrderLengthArticle*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderLengthArticle_IsModifiedArticleId_set((H_OrderLengthArticle*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the shape was modified by the user.
        /// </summary>
        public unsafe int IsModifiedSfId
        {
             get
             {
                int lRet = NativeMethods.HN_OrderLengthArticle_IsModifiedSfId_get((H_OrderLengthArticle*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderLengthArticle_IsModifiedSfId_set((H_OrderLengthArticle*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Dispose for type HN_OrderLengthArticle.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderSurfaceArticle.
    /// </summary>
    public partial class HN_OrderSurfaceArticle : HN_OrderArticle
    {
        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            // Surface articles open no dialog, so this always reports 0, meaning not edited.
            return 0;
        }
        /// <summary>
        /// Gets and sets a flag specifying if the article is modified by user. 
        /// </summary>
        public int IsModifiedArticleId
        {
            get
            {
                // The flag is always 0, and writes to it are dropped.
                return 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the shape was modified by the user.
        /// </summary>
        public int IsModifiedSfId
        {
            get
            {
                // The flag is always 0, and writes to it are dropped.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Dispose for type HN_OrderSurfaceArticle.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderFixedGlazing.
    /// </summary>
    public partial class HN_OrderFixedGlazing : HN_OrderArticle
    {
        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            Dlg_WF_OrderFixedGlazing lDialog;
            int lResult = 0;
            /* Open a dialog for order fixed glazing article */
            lDialog = new Dlg_WF_OrderFixedGlazing(m_pManager, this, aCurrentList);
            if (lDialog != null)
            {
                if (lDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    lResult = 1;
                lDialog.Dispose();
            }
            // The wrapper must outlive the modal dialog that works on its native object.
            GC.KeepAlive(this);
            return lResult;
        }
        /// <summary>
        /// Gets the code of the article.
        /// </summary>
        public override String Code
        {
            get
            {
                // Fixed glazing always shows "-" as its code, whatever the native data holds.
                // Subclasses override this.
                return "-";
            }
        }
        /// <summary>
        /// Dispose for type HN_OrderFixedGlazing.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderMetalSheet.
    /// </summary>
    public partial class HN_OrderMetalSheet : HN_OrderFixedGlazing
    {
        /// <summary>
        /// This field is never assigned in the code shown, so Code returns whatever it holds, which
        /// is null by default.
        /// </summary>
        private String _code;

        /// <summary>
        /// Gets the code of the article.
        /// </summary>
        public override String Code
        {
            get
            {
                // This overrides the fixed-glazing "-" so metal sheets show their own stored code.
                return _code;
            }
        }
        /// <summary>
        /// Dispose for type HN_OrderMetalSheet.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   // This chains to HN_OrderFixedGlazing.Dispose, which in turn releases the
                   // native object through HN_OrderArticle.
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderGlassTable.
    /// </summary>
    public partial class HN_OrderGlassTable : HN_OrderFixedGlazing
    {
        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            // This overrides the fixed-glazing edit, so glass tables open their own dialog instead
            // of the fixed-glazing one.
            Dlg_WF_OrderGlassTable lDialog;
            int lResult = 0;
            /* Open a dialog for order glass table article */
            lDialog = new Dlg_WF_OrderGlassTable(m_pManager, this, aCurrentList, false);
            if (lDialog != null)
            {
                if (lDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    lResult = 1;
                lDialog.Dispose();
            }
            GC.KeepAlive(this);
            return lResult;
        }
        /// <summary>
        /// Gets and sets a flag specifying if the article is modified by user. 
        /// </summary>
        public unsafe int IsModifiedArticleId
        {
             get
             {
                // The native functions take the fixed-glazing pointer type, so Item is cast to
                // H_OrderFixedGlazing and not to a glass-table type.
                int lRet = NativeMethods.HN_OrderGlassTable_IsModifiedArticleId_get((H_OrderFixedGlazing*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderGlassTable_IsModifiedArticleId_set((H_OrderFixedGlazing*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the width was modified by the user.
        /// </summary>
        public unsafe int IsModifiedWidth
        {
             get
             {
                int lRet = NativeMethods.HN_OrderGlassTable_IsModifiedWidth_get((H_OrderFixedGlazing*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderGlassTable_IsModifiedWidth_set((H_OrderFixedGlazing*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the height1 was modified by the user.
        /// </summary>
        public unsafe int IsModifiedHeight1
        {
             get
             {
                int lRet = NativeMethods.HN_OrderGlassTable_IsModifiedHeight1_get((H_OrderFixedGlazing*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderGlassTable_IsModifiedHeight1_set((H_OrderFixedGlazing*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the height2 was modified by the user.
        /// </summary>
        public unsafe int IsModifiedHeight2
        {
             get
             {
                int lRet = NativeMethods.HN_OrderGlassTable_IsModifiedHeight2_get((H_OrderFixedGlazing*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderGlassTable_IsModifiedHeight2_set((H_OrderFixedGlazing*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets and sets a flag specifying if the lettering was modified by the user.
        /// </summary>
        public unsafe int IsModifiedLettering
        {
             get
             {
                int lRet = NativeMethods.HN_OrderGlassTable_IsModifiedLettering_get((H_OrderFixedGlazing*)Item);
                GC.KeepAlive(this);
                return lRet;
             }
             set
             {
                NativeMethods.HN_OrderGlassTable_IsModifiedLettering_set((H_OrderFixedGlazing*)Item, value);
                GC.KeepAlive(this);
             }
        }
        /// <summary>
        /// Gets the code of the article.
        /// </summary>
        public override String Code
        {
            get
            {
                // base.Code is the HN_OrderFixedGlazing getter, so this returns "-".
                return base.Code;
            }
        }
        /// <summary>
        /// Dispose for type HN_OrderGlassTable.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   // This releases through HN_OrderFixedGlazing.Dispose, as for metal sheets.
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderVulcanizedFrame.
    /// </summary>
    public partial class HN_OrderVulcanizedFrame : HN_OrderArticle
    {
        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            Dlg_WF_OrderVulcanizedFrame lDialog;
            int lResult = 0;
            /* Open a dialog for order vulcanized frame article */
            lDialog = new Dlg_WF_OrderVulcanizedFrame(m_pManager, this, aCurrentList, false);
            if (lDialog != null)
            {
                if (lDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    lResult = 1;
                lDialog.Dispose();
            }
            // The wrapper must stay alive until the vulcanized-frame dialog has been closed and
            // disposed.
            GC.KeepAlive(this);
            return lResult;
        }

        /// <summary>
        /// Dispose for type HN_OrderVulcanizedFrame.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }

    /// <summary>
    /// Class HN_OrderConstructionArticle.
    /// </summary>
    public partial class HN_OrderConstructionArticle : HN_OrderArticle
    {
        /// <summary>
        /// Constructor for type HN_OrderConstructionArticle.
        /// </summary>
        /// <param name="a_pOrderArticle">Native order article.</param>
        /// <param name="a_Manager">Manager owning the article.</param>
        public unsafe HN_OrderConstructionArticle(H_OrderArticle * a_pOrderArticle,
                                                  HN_Manager a_Manager)
             : base(a_pOrderArticle, CCS_pt_type.order_object, a_Manager) 
          {
             // The flag is set only after the body finishes. If assigning Code throws, the finally
             // block sees it false and releases the native object through base.Dispose(true), so a
             // half-built wrapper does not keep it.
             bool lDisposeFlag = false;
             try
             {
                // Construction articles start with "-" as their code. Code is assigned here
                // instead of being overridden.
                Code = "-";
                lDisposeFlag = true;
             }
             finally
             {
                // This runs only when construction failed. On success the object stays alive and
                // is released later through its own Dispose.
                if (!(lDisposeFlag))
                   base.Dispose(true);
             }
          }

        /// <summary>
        /// Edits an article from article list.
        /// </summary>
        /// <param name="aCurrentList">Current article list.</param>
        /// <returns>1 if the article is edited, 0 if not edited.</returns>
        public override int EditArticle(HN_OrderArticleList aCurrentList)
        {
            Dlg_WF_OrderConstructionArticle lDialog;
            int lResult = 0;
            /* Open a dialog for construction article */
            lDialog = new Dlg_WF_OrderConstructionArticle(m_pManager, this, aCurrentList, false);
            if (lDialog != null)
            {
                if (lDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    lResult = 1;
                lDialog.Dispose();
            }
            // The wrapper must stay alive until the construction dialog has been closed and
            // disposed.
            GC.KeepAlive(this);
            return lResult;
        }

        /// <summary>
        /// Dispose for type HN_OrderConstructionArticle.
        /// </summary>
        /// <param name="aDisposing">true when called from Dispose, false when called from the finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aDisposing)
          {
             if (aDisposing)
             {
                try
                {
                   
                }
                finally
                {
                   // Every override keeps this shape, an empty try with the base call in finally,
                   // so any cleanup added later cannot skip releasing the native object.
                   base.Dispose(true);
                }
             }
             else
             {
                base.Dispose(false);
             }
             return;
          }
    }
}
