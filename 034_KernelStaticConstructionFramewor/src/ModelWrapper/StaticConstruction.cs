/*
 * Holds a native static-construction handle along with its resource set and 3D framework.
 * Disposing calls qva and then GC.SuppressFinalize, so the runtime skips finalization for it
 * afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Handle to Static Construction Object.
	/// </summary>
	public partial class StaticConstruction : IDisposable
	{
		internal unsafe H_StaticConstruction* hStaticConstruction;

		internal StaticResources _staticResources;

		internal Static3DFramework _static3DFramework;

		private void ReleaseNative()
		{
			qva();
		}

		/// <summary>
		/// Hands out the raw handle as an untyped pointer, without copying it.
		/// </summary>
		public unsafe void* GetNative() { return hStaticConstruction; }

		public Static3DFramework Framework
		{
			get
			{
				return _static3DFramework;
			}
			set
			{
			   _static3DFramework=value;
			}
		}


		public StaticResources GetStaticResource()
		{
			return _staticResources;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{

			// Both branches end in qva; the managed path reaches it through ReleaseNative.
			if (disposing)
			{
				ReleaseNative();
			}
			else
			{
				qva();
			}
		}

		/// <summary>
		/// Dispose the memory allocated in the native code.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Reached only if native release returns normally; if qva throws, the object stays
			// registered for finalization.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
