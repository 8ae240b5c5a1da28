using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeRealRow : HN_JobItemInfillTypeOptionRow
{
	private HN_JobItemInfillTypeRow m_pInfillParent;

	private double m_dDouble;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Only valid for Double expressions, the only type for which the factory creates this row.
	/// </summary>
	public unsafe H_VariableDoubleExpression* VarExpr => (H_VariableDoubleExpression*)base.VariableExpression;
}
