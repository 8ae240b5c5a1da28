/*
 * Owns one 64-byte native wind and snow result block. Given null, the constructor allocates and
 * initialises a fresh block, freeing the raw memory if Module1.nyb throws. Otherwise it stores
 * what Module1.nyh returns for the given block. Dispose(true) runs Module1.nyc, frees the block
 * and nulls the field, so later calls skip.
 */
using WindLoad;
using std;
using System;
using System.Runtime.InteropServices;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	[StructLayout(LayoutKind.Auto)]
	public class StaticWindAndSnowResults : IDisposable
	{
		private unsafe HWindAndSnowResults* _windAndSnowResults;

		public unsafe StaticWindAndSnowResults(HWindAndSnowResults* windAndSnowResults)
		{
			if (windAndSnowResults == null)
			{
				HWindAndSnowResults* ptr = (HWindAndSnowResults*)Module1.@new(64uL);
				checked
				{
					try
					{
						_windAndSnowResults = ((ptr != null) ? Module1.nyb(ptr) : null);
					}
					catch
					{
						Module1.delete(ptr, 64uL);
						throw;
					}
				}
			}
			else
			{
				_windAndSnowResults = Module1.nyh(windAndSnowResults);
			}
			GC.KeepAlive(this);
		}

		private unsafe void ReleaseNative()
		{
			HWindAndSnowResults* windAndSnowResults = _windAndSnowResults;
			if (windAndSnowResults != null)
			{
				Module1.nyc(windAndSnowResults);
				Module1.delete(windAndSnowResults, 64uL);
				_windAndSnowResults = null;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The pointer becomes null after Dispose, so callers must not keep it past that.
		/// </summary>
		public unsafe HWindAndSnowResults* Native()
		{
			return _windAndSnowResults;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
