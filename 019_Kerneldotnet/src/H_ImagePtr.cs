using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>A picture of the kernel (an article's image), handed over as a bitmap.</summary>
    public class H_ImagePtr : ImagePtrBase
    {
        public unsafe H_ImagePtr(H_Image* t) : base(t)
        {
        }

        public unsafe bool is_nullptr()
        {
            return pointer == null;
        }

        /// <summary>The picture, read from the image file the native image holds; null when it holds none.</summary>
        public unsafe Bitmap BitmapImage
        {
            get
            {
                if (pointer == null)
                    return null;
                ulong size = Module1.H_Image_GetSize(pointer);
                byte* data = Module1.H_Image_GetData(pointer);
                GC.KeepAlive(this);
                if (size == 0 || data == null)
                    return null;
                byte[] bytes = new byte[size];
                Marshal.Copy((IntPtr)data, bytes, 0, (int)size);
                return new Bitmap(new MemoryStream(bytes));
            }
        }
    }
}
