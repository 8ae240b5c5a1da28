/*
 * An ID picker made of an autocomplete combobox filled with the IDs of one permanent-data type, a
 * search button that opens a picker dialog, and a clear button that empties the selection. SetType
 * must run before any search, because it stores the type that the search handler casts back to
 * ePermanentData; without it, the search throws. SetType also fills the combobox items and its
 * autocomplete source together from the same fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Kernel.dotnet;
using System.Windows.Forms;
using Presentation.Winforms.CustomControls;

namespace Presentation.Winforms
{
    public class SelectIDUserControl : UserControl
    {
        /// <summary>
        /// Holds the ePermanentData passed to SetType, and stays null until SetType is called.
        /// </summary>
        private object _type;

        private IContainer components;
        private CcsAutoCompleteCombobox velranexAutoCompleteCombobox;
        private Button btnClear;
        private Button btnSearch;
        private TableLayoutPanel tlpMain;

        public bool ShowSearchButton
        {
            set
            {
                btnSearch.Visible = value;
            }
        }

        public bool ShowClearButton
        {
            set
            {
                btnClear.Visible = value;
            }
        }

        public SelectIDUserControl()
        {
            InitializeComponent();
        }

        public Kernel.dotnet.H_DbIdPtr GroupName { get; set; }

        private void onBtnSearchClick(object sender, EventArgs e)
        {
            if (_type == null)
            {
                throw new Exception("Type cannot be null");
            }

            // The pointer starts from the current text and the picker may change it. Its text is
            // selected only when the picker returns true and the pointer is valid, and the pointer
            // is released on both outcomes.
            H_DbIdPtr idPtr = H_DbIdPtr.Create(GetText());
            bool m_result = idPtr.OpenPicker((ePermanentData)_type, GroupName);
            if (m_result && idPtr.IsValid())
            {
                velranexAutoCompleteCombobox.SetSelectedItem(idPtr.AsText());
            }
            idPtr.Release();
        }

        private void onBtnClearClear(object sender, EventArgs e)
        {
            velranexAutoCompleteCombobox.SetSelectedItem("");
        }

        public string GetText()
        {
            return velranexAutoCompleteCombobox.Text;
        }

        public void SetType(ePermanentData type, List<Tuple<string, string>> fields = null, string defaultValue = null)
        {
            _type = type;

            // Both lists are cleared, so repeated calls replace the entries rather than append to
            // them.
            velranexAutoCompleteCombobox.Items.Clear();
            velranexAutoCompleteCombobox.AutoCompleteListSource.Clear();

            if (fields == null)
            {
                fields = HN_PermanentDataId.GetAllObjectsByType(type);
                // Each group ID already among the fields is inserted again at the front with an
                // empty description, so it appears twice. Inserting at index 0 reverses the order,
                // so group IDs A then B give a list starting B, A.
                if (GroupName != null)
                {
                    var groupIds = HN_PermanentDataId.GetAllObjectsByGroupID(GroupName);
                    foreach (var item in groupIds)
                    {
                        if (fields.Exists(i => i.Item1 == item))
                            fields.Insert(0, new Tuple<string, string>(item, string.Empty));
                    }
                }
            }

            foreach (Tuple<string, string> field in fields)
            {
                var comboboxItem = new CcsAutoCompleteComboboxItem();
                comboboxItem.Id = field.Item1;
                comboboxItem.Description = field.Item2;
                velranexAutoCompleteCombobox.Items.Add(comboboxItem);
                velranexAutoCompleteCombobox.AutoCompleteListSource.Add(comboboxItem);
            }

            // The default is selected only when it is non-empty and HN_PermanentDataId.IsNot
            // returns false for it.
            if (!string.IsNullOrEmpty(defaultValue) && !HN_PermanentDataId.IsNot(defaultValue))
            {
                velranexAutoCompleteCombobox.SetSelectedItem(defaultValue);
            }
        }

        public void SetDefaultValue(string value)
        {
            velranexAutoCompleteCombobox.SetSelectedItem(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectIDUserControl));
            this.btnClear = new Button();
            this.btnSearch = new Button();
            this.velranexAutoCompleteCombobox = new CcsAutoCompleteCombobox();
            this.tlpMain = new TableLayoutPanel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClear.BackColor = Color.Transparent;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Image = ((Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new Point(466, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(21, 21);
            this.btnClear.TabStop = false;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.onBtnClearClear);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.FlatAppearance.BorderColor = Color.White;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.ForeColor = SystemColors.WindowText;
            this.btnSearch.Image = ((Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new Point(439, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(21, 21);
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.onBtnSearchClick);
            // 
            // velranexAutoCompleteCombobox
            // 
            this.velranexAutoCompleteCombobox.AlwaysSelectedFirst = false;
            this.velranexAutoCompleteCombobox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.velranexAutoCompleteCombobox.DrawMode = DrawMode.OwnerDrawVariable;
            this.velranexAutoCompleteCombobox.FormattingEnabled = true;
            this.velranexAutoCompleteCombobox.ImageCompletion = null;
            this.velranexAutoCompleteCombobox.ImageItems = null;
            this.velranexAutoCompleteCombobox.Location = new Point(3, 3);
            this.velranexAutoCompleteCombobox.MaxAutoCompleteListItems = 8;
            this.velranexAutoCompleteCombobox.Name = "velranexAutoCompleteCombobox";
            this.velranexAutoCompleteCombobox.Size = new Size(430, 21);
            this.velranexAutoCompleteCombobox.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.velranexAutoCompleteCombobox, 0, 0);
            this.tlpMain.Controls.Add(this.btnSearch, 1, 0);
            this.tlpMain.Controls.Add(this.btnClear, 2, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Size = new Size(490, 28);
            this.tlpMain.TabStop = false;
            // 
            // SelectIDUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "SelectIDUserControl";
            this.Size = new Size(490, 28);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
