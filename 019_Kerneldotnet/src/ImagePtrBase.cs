/*
 * Owns a native H_Image pointer that managed code can tear down. Release passes it to hri and
 * delete and clears the field, after which is_nullptr reports true, which
 * PiecePartPtr.GetHImagePtr uses to build a replacement.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class ImagePtrBase
    {
		protected unsafe H_Image* pointer;
        

        public unsafe ImagePtrBase(H_Image* t) { 
            pointer = t; 
        }
        
        /// <summary>True when the wrapper holds no native image, as for DrawingBase.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool is_nullptr()
        {
            // Compares the address with zero, so both a wrapper made around null and one already
            // released count.
            return (System.IntPtr)this.pointer == System.IntPtr.Zero;
        }

        public virtual unsafe H_Image* ToPointer()
        {
            return pointer;
        }
        
        
		public virtual unsafe void Release()
		{
			H_Image* temp0 = pointer;
			if(temp0 != null)
			{
				Module1.hri(temp0);
				Module1.delete(temp0, 80);
			}
			pointer = null;
		}
        
        
		
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ImagePtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
