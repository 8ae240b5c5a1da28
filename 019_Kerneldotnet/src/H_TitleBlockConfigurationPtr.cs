using Kernel.dotnet.Error;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_TitleBlockConfigurationPtr : TitleBlockConfigBase, IDisposable
    {
        public unsafe H_TitleBlockConfigurationPtr(H_TitleBlockConfiguration* t) : base(t) { }
        // Destructor
        private void FinalizerCode()
        {
            Dispose();
        }

        /// <summary>
        /// This clears the pointer without calling Release, so the native block stays allocated.
        /// </summary>
        private unsafe void DestructorCode()
        {
            pointer = null;
        }


        /// <summary>
        /// 标题栏角落: 
        /// </summary>
        public unsafe eTitleCorner TitleBlockCorner
        {
            // The native TITLE_CORNER value is cast directly to eTitleCorner, so the two enums
            // must keep matching numeric values.
            get { var res=H_StaticUserConfiguration.GetTitleBlockCorner(pointer);GC.KeepAlive(this);return (eTitleCorner)res;}
            // Unlike the other setters, this one has no GC.KeepAlive after the native call.
            set { H_StaticUserConfiguration.SetTitleBlockCorner(pointer, (TITLE_CORNER)value); }
        }

        /// <summary>
        /// 与下部标题栏与边框耦合
        ///分析时需要
        /// </summary>
        public unsafe bool AvoidTitleBlockAndFrame
        {
            // This is a plain native boolean that is passed through unchanged.
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_StaticUserConfiguration.GetAvoidTitleBlockAndFrame(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetAvoidTitleBlockAndFrame(pointer, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // Both branches end in DestructorCode.
            if (disposing)
            {
                DestructorCode();
            }
            else
            {
                FinalizerCode();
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
