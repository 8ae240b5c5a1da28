using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeDbTypeIdRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeDbTypeIdRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private HN_JobItemInfillTypeRow m_pInfillParent;

	protected System.Windows.Forms.Panel m_DbCodePanel;

	protected System.Windows.Forms.Button m_DbBtn;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	public unsafe H_VariableDbTypIdExpression* VarExpr => (H_VariableDbTypIdExpression*)base.VariableExpression;

	/// <summary>
	/// Surface finish types open their own picker; every other database type uses the general
	/// picker.
	/// </summary>
	public virtual unsafe void PickFromDb(object sender, EventArgs e)
	{
		MFCallBack callBack;
		if (GlobalFunctions.GetPtType(GlobalFunctions.GetDbTypId(VarExpr)) == CCS_pt_type.SurfaceFinish)
		{
			callBack = new MFCallBack(DoPickSurfaceFinishFromDb);
		}
		else
		{
			callBack = new MFCallBack(DoPickFromDb);
		}
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	public unsafe void btnSwitch_Click(object sender, EventArgs e)
	{
		// Flips the variable flag, 0 to 1 or nonzero to 0, then lets AdjustToVariable update the
		// icon and data.
		int isVariable = GlobalFunctions.IsVariable((H_ValueExpression*)GlobalFunctions.GetDbTypIdValueExpression(VarExpr)) == 0 ? 1 : 0;
		GlobalFunctions.SetIsVariable((H_ValueExpression*)GlobalFunctions.GetDbTypIdValueExpression(VarExpr), isVariable);
		AdjustToVariable(null, null);
	}
}
