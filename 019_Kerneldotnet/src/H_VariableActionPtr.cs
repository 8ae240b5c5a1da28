using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    /// <summary>
    /// Wraps a native variable action; Type reads an int through the native accessor.
    /// </summary>
    public class H_VariableActionPtr : VariableActionExpressionPtrBase
    {
        
        H_DoubleVariableExpressionPtr _realExpression;

        public unsafe H_VariableActionPtr(H_VariableActionExpression* t) : base(t) { }
        
        public unsafe int Type
        {
            get
            {
				int res = (*Module1.hsq(pointer));
                System.GC.KeepAlive(this); return res; 
            }
            
            
        }
        
        /// <summary>
        /// Returns the stored field without asking native code, so it is null until something
        /// assigns it.
        /// </summary>
        public H_DoubleVariableExpressionPtr DoubleExpression
        {
            get { return _realExpression; }            
        }
    }
    
}
