/*
 * Looks up native surfaces by code and reaches their finishes. Get returns null rather than an
 * empty wrapper when nothing matches, and GetSurfaceFinish builds a new HM_SurfaceFinishPtr on
 * each call.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class HP_SurfacePtr : SurfacePtrBase
    {
        public unsafe HP_SurfacePtr(HP_Surface* t) : base(t) { }

        /// <summary>
        /// The surface of that code from the database, null when there is none; the caller
        /// releases it.
        /// </summary>
        public static unsafe HP_SurfacePtr Get(string code)
        {
            // A null code is sent as an empty string, and the ANSI copy is freed in finally, even
            // when the native lookup throws.
            System.IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(code ?? string.Empty);
            try
            {
                HP_Surface* p = Module1.HP_Surface_Get((sbyte*)text);
                return p == null ? null : new HP_SurfacePtr(p);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
            }
        }
		
		
		
        public unsafe void Release()
        {
			// The pointer goes to fzf as a PtObject with 0L, and the field keeps its value after
			// the call.
			Module1.fzf((PtObject*)pointer, 0L);
            System.GC.KeepAlive(this); 
        }
        
        public unsafe HM_SurfaceFinishPtr GetSurfaceFinish()
        {
			HM_SurfaceFinishPtr res = new HM_SurfaceFinishPtr(Module1.huo(pointer)) ;
			System.GC.KeepAlive(this);
			return res;
        }
    }
}
