/*
 * Gives the sum list of a native double array expression. Value wraps hvt's result in a new
 * H_DblExpressionListSumPtr on each call, so two results match only through PointersAreEquals.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_DoubleArrayExpressionPtr : NotifyingDoubleArrayExpressionPtrBase
    {
        public unsafe H_DoubleArrayExpressionPtr(H_DblArrayExpression* t) : base(t) { }
        H_DblExpressionListSumPtr _value;
        
        public unsafe H_DblExpressionListSumPtr Value()
        {
			H_DblExpressionListSumPtr res = new H_DblExpressionListSumPtr(Module1.hvt(pointer )) ;
			System.GC.KeepAlive(this);
			return res;
        }
    }
}
