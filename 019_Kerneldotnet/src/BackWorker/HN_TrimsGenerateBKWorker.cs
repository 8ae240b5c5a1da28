/*
 * Runs trim generation for a chosen list of trim groups on a background worker, with progress
 * flowing from the trims scene back to the worker. The constructor stores the scene and the items,
 * turns on progress reporting, calls Init and then hands the worker's progress callback and event
 * to the scene. Run asks the scene to generate the stored items and then defers to the base Run.
 * If any constructor step throws, the base is disposed before the exception leaves.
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
    /// BKWorker used to generate trims
    /// </summary>
    public class HN_TrimsGenerateBKWorker : HN_BackgroundWorker
    {
        private HN_TrimsScene _scene;

        private List<JALDENOR_TrimsGroupPtr> _items;

        /// <summary>
        /// Construct the worker to generate trims
        /// </summary>
        /// <param name="scene"> Trims scene</param>
        /// <param name="itemsToGenerate">Items to generate</param>
        public unsafe HN_TrimsGenerateBKWorker(HN_TrimsScene scene, List<JALDENOR_TrimsGroupPtr> itemsToGenerate)
        {
            _scene = scene;
            _items = itemsToGenerate;
            bool constructed = false;
            try
            {
                WorkerReportsProgress = true;
                Init();
                // Registers this worker's progress callback and event with the scene; it is called
                // after Init, and the constructor must finish before Run uses the scene.
                _scene.SetEventCallback(m_ReportProgressCallBack, m_event);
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
        /// Generates the trims of the items.
        /// </summary>
        public override void Run(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The scene receives the same list instance passed to the constructor, so changes the
            // caller makes to that list before the run are seen here.
            _scene.Generate(_items);
            base.Run(sender, e);
        }

        /// <summary>
        /// Destructor of the worker
        /// </summary>
        private void InternalDispose()
        {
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
