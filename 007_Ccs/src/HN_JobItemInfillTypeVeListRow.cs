/*
 * Shows one VE list variable of an infill type. Open queues the base DoOpen on the embedded form's
 * thread instead of running it inside the click handler.
 */
using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeVeListRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeVeListRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private unsafe H_VariableVeListDefinition* m_pVarExpr;

	protected MelneRen.CcsComboBox m_ChoiceComboBox;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Valid because CreateJobItemInfillOption builds this row only for VeList expressions.
	/// </summary>
	public unsafe H_VariableVeListDefinition* VarExpr => (H_VariableVeListDefinition*)base.VariableExpression;

	public override void Open(object sender, EventArgs e)
	{
		// BeginInvoke lets DoOpen run after this handler returns, on the embedded form's thread.
		MFCallBack callBack = new MFCallBack(DoOpen);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}
}
