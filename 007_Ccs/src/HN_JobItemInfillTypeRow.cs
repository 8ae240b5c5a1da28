/*
 * Represents an infill type row. The three-argument constructor builds a dynamic-selection
 * controller and a child option-row list with one row per variable of the infill type's
 * definition. Choice rows report selections back through DoOnSelection. That method feeds the
 * chosen value to the controller, revalidates every selection and enables the row only while all
 * are valid. Dispose releases the child list and the controller before the base.
 */
using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeRow : HN_JobItemOptionRow
{
	/// <summary>
	/// Created only by the three-argument constructor; under the other constructor it stays null,
	/// which Dispose allows for.
	/// </summary>
	private HN_DynSelCntrlr m_DynCntrlr;

	protected System.Windows.Forms.Label m_DescriptionLabel;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The finally block ensures base.Dispose runs even if disposing a child list or the
		// controller throws.
		try
		{
			if (disposing)
			{
				// Only the InfillType row built by the three-argument constructor has a child
				// option list.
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

	/// <summary>
	/// This form creates neither a controller nor a child list, so MakeInfillOptionsList and
	/// DoOnSelection must not be used on it.
	/// </summary>
	public unsafe HN_JobItemInfillTypeRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemOptionRowList.JobItemOptionRowType InfillType, HN_JobItemOptionRowList ParentList, H_VariableExpression* pVarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillType, ParentList, null, pVarExpr)
	{
	}

	public unsafe HN_JobItemInfillTypeRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemOptionRowList ParentList)
		: base(ConstrFramework, FrameworkTypeRef, HN_JobItemOptionRowList.JobItemOptionRowType.InfillType, ParentList, null, null)
	{
		m_DynCntrlr = new HN_DynSelCntrlr();
		// Type was passed as InfillType to the base just above.
		if (Type == HN_JobItemOptionRowList.JobItemOptionRowType.InfillType)
		{
			// The list must exist before MakeInfillOptionsList adds rows to it.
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
	/// Maps the kernel expression kind to its row class, e.g. Choice8 gives a choice row and
	/// DbTypId a database type id row.
	/// </summary>
	public unsafe HN_JobItemInfillTypeOptionRow CreateJobItemInfillOption(H_VariableExpression* VarExpr)
	{
		switch (Module1.GetExpressionType(VarExpr))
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
		// Any other expression kind has no row; MakeInfillOptionsList skips it.
		return null;
	}

	/// <summary>
	/// One option row for each variable of the infill type's definition, in the kernel's order;
	/// variables of a kind that has no row are skipped. Choice rows report their selection to
	/// DoOnSelection, which revalidates the dynamic selections.
	/// </summary>
	private unsafe void MakeInfillOptionsList()
	{
		// The definition type is fetched once and the controller collects it before any row
		// exists, so the first selection already has its data.
		m_pDefTyp = Module1.GetDefinitionType(FrameworkTypeRef);
		m_DynCntrlr.Collect(m_pDefTyp);
		int count = Module1.GetVariableCount(m_pDefTyp);
		for (int i = 0; i < count; i++)
		{
			HN_JobItemInfillTypeOptionRow row = CreateJobItemInfillOption(Module1.GetVariable(m_pDefTyp, i));
			if (row == null)
				continue;
			HN_JobItemInfillTypeChoiceRow choiceRow = row as HN_JobItemInfillTypeChoiceRow;
			// Only choice rows raise selection changes; every other kind is added without a
			// handler.
			if (choiceRow != null)
				choiceRow.OnDynamicChanged += DoOnSelection;
			WorkTypeOptionRowList.Add(row);
		}
	}

	/// <summary>
	/// Hands the chosen value of a choice to the dynamic controller (none when choiceExpr is
	/// null), validates all selections and enables the row only while they are valid.
	/// </summary>
	private unsafe void ValidateAndSetDynCntrlrStatus(H_VariableChoice8Expression* choiceExpr)
	{
		if (choiceExpr != null)
			m_DynCntrlr.SetSelectedValue(Module1.GetChoice8SelectionValue(choiceExpr), Module1.GetChoice8Value(choiceExpr));
		m_DynCntrlr.ValidateAll();
		// For example, the row stays disabled after a choice leaves any dynamic selection invalid,
		// and it becomes enabled again once all selections are valid.
		IsEnabled = m_DynCntrlr.AreSelectionsValid();
	}

	public unsafe void DoOnSelection(EventArgs e, object sender)
	{
		H_VariableChoice8Expression* choiceExpr = null;
		// With a null e or sender, no value is recorded, and the selections are only revalidated.
		if (e != null && sender != null)
		{
			// The sender is taken to be the choice row that raised the event; its base
			// VariableExpression is the Choice8 expression.
			choiceExpr = (H_VariableChoice8Expression*)(sender as HN_JobItemInfillTypeChoiceRow).VariableExpression;
		}
		ValidateAndSetDynCntrlrStatus(choiceExpr);
	}
}
