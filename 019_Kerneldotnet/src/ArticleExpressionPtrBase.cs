/*
 * Holds a raw native H_ArticleExpression pointer for managed wrappers to build on: the constructor
 * stores it unchanged, ToPointer hands it back, and PointersAreEquals tells whether two wrappers
 * share one native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class ArticleExpressionPtrBase
    {
		protected unsafe H_ArticleExpression* pointer;

        public virtual unsafe H_ArticleExpression* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ArticleExpressionPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
        public unsafe ArticleExpressionPtrBase(H_ArticleExpression* t) { 
            pointer = t; 
        }
    }
}
