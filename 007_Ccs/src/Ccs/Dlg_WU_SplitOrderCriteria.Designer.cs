using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Media;
using System.Runtime.ExceptionServices;
using Velranex;

namespace Ccs
{
    /// <summary>
    /// User Control for managing Split orders criterias
    /// </summary>
    public partial class Dlg_WU_SplitOrderCriteria : UserControl
    {
        /// <summary>
        /// Member connected to the manager
        /// </summary>
        private HN_Manager m_pManager;
        /// <summary>
        /// Memeber to the split order criteria
        /// </summary>
        unsafe private H_SplitOrderCriteria* m_SplitOrderCriteria;
        private TabControl CriteriaTabs;
        private TabPage tabItem;
        private Button BTN_Delete_current_criteria;
        private Button BTN_Add_new_criteria;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Function translating the elements in the languages
        /// </summary>
        private void Translate()
        {
            HN_Translation cTranslation = new HN_Translation("WF_SPLITOR");
            toolTip1.SetToolTip(this.BTN_Delete_current_criteria, cTranslation.Get(1, "__Remove current criteria"));
            toolTip1.SetToolTip(this.BTN_Add_new_criteria, cTranslation.Get(2, "__Add new criteria"));
            cTranslation.Dispose();
        }

        unsafe private void AddNewCriteriaTab(H_SplitOrderCriteriaItemSet* rSplitOrderCriteriaItemSet)
        {
            TabPage nTabPage = new TabPage();
            CriteriaTabs.Controls.Add(nTabPage);
            CriteriaTabs.SelectedTab = nTabPage;
            nTabPage.BackColor = System.Drawing.SystemColors.Window;
            nTabPage.ForeColor = System.Drawing.SystemColors.WindowText;
            int Cnt = CriteriaTabs.Controls.Count;
            nTabPage.Name = "rTabPage" + Cnt.ToString();
            nTabPage.Padding = new System.Windows.Forms.Padding(3);
            nTabPage.Size = new System.Drawing.Size(100, 100);
            nTabPage.Text = "Criteria";
            Dlg_WU_SplitOrderCriteriaSet newSplitOrderCriteria = new Dlg_WU_SplitOrderCriteriaSet(rSplitOrderCriteriaItemSet, nTabPage, this.m_pManager);
            nTabPage.Controls.Add(newSplitOrderCriteria);
            newSplitOrderCriteria.Visible = true;
            newSplitOrderCriteria.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Delete the current criteria selected in the tabs
        /// </summary>
        unsafe private void BTN_Delete_current_criteria_Click(object sender, EventArgs e)
        {
            TabPage currentTabPage = this.CriteriaTabs.SelectedTab;
            Dlg_WU_SplitOrderCriteriaSet rSplitOrderCriteriaWidget;
            rSplitOrderCriteriaWidget = currentTabPage.Controls[0] as Dlg_WU_SplitOrderCriteriaSet;

            if (rSplitOrderCriteriaWidget != null)
            {

                if (this.CriteriaTabs.TabPages.Count == 1)
                {
                    rSplitOrderCriteriaWidget.CleanUp();
                    return;
                }

                H_SplitOrderCriteriaItemSet* pSplitOrderCriteriaItemSet = rSplitOrderCriteriaWidget.GetSplitOrderCriteriaItemSet();
                if (pSplitOrderCriteriaItemSet != null)
                {
                    /* Delete lower object and covered */
                    MSplitOrderCriteriaItemSet_Remove(pSplitOrderCriteriaItemSet, true);
                }
            }
            this.CriteriaTabs.TabPages.Remove(currentTabPage);
        }

        /// <summary>
        /// Defualt constructor of the widget
        /// </summary>
        unsafe public Dlg_WU_SplitOrderCriteria(H_SplitOrderCriteria* aSplitOrderCriteria, HN_Manager aManager)
        {
            bool initDone = false;
            try
            {

                InitializeComponent();

                m_pManager = aManager;
                m_SplitOrderCriteria = aSplitOrderCriteria;
                /* Creating translation */
                HN_Translation cTranslation = new HN_Translation("WF_SPLITOR");
                Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);
                cTranslation.Dispose();

                Translate();

                InitControlsFromObject();
                initDone = true;
            }
            finally
            {
                if (!initDone) base.Dispose(true);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    components?.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Win Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ccs.Dlg_WU_SplitOrderCriteria));
            this.BTN_Add_new_criteria = new System.Windows.Forms.Button();
            this.BTN_Delete_current_criteria = new System.Windows.Forms.Button();
            this.CriteriaTabs = new System.Windows.Forms.TabControl();
            this.tabItem = new System.Windows.Forms.TabPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CriteriaTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_Add_new_criteria
            // 
            this.BTN_Add_new_criteria.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_Add_new_criteria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Add_new_criteria.BackColor = System.Drawing.Color.Transparent;
            this.BTN_Add_new_criteria.FlatAppearance.BorderSize = 0;
            this.BTN_Add_new_criteria.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Add_new_criteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Add_new_criteria.Image = ((System.Drawing.Image)(resources.GetObject("BTN_Add_new_criteria.Image")));
            this.BTN_Add_new_criteria.Location = new System.Drawing.Point(542, -1);
            this.BTN_Add_new_criteria.Name = "BTN_Add_new_criteria";
            this.BTN_Add_new_criteria.Size = new System.Drawing.Size(24, 24);
            this.BTN_Add_new_criteria.TabIndex = 69;
            this.BTN_Add_new_criteria.TabStop = false;
            this.toolTip1.SetToolTip(this.BTN_Add_new_criteria, "__Add new criteria");
            this.BTN_Add_new_criteria.UseVisualStyleBackColor = false;
            this.BTN_Add_new_criteria.Click += new System.EventHandler(this.BTN_Add_new_criteria_Click);
            // 
            // BTN_Delete_current_criteria
            // 
            this.BTN_Delete_current_criteria.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_Delete_current_criteria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Delete_current_criteria.BackColor = System.Drawing.Color.Transparent;
            this.BTN_Delete_current_criteria.FlatAppearance.BorderSize = 0;
            this.BTN_Delete_current_criteria.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Delete_current_criteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Delete_current_criteria.Image = ((System.Drawing.Image)(resources.GetObject("BTN_Delete_current_criteria.Image")));
            this.BTN_Delete_current_criteria.Location = new System.Drawing.Point(572, -1);
            this.BTN_Delete_current_criteria.Name = "BTN_Delete_current_criteria";
            this.BTN_Delete_current_criteria.Size = new System.Drawing.Size(24, 24);
            this.BTN_Delete_current_criteria.TabIndex = 70;
            this.BTN_Delete_current_criteria.TabStop = false;
            this.toolTip1.SetToolTip(this.BTN_Delete_current_criteria, "__Remove current criteria");
            this.BTN_Delete_current_criteria.UseVisualStyleBackColor = false;
            this.BTN_Delete_current_criteria.Click += new System.EventHandler(this.BTN_Delete_current_criteria_Click);
            // 
            // CriteriaTabs
            // 
            this.CriteriaTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CriteriaTabs.Controls.Add(this.tabItem);
            this.CriteriaTabs.Location = new System.Drawing.Point(0, 4);
            this.CriteriaTabs.Margin = new System.Windows.Forms.Padding(0);
            this.CriteriaTabs.Name = "CriteriaTabs";
            this.CriteriaTabs.Padding = new System.Drawing.Point(0, 0);
            this.CriteriaTabs.SelectedIndex = 0;
            this.CriteriaTabs.Size = new System.Drawing.Size(600, 296);
            this.CriteriaTabs.TabIndex = 59;
            // 
            // tabItem
            // 
            this.tabItem.Location = new System.Drawing.Point(4, 22);
            this.tabItem.Margin = new System.Windows.Forms.Padding(0);
            this.tabItem.Name = "tabItem";
            this.tabItem.Size = new System.Drawing.Size(592, 270);
            this.tabItem.TabIndex = 1;
            this.tabItem.Text = "First criteria";
            this.tabItem.UseVisualStyleBackColor = true;
            // 
            // Dlg_WU_SplitOrderCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.BTN_Add_new_criteria);
            this.Controls.Add(this.BTN_Delete_current_criteria);
            this.Controls.Add(this.CriteriaTabs);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "Dlg_WU_SplitOrderCriteria";
            this.Size = new System.Drawing.Size(600, 300);
            this.CriteriaTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
