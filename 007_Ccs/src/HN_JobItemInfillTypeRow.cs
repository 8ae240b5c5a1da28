using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeRow : HN_JobItemOptionRow
{
	private HN_DynSelCntrlr m_DynCntrlr;

	protected System.Windows.Forms.Label m_DescriptionLabel;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		try
		{
			if (disposing)
			{
				// Only rows built as infill type rows own a work type option list. The list is
				// disposed before base disposal tears down the controls.
				if (WorkTypeOptionRowList != null)
				{
					HN_JobItemOptionRowList optionRowList = WorkTypeOptionRowList;
					if (optionRowList != null)
					{
						((IDisposable)optionRowList).Dispose();
					}
				}
				HN_DynSelCntrlr dynCntrlr = m_DynCntrlr;
				if (dynCntrlr != null)
				{
					((IDisposable)dynCntrlr).Dispose();
				}
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	public unsafe HN_JobItemInfillTypeRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemOptionRowList.JobItemOptionRowType InfillType, HN_JobItemOptionRowList ParentList, H_VariableExpression* pVarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillType, ParentList, null, pVarExpr)
	{
	}

	/// <summary>
	/// This constructor always passes InfillType, so the branch below always runs here. The other
	/// constructor skips the option list and the dynamic controller.
	/// </summary>
	public unsafe HN_JobItemInfillTypeRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemOptionRowList ParentList)
		: base(ConstrFramework, FrameworkTypeRef, HN_JobItemOptionRowList.JobItemOptionRowType.InfillType, ParentList, null, null)
	{
		// The controller is created before the option list, because MakeInfillOptionsList may rely
		// on it.
		m_DynCntrlr = new HN_DynSelCntrlr();
		if (Type == HN_JobItemOptionRowList.JobItemOptionRowType.InfillType)
		{
			WorkTypeOptionRowList = new HN_JobItemOptionRowList(ConstrFramework, ParentList.Manager);
			MakeInfillOptionsList();
		}
	}

	public override void Open(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoOpen);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	public override void GetInformation(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoGetInformation);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	/// <summary>
	/// Maps the expression type of a variable to the matching option row. Expression types not
	/// listed here give null, so callers must skip null rows.
	/// </summary>
	public unsafe HN_JobItemInfillTypeOptionRow CreateJobItemInfillOption(H_VariableExpression* VarExpr)
	{
		switch (GlobalFunctions.GetExpressionType(VarExpr))
		{
		case E_ExpressionType.Int32:
			return new HN_JobItemInfillTypeIntRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.Double:
			return new HN_JobItemInfillTypeRealRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.Article:
			return new HN_JobItemInfillTypeArticleRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.Bool:
			return new HN_JobItemInfillTypeBoolRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.VeList:
			return new HN_JobItemInfillTypeVeListRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.Choice8:
			return new HN_JobItemInfillTypeChoiceRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.FixedGlazing:
			return new HN_JobItemInfillTypeFixedGlazingRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		case E_ExpressionType.DbTypId:
			return new HN_JobItemInfillTypeDbTypeIdRow(ConstrFramework, FrameworkTypeRef, this, ParentList, VarExpr);
		}
		return null;
	}

	/// <summary>
	/// A null event or sender passes a null choice expression, which asks the controller to be
	/// validated without a specific choice.
	/// </summary>
	public unsafe void DoOnSelection(EventArgs e, object sender)
	{
		H_VariableChoice8Expression* choiceExpr = null;
		if (e != null && sender != null)
		{
			// The sender must be a HN_JobItemInfillTypeChoiceRow. Any other sender makes the as
			// cast null, and the member access then throws.
			choiceExpr = (H_VariableChoice8Expression*)(sender as HN_JobItemInfillTypeChoiceRow).VariableExpression;
		}
		ValidateAndSetDynCntrlrStatus(choiceExpr);
	}
}
