/*
 * Holds a native HP_PieceArticle pointer for HP_PieceArticlePtr. ToPointer returns it as stored,
 * and PointersAreEquals compares addresses, so wrappers of one native article compare equal though
 * they are different objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class PieceArticlePtrBase
    {
		protected unsafe HP_PieceArticle* pointer;

        public unsafe PieceArticlePtrBase(HP_PieceArticle* t) { 
            pointer = t; 
        }
        
        public virtual unsafe HP_PieceArticle* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(PieceArticlePtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
