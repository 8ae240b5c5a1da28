/*
 * Wraps a kernel job item, the native H_JobItem reached through m_pConstruction, for the managed
 * job tree and its dialog. It ties the item to its job and phase, writing each link into the
 * native item as well, and keeps the item number, job number, quantity and dates as managed
 * values. Price adjustments are held locally as spread and forced flags, two amounts and a lazily
 * allocated native enforced price. ReadEnforcementPropertyFromCCSObject loads that state from the
 * job item, WriteEnforcementPropertyToCCSObject stores it back, and GetUnitFinalPrice combines it.
 * The dialog form is built on first use of LocalForm, filled by View, and emptied and dropped by
 * Close. The enforced price and the buffer writer are freed in Dispose.
 */
using System;
using Ccs;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


using Velranex;
using Microsoft.Win32;
using Presentation.WPF.MergeDataType;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using System.Data.Sql;

using System.Runtime.ExceptionServices;
using System.Security;
public partial class HN_Item : HN_Construction
{
    /// <summary>
    /// Runs the base reset first, then clears the item's own fields, so the item has no phase, no
    /// job, empty texts and no padlock. The first constructor calls this before it creates the
    /// kernel job item.
    /// </summary>
    protected override void InitData()
    {
        base.InitData();
        m_rPhase = null;
        m_sItemNumber = "";
        m_sJobNumber = "";
        m_sQuantity = "";
        m_rJobParent = null;
        m_bPartialExecutionDone = false;
        m_sPricePricingDisplay = "";
        m_bPadLockPricingDisplay = false;
    }
    /// <summary>
    /// Builds a new item and passes the PTJOBITEM type to the base. If any step throws,
    /// base.Dispose(true) runs before the exception is rethrown.
    /// </summary>
    public unsafe HN_Item(int value, HN_Manager aManager)
    : base(value, VELRANEX_pt_type.PTJOBITEM, aManager)
    {
        try
    {

        InitData();
        // A new item gets a new job item of the kernel, which its job and its form write into.
        m_pConstruction = Module1.NewJobItem();
        m_rJobParent = null;
        // A new item's creation date and last modification date are the same moment.
        m_fCreationDate = DateTime.Now;
        m_fLastModificationDate = DateTime.Now;
        // Needs m_pManager, which the base constructor sets, because the labels come from the
        // manager's translation table.
        InitText();
        m_pEnforcedPrice = null;
        m_bIsSpread = false;
        m_bIsForced = false;
        m_pBufVar = null;

      
         	}
        catch
        {
            base.Dispose( true);
            throw;
        }
    }

    /// <summary>
    /// Wraps a job item that already exists in the kernel. The same cleanup-on-failure pattern as
    /// the first constructor applies.
    /// </summary>
    public unsafe HN_Item(H_JobItem* pJobItem, HN_Job aJobParent, HN_Manager aManager)
    : base((H_Construction *)pJobItem, aManager)
    {
        try
    {

        // A job item, as one made new (its job's list tells items from phases by the type).
        TypeObject = VELRANEX_pt_type.PTJOBITEM;
        // Goes through the JobParent setter, so the native job item's parent is written as well. A
        // null aJobParent clears the native parent.
        JobParent = aJobParent;
        m_bPartialExecutionDone = false;
        m_fCreationDate = DateTime.Now;
        m_fLastModificationDate = DateTime.Now;
        InitText();
        m_pEnforcedPrice = null;
        m_bIsSpread = false;
        m_bIsForced = false;
        m_pBufVar = null;
        m_sPricePricingDisplay = "";
        m_bPadLockPricingDisplay = false;

      
         	}
        catch
        {
            base.Dispose( true);
            throw;
        }
    }

