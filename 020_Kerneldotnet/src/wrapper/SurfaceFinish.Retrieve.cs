using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
	public partial class SurfaceFinish
	{
		/// <summary>
		/// The finish's code in the surface finish table, such as "SYS/Untreated".
		/// </summary>
		[ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
		public unsafe string ID
		{
			get
			{
				string result = new string(Module1.HM_SurfaceFinish_GetIDCode(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// True for a finish with an internal and an external colour of its own.
		/// </summary>
		public unsafe bool IsDualColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.HM_SurfaceFinish_IsDualColor(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Looks the finish up by its database id; null when no finish has that id. The swap flag
		/// exchanges the internal and external sides, the one-surface flag marks a part that shows
		/// one side only.
		/// </summary>
		/// <summary>
		/// Looks a finish up by its id as a number (the handle of an id is the address of its value).
		/// </summary>
		public unsafe static SurfaceFinish RetrieveSurfaceFinish(long surfaceFinishId)
		{
			return RetrieveSurfaceFinish((DbIdHandle*)&surfaceFinishId, false, false);
		}

		public unsafe static SurfaceFinish RetrieveSurfaceFinish(DbIdHandle* surfaceFinishId, [MarshalAs(UnmanagedType.U1)] bool switchInternalExternal, [MarshalAs(UnmanagedType.U1)] bool isOnlyOneSurface)
		{
			HM_SurfaceFinish* ptr = Module1.HM_SurfaceFinish_Retrieve(surfaceFinishId);
			if (ptr == null)
			{
				return null;
			}
			SurfaceFinish result = new SurfaceFinish(ptr);
			result._switchInternalExternal = switchInternalExternal;
			result._isOnlyOneSurface = isOnlyOneSurface;
			return result;
		}

		/// <summary>
		/// Releases the internal and external sides built for a dual-colour finish; the finish
		/// itself belongs to the native table.
		/// </summary>
		public unsafe void Release()
		{
			if (_external != null && _external != this) _external.Release();
			if (_internal != null && _internal != this) _internal.Release();
			_external = null;
			_internal = null;
			pointer = null;
		}
	}
}
