/*
 * Exposes a native article expression's value, picker filter and data type to bindings. Reads go
 * to the native object each time, and the Filter and DataType setters raise PropertyChanged
 * through the notifying base after the native write.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_ArticleExpressionPtr : NotifyingArticleExpressionPtrBase
    {
        public unsafe H_ArticleExpressionPtr(H_ArticleExpression* t) : base(t) { }

        /// <summary>The article code that the expression made.</summary>
        public unsafe string Value
        {
            get
            {
                string res = new string((sbyte*)Module1.H_ArticleExpression_GetValue(pointer));
                System.GC.KeepAlive(this); return res;
            }
        }

        /// <summary>The filter that the article picker opens with.</summary>
        public unsafe string Filter
        {
            get
            {
                string res = new string((sbyte*)Module1.H_ArticleExpression_GetFilter(pointer));
                System.GC.KeepAlive(this); return res;
            }
            set
            {
                // A null filter is sent as empty. The ANSI copy lives only for the native call and
                // is freed even if it throws, and the event is raised on every set, changed or
                // not.
                System.IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value ?? string.Empty);
                try
                {
                    Module1.H_ArticleExpression_SetFilter(pointer, (sbyte*)text);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
                }
                OnPropertyChanged("Filter");
            }
        }
        
        public unsafe ePermanentData DataType
        {
            get
            {
				// The two enum types are converted by numeric value in both directions.
				global::CCS_pt_type res = Module1.hus(pointer);
                System.GC.KeepAlive(this); return (Kernel.dotnet.ePermanentData)res; 
            }
            
            set
            {
				Module1.hut(pointer, (global::CCS_pt_type)value);
                OnPropertyChanged("DataType");	
            }
            
            
        }
    }
    
}
