namespace Ccs
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;

	public class Dlg_WF_InfillOpeningWidth : Form
	{
		private bool m_hasTotalOpeningWidth;

		private bool m_hasMainSashOpeningWidth;

		private bool m_hasHandleheight;

		private bool m_hasOpeningHeight;

		private bool m_hasFloorHeight;

		private Panel panel1;

		private DataGridView Infill_List;

		private Panel panel2;

		private Button m_btnClose;

		public DataSet dataSet;

		public DataTable Table;

		public DataColumn InfillDataSet;

		public DataColumn MainSashOpeningWidthDataSet;

		public DataColumn TotalOpeningWidthDataSet;

		public DataColumn HandleHeightDataSet;

		public DataColumn OpeningHeightDataSet;

		public DataColumn FloorHeightDataSet;

		private DataGridViewTextBoxColumn infillDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn mainSashOpeningWidthDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn totalOpeningWidthDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn HandleHeightDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn OpeningHeightDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn FloorHeightDataGridViewTextBoxColumn;

		private Container components;

		public void hideColumn()
		{
			if (!m_hasTotalOpeningWidth)
			{
				((DataGridViewColumn)totalOpeningWidthDataGridViewTextBoxColumn).Visible = false;
			}
			if (!m_hasMainSashOpeningWidth)
			{
				((DataGridViewColumn)mainSashOpeningWidthDataGridViewTextBoxColumn).Visible = false;
			}
			if (!m_hasHandleheight)
			{
				((DataGridViewColumn)HandleHeightDataGridViewTextBoxColumn).Visible = false;
			}
			if (!m_hasOpeningHeight)
			{
				((DataGridViewColumn)OpeningHeightDataGridViewTextBoxColumn).Visible = false;
			}
			if (!m_hasFloorHeight)
			{
				((DataGridViewColumn)FloorHeightDataGridViewTextBoxColumn).Visible = false;
			}
			GC.KeepAlive(this);
		}

		public void makeTranslations()
		{
			HN_Translation hN_Translation = new HN_Translation("WF_OPENDIM");
			hN_Translation.Translate((DataGridViewColumn)infillDataGridViewTextBoxColumn, 0);
			hN_Translation.Translate((ButtonBase)m_btnClose, 3);
			Text = hN_Translation.Get(4, Text);
			hN_Translation.Translate((DataGridViewColumn)totalOpeningWidthDataGridViewTextBoxColumn, 1);
			hN_Translation.Translate((DataGridViewColumn)mainSashOpeningWidthDataGridViewTextBoxColumn, 2);
			hN_Translation.Translate((DataGridViewColumn)HandleHeightDataGridViewTextBoxColumn, 5);
			hN_Translation.Translate((DataGridViewColumn)OpeningHeightDataGridViewTextBoxColumn, 6);
			hN_Translation.Translate((DataGridViewColumn)FloorHeightDataGridViewTextBoxColumn, 7);
			if (hN_Translation is IDisposable)
			{
				((IDisposable)hN_Translation).Dispose();
			}
			GC.KeepAlive(this);
		}

		public void InsertObject(HN_EditedInfill fCurrentObject)
		{
			DataRow dataRow = Table.NewRow();
			dataRow["Infill"] = fCurrentObject.Number;
			dataRow["TotalOpeningWidth"] = fCurrentObject.TotalOpeningWidth;
			dataRow["MainSashOpeningWidth"] = fCurrentObject.MainSashOpeningWidth;
			dataRow["HandleHeight"] = fCurrentObject.HandleHeight;
			dataRow["OpeningHeight"] = fCurrentObject.OpeningHeight;
			dataRow["FloorHeight"] = fCurrentObject.FloorHeight;
			Table.Rows.Add(dataRow);
			GC.KeepAlive(this);
		}

		public void setValue(HN_List list)
		{
			if (list == null)
			{
				return;
			}
			int count = list.Count;
			int index = 0;
			if (0 < count)
			{
				do
				{
					HN_EditedInfill fCurrentObject = (HN_EditedInfill)list.op_Subscript(index);
					InsertObject(fCurrentObject);
					index++;
				}
				while (index < count);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private void ReleaseManaged()
		{
			Container container = components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
			ReleaseUnmanaged();
		}

		private void ReleaseUnmanaged()
		{
			Table.Clear();
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			panel1 = new Panel();
			Infill_List = new DataGridView();
			dataSet = new DataSet();
			Table = new DataTable();
			InfillDataSet = new DataColumn();
			MainSashOpeningWidthDataSet = new DataColumn();
			TotalOpeningWidthDataSet = new DataColumn();
			HandleHeightDataSet = new DataColumn();
			OpeningHeightDataSet = new DataColumn();
			panel2 = new Panel();
			m_btnClose = new Button();
			FloorHeightDataSet = new DataColumn();
			infillDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			mainSashOpeningWidthDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			totalOpeningWidthDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			HandleHeightDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			OpeningHeightDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			FloorHeightDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			((Control)panel1).SuspendLayout();
			((ISupportInitialize)Infill_List).BeginInit();
			((ISupportInitialize)dataSet).BeginInit();
			((ISupportInitialize)Table).BeginInit();
			((Control)panel2).SuspendLayout();
			((Control)this).SuspendLayout();
			panel1.Controls.Add(Infill_List);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(534, 139);
			panel1.TabIndex = 2;
			Infill_List.AllowUserToAddRows = false;
			Infill_List.AllowUserToDeleteRows = false;
			Infill_List.AllowUserToResizeRows = false;
			Infill_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Infill_List.AutoGenerateColumns = false;
			Infill_List.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			Infill_List.BackgroundColor = SystemColors.Window;
			Infill_List.BorderStyle = BorderStyle.None;
			Infill_List.CellBorderStyle = DataGridViewCellBorderStyle.None;
			Infill_List.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			Infill_List.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Infill_List.Columns.AddRange(new DataGridViewColumn[6]
			{
				infillDataGridViewTextBoxColumn,
				mainSashOpeningWidthDataGridViewTextBoxColumn,
				totalOpeningWidthDataGridViewTextBoxColumn,
				HandleHeightDataGridViewTextBoxColumn,
				OpeningHeightDataGridViewTextBoxColumn,
				FloorHeightDataGridViewTextBoxColumn
			});
			Infill_List.DataMember = "Table";
			Infill_List.DataSource = dataSet;
			Infill_List.GridColor = SystemColors.WindowText;
			Infill_List.Location = new Point(0, 0);
			Infill_List.MultiSelect = false;
			Infill_List.Name = "Infill_List";
			Infill_List.ReadOnly = true;
			Infill_List.RowHeadersVisible = false;
			Infill_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Infill_List.Size = new Size(534, 139);
			Infill_List.TabIndex = 2;
			dataSet.DataSetName = "dataSet";
			dataSet.Tables.AddRange(new DataTable[1]
			{
				Table
			});
			Table.Columns.AddRange(new DataColumn[6]
			{
				InfillDataSet,
				MainSashOpeningWidthDataSet,
				TotalOpeningWidthDataSet,
				HandleHeightDataSet,
				OpeningHeightDataSet,
				FloorHeightDataSet
			});
			Table.TableName = "Table";
			InfillDataSet.Caption = "__Infill";
			InfillDataSet.ColumnName = "Infill";
			MainSashOpeningWidthDataSet.Caption = "__Main sash opening width";
			MainSashOpeningWidthDataSet.ColumnName = "MainSashOpeningWidth";
			TotalOpeningWidthDataSet.Caption = "__Total opening width";
			TotalOpeningWidthDataSet.ColumnName = "TotalOpeningWidth";
			HandleHeightDataSet.Caption = "__Handle height";
			HandleHeightDataSet.ColumnName = "HandleHeight";
			OpeningHeightDataSet.Caption = "__Opening height";
			OpeningHeightDataSet.ColumnName = "OpeningHeight";
			panel2.Controls.Add(m_btnClose);
			panel2.Dock = DockStyle.Bottom;
			panel2.Location = new Point(0, 139);
			panel2.Name = "panel2";
			panel2.Size = new Size(534, 43);
			panel2.TabIndex = 3;
			m_btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_btnClose.BackColor = Color.Transparent;
			m_btnClose.DialogResult = DialogResult.Cancel;
			m_btnClose.Location = new Point(447, 11);
			m_btnClose.Name = "m_btnClose";
			m_btnClose.Size = new Size(75, 23);
			m_btnClose.TabIndex = 13;
			m_btnClose.Text = "__Close";
			m_btnClose.UseVisualStyleBackColor = false;
			FloorHeightDataSet.Caption = "__Floor height";
			FloorHeightDataSet.ColumnName = "FloorHeight";
			infillDataGridViewTextBoxColumn.DataPropertyName = "Infill";
			infillDataGridViewTextBoxColumn.HeaderText = "_Infill";
			infillDataGridViewTextBoxColumn.Name = "infillDataGridViewTextBoxColumn";
			infillDataGridViewTextBoxColumn.ReadOnly = true;
			mainSashOpeningWidthDataGridViewTextBoxColumn.DataPropertyName = "MainSashOpeningWidth";
			mainSashOpeningWidthDataGridViewTextBoxColumn.HeaderText = "_MainSashOpeningWidth";
			mainSashOpeningWidthDataGridViewTextBoxColumn.Name = "mainSashOpeningWidthDataGridViewTextBoxColumn";
			mainSashOpeningWidthDataGridViewTextBoxColumn.ReadOnly = true;
			totalOpeningWidthDataGridViewTextBoxColumn.DataPropertyName = "TotalOpeningWidth";
			totalOpeningWidthDataGridViewTextBoxColumn.HeaderText = "_TotalOpeningWidth";
			totalOpeningWidthDataGridViewTextBoxColumn.Name = "totalOpeningWidthDataGridViewTextBoxColumn";
			totalOpeningWidthDataGridViewTextBoxColumn.ReadOnly = true;
			HandleHeightDataGridViewTextBoxColumn.DataPropertyName = "HandleHeight";
			HandleHeightDataGridViewTextBoxColumn.HeaderText = "_HandleHeight";
			HandleHeightDataGridViewTextBoxColumn.Name = "HandleHeightDataGridViewTextBoxColumn";
			HandleHeightDataGridViewTextBoxColumn.ReadOnly = true;
			OpeningHeightDataGridViewTextBoxColumn.DataPropertyName = "OpeningHeight";
			OpeningHeightDataGridViewTextBoxColumn.HeaderText = "_OpeningHeight";
			OpeningHeightDataGridViewTextBoxColumn.Name = "OpeningHeightDataGridViewTextBoxColumn";
			OpeningHeightDataGridViewTextBoxColumn.ReadOnly = true;
			FloorHeightDataGridViewTextBoxColumn.DataPropertyName = "FloorHeight";
			FloorHeightDataGridViewTextBoxColumn.HeaderText = "_FloorHeight";
			FloorHeightDataGridViewTextBoxColumn.Name = "FloorHeightDataGridViewTextBoxColumn";
			FloorHeightDataGridViewTextBoxColumn.ReadOnly = true;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			ClientSize = new Size(534, 182);
			Controls.Add(panel1);
			Controls.Add(panel2);
			ForeColor = SystemColors.WindowText;
			MinimumSize = new Size(550, 220);
			Name = "Dlg_WF_InfillOpeningWidth";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "__Infills opening widths";
			((Control)panel1).ResumeLayout(false);
			((ISupportInitialize)Infill_List).EndInit();
			((ISupportInitialize)dataSet).EndInit();
			((ISupportInitialize)Table).EndInit();
			((Control)panel2).ResumeLayout(false);
			((Control)this).ResumeLayout(false);
		}
	}
}
