/*
 * Option row for a construction article whose values live in native memory. Price, calculation
 * variant, discount, margin, height and width are read and written through pointer fields. The
 * formula, currency, discount, margin, supplier and calculation-variant controls declared here are
 * its editing surface. Price and calculation variant are copy-constructed into a caller buffer on
 * get and assigned in place on set. The doubles are dereferenced directly. GetInformation defers
 * DoGetInformation to the main window's embedded form, and Dispose releases the address object
 * before the base class cleans up.
 */
using System;
using std;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MelneRen;
using Presentation.StaticConstruction;
using Presentation.Winforms;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.ControlsWrapper;
using _3DFramework;
using _3DfwkEditor;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

#region Public Types
public class HN_JobItemConstructionArticleInterfaceRow : HN_JobItemOptionConstructionArticleRow
{
    unsafe H_Price* m_dPrice;
    protected System.Windows.Forms.Label m_FormulaLbl;
    protected System.Windows.Forms.TextBox m_FormulaTextBox;
    protected System.Windows.Forms.Label m_CurrencyLbl;
    protected MelneRen.CcsComboBox m_CurrencyComboBox;
    unsafe std.da* m_dFormula;
    protected System.Windows.Forms.Label m_DiscountLbl;
    protected System.Windows.Forms.TextBox m_DiscountTextBox;
    protected System.Windows.Forms.Label m_MarginLbl;
    protected System.Windows.Forms.TextBox m_MarginTextBox;
    protected System.Windows.Forms.Label m_SupplierLbl;
    protected System.Windows.Forms.TextBox m_SupplierTextBox;
    protected System.Windows.Forms.Button m_SupplierSelectBtn;
    protected System.Windows.Forms.Button m_SupplierEditBtn;
    unsafe double* m_height;
    unsafe double* m_width;
    unsafe H_DbId* m_dId;
    unsafe double* m_dDiscount;
    unsafe double* m_dMargin;
    unsafe H_DbId* m_dSupplierDbId;
    protected MelneRen.CcsComboBox m_SupplierComboBox;
    protected System.Windows.Forms.Label m_CalcVarLbl;
    protected System.Windows.Forms.TextBox m_CalcVarTextBox;
    protected MelneRen.CcsComboBox m_CalcVarComboBox;
	HN_Manager fManager;
	HN_Address m_dAddress;
    unsafe H_CostType* m_dCalcVar;
    unsafe H_Bool* m_UseDim;
    unsafe H_Bool* m_UseFormula;
    unsafe H_Bool* m_UseGrid;
    unsafe H_ConstructionArticle* m_constart;
    protected System.Windows.Forms.Button m_InfoFormulaBtn;

    /// <summary>An article row of the given kind; the parent list is set later, as for its base.</summary>
    public HN_JobItemConstructionArticleInterfaceRow(HN_JobItemOptionRowList.JobItemOptionRowType Type) : base(Type)
    {
    }

    /// <summary>
    /// Called only from Dispose(true); a null address is skipped.
    /// </summary>
    private void ReleaseManagedResources()
    {
        HN_Address dAddress = m_dAddress;
        if (dAddress != null)
        {
            dAddress.Dispose();
        }
        System.GC.KeepAlive(this);
    }

    #region Object methods
    /// <summary>
    /// Copy-constructs the native price into the caller-supplied buffer a and returns that same
    /// pointer, so the storage of the result belongs to the caller.
    /// </summary>
    [SpecialName]
    public unsafe H_Price* get_Price(H_Price* a)
    {
        H_Price.CopyConstruct(a, m_dPrice);
        return a;
    }

    [SpecialName]
    public unsafe void set_Price(H_Price* value)
    {
        m_dPrice->Assign(value);
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Reads and writes the native double in place; m_dDiscount must point at valid memory before
    /// either accessor runs, and the same holds for Margin, Height and Width.
    /// </summary>
    public unsafe double Discount
    {
        get
        {
            return *m_dDiscount;
        }
        set
        {
            *m_dDiscount = value;
        }
    }

    public unsafe double Margin
    {
        get
        {
            return *m_dMargin;
        }
        set
        {
            *m_dMargin = value;
        }
    }

    public unsafe double Height
    {
        get
        {
            return *m_height;
        }
        set
        {
            *m_height = value;
        }
    }

    public unsafe double Width
    {
        get
        {
            return *m_width;
        }
        set
        {
            *m_width = value;
        }
    }

    /// <summary>
    /// Same pattern as get_Price: copy-constructs into a and returns a.
    /// </summary>
    [SpecialName]
    public unsafe H_CostType* get_CalcVar(H_CostType* a)
    {
        H_CostType.CopyConstruct(a, m_dCalcVar);
        return a;
    }

    [SpecialName]
    public unsafe void set_CalcVar(H_CostType* value)
    {
        m_dCalcVar->Assign(value);
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Selects the first item whose HN_SelectItem description starts with aDescription, and returns
    /// whether one matched. Example: for items "12 A" and "13 B", "13" selects index 1 and returns
    /// true. An empty list returns false and leaves the selection alone. Every item must be an
    /// HN_SelectItem, or the cast throws.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SelectComboBoxWithNumberAndChar(ComboBox AComboBox, string aDescription)
    {
        int fct_int = 0;
        bool fnd = false;
        if (0 < AComboBox.Items.Count)
        {
            while (!fnd)
            {
                string aStr = ((HN_SelectItem)AComboBox.Items[fct_int]).Description;
                string bStr = aDescription;
                if (aStr.StartsWith(bStr))
                {
                    fnd = true;
                    AComboBox.SelectedIndex = fct_int;
                }
                fct_int = fct_int + 1;
                // Ends the search after the last item when nothing matched.
                if (fct_int >= AComboBox.Items.Count)
                {
                    break;
                }
            }
        }
        System.GC.KeepAlive(this);
        return fnd;
    }

    /// <summary>
    /// BeginInvoke queues DoGetInformation on the embedded form's UI thread, so it runs after this
    /// handler returns and not inside it.
    /// </summary>
    public override void GetInformation(object sender, EventArgs e)
    {
            MFCallBack someInterface = new MFCallBack(DoGetInformation);
            ((System.Windows.Forms.UserControl)Ccs.Dlg_WF_Main.Manager.EmbededForm).BeginInvoke(someInterface);
            GC.KeepAlive(this);
    } 
    #endregion

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
            // The finally makes the base dispose even if releasing the address throws. The
            // finalizer path skips managed resources and only calls the base.
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
    }

} 
#endregion
