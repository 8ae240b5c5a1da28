/*
 * Shows one choice variable of an infill type. It lets the user flip whether the choice's value is
 * variable, and it raises OnDynamicChanged so the owning infill row can revalidate its dynamic
 * selections. The infill row subscribes its DoOnSelection to this event when it builds the option
 * list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeChoiceRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeChoiceRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private HN_JobItemInfillTypeRow m_pInfillParent;

	protected System.Windows.Forms.Panel m_ChoiceCodePanel;

	private OnSelection m_OnDynamicChanged;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Both accessors are synchronized on the instance, so adds and removes from different threads
	/// do not lose each other's handlers.
	/// </summary>
	public virtual event OnSelection OnDynamicChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_OnDynamicChanged = (OnSelection)Delegate.Combine(m_OnDynamicChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_OnDynamicChanged = (OnSelection)Delegate.Remove(m_OnDynamicChanged, value);
		}
	}

	public unsafe H_VariableChoice8Expression* VarExpr => (H_VariableChoice8Expression*)base.VariableExpression;

	public override void GetInformation(object sender, EventArgs e)
	{
		MFCallBack callBack = new MFCallBack(DoGetInformation);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}

	/// <summary>
	/// Toggles the variable flag. A fixed value (IsVariable 0) becomes variable with icon 5; a
	/// variable one becomes fixed with icon 6. So a second click restores the first state.
	/// </summary>
	public unsafe void AdjustToVariable(object sender, EventArgs e)
	{
		int iconIndex;
		int isVariable;
		if (Module1.IsVariable((H_ValueExpression*)Module1.GetChoice8ValueExpression(VarExpr)) == 0)
		{
			isVariable = 1;
			iconIndex = 5;
		}
		else
		{
			isVariable = 0;
			iconIndex = 6;
		}
		System.Drawing.Image icon = ((Ccs.Dlg_WF_Main)ParentList.DlgMain).IconList20x20[iconIndex];
		m_VarBtn.Image = icon;
		// The flag is written after the icon is set, and UpdateData then refreshes the row from
		// the changed expression.
		Module1.SetIsVariable((H_ValueExpression*)Module1.GetChoice8ValueExpression(VarExpr), isVariable);
		UpdateData();
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	protected virtual void raise_OnDynamicChanged(EventArgs value0, object value1)
	{
		// The handler is copied to a local first, so a concurrent remove between the null test and
		// the call cannot leave a null delegate to invoke.
		OnSelection handler = m_OnDynamicChanged;
		if (handler != null)
		{
			handler(value0, value1);
		}
	}
}

/// <summary>The handler of a row's selection change (OnDynamicChanged): the event's arguments and the row's value.</summary>
public delegate void OnSelection(EventArgs e, object value);
