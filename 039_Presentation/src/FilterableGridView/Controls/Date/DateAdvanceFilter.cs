/*
 * Lets the user pick a before, after or between date rule and one or two dates, writing each
 * choice straight into a shared DateFilter and raising FilterChanged. The combo box lists pairs of
 * translated caption and fixed key, and the key is what is stored in OptionType. The second date
 * picker is shown only while the key is "between".
 */
using FilterableGridView.Filters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FilterableGridView.Controls.Date
{
	internal class DateAdvanceFilter : UserControl
	{
		private readonly IEnumerable<Tuple<string, string>> options;
		private readonly DateFilter dateFilter;

        public event FilterChangedHandler FilterChanged;

		private DateAdvanceFilter()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		public DateAdvanceFilter(DateFilter dateFilter)
		{
            Kernel.dotnet.HN_Localization trans = new Kernel.dotnet.HN_Localization("TEXT_FILTER");
            InitializeComponent();
			Dock = DockStyle.Fill;

			this.dateFilter = dateFilter;

			// Item1 is the shown caption and Item2 the key compared with dateFilter.OptionType.
			// The keys must stay exactly these strings, because the visibility checks match them
			// literally.
			options = new[]
			{
					new Tuple<string, string>(trans.Translate(15, "__Before"), "before"),
					new Tuple<string, string>(trans.Translate(16, "__After"), "after"),
					new Tuple<string, string>(trans.Translate(17, "__Between"), "between"),
			};
			comboBox.DataSource = options;
			comboBox.DisplayMember = "Item1";
			comboBox.ValueMember = "Item2";
			// Single throws unless OptionType equals exactly one key, so the filter must hold
			// "before", "after" or "between" on entry. Handlers are attached only after the
			// initial values are set, so filling the controls raises no events.
			comboBox.SelectedIndex = options.ToList().IndexOf(options.Single(x => x.Item2 == dateFilter.OptionType));
			comboBox.SelectedIndexChanged += OnSelectedIndexChanged;
			dateTimePicker1.Value = dateFilter.Date1;
			dateTimePicker1.ValueChanged += DatePickerValueChanged;
			dateTimePicker2.Value = dateFilter.Date2;
			dateTimePicker2.ValueChanged += DatePickerValueChanged;
			dateTimePicker2.Visible = dateFilter.OptionType == "between";
		}

		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			var item = comboBox.SelectedItem as Tuple<string, string>;
			var selectedItem = item.Item2;
			dateFilter.OptionType = selectedItem;
			dateTimePicker2.Visible = selectedItem == "between";
			FilterChanged?.Invoke(this);
		}

		private void DatePickerValueChanged(object sender, EventArgs e)
		{
			// Both dates are copied whichever picker changed, with the time of day dropped; for
			// example, a pick of 5 March 14:30 is stored as 5 March 00:00.
			dateFilter.Date1 = dateTimePicker1.Value.Date;
			dateFilter.Date2 = dateTimePicker2.Value.Date;
			FilterChanged?.Invoke(this);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.comboBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePicker2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePicker1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 300);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// comboBox
			// 
			this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.FormattingEnabled = true;
			this.comboBox.Location = new System.Drawing.Point(3, 3);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(194, 21);
			this.comboBox.TabIndex = 0;
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateTimePicker2.Location = new System.Drawing.Point(3, 56);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(194, 20);
			this.dateTimePicker2.TabIndex = 1;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateTimePicker1.Location = new System.Drawing.Point(3, 30);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(194, 20);
			this.dateTimePicker1.TabIndex = 2;
			// 
			// DateAdvanceFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "DateAdvanceFilter";
			this.Size = new System.Drawing.Size(200, 300);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private ComboBox comboBox;
		private DateTimePicker dateTimePicker2;
		private DateTimePicker dateTimePicker1;
	}
}
