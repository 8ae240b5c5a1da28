/*
 * Lets the user move articles between two orders, shown side by side, that are taken from one
 * shared list of order entries. Each side has a combo box listing the entries. The chosen entry's
 * article list control is hosted in that side's panel, with the entry's description above it. The
 * arrow buttons move the selected grid rows from one side's order article list to the other and
 * rebuild both views. Choosing in either combo rebuilds both combos from the shared list under the
 * m_bNoEvent flag, and opening a drop-down first removes the other side's current order so one
 * order cannot fill both sides.
 */
using Presentation.StaticConstruction;
using System;
using Ccs;
using Kernel.dotnet.Translation;
using System.Collections.Generic;
using System.Windows.Forms;
using Velranex;

namespace Velranex
{
	public partial class Dlg_WF_SplitOrderArticleList : Form
    {


        private HN_Manager m_pManager;
        private HN_Order m_ParentOrder;
        /// <summary>
        /// Shared source of order entries. Both combo boxes are refilled from it, so its order sets
        /// the item order in each.
        /// </summary>
        private List<HN_ListObject> m_rOrdersArray;
        /// <summary>
        /// Set while combo items or selections are changed in code, so the SelectedIndexChanged
        /// handlers ignore the events those changes raise.
        /// </summary>
        private bool m_bNoEvent;






        #region "Translation"


        /// <summary>
        /// Sets the window caption from text table WF_SPLITOR entry 16 and the Ok and Cancel
        /// captions from BUTT_TXT entries 1 and 2, passing the designer text as the second
        /// argument.
        /// </summary>
        private void Translate()
        {
            using (HN_Translation rWF = new HN_Translation("WF_SPLITOR"), rButtons = new HN_Translation("BUTT_TXT"))
            {
                this.Text = rWF.Get(16, this.Text);

                this.BT_Ok.Text = rButtons.Get(1, this.BT_Ok.Text);
                this.BT_Cancel.Text = rButtons.Get(2, this.BT_Cancel.Text);
            }
            GC.KeepAlive(this);
        }


        #endregion



        #region "Private methods" 


        /// <summary>
        /// Refills both combos from m_rOrdersArray and keeps their selections. The changed combo
        /// selects l_SelectItemObject and the other keeps what it had; either falls back to index 0
        /// when its item is null or not found. Example: with entries A, B, C, left just set to C
        /// and right on B, left ends at index 2 and right at index 1.
        /// </summary>
        private void ManageComboBoxOrder(HN_ListObject l_SelectItemObject, ComboBox rComboBoxSelectedIndexChanged, ComboBox rComboBoxToRefresh)
        {
            m_bNoEvent = true;
            // 1. Costruisco la comboBox corrente 
            HN_ListObject l_PreviousObject = (HN_ListObject)(rComboBoxToRefresh.SelectedItem);
            // The other combo's selection is captured above before either list is cleared, because
            // clearing loses it. Refilling from the full array also restores any item a drop-down
            // handler removed.
            rComboBoxSelectedIndexChanged.Items.Clear();
            Int32 i;
            for (i = 0; i < m_rOrdersArray.Count; i++)
                rComboBoxSelectedIndexChanged.Items.Add(m_rOrdersArray[i]);

            //try to keep show the same item as selected
            Int32 l_Index = 0;
            if (l_SelectItemObject == null)
                l_Index = 0;
            else
            {
                l_Index = rComboBoxSelectedIndexChanged.Items.IndexOf(l_SelectItemObject);
                if (l_Index < 0)
                    l_Index = 0;
            }
            rComboBoxSelectedIndexChanged.SelectedIndex = l_Index;

            // 2. Costruisco la comboBox da aggiornare
            rComboBoxToRefresh.Items.Clear();
            for (i = 0; i < m_rOrdersArray.Count; i++)
            {
                HN_ListObject l_Object = m_rOrdersArray[i];
                rComboBoxToRefresh.Items.Add(l_Object);
            }

            //try to keep show the same item as selected
            l_Index = 0;
            if (l_PreviousObject == null)
                l_Index = 0;
            else
            {
                l_Index = rComboBoxToRefresh.Items.IndexOf(l_PreviousObject);
                if (l_Index < 0)
                    l_Index = 0;
            }
            rComboBoxToRefresh.SelectedIndex = l_Index;

            m_bNoEvent = false;
        }

