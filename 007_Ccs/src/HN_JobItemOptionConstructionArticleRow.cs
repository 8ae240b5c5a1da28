/*
 * Base row for a construction article in the job-item option list. It keeps a native
 * construction-article pointer and the parent form, and declares the choice, variable, info and
 * open controls that subclasses build. The article pointer starts null and changes only through
 * ConstrConstructionArticle. The parent list passed to the base is null. UpdateData, DoOpen and
 * Open are empty virtual hooks for subclasses.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MelneRen;
using Kernel.StaticConstruction.FrameworkHelper;
using _3DfwkEditor;
using std;
using static HN_JobItemOptionRowList;

#region Public Types
public class HN_JobItemOptionConstructionArticleRow : HN_JobItemOptionRowBase
{
    private unsafe H_ConstructionArticle* m_pConstrDefConstructionArticle;
    private System.Windows.Forms.Form parentDialog;
    protected System.Windows.Forms.Button m_VarBtn;
    protected System.Windows.Forms.Button m_InfoBtn;
    protected System.Windows.Forms.Button m_OpenBtn;
    protected MelneRen.CcsComboBox m_ChoiceComboBox;
    protected System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;

    /// <summary>
    /// The base receives no parent list, so ParentList must be set before UpdateConstruction is
    /// called.
    /// </summary>
    public unsafe HN_JobItemOptionConstructionArticleRow(JobItemOptionRowType Type) : base(Type, null)
    {
        m_pConstrDefConstructionArticle = null;
    }

    #region Object methods
    // Update all data from the construction value(s).
    public virtual void UpdateData()
    {
    }

    public void CleanObject()
    {
    } 
    #endregion

    /// <summary>
    /// Stored exactly as given. This row never frees it, because its Dispose only forwards to the
    /// base.
    /// </summary>
    public unsafe H_ConstructionArticle* ConstrConstructionArticle
    {
        get
        {
            return m_pConstrDefConstructionArticle;
        }
        set
        {
            m_pConstrDefConstructionArticle = value;
        }
    }

	public System.Windows.Forms.Form ParentDlg
	{
		get
		{
			return parentDialog;
		}
		set
		{
			parentDialog = value;
		}
	}

	public virtual void DoOpen()
	{
	}

    // Called by the open button.
    public virtual void Open(object sender, EventArgs e)
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
            base.Dispose(disposing);
    }

} 
#endregion
