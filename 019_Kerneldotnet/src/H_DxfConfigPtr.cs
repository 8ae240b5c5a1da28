/*
 * Exposes the native DXF/DWG export settings as properties, each forwarding to an
 * H_DxfUserConfiguration getter or setter on the stored pointer. Boolean flags select the batch
 * output formats and block export. The two integer settings are narrowed to a byte when written.
 * Disposing only clears the stored pointer and does not free the native object.
 */
using Kernel.dotnet.Error;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_DxfConfigPtr : DxfConfigBase, IDisposable
    {
        /// <summary>
        /// DxfConfigBase stores the native pointer as given; HN_UserConfiguration creates this
        /// wrapper lazily from its own pointer.
        /// </summary>
        public unsafe H_DxfConfigPtr(H_DxfConfig* t) : base(t) { }
        // Destructor
        private void FinalizerCode()
        {
            Dispose();
        }

        /// <summary>
        /// Clears only the managed reference to the native object.
        /// </summary>
        private unsafe void DestructorCode()
        {
            pointer = null;
        }

        /// <summary>
        /// 输出系统：TXT文件
        /// </summary>
        public unsafe bool BatchPrintFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetBatchTxtFlag(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetBatchTxtFlag(pointer, value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// 输出系统：DWG文件
        /// </summary>
        public unsafe bool BatchDwgFlag
        {
            // Every get and set is a fresh native call, so this wrapper never caches values.
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetBatchDwgFlag(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetBatchDwgFlag(pointer, value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// 输出系统：DXF文件
        /// </summary>
        public unsafe bool BatchDxfFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetBatchDxfFlag(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetBatchDxfFlag(pointer, value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// 输出系统：PDF文件
        /// </summary>
        public unsafe bool BatchPdfFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetBatchPdfFlag(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetBatchPdfFlag(pointer, value);GC.KeepAlive(this);}
        }

        public unsafe bool BatchDwgOutWithBlocks
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetBatchDwgOutWithBlocks(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetBatchDwgOutWithBlocks(pointer, value);GC.KeepAlive(this);}
        }

        public unsafe bool BatchDxfOutWithBlocks
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetBatchDxfOutWithBlocks(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetBatchDxfOutWithBlocks(pointer, value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// 文件为DWG或DXF时： true -> 二维图  |  false -> 三维图
        /// </summary>
        public unsafe bool Is2Dimensional
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_DxfUserConfiguration.GetDrawing2DOrN3D(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {H_DxfUserConfiguration.SetDrawing2DOrN3D(pointer, value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// 输出的文本类型： 文本/白色文本
        /// </summary>
        public unsafe int TextMode
        {
            // The native value is returned widened to int, without validation.
            get { var res=H_DxfUserConfiguration.GetTextMode(pointer);GC.KeepAlive(this);return res; }
            // In the default unchecked context the int is cut to its low byte, so 300 is stored as
            // 44 and -1 as 255. The getter then returns whatever the native side holds.
            set {H_DxfUserConfiguration.SetTextMode(pointer, (byte)value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// DWG的版本编号
        /// </summary>
        public unsafe int DwgVersion
        {
            get { var res=H_DxfUserConfiguration.GetVersionOfDwg(pointer);GC.KeepAlive(this);return res; }
            // Same byte narrowing as TextMode: a version number above 255 is not stored as given.
            set {H_DxfUserConfiguration.SetVersionOfDwg(pointer, (byte)value);GC.KeepAlive(this);}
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

            // A true argument clears the pointer directly. False goes through FinalizerCode and
            // the public Dispose, which also reaches the true branch.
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
            // Once disposed, finalization is suppressed, and a second Dispose call just clears the
            // already null pointer again.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }


    }
}
