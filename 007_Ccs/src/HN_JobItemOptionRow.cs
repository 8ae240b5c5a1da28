/*
 * Option-list row for one framework option. It points at the native framework, its type reference
 * and its variable expression. It can also carry a nested option list for the work type and a link
 * to the row it sits under. Both constructors null the definition type and set both language
 * fields to LanguageN_A. The short constructor also leaves every native pointer null, so those
 * pointers must be set through the properties before use. CleanObject empties the nested list when
 * there is one. DoOpen, Open and UpdateData are empty hooks for subclasses.
 */
using System;
using Kernel.dotnet;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using MelneRen;
using Kernel.StaticConstruction.FrameworkHelper;
using _3DfwkEditor;
using Presentation.StaticConstruction;
using Presentation.Winforms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;
using static HN_JobItemOptionRowList;

#region Public Types
public class HN_JobItemOptionRow : HN_JobItemOptionRowBase
{
    #region Member data
    private unsafe H_GenFramework* m_pConstrDefFramework;
    private unsafe H_FrameworkTypeReference* m_pFrameworkTypeRef;
    /// <summary>
    /// Nested list for the work type; it stays null until set through WorkTypeOptionRowList, and
    /// while null CleanObject does nothing.
    /// </summary>
    private HN_JobItemOptionRowList m_pWorkTypeOptionRowList;
    private HN_JobItemOptionRow m_pWorkParent;
    private unsafe H_VariableExpression* m_pVariableExpression;
    protected string m_RowDescription;
    protected System.Windows.Forms.TextBox TXT_SurfaceFinishOrderCode;
    protected System.Windows.Forms.CheckBox m_VarBtn;
    protected System.Windows.Forms.Button m_InfoBtn;
    protected System.Windows.Forms.Button m_OpenBtn;
    protected MelneRen.VelranexColoredComboBox m_ChoiceComboBox;
    protected System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;
    /// <summary>
    /// Both constructors start this and m_ExprLang at LanguageN_A.
    /// </summary>
    protected language_type m_Lang;
    protected language_type m_ExprLang;
    protected unsafe H_DefinitionType* m_pDefTyp; 
    #endregion

    /// <summary>
    /// The parent list given to the base is null here, unlike in the longer constructor.
    /// </summary>
    public unsafe HN_JobItemOptionRow(JobItemOptionRowType Type) : base(Type, null)
    {
        m_pConstrDefFramework = null;
        m_pFrameworkTypeRef = null;
        m_pWorkParent = null;
        m_pVariableExpression = null;
        m_Lang = language_type.LanguageN_A;
        m_ExprLang = language_type.LanguageN_A;
        m_pDefTyp = null;
    }

    /// <summary>
    /// A row of the given kind on a framework's type reference and variable expression, under its
    /// work parent (the infill row of an infill option; null for a top row). The pointers are the
    /// caller's, as in the constructor above.
    /// </summary>
    public unsafe HN_JobItemOptionRow(H_GenFramework* ConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef, JobItemOptionRowType Type, HN_JobItemOptionRowList ParentList, HN_JobItemOptionRow WorkParent, H_VariableExpression* VarExpr)
        : base(Type, ParentList)
    {
        m_pConstrDefFramework = ConstrFramework;
        m_pFrameworkTypeRef = FrameworkTypeRef;
        m_pWorkParent = WorkParent;
        m_pVariableExpression = VarExpr;
        m_Lang = language_type.LanguageN_A;
        m_ExprLang = language_type.LanguageN_A;
        m_pDefTyp = null;
    }

    #region Object methods
    // Update all data from the construction value(s).
    public virtual void UpdateData()
    {
    }

    /// <summary>
    /// Cleans only the nested list's contents. The reference itself stays assigned to this row.
    /// </summary>
    public void CleanObject()
    {
        HN_JobItemOptionRowList pWorkTypeOptionRowList = m_pWorkTypeOptionRowList;
        if (pWorkTypeOptionRowList != null)
        {
            pWorkTypeOptionRowList.Clean();
        }
        System.GC.KeepAlive(this);
    } 
    #endregion

    public MelneRen.VelranexColoredComboBox ChoiceComboBox
    {
        get
        {
            return m_ChoiceComboBox;
        }
    }

    public HN_JobItemOptionRowList WorkTypeOptionRowList
    {
        get
        {
            return m_pWorkTypeOptionRowList;
        }
        set
        {
            m_pWorkTypeOptionRowList = value;
        }
    }

    public unsafe H_VariableExpression* VariableExpression
    {
        get
        {
            return m_pVariableExpression;
        }
        set
        {
            m_pVariableExpression = value;
        }
    }

    public HN_JobItemOptionRow WorkParent
    {
        get
        {
            return m_pWorkParent;
        }
        set
        {
            m_pWorkParent = value;
        }
    }

    /// <summary>
    /// This pointer and the other native pointers are kept as given and never freed here, because
    /// Dispose only forwards to the base.
    /// </summary>
    public unsafe H_GenFramework* ConstrFramework
    {
        get
        {
            return m_pConstrDefFramework;
        }
        set
        {
            m_pConstrDefFramework = value;
        }
    }

    public unsafe H_FrameworkTypeReference* FrameworkTypeRef
    {
        get
        {
            return m_pFrameworkTypeRef;
        }
        set
        {
            m_pFrameworkTypeRef = value;
        }
    }

    // Called when trying to open a small subscreen (editor).
    public virtual void DoOpen()
    {
    }

    // Called by the open button.
    public virtual void Open(object sender, System.EventArgs e)
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
            base.Dispose(disposing);
    }

} 
#endregion Public Types
