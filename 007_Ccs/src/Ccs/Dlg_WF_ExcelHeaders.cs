/*
 * A modal WinForms dialog that edits a list of excel header records in place through raw pointers.
 * The rows of lvHeaders mirror the entries of m_pExcelHeaders, so Delete, Move Up and Move Down
 * change both the list view and the pointed-to list at the same index. Modify hands
 * m_pSelectedHeader and m_pCalcTable to a definition dialog. Translate replaces the placeholder
 * captions set in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// Dialog for managing excel headers
	/// </summary>
	public partial class Dlg_WF_ExcelHeaders : System.Windows.Forms.Form
	{

		private unsafe H_CostList* m_pCalcTable;
		/// <summary>
		/// Callers read the edited list back through GetExcelHeaders after the dialog closes.
		/// </summary>
		private unsafe H_ExcelHeaderList* m_pExcelHeaders;
		private unsafe H_ExcelHeader* m_pSelectedHeader;

		public unsafe H_ExcelHeaderList* GetExcelHeaders()
		{
			// This is the same pointer the dialog edits, so the caller sees every change made in
			// place.
			return m_pExcelHeaders;
		}

        #region InitializeComponents

        private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button bAdd;
		private System.Windows.Forms.Button bModify;
		private System.Windows.Forms.Button bDelete;
		private System.Windows.Forms.Button bMoveUp;
		private System.Windows.Forms.Button bMoveDown;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Label lDescription;
		private System.Windows.Forms.Label lTitle;
		private System.Windows.Forms.Label lComment;
		private System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.TextBox tbTitle;
		private System.Windows.Forms.Panel panelBar;
        private System.Windows.Forms.ListView lvHeaders;
		private System.Windows.Forms.ColumnHeader chTitle;
		private System.Windows.Forms.ColumnHeader chUser;
		private System.Windows.Forms.Panel panelMain;
		#endregion

		#region Translate
		private void Translate()
		{
			// Disposed explicitly at the end of the method, while the shared button captions use a
			// using block.
			HN_Translation translation = new HN_Translation("WF_EXCELHE");
			using(HN_Translation BUTT_TXT = new HN_Translation("BUTT_TXT"))
			{

				bOK.Text =			BUTT_TXT.Get(1, "__OK");
				bCancel.Text =		BUTT_TXT.Get(2, "__Cancel");
				bAdd.Text =			BUTT_TXT.Get(95, "__Add");
				bModify.Text =		BUTT_TXT.Get(12, "__Modify");
				bDelete.Text =		BUTT_TXT.Get(13, "__Delete");
				bMoveUp.Text =		BUTT_TXT.Get(96, "__Move Up");
				bMoveDown.Text =	BUTT_TXT.Get(97, "__Move Down");
			}

			translation.Translate(lDescription, 0);
			translation.Translate(lvHeaders.Columns[0], 1);
			translation.Translate(lvHeaders.Columns[1], 2);
			translation.Translate(lTitle, 3);
			translation.Translate(lComment, 4);
			// Passing the current Text as the default keeps the designer title if key 5 has no
			// entry.
			Text = translation.Get(5, Text);
			translation.Dispose();
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					// The call sits in try, so base.Dispose in finally still runs if releasing
					// resources throws; the finalizer path below skips it.
					ReleaseResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}
		#endregion

		#region Form Methods

		private unsafe void bDelete_Click(object sender, System.EventArgs e)
		{
			// lvHeaders has MultiSelect off, so at most one row can be selected.
			if(lvHeaders.SelectedItems.Count == 1)
			{
				if(m_pSelectedHeader != null)
				{
					NativeHelpers.RemoveFromList((H_List*)m_pExcelHeaders, m_pSelectedHeader);
				}
				ListViewItem item = lvHeaders.SelectedItems[0];
				// delete the header from m_pExcelHeaders
                lvHeaders.Items.Remove(item);
			}
		}

		private unsafe void bModify_Click(object sender, System.EventArgs e)
		{
			if(m_pSelectedHeader != null)
			{
				Dlg_WF_ExcelHeaderDefinition header = 
					new Dlg_WF_ExcelHeaderDefinition(m_pSelectedHeader, m_pCalcTable);

				// ShowDialog blocks until the definition dialog closes, and the header is edited
				// through the pointer. A form shown modally is not disposed on close, hence the
				// explicit Dispose.
				header.ShowDialog();
				header.Dispose();
			}
		}

		private void tbTitle_TextChanged(object sender, System.EventArgs e)
		{
			if(lvHeaders.SelectedItems.Count == 1)
			{
				// Copies the title into the selected row on every keystroke.
				lvHeaders.SelectedItems[0].Text = tbTitle.Text;
			}
		}

		
		private unsafe void bMoveDown_Click(object sender, System.EventArgs e)
		{
			if(lvHeaders.SelectedItems.Count == 1)
			{
				ListViewItem item = lvHeaders.SelectedItems[0];
				int oldindex = item.Index;
				int newIndex = oldindex + 1;
				// An item cannot belong to a ListView twice, so it is removed before it is
				// reinserted.
				lvHeaders.Items.Remove(item);
				lvHeaders.Items.Insert(newIndex, item);
				// change the order of m_pExcelHeaders
				NativeHelpers.MoveInArray((H_Parray*)m_pExcelHeaders, oldindex, newIndex);
                lvHeaders.Focus();
			}
		}

		private unsafe void bMoveUp_Click(object sender, System.EventArgs e)
		{
			if(lvHeaders.SelectedItems.Count == 1)
			{
				ListViewItem item = lvHeaders.SelectedItems[0];
                int oldindex = item.Index;
                int newIndex = oldindex - 1;
                lvHeaders.Items.Remove(item);
                lvHeaders.Items.Insert(newIndex, item);

                // change the order of m_pExcelHeaders
                NativeHelpers.MoveInArray((H_Parray*)m_pExcelHeaders, oldindex, newIndex);
                lvHeaders.Focus();
            }
		}

		#endregion

		#region KeyEvents

		private void Dlg_WF_ExcelHeaders_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)											// ESC = Cancel
			{
				// PerformClick lets the buttons' DialogResult values, Cancel and OK, close the
				// modal dialog.
				bCancel.PerformClick();
			}
			else if(e.KeyCode == Keys.Enter)											// Enter = OK
			{
				bOK.PerformClick();
			}
		}

		#endregion

		private void InitializeComponent()
		{
		    this.bAdd = new System.Windows.Forms.Button();
		    this.bModify = new System.Windows.Forms.Button();
		    this.bDelete = new System.Windows.Forms.Button();
		    this.bMoveUp = new System.Windows.Forms.Button();
		    this.bMoveDown = new System.Windows.Forms.Button();
		    this.panelMain = new System.Windows.Forms.Panel();
		    this.lvHeaders = new System.Windows.Forms.ListView();
		    this.chTitle = new System.Windows.Forms.ColumnHeader();
		    this.chUser = new System.Windows.Forms.ColumnHeader();
		    this.tbComment = new System.Windows.Forms.TextBox();
		    this.tbTitle = new System.Windows.Forms.TextBox();
		    this.lDescription = new System.Windows.Forms.Label();
		    this.lTitle = new System.Windows.Forms.Label();
		    this.lComment = new System.Windows.Forms.Label();
		    this.panelBar = new System.Windows.Forms.Panel();
		    this.bCancel = new System.Windows.Forms.Button();
		    this.bOK = new System.Windows.Forms.Button();
		    this.panelMain.SuspendLayout();
		    this.panelBar.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // bAdd
		    // 
		    this.bAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bAdd.BackColor = System.Drawing.Color.Transparent;
		    this.bAdd.Location = new System.Drawing.Point(251, 28);
		    this.bAdd.Name = "bAdd";
		    this.bAdd.Size = new System.Drawing.Size(75, 23);
		    this.bAdd.TabIndex = 36;
		    this.bAdd.Text = "_Add";
		    this.bAdd.UseVisualStyleBackColor = false;
		    this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
		    // 
		    // bModify
		    // 
		    this.bModify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bModify.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bModify.BackColor = System.Drawing.Color.Transparent;
		    this.bModify.Enabled = false;
		    this.bModify.Location = new System.Drawing.Point(251, 57);
		    this.bModify.Name = "bModify";
		    this.bModify.Size = new System.Drawing.Size(75, 23);
		    this.bModify.TabIndex = 37;
		    this.bModify.Text = "_Modify";
		    this.bModify.UseVisualStyleBackColor = false;
		    this.bModify.Click += new System.EventHandler(this.bModify_Click);
		    // 
		    // bDelete
		    // 
		    this.bDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bDelete.BackColor = System.Drawing.Color.Transparent;
		    this.bDelete.Enabled = false;
		    this.bDelete.Location = new System.Drawing.Point(251, 86);
		    this.bDelete.Name = "bDelete";
		    this.bDelete.Size = new System.Drawing.Size(75, 23);
		    this.bDelete.TabIndex = 38;
		    this.bDelete.Text = "_Delete";
		    this.bDelete.UseVisualStyleBackColor = false;
		    this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
		    // 
		    // bMoveUp
		    // 
		    this.bMoveUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bMoveUp.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bMoveUp.BackColor = System.Drawing.Color.Transparent;
		    this.bMoveUp.Enabled = false;
		    this.bMoveUp.Location = new System.Drawing.Point(251, 167);
		    this.bMoveUp.Name = "bMoveUp";
		    this.bMoveUp.Size = new System.Drawing.Size(75, 23);
		    this.bMoveUp.TabIndex = 39;
		    this.bMoveUp.Text = "_Move Up";
		    this.bMoveUp.UseVisualStyleBackColor = false;
		    this.bMoveUp.Click += new System.EventHandler(this.bMoveUp_Click);
		    // 
		    // bMoveDown
		    // 
		    this.bMoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bMoveDown.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bMoveDown.BackColor = System.Drawing.Color.Transparent;
		    this.bMoveDown.Enabled = false;
		    this.bMoveDown.Location = new System.Drawing.Point(251, 196);
		    this.bMoveDown.Name = "bMoveDown";
		    this.bMoveDown.Size = new System.Drawing.Size(75, 23);
		    this.bMoveDown.TabIndex = 40;
		    this.bMoveDown.Text = "_Move Down";
		    this.bMoveDown.UseVisualStyleBackColor = false;
		    this.bMoveDown.Click += new System.EventHandler(this.bMoveDown_Click);
		    // 
		    // panelMain
		    // 
		    this.panelMain.Controls.Add(this.lvHeaders);
		    this.panelMain.Controls.Add(this.tbComment);
		    this.panelMain.Controls.Add(this.tbTitle);
		    this.panelMain.Controls.Add(this.bMoveDown);
		    this.panelMain.Controls.Add(this.lDescription);
		    this.panelMain.Controls.Add(this.bMoveUp);
		    this.panelMain.Controls.Add(this.bDelete);
		    this.panelMain.Controls.Add(this.lTitle);
		    this.panelMain.Controls.Add(this.bModify);
		    this.panelMain.Controls.Add(this.lComment);
		    this.panelMain.Controls.Add(this.bAdd);
		    this.panelMain.Controls.Add(this.panelBar);
		    this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.panelMain.Location = new System.Drawing.Point(0, 0);
		    this.panelMain.Name = "panelMain";
		    this.panelMain.Size = new System.Drawing.Size(338, 385);
		    this.panelMain.TabIndex = 41;
		    // 
		    // lvHeaders
		    // 
		    this.lvHeaders.BackColor = System.Drawing.SystemColors.Window;
		    this.lvHeaders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		            this.chTitle,
		            this.chUser});
		    this.lvHeaders.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.lvHeaders.FullRowSelect = true;
		    this.lvHeaders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		    this.lvHeaders.Location = new System.Drawing.Point(12, 28);
		    this.lvHeaders.MultiSelect = false;
		    this.lvHeaders.Name = "lvHeaders";
		    this.lvHeaders.Size = new System.Drawing.Size(233, 191);
		    this.lvHeaders.TabIndex = 47;
		    this.lvHeaders.UseCompatibleStateImageBehavior = false;
		    this.lvHeaders.View = System.Windows.Forms.View.Details;
		    this.lvHeaders.SelectedIndexChanged += new System.EventHandler(this.lvHeaders_SelectedIndexChanged);
		    // 
		    // chTitle
		    // 
		    this.chTitle.Text = "_Title";
		    this.chTitle.Width = 120;
		    // 
		    // chUser
		    // 
		    this.chUser.Text = "_User";
		    this.chUser.Width = 96;
		    // 
		    // tbComment
		    // 
		    this.tbComment.BackColor = System.Drawing.SystemColors.Window;
		    this.tbComment.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.tbComment.Location = new System.Drawing.Point(88, 252);
		    this.tbComment.Multiline = true;
		    this.tbComment.Name = "tbComment";
		    this.tbComment.Size = new System.Drawing.Size(238, 92);
		    this.tbComment.TabIndex = 45;
		    this.tbComment.Leave += new System.EventHandler(this.tbComment_Leave);
		    // 
		    // tbTitle
		    // 
		    this.tbTitle.BackColor = System.Drawing.SystemColors.Window;
		    this.tbTitle.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.tbTitle.Location = new System.Drawing.Point(88, 226);
		    this.tbTitle.Name = "tbTitle";
		    this.tbTitle.Size = new System.Drawing.Size(238, 20);
		    this.tbTitle.TabIndex = 44;
		    this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
		    this.tbTitle.Leave += new System.EventHandler(this.tbTitle_Leave);
		    // 
		    // lDescription
		    // 
		    this.lDescription.BackColor = System.Drawing.Color.Transparent;
		    this.lDescription.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.lDescription.Location = new System.Drawing.Point(12, 12);
		    this.lDescription.Name = "lDescription";
		    this.lDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
		    this.lDescription.Size = new System.Drawing.Size(314, 14);
		    this.lDescription.TabIndex = 43;
		    this.lDescription.Text = "_Add, delete or modify a header:";
		    // 
		    // lTitle
		    // 
		    this.lTitle.BackColor = System.Drawing.Color.Transparent;
		    this.lTitle.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.lTitle.Location = new System.Drawing.Point(12, 228);
		    this.lTitle.Name = "lTitle";
		    this.lTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
		    this.lTitle.Size = new System.Drawing.Size(86, 16);
		    this.lTitle.TabIndex = 43;
		    this.lTitle.Text = "_Title:";
		    // 
		    // lComment
		    // 
		    this.lComment.BackColor = System.Drawing.Color.Transparent;
		    this.lComment.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.lComment.Location = new System.Drawing.Point(12, 251);
		    this.lComment.Name = "lComment";
		    this.lComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
		    this.lComment.Size = new System.Drawing.Size(86, 16);
		    this.lComment.TabIndex = 42;
		    this.lComment.Text = "_Comment:";
		    // 
		    // panelBar
		    // 
		    this.panelBar.BackColor = System.Drawing.SystemColors.Control;
		    this.panelBar.Controls.Add(this.bCancel);
		    this.panelBar.Controls.Add(this.bOK);
		    this.panelBar.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.panelBar.Location = new System.Drawing.Point(0, 350);
		    this.panelBar.Name = "panelBar";
		    this.panelBar.Size = new System.Drawing.Size(338, 35);
		    this.panelBar.TabIndex = 46;
		    // 
		    // bCancel
		    // 
		    this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bCancel.BackColor = System.Drawing.Color.Transparent;
		    this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.bCancel.Location = new System.Drawing.Point(260, 6);
		    this.bCancel.Name = "bCancel";
		    this.bCancel.Size = new System.Drawing.Size(75, 23);
		    this.bCancel.TabIndex = 35;
		    this.bCancel.Text = "_Cancel";
		    this.bCancel.UseVisualStyleBackColor = false;
		    // 
		    // bOK
		    // 
		    this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.bOK.Anchor = System.Windows.Forms.AnchorStyles.None;
		    this.bOK.BackColor = System.Drawing.Color.Transparent;
		    this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.bOK.Location = new System.Drawing.Point(179, 6);
		    this.bOK.Name = "bOK";
		    this.bOK.Size = new System.Drawing.Size(75, 23);
		    this.bOK.TabIndex = 34;
		    this.bOK.Text = "_OK";
		    this.bOK.UseVisualStyleBackColor = false;
		    // 
		    // Dlg_WF_ExcelHeaders
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackColor = System.Drawing.SystemColors.Window;
		    this.ClientSize = new System.Drawing.Size(338, 385);
		    this.Controls.Add(this.panelMain);
		    this.ForeColor = System.Drawing.SystemColors.WindowText;
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.Name = "Dlg_WF_ExcelHeaders";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "_Excel Headers";
		    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_ExcelHeaders_KeyDown);
		    this.panelMain.ResumeLayout(false);
		    this.panelMain.PerformLayout();
		    this.panelBar.ResumeLayout(false);
		    this.ResumeLayout(false);

		}
	}
}