    /// <summary>
    /// Translated prefixes filled by InitText and placed in front of the values by ShortText and
    /// NodeText.
    /// </summary>
    string m_sItemNumberText;
    string m_sJobNumberText;
    string m_sItemQuantityText;
    /// <summary>
    /// Kept as text. ReadPropertyFromCCSObject fills Quantity from the kernel's numeric quantity.
    /// </summary>
    string m_sJobNumber;
    string m_sItemNumber;
    string m_sQuantity;
    HN_Phase m_rPhase;
    HN_Job m_rJobParent;
    DateTime m_fCreationDate;
    DateTime m_fLastModificationDate;
    /// <summary>
    /// Spread makes GetUnitFinalPrice return 0. Forced makes it return the enforced price. Forced
    /// is checked first when both are set.
    /// </summary>
    bool m_bIsSpread;
    bool m_bIsForced;
    double m_dSpreadingAmount, m_dEnforcementAmount;
    /// <summary>
    /// Allocated by the EnforcedPrice getter on first read and freed by ReleaseNativeResources.
    /// </summary>
    unsafe H_Price * m_pEnforcedPrice;
    IDlg_WU_SpreadEnforcementAncestor m_SpreadEnforcementDlg;
    /// <summary>
    /// Released through the buffer writer's ReleaseWriter when it is not null.
    /// </summary>
    unsafe H_MemoryBufferWriter * m_pBufVar;
    string m_sPricePricingDisplay;
    bool m_bPadLockPricingDisplay;
    string m_sPriceTextLabel;

    private void ReleaseManagedResources()
    {
        ReleaseNativeResources();
    }

