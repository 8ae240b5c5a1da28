/*
 * Wraps the extra articles, option rows and cost rows of a job item for display in the main
 * workflow dialog. Each HN_JobItemOtherArticleRow picks an HN_JobItemOtherArticle subclass from
 * the construction command type and forwards its image, texts and print flag to that article. The
 * macro and glass subclasses pick their icon from the dialog's icon lists and fill their values
 * while being built. HN_JobItemOptionRowList owns a list of option rows, lays them into a
 * TableLayoutPanel and disposes them on Clean or Dispose. HN_JobItemAddCostsAndHoursRow holds
 * native calculation-item and command pointers and reads the digit count and calculation variable
 * through them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Velranex;
using Ccs;
using static HN_JobItemOtherArticleList;

    public class HN_JobItemConstructionMacro : HN_JobItemOtherArticle
    {
	    /// <summary>
	    /// Passes the command to the base as a ConstructionMacro article, then picks the icon and
	    /// loads the values; Parent.ParentDlg must be a Dlg_WF_Main, or the cast throws
	    /// InvalidCastException.
	    /// </summary>
	    public unsafe HN_JobItemConstructionMacro(H_ConstructionCommand* ConstrCmd, HN_JobItemOtherArticleRow parent, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
        : base(JobItemAddArticleType.ConstructionMacro, ConstrCmd, parent, vIndicateCondition)
        {
            // Set only after every step succeeds. If the cast, the TypeImage assignment or
            // updateValues throws, the finally block disposes the base before the exception
            // leaves, because the caller never receives an object it could dispose.
            bool constructed = false;
            try
            {
                // Conditional commands get index 3 of the 22x20 icon list, the same index the
                // glass article uses; otherwise index 8 of the permanent-data list is used.
                if (IndicateCondition)
                {
                    TypeImage = ((Dlg_WF_Main)Parent.ParentDlg).IconList22x20[3];
                }
                else
                {
                    TypeImage = ((Dlg_WF_Main)Parent.ParentDlg).PermanentDataIconList[8];
                }
                updateValues();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Views the base's ConstructionCommand pointer as a macro without any check, so it relies
        /// on this object having been built from a macro command; setting it stores the pointer
        /// back in the base.
        /// </summary>
        public unsafe H_ConstructionMacro* ConstrCommand
        {
            get
            {
                return (H_ConstructionMacro*)ConstructionCommand;
            }
            set
            {
                ConstructionCommand = (H_ConstructionCommand*)value;
            }
        }

        /// <summary>
        /// With disposing true it releases managed state and then disposes the base in a finally,
        /// so the base is released even if the first step throws; with false it takes the unmanaged
        /// path and disposes the base with false. Both release methods are empty, so only the base
        /// does real work.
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
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                ReleaseUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    public class HN_JobItemAdditionalGlass : HN_JobItemOtherArticle
    {
	    /// <summary>
	    /// Same construction path as the macro article, tagged AdditionalGlass, with index 16 of
	    /// the permanent-data list as its icon when no condition is shown; a failure part way
	    /// disposes the base before the exception propagates.
	    /// </summary>
	    public unsafe HN_JobItemAdditionalGlass(H_ConstructionCommand* ConstrCmd, HN_JobItemOtherArticleRow parent, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition) : 
		    base(JobItemAddArticleType.AdditionalGlass, ConstrCmd, parent, vIndicateCondition)
	    {
            bool constructed = false;
            try
            {

                if (IndicateCondition)
                {
                    TypeImage = ((Dlg_WF_Main)Parent.ParentDlg).IconList22x20[3];
                }
                else
                {
                    TypeImage = ((Dlg_WF_Main)Parent.ParentDlg).PermanentDataIconList[16];
                }
                updateValues();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
	    }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Reinterprets the base command pointer as an extra-pane definition without a check;
        /// setting it writes the pointer back to the base as a plain construction command.
        /// </summary>
        public unsafe H_ConstructionDefinitionExtraPane* ConstrCommand
        {
            get
            {
                return (H_ConstructionDefinitionExtraPane*)ConstructionCommand;
            }
            set
            {
                ConstructionCommand = (H_ConstructionCommand*)value;
            }
        }

        /// <summary>
        /// Same order as the macro article: managed release first, then base disposal in a finally
        /// so the base runs even when the release throws.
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
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                ReleaseUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// The extra articles of a job item (additional piece, extra length, special piece articles,
    /// construction macros and additional glass), each shown as one HN_JobItemOtherArticleRow.
    /// </summary>
    public class HN_JobItemOtherArticleList
    {
        /// <summary>The kind of an extra article, which picks its HN_JobItemOtherArticle subclass.</summary>
        public enum JobItemAddArticleType
        {
            AdditionalPiece,
            ExtraLength,
            SpecialPiece,
            ConstructionMacro,
            AdditionalGlass,
        }
    }

    /// <summary>
    /// Owns the option rows of a job item, the native framework pointer they belong to and a
    /// running tab index; disposing it disposes every row it still holds.
    /// </summary>
    public class HN_JobItemOptionRowList : IDisposable
    {
        /// <summary>The kind of an option row: an infill type, an option of one, a panel separator.</summary>
        public enum JobItemOptionRowType
        {
            InfillType,
            InfillTypeOption,
            JobItemOptionRowTypePanelSeparator,
        }

        /// <summary>
        /// Returns whether an infill of the framework matches the type reference. A row comes from
        /// Module1.okh, then Module1.okg is called on that row in a loop that stops when it yields
        /// null (result false) or when Module1.okf of the infill equals Module1.okk of the
        /// reference (result true). A null framework returns false at once.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsInfillTypeUsedInFramework(H_Framework* fConstrFramework, H_FrameworkTypeReference* FrameworkTypeRef)
        {
            bool result = false;

            if (fConstrFramework == null)
            {
                return false;
            }

            H_FrameworkInfill* infill;
            H_FrameworkInfillRow* FrameworkInfillRow = Module1.okh(fConstrFramework);
            do
            {
                infill = Module1.okg(FrameworkInfillRow);
                if (infill == null)
                {
                    break;
                }

                result = Module1.okf(infill) == Module1.okk(FrameworkTypeRef);
            }
            while (!result);

            // Keeps this object reachable up to here so it cannot be collected while a native
            // pointer it holds is still in use; many members below end with the same call.
            GC.KeepAlive(this);
            return result;
        }
	    /// <summary>
	    /// Stores the framework pointer and the manager and takes the dialog from the manager; the
	    /// list starts empty and the tab counter at 0.
	    /// </summary>
	    public unsafe HN_JobItemOptionRowList(H_GenFramework* ConstrFramework, HN_Manager manager)
	    {
		    fConstrFramework = ConstrFramework;
		    fDlgMain = manager.DlgMain;
		    fJobItemOptionRowList = new List<HN_JobItemOptionRow>();
		    fManager = manager;
	    }
        /// <summary>
        /// Clean disposes and removes every row first. List&lt;T&gt; does not implement
        /// IDisposable, so the cast yields null and only the reference is dropped. After this,
        /// Count, Add, Remove, Item and Clean need a list and must not be called.
        /// </summary>
        private void ReleaseManagedResources()
        {
            Clean();
            IDisposable disposable = (object)fJobItemOptionRowList as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            fJobItemOptionRowList = null;
        }

        private void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Returns null instead of throwing for an index below 0 or at or past Count; with 3 rows,
        /// Item(2) gives the last row and Item(3) gives null.
        /// </summary>
        public HN_JobItemOptionRow Item(int value)
        {
            if (value < Count && value >= 0)
            {
                HN_JobItemOptionRow result = fJobItemOptionRowList[value];
                GC.KeepAlive(this);
                return result;
            }

            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Layout is suspended while each row adds itself, so the panel lays out once at
        /// ResumeLayout; rows go in list order, and an empty list adds nothing.
        /// </summary>
        public void PopulateTableLayoutPanel(TableLayoutPanel TableLayoutPanel)
        {
            TableLayoutPanel.SuspendLayout();
            int index = 0;
            List<HN_JobItemOptionRow> jobItemOptionRowList = fJobItemOptionRowList;
            unchecked
            {
                if (jobItemOptionRowList != null && index < jobItemOptionRowList.Count)
                {
                    do
                    {
                        fJobItemOptionRowList[index].AddToTableLayoutPanel(TableLayoutPanel);
                        index++;
                    }
                    while (index < fJobItemOptionRowList.Count);
                }
            }

            TableLayoutPanel.ResumeLayout();
            GC.KeepAlive(this);
        }

        public void Add(HN_JobItemOptionRow JobItemOptionRow)
        {
            fJobItemOptionRowList.Add(JobItemOptionRow);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only drops the row from the list; unlike Clean it does not dispose it, so the caller
        /// stays responsible for it.
        /// </summary>
        public void Remove(HN_JobItemOptionRow JobItemOptionRow)
        {
            fJobItemOptionRowList.Remove(JobItemOptionRow);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Takes the first row on each pass, removes it and then disposes it, until the list is
        /// empty; a null entry is removed without disposal.
        /// </summary>
        public void Clean()
        {
            if (fJobItemOptionRowList.Count > 0)
            {
                do
                {
                    HN_JobItemOptionRow jobItemOptionRow = fJobItemOptionRowList[0];
                    fJobItemOptionRowList.Remove(jobItemOptionRow);
                    if (jobItemOptionRow != null)
                    {
                        ((IDisposable)jobItemOptionRow).Dispose();
                    }
                }
                while (fJobItemOptionRowList.Count > 0);
            }

            GC.KeepAlive(this);
        }

        public HN_Manager Manager
        {
            get
            {
                return fManager;
            }
        }

        public int Count
        {
            get
            {
                int count = fJobItemOptionRowList.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        /// <summary>
        /// Every read raises the counter and returns the new value, so successive reads give 1, 2,
        /// 3; reading it just to look uses up a value.
        /// </summary>
        public int NextIndex
        {
            get
            {
                int nextIndex = fMaxTabIndex + 1;
                fMaxTabIndex = nextIndex;
                return nextIndex;
            }
        }

        public Form DlgMain
        {
            get
            {
                return fDlgMain;
            }
        }

        public unsafe H_GenFramework* ConstrFramework
        {
            get
            {
                return fConstrFramework;
            }
            set
            {
                fConstrFramework = value;
            }
        }
        /// <summary>
        /// disposing true releases the rows through ReleaseManagedResources; false only calls the
        /// empty unmanaged release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
                return;
            }
            ReleaseUnmanagedResources();
        }

        /// <summary>
        /// Runs the managed path, then tells the garbage collector not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private List<HN_JobItemOptionRow> fJobItemOptionRowList;

        private unsafe H_GenFramework* fConstrFramework;

        private Form fDlgMain;

        private int fMaxTabIndex;

        private HN_Manager fManager;
    }
    public class HN_JobItemOtherArticleRow : IDisposable
    {
	    /// <summary>
	    /// Builds the article for the command type: both additional-piece types share one class,
	    /// and each other listed type has its own. Any other type leaves addArticle null, so only
	    /// these types give a row whose forwarding properties work.
	    /// </summary>
	    public unsafe HN_JobItemOtherArticleRow(ConstructionCommandType Type, H_ConstructionCommand* ConstrCmd, Form parentDlg, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
	    {
		    // Stored before the switch because the article constructors get this row as their
		    // parent, and the macro and glass ones read Parent.ParentDlg while they are being
		    // built.
		    parentDialog = parentDlg;
		    switch (Type)
		    {
		    case ConstructionCommandType.AdditionalPieceArticle:
		    case ConstructionCommandType.AdditionalPieceArticleList:
			    addArticle = new HN_JobItemAdditionalPieceArticle(ConstrCmd, this, vIndicateCondition);
			    break;
		    case ConstructionCommandType.ExtraLengthArticle:
			    addArticle = new HN_JobItemExtraLengthArticle(ConstrCmd, this, vIndicateCondition);
			    break;
		    case ConstructionCommandType.ConstructionMacro:
			    addArticle = new HN_JobItemConstructionMacro(ConstrCmd, this, vIndicateCondition);
			    break;
		    case ConstructionCommandType.SpecialPieceArticle:
			    addArticle = new HN_JobItemSpecialPieceArticle(ConstrCmd, this, vIndicateCondition);
			    break;
		    case ConstructionCommandType.AdditionalGlass:
			    addArticle = new HN_JobItemAdditionalGlass(ConstrCmd, this, vIndicateCondition);
			    break;
		    }
	    }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        public HN_JobItemOtherArticle AddArticle
        {
            get
            {
                return addArticle;
            }
            set
            {
                addArticle = value;
            }
        }

        /// <summary>
        /// Type, Description, Number, Quantity, Information and PrintedEstimate all read and write
        /// straight through to the article; the row keeps no copy of its own.
        /// </summary>
        public Image Type
        {
            get
            {
                Image typeImage = addArticle.TypeImage;
                GC.KeepAlive(this);
                return typeImage;
            }
            set
            {
                addArticle.TypeImage = value;
                GC.KeepAlive(this);
            }
        }

        public Form ParentDlg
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

        public string Description
        {
            get
            {
                string description = addArticle.Description;
                GC.KeepAlive(this);
                return description;
            }
            set
            {
                addArticle.Description = value;
                GC.KeepAlive(this);
            }
        }
        public string Number
        {
            get
            {
                string number = addArticle.Number;
                GC.KeepAlive(this);
                return number;
            }
            set
            {
                addArticle.Number = value;
                GC.KeepAlive(this);
            }
        }
        public string Quantity
        {
            get
            {
                string quantity = addArticle.Quantity;
                GC.KeepAlive(this);
                return quantity;
            }
            set
            {
                addArticle.Quantity = value;
                GC.KeepAlive(this);
            }
        }
        public string Information
        {
            get
            {
                string information = addArticle.Information;
                GC.KeepAlive(this);
                return information;
            }
            set
            {
                addArticle.Information = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Maps to the article's PrintedOnEstimate flag.
        /// </summary>
        public bool PrintedEstimate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool printedOnEstimate = addArticle.PrintedOnEstimate;
                GC.KeepAlive(this);
                return printedOnEstimate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                addArticle.PrintedOnEstimate = value;
                GC.KeepAlive(this);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
                return;
            }
            ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private Form parentDialog;

        private HN_JobItemOtherArticle addArticle;
    }

    public class HN_JobItemAddCostsAndHoursRow : IDisposable
    {
	    /// <summary>
	    /// Only stores the pointers, the list and the flag; nothing is read from the calculation
	    /// item until Digit or CalcVar is used.
	    /// </summary>
	    public unsafe HN_JobItemAddCostsAndHoursRow(H_CalculationItem* CalcItem, H_ConstructionCommand* ConstrCmd, Form parentDlg, HN_SelectItemList lcalcVarList, [MarshalAs(UnmanagedType.U1)] bool vIndicateCondition)
	    {
		    parentDialog = parentDlg;
		    calcItem = CalcItem;
		    constructionCommand = ConstrCmd;
		    calcVarList = lcalcVarList;
		    indicateCondition = vIndicateCondition;
	    }
        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Drops the calculation-item pointer without freeing it; afterwards Digit reads 2 and
        /// ignores writes.
        /// </summary>
        public unsafe void CleanObject()
        {
            calcItem = null;
        }

        public unsafe H_CalculationItem* CalcItem
        {
            get
            {
                return calcItem;
            }
            set
            {
                calcItem = value;
            }
        }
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

        public Form ParentDlg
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
        /// <summary>
        /// Reads and writes the int that Module1.nci returns for the calculation item; with no item
        /// the getter falls back to 2 and the setter does nothing.
        /// </summary>
        public unsafe int Digit
        {
            get
            {
                H_CalculationItem* item = calcItem;
                if (item != null)
                {
                    int result = *Module1.nci(item);
                    GC.KeepAlive(this);
                    return result;
                }

                GC.KeepAlive(this);
                return 2;
            }
            set
            {
                H_CalculationItem* item = calcItem;
                if (item != null)
                {
                    *Module1.nci(item) = value;
                }

                GC.KeepAlive(this);
            }
        }
        public HN_SelectItemList CalcVarList
        {
            get
            {
                return calcVarList;
            }
        }

        /// <summary>
        /// Builds a string from Module1.nco of Module1.ncn of the calculation item, looks that name
        /// up in calcVarList and caches the result in calcVar before returning it.
        /// </summary>
        public unsafe HN_SelectItem CalcVar
        {
            get
            {
                string name = new string(Module1.nco(Module1.ncn(calcItem)));
                calcVar = calcVarList[name];
                GC.KeepAlive(this);
                return calcVar;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
                return;
            }
            ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private Form parentDialog;
        private unsafe H_CalculationItem* calcItem;
        private unsafe H_ConstructionCommand* constructionCommand;
        private HN_SelectItemList calcVarList;
        private bool indicateCondition;
        private HN_SelectItem calcVar;
    }
