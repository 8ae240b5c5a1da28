/*
 * Wraps native double-valued variable expressions. DoubleVariableExpressionHandle keeps the
 * pointer and compares by address, and H_DoubleVariableExpressionPtr adds the type query. The
 * distance and angle wrappers derive from it, store their specific pointer as the base type, and
 * cast it back for each call. Their node-type getters fetch the node through an accessor and ask
 * hjf for its type, while the setters and the Edit methods call named native functions.
 * ERPExportConfigHandle is a separate handle that starts empty and frees its native configuration
 * in Release.
 */
using System;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{

public class DoubleVariableExpressionHandle
	{
	protected unsafe H_DoubleVariableExpression* pointer;

		/* public constructors */
		public unsafe DoubleVariableExpressionHandle(H_DoubleVariableExpression * t)
		{
			this.pointer = t;
		}
		/* public members */
		public unsafe virtual H_DoubleVariableExpression* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual bool PointersAreEquals(DoubleVariableExpressionHandle another)
		{
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

public partial class H_DoubleVariableExpressionPtr : DoubleVariableExpressionHandle
	{
		public unsafe H_DoubleVariableExpressionPtr(H_DoubleVariableExpression* t) : base(t) { }

		/* public members */
		public unsafe int GetType()
		{
			 // This int-returning GetType hides object.GetType, so a call through an object
			 // reference runs the System.Type version instead.
			 int Return_0 = Module1.hjg(this.pointer);
				 GC.KeepAlive(this);

			return Return_0;
		}
	}

public partial class H_DoubleVariableDistanceExpressionPtr : H_DoubleVariableExpressionPtr
	{
		/// <summary>
		/// The distance pointer is upcast for storage, so the casts back below are valid only for
		/// wrappers made by this constructor.
		/// </summary>
		public unsafe H_DoubleVariableDistanceExpressionPtr(H_DoubleVariableDistanceExpression* t) : base((H_DoubleVariableExpression*)t) { }

		// The kernel's editor of the first node.
		public unsafe void EditFirstNode() { Module1.H_DoubleVariableDistanceExpression_EditFirstNode((H_DoubleVariableDistanceExpression*)this.pointer); GC.KeepAlive(this); }
		// The kernel's editor of the second node.
		public unsafe void EditSecondNode() { Module1.H_DoubleVariableDistanceExpression_EditSecondNode((H_DoubleVariableDistanceExpression*)this.pointer); GC.KeepAlive(this); }
		/* public members */
		public unsafe int FirstNodeType
		{
			get
			{
				 // hjh returns the address of the first node, which is dereferenced and passed by
				 // value to hjf to read its type; SecondNodeType does the same through hji.
				 int Return_0 = Module1.hjf(*Module1.hjh((H_DoubleVariableDistanceExpression*)this.pointer));
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				 // The setter goes through a separate native call, so the getter's node lookup
				 // plays no part in writing.
				 Module1.H_DoubleVariableDistanceExpression_SetFirstNodeType((H_DoubleVariableDistanceExpression*)this.pointer, value);
				 GC.KeepAlive(this);
			}
		}
		public unsafe int SecondNodeType
		{
			get
			{
				 int Return_0 = Module1.hjf(*Module1.hji((H_DoubleVariableDistanceExpression*)this.pointer));
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				 Module1.H_DoubleVariableDistanceExpression_SetSecondNodeType((H_DoubleVariableDistanceExpression*)this.pointer, value);
				 GC.KeepAlive(this);
			}
		}
	}

public partial class H_DoubleVariableAngleExpressionPtr : H_DoubleVariableExpressionPtr
	{
		/// <summary>
		/// Same scheme as the distance wrapper but with three nodes, read through hjj, hjk and hjl
		/// in turn.
		/// </summary>
		public unsafe H_DoubleVariableAngleExpressionPtr(H_DoubleVariableAngleExpression* t) : base((H_DoubleVariableExpression*)t) { }

		// The kernel's editor of the first node.
		public unsafe void EditFirstNode() { Module1.H_DoubleVariableAngleExpression_EditFirstNode((H_DoubleVariableAngleExpression*)this.pointer); GC.KeepAlive(this); }
		// The kernel's editor of the second node.
		public unsafe void EditSecondNode() { Module1.H_DoubleVariableAngleExpression_EditSecondNode((H_DoubleVariableAngleExpression*)this.pointer); GC.KeepAlive(this); }
		// The kernel's editor of the third node.
		public unsafe void EditThirdNode() { Module1.H_DoubleVariableAngleExpression_EditThirdNode((H_DoubleVariableAngleExpression*)this.pointer); GC.KeepAlive(this); }
		/* public members */
		public unsafe int FirstNodeType
		{
			get
			{
				 int Return_0 = Module1.hjf(*Module1.hjj((H_DoubleVariableAngleExpression*)this.pointer));
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				 Module1.H_DoubleVariableAngleExpression_SetFirstNodeType((H_DoubleVariableAngleExpression*)this.pointer, value);
				 GC.KeepAlive(this);
			}
		}
		public unsafe int SecondNodeType
		{
			get
			{
				 int Return_0 = Module1.hjf(*Module1.hjk((H_DoubleVariableAngleExpression*)this.pointer));
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				 Module1.H_DoubleVariableAngleExpression_SetSecondNodeType((H_DoubleVariableAngleExpression*)this.pointer, value);
				 GC.KeepAlive(this);
			}
		}
		public unsafe int ThirdNodeType
		{
			get
			{
				 int Return_0 = Module1.hjf(*Module1.hjl((H_DoubleVariableAngleExpression*)this.pointer));
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				 Module1.H_DoubleVariableAngleExpression_SetThirdNodeType((H_DoubleVariableAngleExpression*)this.pointer, value);
				 GC.KeepAlive(this);
			}
		}
	}

public class ERPExportConfigHandle
	{
	protected unsafe H_ERPExportConfig* pointer;

		/* public constructors */
		public unsafe ERPExportConfigHandle()
		{
			// Starts with no native object, so Release then only clears the field and ToPointer
			// returns null.
			this.pointer = null;
		}
		/* public members */
		public unsafe virtual H_ERPExportConfig* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual void Release()
		{
			H_ERPExportConfig* config = this.pointer;

			if(config != null)
				{
					// The native destructor runs first and then the memory is freed; the field is
					// cleared either way, so a second call does nothing more.
					Module1.hjo(config);
					Module1.delete((void *)(config), 176);
				}

			this.pointer = null;
		}
		public unsafe virtual bool PointersAreEquals(ERPExportConfigHandle another)
		{
			// Addresses are compared as numbers, so separate configurations with equal contents
			// return false.
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

}
