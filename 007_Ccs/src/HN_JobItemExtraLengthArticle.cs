/*
 * Represents a kernel construction command as an extra length article in a job item's
 * other-article list. The base class keeps the command pointer and parent row. The constructor
 * picks the row icon and resets the displayed texts.
 */
using System.Runtime.InteropServices;

public class HN_JobItemExtraLengthArticle : HN_JobItemOtherArticle
{
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Same pointer as the base ConstructionCommand, only typed as the extra length article;
	/// setting it replaces the base's stored pointer.
	/// </summary>
	public unsafe H_ConstructionExtraLengthArticle* ConstrCommand
	{
		get
		{
			return (H_ConstructionExtraLengthArticle*)base.ConstructionCommand;
		}
		set
		{
			base.ConstructionCommand = (H_ConstructionCommand*)value;
		}
	}

	public unsafe HN_JobItemExtraLengthArticle(H_ConstructionCommand* ConstrCmd, HN_JobItemOtherArticleRow parent, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
		: base(HN_JobItemOtherArticleList.JobItemAddArticleType.ExtraLength, ConstrCmd, parent, vIndicateCondition)
	{
		// A conditional article shows icon 3 of the 22x20 list; otherwise the extra length icon is
		// 26 of the permanent-data list.
		if (IndicateCondition)
		{
			TypeImage = ((Ccs.Dlg_WF_Main)Parent.ParentDlg).IconList22x20[3];
		}
		else
		{
			TypeImage = ((Ccs.Dlg_WF_Main)Parent.ParentDlg).PermanentDataIconList[26];
		}
		// Resets the displayed texts to empty and the estimate flag to false.
		updateValues();
	}
}