    /// <summary>
    /// With either value of disposing, the item's native memory is released first. The base Dispose
    /// runs in a finally block, so base cleanup still happens if the release throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseManagedResources();
                }
            finally
            {
                base.Dispose( disposing);
            }
      }
      else
        {
            try
            {
                ReleaseNativeResources();
                } finally
            {
                base.Dispose( disposing);
                }
      }
    }

    /// <summary>
    /// Refreshes the node's text first. The icon is changed only if the item has a node under the
    /// manager's tree view group.
    /// </summary>
    public void CheckJobItemIcon()
    {
        m_pManager.RefreshTextNode(m_pManager.TreeViewGroup.Nodes, this);
        HN_TreeNode pNode = m_pManager.SearchNode(m_pManager.TreeViewGroup.Nodes, this);
        if (pNode != null)
        {
            pNode.ImageIndex = JobItemIconIndex();
        }
        // Keeps this object reachable until the native work above is done, so it can't be
        // collected while the native memory it owns is in use.
        GC.KeepAlive(this);
    }

    public override void AddMfcObjectInHistory()
    {
        }

    /// <summary>
    /// Loads the job item's values from the kernel's buffer into the native object. View calls it
    /// before ReadPropertyFromCCSObject reads them.
    /// </summary>
    public unsafe void readHPfromBuffer()
    {
        ((H_JobItem*)m_pConstruction)->readHPfromBuffer();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Fills the form from the kernel. With a construction id of 0 only the commands are looked up.
    /// Otherwise the values are reloaded from the buffer and read. If UpdateConstruction returns
    /// false, the native item's job is set from m_rJobParent, which must then not be null. The form
    /// ends up disabled, and full access is always returned.
    /// </summary>
    public override unsafe E_DB_ACCESS View()
    {
        Dlg_WU_Item pDlg = (Dlg_WU_Item)LocalForm;
        pDlg.CleanObject();
        if (JobItem->m_cConstructionId == 0)
        {
            SearchObjectsInCommandList();
        }
        else
        {
            (*JobItem).readHPfromBuffer();
            GC.KeepAlive(this);
            ReadPropertyFromCCSObject();
            if (!UpdateConstruction())
            {
                JobItem->JobItem_SetJob(m_rJobParent.GetJob());
            }
            (*JobItem).unsendLockType(1);
        }
        if (pDlg.Enabled)
        {
            pDlg.Enabled = false;
        }
        InitLocalForm();
        return E_DB_ACCESS.DATABASE_FULL_ACCESS;
    }

    /// <summary>
    /// The form re-edits the construction only when the kernel reports properties modified through
    /// the GUI.
    /// </summary>
    public unsafe override void Edited()
    {
        if (m_pConstruction->hasBeenModifiedPropertiesGUI())
        {
            ((Dlg_WU_Item)LocalForm).EditConstruction(2);
        }
        GC.KeepAlive(this);
    }


    /// <summary>
    /// Saves and closes whatever the save argument says, and always reports a quit.
    /// </summary>
    public override E_EDIT_VALID Exit([MarshalAs(UnmanagedType.U1)] bool save)
    {
        Save();
        Close();
        return E_EDIT_VALID.EDIT_VALID_QUIT;
    }
    /// <summary>
    /// Disposes the form if it supports IDisposable and always clears the field, so the next read
    /// of LocalForm builds a new Dlg_WU_Item.
    /// </summary>
    public override void ReleaseForm()
    {
		 IDisposable pDisposable;
        IDlg_WU_ManagedAncestor pTemp;
        pTemp = m_LocalForm;
        if (pTemp != null)
        {
            pDisposable = pTemp as IDisposable;
       
            if (pDisposable != null)
            {
                pDisposable.Dispose();
            }
            m_LocalForm = null;
        }

    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsValidItemNumber(string j)
    {
        // Needs a job parent. The check is delegated to the job's item list, with this item passed
        // along.
        return m_rJobParent.JobItemList.IsValidItemNumber(j, this);
    }


    /// <summary>
    /// Maps the job item's command type to an image index. Suspended and new both give 35, deleted
    /// 26, base added 16 and base updated 49. Any other type gives 46, the same index
    /// GetImageIndexWithLockCheck returns.
    /// </summary>
    public unsafe int JobItemIconIndex()
    {
        ConstructionCommandType iCommandType = ((H_JobItem *)m_pConstruction)->i_eConstructionCommandType;
        if (iCommandType == ConstructionCommandType.CCT_SUSPENDED) 
        {
            GC.KeepAlive(this);
            return 35;
        }
        else if(iCommandType == ConstructionCommandType.CCT_DELETED) 
        {
            return 26;
        }
        else if(iCommandType == ConstructionCommandType.CCT_NEW) 
        {
            return 35;
        }
         else if(iCommandType == ConstructionCommandType.CCT_BASE_ADDED) 
        {
            return 16;
        }
        else
        {
            if(iCommandType != ConstructionCommandType.CCT_BASE_UPDATED)
            {
                return 46;
            }
            else
            {
                return 49;
            }
        }
    }
    public void InitText()
    {
        // Each label is looked up by its text number, with the shown string passed along as the
        // default.
        m_sItemNumberText = m_pManager.Translation.Get(18, "I:");
        m_sJobNumberText = m_pManager.Translation.Get(19, "J:");
        m_sItemQuantityText = m_pManager.Translation.Get(20, "Q:");
        m_sPriceTextLabel = m_pManager.Translation.Get(26, "__Px:");
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Built on first read and reset to null by ReleaseForm. Close reads this property, so closing
    /// an item without a form builds one first.
    /// </summary>
    public override IDlg_WU_ManagedAncestor LocalForm
    {
        get
        {
            if (m_LocalForm == null)
            {
                m_LocalForm = new Dlg_WU_Item(this, m_pManager);
            }
            return m_LocalForm;
        }
    }
    public string JobNumber
    {
        get
        {
            return m_sJobNumber;
        }
        set
        {
            m_sJobNumber = value;
        }
    }
    public string ItemNumberText
    {
        get
        {
            return m_sItemNumberText;
        }
        set
        {
            m_sItemNumberText = value;
        }
    }
    public string JobNumberText
    {
        get
        {
            return m_sJobNumberText;
        }
        set
        {
            m_sJobNumberText = value;
        }
    }
    public string ItemQuantityText
    {
        get
        {
            return m_sItemQuantityText;
        }
        set
        {
            m_sItemQuantityText = value;
        }
    }
    public string ItemNumber
    {
        get
        {
            return m_sItemNumber;
        }
        set
        {
            m_sItemNumber = value;
        }
    }
    public string Quantity
    {
        get
        {
            return m_sQuantity;
        }
        set
        {
            m_sQuantity = value;
        }
    }
    public unsafe HN_Phase Phase
    {
        get
        {
            return m_rPhase;
        }
        set
        {
            // The managed phase is stored before the native one is written. A null phase gives
            // PhaseId 0, so the native item gets phase 0.
            m_rPhase = value;
            H_JobItem *pJobItem = (H_JobItem *)m_pConstruction;
            if (pJobItem != null)
            {
                // The phase id is cast to short before it goes to the kernel.
                pJobItem->JobItem_SetPhase((short)PhaseId);
            }
            GC.KeepAlive(this);
        }
    }
    // The item's framework is edited with its job's 3D statics properties, as the kernel keeps them.
    protected override unsafe Framework3D.Static3D.Static3DPropertiesFromJob Static3DPropertiesFromJob()
    {
        // Without a job parent there are no 3D statics properties to return, so the result is
        // null.
        return m_rJobParent == null ? null : Module1.Job_Static3DProperties(m_rJobParent.GetJob());
    }

    public unsafe HN_Job JobParent
    {
        get
        {
            return m_rJobParent;
        }
        set
        {
            // The native parent is written along with the field, so the two always name the same
            // job after a set.
            m_rJobParent = value;
            if (value != null)
            {
                ((H_JobItem *)m_pConstruction)->JobItem_SetJobParent(value.GetJob());
            }
            else
            {
                ((H_JobItem *)m_pConstruction)->JobItem_SetJobParent(null);
            }
            GC.KeepAlive(this);
        }
    }
    public string PhaseCode
    {
        get
        {
            // Without a phase the code is an empty string rather than null.
            if (m_rPhase == null)
            {
                return "";
            }
            string result = m_rPhase.Code;
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// 0 stands for no phase, and the Phase setter writes that value into the native item.
    /// </summary>
    public int PhaseId
    {
        get
        {
            if (m_rPhase != null)
            {
                int result = m_rPhase.PhaseId;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return 0;
        }
    }
    public DateTime CreationDate
    {
        get
        {
            return m_fCreationDate;
        }
        set
        {
            m_fCreationDate = value;
        }
    }
    public DateTime LastModificationDate
    {
        get
        {
            return m_fLastModificationDate;
        }
        set
        {
            m_fLastModificationDate = value;
        }
    }
    public string CreationDateString
    {
        get
        {
            // The "d" format gives the short date pattern of the current culture.
            string result = m_fCreationDate.ToString("d");
            GC.KeepAlive(this);
            return result;
        }
    }
    public string LastModificationDateString
    {
        get
        {
            string result = m_fLastModificationDate.ToString("d");
            GC.KeepAlive(this);
            return result;
        }
    }
    public unsafe H_JobItem * JobItem
    {
        get
        {
            // Only a cast of the base construction pointer, with no type check.
            return (H_JobItem*)(this.m_pConstruction);
        }
    }
    public IDlg_WU_SpreadEnforcementAncestor SpreadEnforcementDlg
    {
        get
        {
            return m_SpreadEnforcementDlg;
        }
        set
        {
            m_SpreadEnforcementDlg = value;
        }
    }
    /// <summary>
    /// Setting true clears the spreading amount and the enforced price's input value, and reading
    /// EnforcedPrice allocates that price if needed. Setting false touches nothing else.
    /// </summary>
    public unsafe bool IsSpread
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bIsSpread;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bIsSpread = value;
            if (value)
            {
                m_dSpreadingAmount = 0.0;
                EnforcedPrice->i_dinput_value(0.0);
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Setting true clears the enforcement amount and moves the job's enforcement level to item
    /// level. Setting false asks the job to re-check its items and phases. If the item isn't
    /// spread, the enforced price is then reset to the kernel price plus the spreading amount, for
    /// example 100 + 5 = 105. Both branches need a job parent.
    /// </summary>
    public unsafe bool IsForced
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bIsForced;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bIsForced = value;
            if (value)
            {
                m_dEnforcementAmount = 0.0;
                m_rJobParent.EnforcementLevel = ENFORCEMENT_LEVEL.EL_ITEM_LEVEL;
            }
            else
            {
                m_rJobParent.IsThereOneJobItemOrPhaseWithAdjustedPrice();
                if (!m_bIsSpread)
                {
                    EnforcedPrice->i_dinput_value(JobItem->JobItem_GetPrice() + m_dSpreadingAmount);
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The first read allocates sizeof(H_Price) bytes from the unmanaged heap and keeps the pointer
    /// HPrice_H_Price returns. If that call throws, the block is freed and the exception rethrown.
    /// ReleaseNativeResources frees whatever pointer is held with FreeHGlobal, so a pointer given
    /// to the setter must come from AllocHGlobal.
    /// </summary>
    public unsafe H_Price * EnforcedPrice
    {
        get
        {
            if (m_pEnforcedPrice == null)
            {
                H_Price* hPrice = (H_Price*)Marshal.AllocHGlobal(sizeof(H_Price));
                try
                {
                    if (hPrice != null)
                    {
                        m_pEnforcedPrice = (hPrice->HPrice_H_Price());
                    }
                    else
                    {
                        m_pEnforcedPrice = (null);
                    }
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)hPrice);
                    throw;
                }
            }
            GC.KeepAlive(this);
            return m_pEnforcedPrice;
        }
        set
        {
            m_pEnforcedPrice = (value);
        }
    }
    public double SpreadingAmount
    {
        get
        {
            return m_dSpreadingAmount;
        }
        set
        {
            m_dSpreadingAmount = value;
        }
    }
    public double EnforcementAmount
    {
        get
        {
            return m_dEnforcementAmount;
        }
        set
        {
            m_dEnforcementAmount = value;
        }
    }
    public string PricePricingDisplay
    {
        get
        {
            return m_sPricePricingDisplay;
        }
        set
        {
            m_sPricePricingDisplay = value;
        }
    }
    public bool PadLockPricingDisplay
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bPadLockPricingDisplay;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bPadLockPricingDisplay = value;
        }
    }
    public override void Save()
    {
        base.Save();
    }
    /// <summary>The item's values that its job item holds (a copy of another or read from a file): its quantity, and its construction's description where it has none of its own.</summary>
    public override unsafe bool ReadPropertyFromCCSObject()
    {
        // The kernel's quantity is turned into text with ToString, in the current culture.
        Quantity = ProjectLink.JobItem_GetQuantity(JobItem).ToString();
        SetExistingDescription();
        return true;
    }
    /// <summary>The item's description written into its construction, where the kernel keeps it (a job's file holds it).</summary>
    public override unsafe bool WritePropertyToCCSObject()
    {
        Module1.SetConstructionDescription(m_pConstruction, Description);
        return true;
    }
    /// <summary>
    /// Runs in order: the kernel's input state is reset, the description is filled if it is empty,
    /// then the option rows and the additional costs are cleared. The base Close runs next, and the
    /// form is released last because the steps before it still use the form.
    /// </summary>
    public override unsafe void Close()
    {
        m_pConstruction->resetMainInputKeySent();
        if (!m_pConstruction->hasBeenModifiedPropertiesGUI())
        {
            // Runs only when no properties were changed through the GUI.
            m_pConstruction->popAllDone();
        }
        SetExistingDescription();
        HN_JobItemOptionRowList i = ((Dlg_WU_Item)LocalForm).JobItemOptionRowList;
        if (i != null)
        {
            i.Clean();
        }
        BindingSource pBindingSourceAddCosts =((Dlg_WU_Item)LocalForm).BindingSourceAddCosts;
        if (pBindingSourceAddCosts != null)
        {
            pBindingSourceAddCosts.Clear();
        }
        base.Close();
        ReleaseForm();
    }
    public unsafe override void SaveItemToFile()
    {
        H_Construction *ptrCons = m_pConstruction;
        H_JobItem *jobItemVar = (H_JobItem *)ptrCons;
        // The job item's code element becomes the construction's external reference before the
        // construction is saved.
        ptrCons->i_pcExternalReference(jobItemVar->JobItem_GetCodeElement());
        base.SaveConstructionToFile();
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Delete()
    {
        // With DoNotAskToDelete the deletion is confirmed without any dialog. Otherwise only a Yes
        // answer confirms it.
        if (DoNotAskToDelete)
        {
            return true;
        }
        return AskToDelete() == DialogResult.Yes;
    }
    public override DialogResult AskToDelete()
    {
        DialogResult d = MessageBox.Show(Translation.Get(30, "__Do you really want to delete the selected job items?"),
         Translation.Get(11, "__Delete job item(s)"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        GC.KeepAlive(this);
        return d;
    }
    /// <summary>
    /// Unlike AskToDelete, the message names this one item by its code and description.
    /// </summary>
    public virtual DialogResult AskToDeleteOne()
    {
        DialogResult d = MessageBox.Show(Translation.Get(2, "Are you sure to delete this element from database")
		 + " " + Code + " " + Description,
         Translation.Get(3, "Delete element from database"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        GC.KeepAlive(this);
        return d;
    }

[return: MarshalAs(UnmanagedType.U1)]
    public override bool DeleteDatabase()
    {
        // Only removes the item from its job's list, and always reports success.
        m_rJobParent.JobItemList.Remove(this);
        return true;
    }
    public unsafe void ReadEnforcementPropertyFromCCSObject()
    {
        // The IsSpread and IsForced setters run here and clear the local amounts. The amounts are
        // read again right after, before the enforced price is set.
        IsSpread = ((H_JobItem *)m_pConstruction)->JobItem_GetFamilySpread() == 1L;
        IsForced = ((H_JobItem *)m_pConstruction)->JobItem_GetFamilyForced() == 1L;
        // The stored amounts are read before the enforced price is set, so they override the zeroes
        // written by the IsSpread and IsForced setters.
        m_dSpreadingAmount = ((H_JobItem *)m_pConstruction)->JobItem_GetSpreadingAmount();
        m_dEnforcementAmount = ((H_JobItem *)m_pConstruction)->JobItem_GetEnforcementAmount();
        // Forced is checked before spread. A forced item takes the kernel's stored forced price, a
        // spread item gets 0, and any other item gets the kernel price plus the spreading amount,
        // for example 80 + 4 = 84.
        if (m_bIsForced)
        {
            EnforcedPrice->i_dinput_value(((H_JobItem *)m_pConstruction)->JobItem_GetForcedPrice()->i_dinput_value());
        }
        else if (m_bIsSpread)
        {
            EnforcedPrice->i_dinput_value(0.0);
        }
        else
        {
            // This uses the stored spreading amount read back above.
            EnforcedPrice->i_dinput_value(((H_JobItem *)m_pConstruction)->JobItem_GetPrice() + m_dSpreadingAmount);
        }
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Spread and forced are stored as 1 or 0, the same values
    /// ReadEnforcementPropertyFromCCSObject compares against.
    /// </summary>
    public unsafe void WriteEnforcementPropertyToCCSObject()
    {
        ((H_JobItem *)m_pConstruction)->JobItem_SetFamilySpread((m_bIsSpread) ? 1 : 0);
        ((H_JobItem *)m_pConstruction)->JobItem_SetFamilyForced((m_bIsForced) ? 1 : 0);
        ((H_JobItem *)m_pConstruction)->JobItem_SetForcedPrice(EnforcedPrice);
        ((H_JobItem *)m_pConstruction)->JobItem_SetSpreadingAmount(m_dSpreadingAmount);
        ((H_JobItem *)m_pConstruction)->JobItem_SetEnforcementAmount(m_dEnforcementAmount);
        // SetForcedPrice above reads EnforcedPrice, so writing allocates the price if no read has
        // done so yet.
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Forced gives the enforced price's input value and spread gives 0. Otherwise the result is
    /// the kernel price plus both amounts, for example 100 + 5 + 2 = 107.
    /// </summary>
    public unsafe double GetUnitFinalPrice()
    {
        if (m_bIsForced) 
        {
           return EnforcedPrice->i_dinput_value() ;
        }
        else if (m_bIsSpread)
        {
            return 0.0;
        }
        else
        { 
            return ((H_JobItem*)m_pConstruction)->JobItem_GetPrice()
            + m_dSpreadingAmount + m_dEnforcementAmount;
        }
    }
    /// <summary>
    /// Returns false when the item is spread or its job enforces at phase level. It also returns
    /// false when the item has a native phase and that phase, found by reference among the PTPHASE
    /// entries of the job's list, is forced. In every other case it returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsPossibleToEnforceJobItemPrice()
    {
        if (m_bIsSpread) {
            return false;
        }
        if (m_rJobParent.EnforcementLevel == ENFORCEMENT_LEVEL.EL_PHASE_LEVEL) {
            return false;
        }
        // The native phase number decides whether to look at all, but the match below uses the
        // managed m_rPhase.
        if (((H_JobItem*)m_pConstruction)->JobItem_GetPhase() != 0)
        {
            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
            {
                if (m_rJobParent.JobItemList[i].TypeObject == VELRANEX_pt_type.PTPHASE)
                {
                    HN_Phase pPhase = (HN_Phase) m_rJobParent.JobItemList[i];
                    if (pPhase == m_rPhase) 	{
                    if (pPhase.IsForced)
                    {
                        GC.KeepAlive(this);
                        return false;
                    }
                    // Stops at the first entry that is the item's phase, whether or not that phase
                    // is forced.
                    break;
                    }
                }
            }
        }
        GC.KeepAlive(this);
        return true;
    }
    public string ShortText()
    {
        SetExistingDescription();
        // With the labels "I:" and "J:", item 12, job 7 and the description "Door", the result is
        // "I:12 J:7 Door".
        string result = string.Format(m_sItemNumberText + "{0} " + m_sJobNumberText + "{1} {2}", m_sItemNumber, m_sJobNumber, Description);
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>The item's text in its job's tree: its number and description, the description first where the application shows it so.</summary>
    public override string NodeText()
    {
        // With description first, the item label and number follow the short node text after two
        // spaces. Otherwise ShortText is used.
        return m_pManager.JobItemDescriptionFirst ? ShortNodeText() + "  " + m_sItemNumberText + m_sItemNumber : ShortText();
    }
    public unsafe double GetUValue()
    {
        if (m_pConstruction != null)
        {
            double result = ((H_JobItem*)m_pConstruction)->JobItem_GetUValue();
            GC.KeepAlive(this);
            return result;
        }
        GC.KeepAlive(this);
        // -1.0 stands for an item without a construction.
        return -1.0;
    }
        public override int GetImageIndexWithLockCheck()
    {
        // Always 46, whatever the lock state.
        return 46;
    }

    /// <summary>
    /// Frees the enforced price that EnforcedPrice allocated and the memory image of the
    /// variables.
    /// </summary>
    private unsafe void ReleaseNativeResources()
    {
        // Each pointer is set to null after it is freed, so a second call frees nothing.
        if (m_pEnforcedPrice != null)
        {
            Marshal.FreeHGlobal((IntPtr)m_pEnforcedPrice);
            m_pEnforcedPrice = null;
        }
        if (m_pBufVar != null)
        {
            Kernel.dotnet.MemoryBuffer.NativeMethods.ReleaseWriter(m_pBufVar);
            m_pBufVar = null;
        }
    }

    /// <summary>
    /// An item without a description of its own takes the one of its construction.
    /// </summary>
    private unsafe void SetExistingDescription()
    {
        // An existing description is never overwritten. An empty one from the kernel leaves
        // Description as it was.
        if (string.IsNullOrEmpty(Description) && m_pConstruction != null)
        {
            string description = Module1.GetConstructionDescription(m_pConstruction);
            if (!string.IsNullOrEmpty(description))
                Description = description;
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Makes this item a copy of the source: a copy of its construction in the kernel (for this
    /// item's job), its texts, quantity and price adjustments. The item number is copied only with
    /// bWithItemNumber; a copy pasted into a job gets a new number there.
    /// </summary>
    public unsafe void CopyFrom(HN_Item source, bool bWithItemNumber)
    {
        if (source.m_pConstruction != null)
        {
            // The kernel makes a copy of the source's job item, which replaces this item's
            // construction pointer.
            m_pConstruction = (H_Construction*)Module1.CopyJobItem((H_JobItem*)source.m_pConstruction);
            // The copy belongs to this item's job, not to the source's.
            JobParent = m_rJobParent;
            SearchObjectsInCommandList();
        }
        // The texts are copied even when the source has no construction.
        Description = source.Description;
        Remark = source.Remark;
        EstimateComment = source.EstimateComment;
        FabricationComment = source.FabricationComment;
        if (bWithItemNumber)
            ItemNumber = source.ItemNumber;
        JobNumber = source.JobNumber;
        Quantity = source.Quantity;
        m_bIsSpread = source.m_bIsSpread;
        m_bIsForced = source.m_bIsForced;
        m_dSpreadingAmount = source.m_dSpreadingAmount;
        m_dEnforcementAmount = source.m_dEnforcementAmount;
        // Reading the source's EnforcedPrice can allocate the source's price as well.
        EnforcedPrice->i_dinput_value(source.EnforcedPrice->i_dinput_value());
        // The copy gets new dates instead of the source's.
        m_fCreationDate = DateTime.Now;
        m_fLastModificationDate = DateTime.Now;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Adds an additional article or cost command, made by the manager for the given kind, to
    /// the item's construction; the commands of the item are looked up again and its form shows
    /// them.
    /// </summary>
    public unsafe void AddArticleCommand(H_ConstructionCommand* command, ConstructionCommandType type, H_DbId* articleId, bool indicateCondition, Form parentDlg)
    {
        // Nothing happens without a construction or a command.
        if (m_pConstruction == null || command == null)
            return;
        Module1.AppendConstructionCommand(m_pConstruction, command);
        if (articleId != null)
            Module1.SetConstructionCommandArticle(command, articleId);
        SearchObjectsInCommandList();
        // An open form is refreshed. No form is created when there is none.
        if (m_LocalForm != null)
            ((Dlg_WU_Item)m_LocalForm).InitControlsFromObject();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Adds a new command of the given kind to the item's construction; articleReference names
    /// its article (0 for none).
    /// </summary>
    public unsafe void AddArticleCommand(long articleReference, ConstructionCommandType type)
    {
        if (m_pConstruction == null)
            return;
        // An article reference of 0 leaves the command without an article. The commands are looked
        // up again even if no command was returned.
        H_ConstructionCommand* command = Module1.AddConstructionCommand(m_pConstruction, type);
        if (command != null && articleReference != 0L)
            Module1.SetConstructionCommandArticleReference(command, articleReference);
        SearchObjectsInCommandList();
        if (m_LocalForm != null)
            ((Dlg_WU_Item)m_LocalForm).InitControlsFromObject();
        GC.KeepAlive(this);
    }

    /// <summary>The item is chosen (or no longer) for the job's optimisation.</summary>
    public unsafe void Select(bool selected)
    {
        // The selection is kept in the managed flag and in the native job item.
        m_bIsSelected = selected;
        if (m_pConstruction != null)
            Module1.JobItem_SetSelected((H_JobItem*)m_pConstruction, selected);
        GC.KeepAlive(this);
    }

    /// <summary>The code of the item's main surface finish; empty when it has none.</summary>
    public unsafe string GetMainFinish()
    {
        if (SurfaceFinish == null)
            return "";
        string code = Module1.GetConstructionDbTypeIdCode(SurfaceFinish);
        GC.KeepAlive(this);
        // A null code from the kernel is returned as an empty string.
        return code ?? "";
    }

    /// <summary>The item's width and height, as "width x height"; empty without a construction.</summary>
    public unsafe string GetDimensions()
    {
        if (m_pConstruction == null)
            return "";
        // Dimension 0 is printed first and dimension 1 second, joined by " x ".
        string dimensions = string.Format("{0} x {1}", Module1.GetConstructionDimension(m_pConstruction, 0), Module1.GetConstructionDimension(m_pConstruction, 1));
        GC.KeepAlive(this);
        return dimensions;
    }

}
