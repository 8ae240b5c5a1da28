/*
 * Base for the articles listed under a job item, such as additional pieces, extra lengths and
 * special pieces. It holds the kernel construction command, the owning row, the displayed texts
 * and icon, and the conditional and estimate flags. Subclasses type the command pointer, choose
 * the icon in their constructors and call updateValues to reset the texts.
 */
using System;
using System.Runtime.InteropServices;

public class HN_JobItemOtherArticle : IDisposable
{
	private HN_JobItemOtherArticleRow parent;

	/// <summary>
	/// A kernel pointer that subclasses reinterpret as their own command kind; this class never
	/// frees it.
	/// </summary>
	private unsafe H_ConstructionCommand* constructionCommand;

	private string number;

	private string description;

	private string quantity;

	private string information;

	private System.Drawing.Image image;

	/// <summary>
	/// Set only through the Type property; the constructor does not assign it.
	/// </summary>
	private HN_JobItemOptionRowList.JobItemOptionRowType type;

	/// <summary>
	/// Read by subclass constructors to pick the conditional icon instead of their own.
	/// </summary>
	private bool indicateCondition;

	private bool printedOnEstimate;

	public unsafe H_ConstructionCommand* ConstructionCommand
	{
		get
		{
			return constructionCommand;
		}
		set
		{
			constructionCommand = value;
		}
	}

	public string Description
	{
		get
		{
			return description;
		}
		set
		{
			description = value;
		}
	}

	public string Number
	{
		get
		{
			return number;
		}
		set
		{
			number = value;
		}
	}

	public string Quantity
	{
		get
		{
			return quantity;
		}
		set
		{
			quantity = value;
		}
	}

	public string Information
	{
		get
		{
			return information;
		}
		set
		{
			information = value;
		}
	}

	public System.Drawing.Image TypeImage
	{
		get
		{
			return image;
		}
		set
		{
			image = value;
		}
	}

	public HN_JobItemOtherArticleRow Parent
	{
		get
		{
			return parent;
		}
		set
		{
			parent = value;
		}
	}

	public HN_JobItemOptionRowList.JobItemOptionRowType Type
	{
		get
		{
			return type;
		}
		set
		{
			type = value;
		}
	}

	public bool IndicateCondition
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return indicateCondition;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			indicateCondition = value;
		}
	}

	public bool PrintedOnEstimate
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return printedOnEstimate;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			printedOnEstimate = value;
		}
	}

	/// <summary>
	/// Nothing is released at this level; subclasses call it from their overrides.
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	/// <summary>
	/// Only the parent, command and conditional flag are stored; the Type argument is not kept.
	/// </summary>
	public unsafe HN_JobItemOtherArticle(HN_JobItemOtherArticleList.JobItemAddArticleType Type, H_ConstructionCommand* ConstrCmd, HN_JobItemOtherArticleRow vparent, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
	{
		parent = vparent;
		constructionCommand = ConstrCmd;
		indicateCondition = vIndicateCondition;
	}

	/// <summary>
	/// Clears all four texts to empty strings and the estimate flag to false; subclasses call it at
	/// the end of their constructors.
	/// </summary>
	public virtual void updateValues()
	{
		number = "";
		description = "";
		quantity = "";
		information = "";
		printedOnEstimate = false;
	}

	public void Dispose()
	{
		// The usual dispose pattern: the virtual overload does the work, then finalization is
		// suppressed.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
