using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemEdgeTypeRow : HN_JobItemOptionRow
{
	private System.Windows.Forms.Button m_DbBtn;

	private System.Windows.Forms.Button m_TestBtn;

	/// <summary>The row of an edge type of the framework, on its type reference and article variable.</summary>
	public unsafe HN_JobItemEdgeTypeRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemOptionRowList.JobItemOptionRowType Type, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, Type, ParentList, null, VarExpr)
	{
	}

	/// <summary>
	/// Runs on the interface thread through BeginInvoke from Test: the construction is refreshed,
	/// then the kernel tests the edge type on the framework.
	/// </summary>
	public unsafe void DoTest()
	{
		UpdateConstruction();
		Module1.TestFrameworkTypeReference(FrameworkTypeRef, ConstrFramework);
	}

	/// <summary>
	/// Runs on the interface thread through BeginInvoke from PickFromDb: the kernel's database
	/// picker sets the article of the variable, and the row shows it.
	/// </summary>
	public unsafe void DoPickFromDb()
	{
		Module1.PickArticleFromDb(VarExpr);
		UpdateData();
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Runs on the interface thread through BeginInvoke from Open. The construction is refreshed
	/// before the type editor opens so the editor works on current data.
	/// </summary>
	public override unsafe void DoOpen()
	{
		UpdateConstruction();
		int result = Module1.EditFrameworkTypeReference((H_List*)Module1.GetFrameworkTypeList(ConstrFramework), FrameworkTypeRef, ConstrFramework);
		Ccs.Dlg_WU_Item itemDialog = ParentList.Manager.EmbededForm as Ccs.Dlg_WU_Item;
		if (itemDialog != null)
		{
			itemDialog.InitControlsFromObject();
			// The construction is rerun only when the type editor returns 1. On other results the
			// dialog controls are still refreshed.
			if (result == 1)
			{
				itemDialog.btnExecuteConstruction_Click(null, null);
			}
		}
	}

	/// <summary>
	/// BeginInvoke queues DoOpen on the main form's thread and returns at once, so the dialog opens
	/// after the click handler has finished.
	/// </summary>
	public override void Open(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoOpen);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	/// <summary>
	/// Like Open, this defers DoTest to the main form's thread, so the caller never waits for it.
	/// </summary>
	public virtual void Test(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoTest);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	public override void GetInformation(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoGetInformation);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	public virtual void PickFromDb(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoPickFromDb);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	public unsafe H_VariableArticleExpression* VarExpr => (H_VariableArticleExpression*)base.VariableExpression;
}
