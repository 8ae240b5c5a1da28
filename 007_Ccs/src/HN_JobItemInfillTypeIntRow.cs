/*
 * Shows one 32-bit integer variable of an infill type. The row's expression is the base variable
 * expression, typed as an Int32 expression.
 */
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeIntRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeIntRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private int m_iInt;

	/// <summary>
	/// Valid because CreateJobItemInfillOption builds this row only for Int32 expressions.
	/// </summary>
	public unsafe H_VariableInt32Expression* VarExpr => (H_VariableInt32Expression*)base.VariableExpression;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}
}
