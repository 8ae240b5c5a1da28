/*
 * Represents a kernel construction command as an additional piece article in a job item's
 * other-article list. The base class holds the command pointer and parent row. The constructor
 * picks the row icon and resets the displayed texts.
 */
using System.Runtime.InteropServices;

public class HN_JobItemAdditionalPieceArticle : HN_JobItemOtherArticle
{
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// Same pointer as the base ConstructionCommand, only typed as the extra-piece article; setting
	/// it replaces the base's stored pointer.
	/// </summary>
	public unsafe H_ConstructionExtraPieceArticle* ConstrCommand
	{
		get
		{
			return (H_ConstructionExtraPieceArticle*)base.ConstructionCommand;
		}
		set
		{
			base.ConstructionCommand = (H_ConstructionCommand*)value;
		}
	}

	public unsafe HN_JobItemAdditionalPieceArticle(H_ConstructionCommand* ConstrCmd, HN_JobItemOtherArticleRow parent, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
		: base(HN_JobItemOtherArticleList.JobItemAddArticleType.AdditionalPiece, ConstrCmd, parent, vIndicateCondition)
	{
		// IndicateCondition was stored by the base constructor just before; a conditional article
		// shows icon 3 of the 22x20 list, otherwise icon 35 of the permanent-data list.
		if (IndicateCondition)
		{
			TypeImage = ((Ccs.Dlg_WF_Main)Parent.ParentDlg).IconList22x20[3];
		}
		else
		{
			TypeImage = ((Ccs.Dlg_WF_Main)Parent.ParentDlg).PermanentDataIconList[35];
		}
		// With the base updateValues, number, description, quantity and information become empty
		// strings and the estimate flag false.
		updateValues();
	}
}
