/*
 * Shows the fixed glazing variable of an infill type. It offers a combo of glazing kinds (glass or
 * panel) whose item ids are FixedGlazingType values. ChangeValue writes the selected kind to the
 * kernel variable. Open defers the kernel's glazing editor to the embedded form's message loop.
 */
using System;
using System.Runtime.InteropServices;
using Kernel.dotnet.wrapper;

public partial class HN_JobItemInfillTypeFixedGlazingRow : HN_JobItemInfillTypeOptionRow
{
	/// <summary>The option row of one variable of the infill type (made by CreateJobItemInfillOption).</summary>
	public unsafe HN_JobItemInfillTypeFixedGlazingRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, HN_JobItemInfillTypeRow InfillParent, HN_JobItemOptionRowList ParentList, H_VariableExpression* VarExpr)
		: base(ConstrFramework, FrameworkTypeRef, InfillParent, ParentList, VarExpr)
	{
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	protected MelneRen.CcsComboBox m_ValueComboBox;

	/// <summary>
	/// The glazing types that the combo offers, each with its FixedGlazingType value as id and
	/// its translated name.
	/// </summary>
	private void MakeGlassTypesLanguageItemList(HN_SelectItemList list)
	{
		// Texts come from the WU_JOBITEM translation section; the translation object is disposed
		// once both items are built.
		HN_Translation t = new HN_Translation("WU_JOBITEM");
		// Each item's id is the enum value, which lets ChangeValue cast the combo id straight back
		// to FixedGlazingType.
		list.Add(new HN_SelectItem((int)FixedGlazingType.FIXED_GLAZING_TYPE_GLASSTABLE, t.Get(0x4e, "_Create/modify glass")));
		list.Add(new HN_SelectItem((int)FixedGlazingType.FIXED_GLAZING_TYPE_PANEL, t.Get(0x4d, "_Create/modify panel")));
		t.Dispose();
	}

	public unsafe H_VariableFixedGlazingExpression* VarExpr => (H_VariableFixedGlazingExpression*)base.VariableExpression;

	public unsafe void ChangeValue(object sender, EventArgs e)
	{
		// Relies on the combo holding items from PopulateGlassTypesComboBox, whose ids are
		// FixedGlazingType values.
		FixedGlazingType glazingType = (FixedGlazingType)Module1.GetIDFromComboBox(m_ValueComboBox);
		Module1.SetFixedGlazingType(VarExpr, glazingType, null);
	}

	/// <summary>
	/// Appends to m_ValueComboBox in list order, glass first, then panel; the temporary list is
	/// disposed afterwards.
	/// </summary>
	public void PopulateGlassTypesComboBox(MelneRen.CcsComboBox ACombo)
	{
		HN_SelectItemList glassTypes = new HN_SelectItemList();
		MakeGlassTypesLanguageItemList(glassTypes);
		for (int i = 0; i < glassTypes.Count; i++)
		{
			m_ValueComboBox.Items.Add(glassTypes[i]);
		}
		if (glassTypes != null)
		{
			((IDisposable)glassTypes).Dispose();
		}
	}

	/// <summary>
	/// The kernel edits the glazing variable; UpdateData then shows the edited values in the row.
	/// </summary>
	public override unsafe void DoOpen()
	{
		Module1.EditFixedGlazing(VarExpr);
		UpdateData();
	}

	public override void Open(object sender, EventArgs e)
	{
		// BeginInvoke queues DoOpen on the embedded form's thread, so the editor runs after this
		// event handler has returned.
		MFCallBack callBack = new MFCallBack(DoOpen);
		Ccs.Dlg_WF_Main.Manager.EmbededForm.BeginInvoke(callBack);
	}
}
