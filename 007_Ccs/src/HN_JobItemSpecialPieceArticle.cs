/*
 * Represents a kernel construction command as a special piece article in a job item's
 * other-article list. The base class holds the command pointer and parent row. The constructor
 * picks the row icon and resets the displayed texts.
 */
using System.Runtime.InteropServices;

public class HN_JobItemSpecialPieceArticle : HN_JobItemOtherArticle
{
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Same pointer as the base ConstructionCommand, only typed as the special piece article;
	/// setting it replaces the base's stored pointer.
	/// </summary>
	public unsafe H_ConstructionSpecialPieceArticle* ConstrCommand
	{
		get
		{
			return (H_ConstructionSpecialPieceArticle*)base.ConstructionCommand;
		}
		set
		{
			base.ConstructionCommand = (H_ConstructionCommand*)value;
		}
	}

	public unsafe HN_JobItemSpecialPieceArticle(H_ConstructionCommand* ConstrCmd, HN_JobItemOtherArticleRow parent, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
		: base(HN_JobItemOtherArticleList.JobItemAddArticleType.SpecialPiece, ConstrCmd, parent, vIndicateCondition)
	{
		// A conditional article shows icon 3 of the 22x20 list; otherwise it shows icon 35 of the
		// permanent-data list, the same icon an additional piece uses.
		if (IndicateCondition)
		{
			TypeImage = ((Ccs.Dlg_WF_Main)Parent.ParentDlg).IconList22x20[3];
		}
		else
		{
			TypeImage = ((Ccs.Dlg_WF_Main)Parent.ParentDlg).PermanentDataIconList[35];
		}
		// Resets the displayed texts to empty and the estimate flag to false.
		updateValues();
	}
}
