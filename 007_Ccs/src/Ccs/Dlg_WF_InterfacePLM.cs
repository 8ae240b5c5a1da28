/*
 * Lets the user look up PLM article data for a series number and a fabricator, then write that
 * data's technical descriptions back. The combo box is filled with fabricator prefixes and
 * preselected from the fabricator options. Search reads two URLs from the PLM_CONFIGURATION
 * section of the configuration file. It queries the HTML service with the series text and the
 * selected fabricator ID, keeps the returned table in m_oTable and binds it to the grid. OK acts
 * only after a search has stored a table and while a fabricator is selected; it then writes from
 * that table and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ccs;
using Kernel.dotnet;

namespace Ccs
{
    public class Dlg_WF_InterfacePLM : Form
    {
        public Dlg_WF_InterfacePLM()
        {
            InitializeComponent();
            // The fabricators (their prefixes, by fabricator number), the configured one chosen.
            HN_SelectItemList fabricators = new HN_SelectItemList();
            fabricators.PopulateWithFabricatorPrefixForSpecificity(false);
            Module1.PopulateComboBoxWithSelectList(m_cbFabricator, fabricators);
            // Must follow the fill above, because it can only select among items already in the
            // list.
            SelectFabricatorFromConfig();
        }

        /// <summary>The dialog with its caption read from the given translation section.</summary>
        public Dlg_WF_InterfacePLM(string aTranslationSection) : this()
        {
            // Runs after this(), so the caption set in InitializeComponent is what gets passed
            // along with index 0.
            Text = new HN_Translation(aTranslationSection).Get(0, Text);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            HN_SelectItem oBojectBox = (HN_SelectItem)m_cbFabricator.SelectedItem;
            // Without a selected fabricator or a stored table, the click does nothing and the
            // dialog stays open.
            if (oBojectBox != null && m_oTable!=null)
            {
                HN_InterfacePLM.WritePieceArticleTechnicalDescriptionsFromPLM(m_oTable, (fabricator_type)oBojectBox.ID);
                this.Close();
            }
        }

        /// <summary>
        /// Every item whose ID equals the configured fabricator option is selected in turn, so the
        /// last match wins; with no match the selection stays as it was.
        /// </summary>
        protected void SelectFabricatorFromConfig()
        {
	        unsafe
	        {
		        int iRet;
		        HN_SelectItem oBojectBox;
		        int iFabOptionID = HN_FabricatorOptions.GetOptions(HN_OptionCollectionMngr.GetInstance().GetFabricatorsOptions()).HN_PLM_Settings().FabricatorOption.Value;
		        for (iRet = 0; iRet < m_cbFabricator.Items.Count; iRet++)
		        {
			        oBojectBox = (HN_SelectItem)m_cbFabricator.Items[iRet];
			        if (oBojectBox.ID == iFabOptionID)
				        m_cbFabricator.SelectedItem = oBojectBox;
		        }
	        }
        }

        /// <summary>
        /// Table from the latest search; OK writes descriptions from it.
        /// </summary>
        protected DataTable m_oTable;

        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            string sSeriesNumber = m_txtSeries.Text;
            DataTable oData;
            int iFab;
            string sURLSerieNumber;
            string sURL;
            
            sURLSerieNumber = Kernel.dotnet.HN_ConfigurationFile.GetINIString("PLM_CONFIGURATION", "SERIES_NUMBER_URL", "");
            sURL = Kernel.dotnet.HN_ConfigurationFile.GetINIString("PLM_CONFIGURATION", "DEFAULT_URL", "");

            m_cbFabricator.Update();
            HN_SelectItem oBoxItem = (HN_SelectItem)m_cbFabricator.SelectedItem;

            // With nothing selected, fabricator 0 is sent to the service.
            iFab = 0;
            if (oBoxItem != null)
                iFab = oBoxItem.ID;

            oData = JalnoVia.HN_HtmlService.GetArticlesInfoFromPLM(sSeriesNumber, iFab, sURLSerieNumber, sURL);

            // A null result still replaces the stored table, so OK does nothing until a later
            // search returns one, while the grid keeps showing the earlier rows.
            m_oTable = oData;

            if (oData != null)
                m_DataGridViewArticles.DataSource = oData;

        }

        private ComboBox m_cbFabricator;
        private Label lblFabricator;
        private Button m_btnOK;
        private Button m_btnCancel;
        private DataGridView m_DataGridViewArticles;
        private Button m_btnSearch;
        private TextBox m_txtSeries;
        private Label lblSeries;
        private Panel panel1;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    // In finally so the base form is disposed even if disposing the components
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                ((IDisposable)components).Dispose();
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            this.m_cbFabricator = new System.Windows.Forms.ComboBox();
            this.lblFabricator = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_DataGridViewArticles = new System.Windows.Forms.DataGridView();
            this.m_btnSearch = new System.Windows.Forms.Button();
            this.m_txtSeries = new System.Windows.Forms.TextBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewArticles)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cbFabricator
            // 
            this.m_cbFabricator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbFabricator.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_cbFabricator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_cbFabricator.FormattingEnabled = true;
            this.m_cbFabricator.Location = new System.Drawing.Point(403, 12);
            this.m_cbFabricator.Name = "m_cbFabricator";
            this.m_cbFabricator.Size = new System.Drawing.Size(122, 21);
            this.m_cbFabricator.TabIndex = 15;
            // 
            // lblFabricator
            // 
            this.lblFabricator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFabricator.AutoSize = true;
            this.lblFabricator.Location = new System.Drawing.Point(283, 16);
            this.lblFabricator.Name = "lblFabricator";
            this.lblFabricator.Size = new System.Drawing.Size(96, 13);
            this.lblFabricator.TabIndex = 14;
            this.lblFabricator.Text = "_Select Fabricator:";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.Color.Transparent;
            this.m_btnOK.Location = new System.Drawing.Point(457, 6);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 13;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = false;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCancel.Location = new System.Drawing.Point(538, 6);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 12;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_DataGridViewArticles
            // 
            this.m_DataGridViewArticles.AllowUserToResizeRows = false;
            this.m_DataGridViewArticles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DataGridViewArticles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.m_DataGridViewArticles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_DataGridViewArticles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_DataGridViewArticles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_DataGridViewArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridViewArticles.GridColor = System.Drawing.SystemColors.WindowText;
            this.m_DataGridViewArticles.Location = new System.Drawing.Point(12, 39);
            this.m_DataGridViewArticles.Name = "m_DataGridViewArticles";
            this.m_DataGridViewArticles.Size = new System.Drawing.Size(592, 288);
            this.m_DataGridViewArticles.TabIndex = 11;
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSearch.Location = new System.Drawing.Point(531, 12);
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.Size = new System.Drawing.Size(75, 21);
            this.m_btnSearch.TabIndex = 10;
            this.m_btnSearch.Text = "Search";
            this.m_btnSearch.UseVisualStyleBackColor = false;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // m_txtSeries
            // 
            this.m_txtSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSeries.Location = new System.Drawing.Point(107, 13);
            this.m_txtSeries.Name = "m_txtSeries";
            this.m_txtSeries.Size = new System.Drawing.Size(170, 20);
            this.m_txtSeries.TabIndex = 9;
            this.m_txtSeries.Text = "04148";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(9, 16);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(78, 13);
            this.lblSeries.TabIndex = 8;
            this.lblSeries.Text = "_Select Series:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.m_btnOK);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 343);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 35);
            this.panel1.TabIndex = 16;
            // 
            // Dlg_WF_InterfacePLM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(616, 378);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_cbFabricator);
            this.Controls.Add(this.lblFabricator);
            this.Controls.Add(this.m_DataGridViewArticles);
            this.Controls.Add(this.m_btnSearch);
            this.Controls.Add(this.m_txtSeries);
            this.Controls.Add(this.lblSeries);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WF_InterfacePLM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dlg_WF_InterfacePLM";
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewArticles)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
