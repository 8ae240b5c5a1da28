/*
 * Reads a native surface finish through Module1 calls. Related objects (a supplier id, internal
 * and external finishes, a colour) come back in new managed wrappers on every call, and native
 * text is copied into managed strings. GC.KeepAlive after each native call keeps the wrapper
 * reachable until that call has returned.
 */
using System;
using System.Runtime.CompilerServices;
using Kernel.dotnet;


namespace Kernel.dotnet
{
    public class HM_SurfaceFinishPtr : SurfaceFinishPtrBase
    {
        public unsafe HM_SurfaceFinishPtr(HM_SurfaceFinish* t) : base(t) { }
        /// <summary>
        /// A fresh H_DbIdPtr is made on each call, so two calls give distinct wrapper objects.
        /// </summary>
        public unsafe H_DbIdPtr GetSupplier()
        {
			H_DbIdPtr res = new H_DbIdPtr(Module1.htl( pointer )) ;
			System.GC.KeepAlive(this);
			return res;
        }

        /// <summary>
        /// GetInternal and GetExternal wrap whatever hth and htg return, null included, in a new
        /// HM_SurfaceFinishPtr.
        /// </summary>
        public unsafe HM_SurfaceFinishPtr GetInternal()
        {
			HM_SurfaceFinishPtr res = new HM_SurfaceFinishPtr(Module1.hth( pointer )) ;
			System.GC.KeepAlive(this);
			return res;
        }

        public unsafe HM_SurfaceFinishPtr GetExternal()
        {
			HM_SurfaceFinishPtr res = new HM_SurfaceFinishPtr(Module1.htg( pointer )) ;
			System.GC.KeepAlive(this);
			return res;
        }

        /// <summary>True for a finish with an internal and an external colour of its own.</summary>
        public unsafe bool GetIsDualColor()
        {
			bool res = Module1.HM_SurfaceFinish_IsDualColor( pointer );
			System.GC.KeepAlive(this);
			return res;
        }

        /// <summary>A new colour of the finish (red, green, blue, alpha from 0 to 1).</summary>
        public unsafe H_ColorRGBAPtr CreateColor()
        {
			// ColorRGBAPtrBase.Release is what hands this native block back to Module1.delete.
			H_ColorRGBAPtr res = new H_ColorRGBAPtr(Module1.HM_SurfaceFinish_CreateColor( pointer )) ;
			System.GC.KeepAlive(this);
			return res;
        }

        public unsafe string GetDescription()
        {
			string res = new string((sbyte*)Module1.HM_SurfaceFinish_GetDescription( pointer )) ;
			System.GC.KeepAlive(this);
			return res;
        }
    }
    
}
