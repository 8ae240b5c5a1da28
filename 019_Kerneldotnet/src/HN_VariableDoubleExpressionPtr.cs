/*
 * Wraps a native double expression pointer, adding a Value read through the native evaluator to a
 * base handle that compares pointers by address.
 */
using System;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{

public class VariableDoubleExpressionHandle
	{
	protected unsafe H_VariableDoubleExpression* pointer;

		/* public constructors */
		public unsafe VariableDoubleExpressionHandle(H_VariableDoubleExpression* t)
		{
			this.pointer = t;
		}
		/* public members */
		public unsafe virtual H_VariableDoubleExpression* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual bool PointersAreEquals(VariableDoubleExpressionHandle another)
		{
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

public partial class HN_VariableDoubleExpressionPtr : VariableDoubleExpressionHandle
	{
		public unsafe HN_VariableDoubleExpressionPtr(H_VariableDoubleExpression* t) : base(t) { }

		/* public members */
		public unsafe double Value()
		{
			// A null pointer yields 0.0 without a native call, so an empty wrapper and an
			// expression that evaluates to zero look alike.
			double Return_0 = (this.pointer != null) ? Module1.hfm(this.pointer) : 0.0;
			GC.KeepAlive(this);

			return Return_0;
		}
	}

}
