/*
 * Common base of the infill type option rows. It always registers with the InfillTypeOption row
 * type and passes the owning infill type row to the base as its work parent.
 */
using System.Runtime.InteropServices;

public class HN_JobItemInfillTypeOptionRow : HN_JobItemOptionRow
{
	public unsafe HN_JobItemInfillTypeOptionRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, HN_JobItemOptionRowList.JobItemOptionRowType.InfillTypeOption, ParentList, InfillParent, VarExpr)
	{
	}

	/// <summary>
	/// Reads back the infill row that the constructor passed in as WorkParent.
	/// </summary>
	public HN_JobItemInfillTypeRow InfillParent => (HN_JobItemInfillTypeRow)WorkParent;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}
}
