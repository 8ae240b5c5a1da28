/*
 * Shows one double-precision variable of an infill type. The row's expression is the base variable
 * expression, typed as a double expression.
 */
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeRealRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeRealRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private HN_JobItemInfillTypeRow m_pInfillParent;

	private double m_dDouble;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Valid because CreateJobItemInfillOption builds this row only for Double expressions.
	/// </summary>
	public unsafe H_VariableDoubleExpression* VarExpr => (H_VariableDoubleExpression*)base.VariableExpression;
}
