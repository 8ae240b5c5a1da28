/*
 * Wraps a native action variable and picks the managed class of its double expression once, when
 * built. The constructor asks a plain wrapper for the kind and replaces it with the distance or
 * angle wrapper where that applies. DoubleExpression returns that chosen object, while Type reads
 * the native field each time.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_VariableActionPtr : VariableActionExpressionPtrBase
    {
        
        H_DoubleVariableExpressionPtr _realExpression;

        /// <summary>
        /// The variable's double expression is wrapped as the kind it is: a distance (type 0), an
        /// angle (type 1) or another double expression.
        /// </summary>
        public unsafe H_VariableActionPtr(H_VariableActionExpression* t) : base(t)
        {
            H_DoubleVariableExpression* expression = Module1.H_VariableActionExpression_GetDoubleExpression(t);
            _realExpression = new H_DoubleVariableExpressionPtr(expression);
            // Any kind other than 0 or 1 keeps the plain H_DoubleVariableExpressionPtr.
            switch (_realExpression.GetType())
            {
                case 0: _realExpression = new H_DoubleVariableDistanceExpressionPtr((H_DoubleVariableDistanceExpression*)expression); break;
                case 1: _realExpression = new H_DoubleVariableAngleExpressionPtr((H_DoubleVariableAngleExpression*)expression); break;
            }
        }
        
        public unsafe int Type
        {
            get
            {
				int res = (*Module1.hsq(pointer));
                System.GC.KeepAlive(this); return res; 
            }
            
            
        }
        
        public H_DoubleVariableExpressionPtr DoubleExpression
        {
            get { return _realExpression; }            
        }
    }
    
}