        /// <summary>
        /// Hosts the selected entry's article list control in each side's panel, docked to fill,
        /// rebuilds it and shows the entry's description. Both combos must have a selection, or the
        /// casts give null and the member calls throw.
        /// </summary>
        private void SetDialogArticleList()
        {
            // Clearing first leaves exactly one control in the panel, which the copy handlers rely
            // on when they take Controls[0].
            PNL_ListLeft.Controls.Clear();
            PNL_ListLeft.Controls.Add(((HN_ListObject)(CBX_OrderListLeft.SelectedItem)).DlgArticleList);
            ((HN_ListObject)(CBX_OrderListLeft.SelectedItem)).DlgArticleList.Dock = DockStyle.Fill;
            ((HN_ListObject)(CBX_OrderListLeft.SelectedItem)).DlgArticleList.RebuildList();
            TXT_DescriptionLeft.Text = ((HN_ListObject)(CBX_OrderListLeft.SelectedItem)).Description;

            PNL_ListRight.Controls.Clear();
            PNL_ListRight.Controls.Add(((HN_ListObject)(CBX_OrderListRight.SelectedItem)).DlgArticleList);
            ((HN_ListObject)(CBX_OrderListRight.SelectedItem)).DlgArticleList.Dock = DockStyle.Fill;
            ((HN_ListObject)(CBX_OrderListRight.SelectedItem)).DlgArticleList.RebuildList();
            TXT_DescriptionRight.Text = ((HN_ListObject)(CBX_OrderListRight.SelectedItem)).Description;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Moves the rows selected in the source grid. Each row's first cell holds the
        /// HN_OrderArticle, which is copied into the target list and then deleted from the source.
        /// The selection is walked from its last entry back to the first.
        /// </summary>
        private void SwapArticles(Dlg_WU_OrderArticleList rSourceDlgList, Dlg_WU_OrderArticleList rTargetDlgList)
        {
            HN_OrderArticleList l_SourceList = rSourceDlgList.OrderArticleList;
            HN_OrderArticleList l_TargetList = rTargetDlgList.OrderArticleList;



            #region "Copy from source to target"
            Int32 i;
            Int32 l_nSel = rSourceDlgList.GetListView().SelectedRows.Count;
            DataGridViewSelectedRowCollection l_SelectedRows = rSourceDlgList.GetListView().SelectedRows;
            for (i = l_nSel - 1; i >= 0; i--)
            {
                //i indexes the selected rows. Match this with the articles!
                HN_OrderArticle rOA = l_SelectedRows[i].Cells[0].Value as HN_OrderArticle;
                l_TargetList.CopyAddItem(rOA);
                l_SourceList.Delete(rOA);
            }

            // Both views get ListAlreadyShown cleared before RebuildList, so their grids are
            // redrawn from the changed lists.
            rSourceDlgList.ListAlreadyShown = false;
            rSourceDlgList.RebuildList();

            rTargetDlgList.ListAlreadyShown = false;
            rTargetDlgList.RebuildList();
            #endregion
            GC.KeepAlive(this);
        }



        #endregion


        #region "Event handlers"

        /// <summary>
        /// The right panel's hosted list is the source and the left is the target. Controls[0] is
        /// the only control SetDialogArticleList leaves in each panel.
        /// </summary>
        private void BTN_CopyToLeft_Click(System.Object sender, System.EventArgs e)
        {
            Dlg_WU_OrderArticleList rDlgRight = PNL_ListRight.Controls[0] as Dlg_WU_OrderArticleList;
            Dlg_WU_OrderArticleList rDlgLeft = PNL_ListLeft.Controls[0] as Dlg_WU_OrderArticleList;
            SwapArticles(rDlgRight, rDlgLeft);
        }

        /// <summary>
        /// Mirror of the handler above: left is the source, right the target.
        /// </summary>
        private void BTN_CopyToRight_Click(System.Object sender, System.EventArgs e)
        {
            Dlg_WU_OrderArticleList rDlgRight = PNL_ListRight.Controls[0] as Dlg_WU_OrderArticleList;
            Dlg_WU_OrderArticleList rDlgLeft = PNL_ListLeft.Controls[0] as Dlg_WU_OrderArticleList;
            SwapArticles(rDlgLeft, rDlgRight);
        }

        /// <summary>
        /// Skipped while m_bNoEvent is set. Otherwise rebuilds both combos around the new left
        /// choice and re-hosts both article lists.
        /// </summary>
        private void CBX_OrderListLeft_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!m_bNoEvent)
            {
                ComboBox rComboBox = CBX_OrderListLeft;
                ManageComboBoxOrder((HN_ListObject)(rComboBox.SelectedItem), rComboBox, CBX_OrderListRight);
                SetDialogArticleList();
            }
        }

