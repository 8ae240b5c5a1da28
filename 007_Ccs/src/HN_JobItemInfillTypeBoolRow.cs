/*
 * Shows one boolean variable of an infill type as a yes/no row. Choosing a radio button writes the
 * matching value straight into the kernel variable through ChangeValue.
 */
using System;
using System.Runtime.InteropServices;

public partial class HN_JobItemInfillTypeBoolRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeBoolRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	private HN_JobItemInfillTypeRow m_pInfillParent;

	private bool m_bBool;

	protected System.Windows.Forms.RadioButton m_YesRadioButton;

	protected System.Windows.Forms.RadioButton m_NoRadioButton;

	protected System.Windows.Forms.Panel m_YesNoPanel;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// The base VariableExpression reinterpreted as a boolean definition; CreateJobItemInfillOption
	/// builds this row only for Bool expressions.
	/// </summary>
	public unsafe H_VariableBoolDefinition* VarExpr => (H_VariableBoolDefinition*)base.VariableExpression;

	public unsafe void ChangeValue(object sender, EventArgs e)
	{
		// Only the Yes button maps to 1; any other sender, such as the No button, maps to 0.
		int value = sender.Equals(m_YesRadioButton) ? 1 : 0;
		// The value goes to the kernel at once; m_bBool is not updated here.
		Module1.SetBoolValue(VarExpr, value);
	}
}
