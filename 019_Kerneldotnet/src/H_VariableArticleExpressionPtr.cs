/*
 * Adds article specifics to a variable expression: a take-value flag, the article expression it
 * holds, a similarity test that also matches data types, help display and duplication. Every
 * access goes to the native object, and Value builds a new wrapper per call rather than caching
 * one.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_VariableArticleExpressionPtr : H_VariableExpressionPtr
    {
        
        H_ArticleExpressionPtr _value = null;
        
        public unsafe H_VariableArticleExpressionPtr(H_VariableArticleExpression* p) :base((H_VariableExpression*)p)
        {
        }
        
        
        public unsafe bool IsTakeValue
        {
			[return: MarshalAs(UnmanagedType.U1)]
            get
            {
				// A nonzero native value reads as true. The setter writes 1 or 0 and then raises
				// PropertyChanged.
				bool res = Module1.hwr((H_VariableArticleExpression*)pointer)!= 0;
                System.GC.KeepAlive(this); return res; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
				Module1.hws((H_VariableArticleExpression*)pointer, value?1:0);
                OnPropertyChanged("IsTakeValue");
            }
        }
        
        
        public unsafe H_ArticleExpressionPtr Value
        {
            get
            {
				// On peut pas sauvegarder la référence directement, car il va bouger lors des realloc des expressions variables
				H_ArticleExpressionPtr res = new H_ArticleExpressionPtr(Module1.hwv((H_VariableArticleExpression*)pointer) );
                System.GC.KeepAlive(this); return res; 
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool isSimilar(H_VariableExpressionPtr oth)
        {
			// After the base check passes, oth is cast to this class, which throws
			// InvalidCastException if it is another kind. The data types are then compared, with
			// each Value call making a fresh wrapper.
			if (base.isSimilar(oth))
			{
				H_VariableArticleExpressionPtr other = (H_VariableArticleExpressionPtr)oth;
				bool res = this.Value.DataType == other.Value.DataType;
				System.GC.KeepAlive(this); return res;
			}
			System.GC.KeepAlive(this);
			return false;
        }
        
        
        /// <summary>Opens the kernel's help on the article of the value, owned by the window of the handle when given.</summary>
        public unsafe void ShowHelp(System.IntPtr? owner)
        {
            // A null owner is passed as a zero handle.
            Module1.H_VariableArticleExpression_ShowHelp((H_VariableArticleExpression*)pointer, (void*)(owner ?? System.IntPtr.Zero));
            System.GC.KeepAlive(this);
        }

        /// <summary>A new native copy of this expression; the caller releases it.</summary>
        public new unsafe H_VariableArticleExpressionPtr Duplicate()
        {
            // Declared with new, so it is chosen only when called through this class's type.
            var res = new H_VariableArticleExpressionPtr((H_VariableArticleExpression*)Module1.H_VariableExpression_Duplicate(pointer));
            System.GC.KeepAlive(this); return res;
        }

        private unsafe H_VariableArticleExpression* CastPointer()
        {
            return (H_VariableArticleExpression*)pointer;
        }
    }
    
}