        private void CBX_OrderListRight_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!m_bNoEvent)
            {
                ComboBox rComboBox = CBX_OrderListRight;
                ManageComboBoxOrder((HN_ListObject)(rComboBox.SelectedItem), rComboBox, CBX_OrderListLeft);
                SetDialogArticleList();
            }
        }

        private void Dlg_WF_SplitOrderArticleList_Load(System.Object sender, System.EventArgs e)
        {
            // Suppresses the handlers while the initial indices are set, so the panels are filled
            // once by the explicit call below.
            m_bNoEvent = true;
            //1. Populate combos
            Int32 i;
            CBX_OrderListLeft.Items.Clear();
            CBX_OrderListRight.Items.Clear();
            for (i = 0; i < m_rOrdersArray.Count; i++)
            {
                HN_ListObject l_Object = m_rOrdersArray[i];
                CBX_OrderListLeft.Items.Add(l_Object);
                CBX_OrderListRight.Items.Add(l_Object);
            }
            CBX_OrderListLeft.SelectedIndex = 0;
            // Needs at least two entries. With only one, index 1 is out of range and this
            // assignment throws.
            CBX_OrderListRight.SelectedIndex = 1;

            //2. Make the dlg
            SetDialogArticleList();

            m_bNoEvent = false;
        }

        /// <summary>
        /// Before the list opens, the right side's current entry is removed from the left items so
        /// the same order cannot be chosen on both sides. ManageComboBoxOrder restores it on the
        /// next handled selection change.
        /// </summary>
        private void CBX_OrderListLeft_DropDown(System.Object sender, System.EventArgs e)
        {
            UpdateDescription();
            HN_ListObject rLO = (HN_ListObject)(CBX_OrderListRight.SelectedItem);
            CBX_OrderListLeft.Items.Remove(rLO);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same as the left drop-down, with the sides swapped.
        /// </summary>
        private void CBX_OrderListRight_DropDown(System.Object sender, System.EventArgs e)
        {
            UpdateDescription();
            HN_ListObject rLO = (HN_ListObject)(CBX_OrderListLeft.SelectedItem);
            CBX_OrderListRight.Items.Remove(rLO);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// UpdateDescription runs on every close, whichever button or action closes the form.
        /// </summary>
        private void Dlg_WF_SplitOrderArticleList_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            UpdateDescription();
        }

        #endregion

        #region "Dispose & InizializeComponent"

        /// <summary>
        /// The hosted article list controls belong to the entries in m_rOrdersArray, so the panels
        /// are emptied first. WinForms disposes a control's children along with it, and clearing
        /// keeps those lists out of the form's disposal.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.PNL_ListLeft.Controls.Clear();
                    this.PNL_ListRight.Controls.Clear();

                    if (components != null)
                        components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        /// <summary>
        /// Designer layout. Ok returns DialogResult.Yes and Cancel returns DialogResult.No. The
        /// copy buttons sit in PNL_Buttons, docked left inside the right split panel, which is why
        /// the right-side controls start at x 46.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_SplitOrderArticleList));
            this.PNL_OkCancel = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.PNL_ListLeft = new System.Windows.Forms.Panel();
            this.PNL_Buttons = new System.Windows.Forms.Panel();
            this.BTN_CopyToRight = new System.Windows.Forms.Button();
            this.BTN_CopyToLeft = new System.Windows.Forms.Button();
            this.PNL_ListRight = new System.Windows.Forms.Panel();
            this.SPL_General = new System.Windows.Forms.SplitContainer();
            this.TXT_DescriptionLeft = new Presentation.Winforms.CustomControls.EditableLabel();
            this.CBX_OrderListLeft = new System.Windows.Forms.ComboBox();
            this.TXT_DescriptionRight = new Presentation.Winforms.CustomControls.EditableLabel();
            this.BTN_AddNewOrder = new System.Windows.Forms.Button();
            this.CBX_OrderListRight = new System.Windows.Forms.ComboBox();
            this.PNL_OkCancel.SuspendLayout();
            this.PNL_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPL_General)).BeginInit();
            this.SPL_General.Panel1.SuspendLayout();
            this.SPL_General.Panel2.SuspendLayout();
            this.SPL_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_OkCancel
            // 
            this.PNL_OkCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_OkCancel.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_OkCancel.Controls.Add(this.BT_Cancel);
            this.PNL_OkCancel.Controls.Add(this.BT_Ok);
            this.PNL_OkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_OkCancel.Location = new System.Drawing.Point(0, 420);
            this.PNL_OkCancel.Name = "PNL_OkCancel";
            this.PNL_OkCancel.Size = new System.Drawing.Size(946, 35);
            this.PNL_OkCancel.TabIndex = 3;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BT_Cancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Cancel.Location = new System.Drawing.Point(866, 6);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Ok.Location = new System.Drawing.Point(785, 6);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // PNL_ListLeft
            // 
            this.PNL_ListLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_ListLeft.Location = new System.Drawing.Point(0, 53);
            this.PNL_ListLeft.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.PNL_ListLeft.Name = "PNL_ListLeft";
            this.PNL_ListLeft.Size = new System.Drawing.Size(437, 364);
            this.PNL_ListLeft.TabIndex = 4;
            // 
            // PNL_Buttons
            // 
            this.PNL_Buttons.Controls.Add(this.BTN_CopyToRight);
            this.PNL_Buttons.Controls.Add(this.BTN_CopyToLeft);
            this.PNL_Buttons.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_Buttons.Location = new System.Drawing.Point(0, 0);
            this.PNL_Buttons.Name = "PNL_Buttons";
            this.PNL_Buttons.Size = new System.Drawing.Size(46, 420);
            this.PNL_Buttons.TabIndex = 5;
            // 
            // BTN_CopyToRight
            // 
            this.BTN_CopyToRight.BackColor = System.Drawing.Color.Transparent;
            this.BTN_CopyToRight.FlatAppearance.BorderSize = 0;
            this.BTN_CopyToRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_CopyToRight.Image = ((System.Drawing.Image)(resources.GetObject("BTN_CopyToRight.Image")));
            this.BTN_CopyToRight.Location = new System.Drawing.Point(3, 178);
            this.BTN_CopyToRight.Name = "BTN_CopyToRight";
            this.BTN_CopyToRight.Size = new System.Drawing.Size(40, 53);
            this.BTN_CopyToRight.TabIndex = 1;
            this.BTN_CopyToRight.UseVisualStyleBackColor = false;
            this.BTN_CopyToRight.Click += new System.EventHandler(this.BTN_CopyToRight_Click);
            // 
            // BTN_CopyToLeft
            // 
            this.BTN_CopyToLeft.BackColor = System.Drawing.Color.Transparent;
            this.BTN_CopyToLeft.FlatAppearance.BorderSize = 0;
            this.BTN_CopyToLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_CopyToLeft.Image = ((System.Drawing.Image)(resources.GetObject("BTN_CopyToLeft.Image")));
            this.BTN_CopyToLeft.Location = new System.Drawing.Point(3, 123);
            this.BTN_CopyToLeft.Name = "BTN_CopyToLeft";
            this.BTN_CopyToLeft.Size = new System.Drawing.Size(40, 53);
            this.BTN_CopyToLeft.TabIndex = 0;
            this.BTN_CopyToLeft.UseVisualStyleBackColor = false;
            this.BTN_CopyToLeft.Click += new System.EventHandler(this.BTN_CopyToLeft_Click);
            // 
            // PNL_ListRight
            // 
            this.PNL_ListRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_ListRight.Location = new System.Drawing.Point(46, 53);
            this.PNL_ListRight.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.PNL_ListRight.Name = "PNL_ListRight";
            this.PNL_ListRight.Size = new System.Drawing.Size(460, 364);
            this.PNL_ListRight.TabIndex = 6;
            // 
            // SPL_General
            // 
            this.SPL_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPL_General.Location = new System.Drawing.Point(0, 0);
            this.SPL_General.Name = "SPL_General";
            // 
            // SPL_General.Panel1
            // 
            this.SPL_General.Panel1.Controls.Add(this.TXT_DescriptionLeft);
            this.SPL_General.Panel1.Controls.Add(this.CBX_OrderListLeft);
            this.SPL_General.Panel1.Controls.Add(this.PNL_ListLeft);
            // 
            // SPL_General.Panel2
            // 
            this.SPL_General.Panel2.Controls.Add(this.TXT_DescriptionRight);
            this.SPL_General.Panel2.Controls.Add(this.BTN_AddNewOrder);
            this.SPL_General.Panel2.Controls.Add(this.CBX_OrderListRight);
            this.SPL_General.Panel2.Controls.Add(this.PNL_ListRight);
            this.SPL_General.Panel2.Controls.Add(this.PNL_Buttons);
            this.SPL_General.Size = new System.Drawing.Size(946, 420);
            this.SPL_General.SplitterDistance = 435;
            this.SPL_General.TabIndex = 7;
            // 
            // TXT_DescriptionLeft
            // 
            this.TXT_DescriptionLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_DescriptionLeft.Editable = true;
            this.TXT_DescriptionLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_DescriptionLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.TXT_DescriptionLeft.Location = new System.Drawing.Point(3, 26);
            this.TXT_DescriptionLeft.Margin = new System.Windows.Forms.Padding(0);
            this.TXT_DescriptionLeft.Name = "TXT_DescriptionLeft";
            this.TXT_DescriptionLeft.Size = new System.Drawing.Size(436, 24);
            this.TXT_DescriptionLeft.TabIndex = 59;
            this.TXT_DescriptionLeft.Text = "Order Description";
            // 
            // CBX_OrderListLeft
            // 
            this.CBX_OrderListLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CBX_OrderListLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_OrderListLeft.FormattingEnabled = true;
            this.CBX_OrderListLeft.Location = new System.Drawing.Point(1, 1);
            this.CBX_OrderListLeft.Margin = new System.Windows.Forms.Padding(0);
            this.CBX_OrderListLeft.Name = "CBX_OrderListLeft";
            this.CBX_OrderListLeft.Size = new System.Drawing.Size(435, 21);
            this.CBX_OrderListLeft.TabIndex = 5;
            this.CBX_OrderListLeft.DropDown += new System.EventHandler(this.CBX_OrderListLeft_DropDown);
            this.CBX_OrderListLeft.SelectedIndexChanged += new System.EventHandler(this.CBX_OrderListLeft_SelectedIndexChanged);
            // 
            // TXT_DescriptionRight
            // 
            this.TXT_DescriptionRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_DescriptionRight.Editable = true;
            this.TXT_DescriptionRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_DescriptionRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.TXT_DescriptionRight.Location = new System.Drawing.Point(46, 26);
            this.TXT_DescriptionRight.Margin = new System.Windows.Forms.Padding(0);
            this.TXT_DescriptionRight.Name = "TXT_DescriptionRight";
            this.TXT_DescriptionRight.Size = new System.Drawing.Size(461, 24);
            this.TXT_DescriptionRight.TabIndex = 71;
            this.TXT_DescriptionRight.Text = "Order Description";
            // 
            // BTN_AddNewOrder
            // 
            this.BTN_AddNewOrder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_AddNewOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_AddNewOrder.BackColor = System.Drawing.Color.Transparent;
            this.BTN_AddNewOrder.FlatAppearance.BorderSize = 0;
            this.BTN_AddNewOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_AddNewOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_AddNewOrder.Image = ((System.Drawing.Image)(resources.GetObject("BTN_AddNewOrder.Image")));
            this.BTN_AddNewOrder.Location = new System.Drawing.Point(480, 3);
            this.BTN_AddNewOrder.Name = "BTN_AddNewOrder";
            this.BTN_AddNewOrder.Size = new System.Drawing.Size(24, 24);
            this.BTN_AddNewOrder.TabIndex = 70;
            this.BTN_AddNewOrder.TabStop = false;
            this.BTN_AddNewOrder.UseVisualStyleBackColor = false;
            this.BTN_AddNewOrder.Click += new System.EventHandler(this.BTN_AddNewOrder_Click);
            // 
            // CBX_OrderListRight
            // 
            this.CBX_OrderListRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CBX_OrderListRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_OrderListRight.FormattingEnabled = true;
            this.CBX_OrderListRight.Location = new System.Drawing.Point(46, 1);
            this.CBX_OrderListRight.Margin = new System.Windows.Forms.Padding(0);
            this.CBX_OrderListRight.Name = "CBX_OrderListRight";
            this.CBX_OrderListRight.Size = new System.Drawing.Size(431, 21);
            this.CBX_OrderListRight.TabIndex = 7;
            this.CBX_OrderListRight.DropDown += new System.EventHandler(this.CBX_OrderListRight_DropDown);
            this.CBX_OrderListRight.SelectedIndexChanged += new System.EventHandler(this.CBX_OrderListRight_SelectedIndexChanged);
            // 
            // Dlg_WF_SplitOrderArticleList
            // 
            this.AcceptButton = this.BT_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(946, 455);
            this.Controls.Add(this.SPL_General);
            this.Controls.Add(this.PNL_OkCancel);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 430);
            this.Name = "Dlg_WF_SplitOrderArticleList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Split order: swap articles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_SplitOrderArticleList_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_SplitOrderArticleList_Load);
            this.PNL_OkCancel.ResumeLayout(false);
            this.PNL_Buttons.ResumeLayout(false);
            this.SPL_General.Panel1.ResumeLayout(false);
            this.SPL_General.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPL_General)).EndInit();
            this.SPL_General.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls. TXT_DescriptionLeft and TXT_DescriptionRight are editable
        /// labels that show each side's entry description.
        /// </summary>
        private System.Windows.Forms.Panel PNL_OkCancel;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Panel PNL_ListLeft;
        private System.Windows.Forms.Panel PNL_Buttons;
        private System.Windows.Forms.Panel PNL_ListRight;
        private System.Windows.Forms.SplitContainer SPL_General;
        private System.Windows.Forms.Button BTN_CopyToLeft;
        private System.Windows.Forms.Button BTN_CopyToRight;
        private System.Windows.Forms.ComboBox CBX_OrderListLeft;
        private System.Windows.Forms.ComboBox CBX_OrderListRight;
        private System.Windows.Forms.Button BTN_AddNewOrder;
        private System.ComponentModel.IContainer components;
        private Presentation.Winforms.CustomControls.EditableLabel TXT_DescriptionLeft;
        private Presentation.Winforms.CustomControls.EditableLabel TXT_DescriptionRight;

    }
}
