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
	/// The kernel's database picker for the variable's type sets its id; the row then shows it.
	/// </summary>
	public unsafe void DoPickFromDb()
	{
		Module1.PickDbTypIdFromDb(VarExpr);
		UpdateData();
	}

	/// <summary>
	/// Surface finishes have their own picker in the kernel; the row then shows the choice.
	/// </summary>
	public unsafe void DoPickSurfaceFinishFromDb()
	{
		Module1.PickSurfaceFinishFromDb(VarExpr);
		UpdateData();
	}

	/// <summary>
	/// Shows the variable flag as it now stands (icon 5 for a variable value, 6 for a fixed one,
	/// as the choice row does) and refreshes the data.
	/// </summary>
	public unsafe void AdjustToVariable(object sender, EventArgs e)
	{
		int iconIndex = Module1.IsVariable((H_ValueExpression*)Module1.GetDbTypIdValueExpression(VarExpr)) != 0 ? 5 : 6;
		m_VarBtn.Image = ((Ccs.Dlg_WF_Main)ParentList.DlgMain).IconList20x20[iconIndex];
		UpdateData();
	}

	/// <summary>
	/// Surface finish types open their own picker; every other database type uses the general
	/// picker.
	/// </summary>
	public virtual unsafe void PickFromDb(object sender, EventArgs e)
	{
		MFCallBack callBack;
		if (Module1.GetPtType(Module1.GetDbTypId(VarExpr)) == CCS_pt_type.SurfaceFinish)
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
		int isVariable = Module1.IsVariable((H_ValueExpression*)Module1.GetDbTypIdValueExpression(VarExpr)) == 0 ? 1 : 0;
		Module1.SetIsVariable((H_ValueExpression*)Module1.GetDbTypIdValueExpression(VarExpr), isVariable);
		AdjustToVariable(null, null);
	}
}
