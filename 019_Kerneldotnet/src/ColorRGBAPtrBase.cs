/*
 * Holds a native H_ColorRGBA pointer whose float components H_ColorRGBAPtr reads. Release passes
 * the block to Module1.delete and sets the field to null, after which ToPointer returns null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class ColorRGBAPtrBase
    {
		protected unsafe H_ColorRGBA* pointer;

        public unsafe ColorRGBAPtrBase(H_ColorRGBA* t) { 
            pointer = t; 
        }
        
        public virtual unsafe H_ColorRGBA* ToPointer()
        {
            return pointer;
        }
        
		public virtual unsafe void Release()
		{
			Module1.delete(pointer, 16);
			pointer = null;
		}
        
        
        /// <summary>
        /// Address comparison: two wrappers made from one native colour are equal here even though
        /// they are different objects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ColorRGBAPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
