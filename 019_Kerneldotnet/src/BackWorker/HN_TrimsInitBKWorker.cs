/*
 * Initializes a trims scene for an edge type and a variable expression list on a background
 * worker, then sorts the scene's articles into five public lists, one per trim type. The
 * constructor stores its inputs, creates the five empty lists, enables progress reporting, calls
 * Init and registers the worker's progress callback with the scene, disposing the base if any of
 * that throws. Run records the Boolean result of Initialize and fills the lists only when it is
 * true. Callers read that result through GetResultInitialization after the run.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Kernel.dotnet.Trims;
using MelbeTro;
using Kernel.dotnet.Error;
using static global::Module1;

namespace Kernel.dotnet.BackWorker
{
    /// <summary>
    /// BKWorker used to initialize the trims
    /// </summary>
    public class HN_TrimsInitBKWorker : HN_BackgroundWorker
    {
        private HN_TrimsScene _trims;

        private HP_EdgeTypePtr _edge;

        private H_VariableExpressionListPtr _veList;

        public List<HN_ContentItem> CoversList;

        public List<HN_ContentItem> FlashingsList;

        public List<HN_ContentItem> WindowCillsList;

        public List<HN_ContentItem> MiddleTrimsList;

        public List<HN_ContentItem> WallsList;

        /// <summary>
        /// Stays false until Run gets a result from Initialize, so reading it before the work runs
        /// reports failure.
        /// </summary>
        private bool _resultInitialization;

        /// <summary>
        /// Construct the worker to initialize the trims
        /// </summary>
        /// <param name="trims">Trims scene</param>
        /// <param name="edge">Edge type to use</param>
        /// <param name="veList">List of variable expressions</param>
        public unsafe HN_TrimsInitBKWorker(HN_TrimsScene trims, HP_EdgeTypePtr edge, H_VariableExpressionListPtr veList)
        {
            _trims = trims;
            _edge = edge;
            _veList = veList;
            // The lists are created here rather than in Run, so a caller reading them finds an
            // empty list, not null, if initialization failed or Run has not happened yet.
            CoversList = new List<HN_ContentItem>();
            FlashingsList = new List<HN_ContentItem>();
            WindowCillsList = new List<HN_ContentItem>();
            MiddleTrimsList = new List<HN_ContentItem>();
            WallsList = new List<HN_ContentItem>();
            bool constructed = false;
            try
            {
                WorkerReportsProgress = true;
                Init();
                _trims.SetEventCallback(m_ReportProgressCallBack, m_event);
                GC.KeepAlive(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Destructor of the worker
        /// </summary>
        private void InternalDispose()
        {
        }

        /// <summary>
        /// Builds the trims scene, then lists the articles of each kind of trims.
        /// </summary>
        public override void Run(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _resultInitialization = _trims.Initialize(_edge, _veList);
            // On failure the five lists stay empty, and base.Run is still called.
            if (_resultInitialization)
            {
                // AddRange appends, so a second Run on the same worker would add each article list
                // again after the first one.
                CoversList.AddRange(_trims.GetArticles(eTrimsType.Cover));
                FlashingsList.AddRange(_trims.GetArticles(eTrimsType.Flashing));
                WindowCillsList.AddRange(_trims.GetArticles(eTrimsType.WindowCill));
                MiddleTrimsList.AddRange(_trims.GetArticles(eTrimsType.MiddleTrims));
                WallsList.AddRange(_trims.GetArticles(eTrimsType.Wall));
            }
            base.Run(sender, e);
        }

        /// <summary>
        /// Retrieve the state of the initialization
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetResultInitialization()
        {
            // Meaningful only after Run; before it this returns false.
            return _resultInitialization;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
