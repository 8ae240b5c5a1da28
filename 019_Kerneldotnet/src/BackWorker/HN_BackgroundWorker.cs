/*
 * Wraps a BackgroundWorker around a 40-byte native event object that the constructor allocates and
 * builds with ick. Init wraps ReportProgress and a CancellationPending check in delegates, holds
 * them with GC handles and gives their function pointers to that event. ReleaseNativeResources
 * frees the handles, runs icj on the event and deletes it. The base Run, attached to DoWork, calls
 * ReleaseNativeResources, as does finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Kernel.dotnet.BackWorker
{
	public class HN_BackgroundWorker : BackgroundWorker
	{
		/// <summary>
		/// Null if the 40-byte allocation returned null, and again once ReleaseNativeResources has
		/// run.
		/// </summary>
		public unsafe H_K_BackgroundWorkerEvent* m_event;

		private bool m_doCleanUpGroup;

		/// <summary>
		/// Keeps the progress delegate reachable so the function pointer held by the native event
		/// stays callable until the handle is freed.
		/// </summary>
		private GCHandle m_gc_progress_handle;

		private GCHandle m_gc_iscanceled_handle;

		private ReportProgressHandler m_ReportProgressHandler;

		private IsCanceledHandler m_IsCanceledHandler;

		/// <summary>
		/// The native entry of ReportProgress, valid while the worker lives (Init pins its delegate).
		/// </summary>
		protected IntPtr m_ReportProgressCallBack;

		/// <summary>
		/// Hands the native event this worker's progress report and cancel test, so that the kernel
		/// work run by the worker reports through ReportProgress and stops when CancelAsync was
		/// called. The delegates are pinned until ReleaseNativeResources. WorkerReportsProgress
		/// must be set first.
		/// </summary>
		protected unsafe void Init()
		{
			this.m_ReportProgressHandler = new ReportProgressHandler(this.ReportProgress);
			this.m_gc_progress_handle = GCHandle.Alloc(this.m_ReportProgressHandler);
			this.m_ReportProgressCallBack = Marshal.GetFunctionPointerForDelegate(this.m_ReportProgressHandler);
			this.m_IsCanceledHandler = new IsCanceledHandler(this.IsCanceled);
			this.m_gc_iscanceled_handle = GCHandle.Alloc(this.m_IsCanceledHandler);
			Module1.H_K_BackgroundWorkerEvent_SetCallbacks(this.m_event, this.m_ReportProgressCallBack, Marshal.GetFunctionPointerForDelegate(this.m_IsCanceledHandler));
			// Keeps this object reachable until the native call with m_event has returned.
			GC.KeepAlive(this);
		}

		public unsafe HN_BackgroundWorker()
		{
			// Stays false if anything before the end of the try throws, so the finally disposes
			// the base worker.
			bool constructed = false;
			try
			{
				base.DoWork += this.Run;
				H_K_BackgroundWorkerEvent* ptr = (H_K_BackgroundWorkerEvent*)Module1.@new(40uL);
				bool eventConstructed = false;
				H_K_BackgroundWorkerEvent* nativeEvent;
				try
				{
					if (ptr != null)
					{
						nativeEvent = Module1.ick(ptr);
						eventConstructed = true;
					}
					else
					{
						nativeEvent = null;
						eventConstructed = true;
					}
				}
				finally
				{
					// eventConstructed is set on both branches, so the block is deleted only if
					// ick throws.
					if (!eventConstructed)
					{
						Module1.delete((void*)ptr, 40uL);
					}
				}
				this.m_event = nativeEvent;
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

		private void DisposeManagedResources()
		{
		}

		private unsafe void ReleaseNativeResources()
		{
			// The IsAllocated checks and nulling m_event make a second call do nothing.
			if (this.m_gc_progress_handle.IsAllocated)
			{
				this.m_gc_progress_handle.Free();
			}
			if (this.m_gc_iscanceled_handle.IsAllocated)
			{
				this.m_gc_iscanceled_handle.Free();
			}
			H_K_BackgroundWorkerEvent* ptr = this.m_event;
			if (ptr != null)
			{
				H_K_BackgroundWorkerEvent* eventToDelete = ptr;
				// icj is run on the event before its 40-byte block is freed, pairing with ick and
				// new in the constructor.
				Module1.icj(eventToDelete);
				Module1.delete((void*)eventToDelete, 40uL);
				this.m_event = null;
			}
			GC.KeepAlive(this);
		}

		public virtual void Run(object sender, DoWorkEventArgs e)
		{
			// After this, the function pointers held by the native event are no longer kept alive
			// and m_event is null.
			this.ReleaseNativeResources();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsCanceled()
		{
			return this.CancellationPending;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true only the empty DisposeManagedResources runs; native resources
			// are released only on the false path.
			if (disposing)
			{
				try
				{
					this.DisposeManagedResources();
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
					this.ReleaseNativeResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
