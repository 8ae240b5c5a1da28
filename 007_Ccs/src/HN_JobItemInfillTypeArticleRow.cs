using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeArticleRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeArticleRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private HN_JobItemInfillTypeRow m_pInfillParent;

	protected System.Windows.Forms.Button m_DbBtn;

	protected System.Windows.Forms.Button m_SwitchBtn;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	public unsafe H_VariableArticleExpression* VarExpr => (H_VariableArticleExpression*)base.VariableExpression;

	/// <summary>
	/// The kernel's database picker sets the article of the variable; the row then shows it.
	/// </summary>
	public unsafe void DoPickFromDb()
	{
		Module1.PickArticleFromDb(VarExpr);
		UpdateData();
	}

	/// <summary>
	/// The database picker runs later on the main form's thread, after this handler returns.
	/// </summary>
	public virtual void PickFromDb(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoPickFromDb);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	public override void GetInformation(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoGetInformation);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}
}
