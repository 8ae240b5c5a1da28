/*
 * Shows a read-only grid of usage categories with their Hk values and returns the value the user
 * picks through the public HkValue field. The constructor builds the form, fills the grid row by
 * row through AddRow and then translates the two footnote labels. Each row stores its numeric
 * value in the Tag of its third cell, whether or not a button is shown there. A click on a button
 * cell copies that Tag into HkValue and closes the form, so a caller reads HkValue only after the
 * dialog has closed.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Presentation.Winforms.Translation;

namespace WindLoad {
    internal class Dlg_WF_ItalyHk : System.Windows.Forms.Form {

        public Dlg_WF_ItalyHk() : base() {
            try {
                // -1 marks "nothing chosen": it stays -1 if the form is closed in any other way
                // than by clicking a row with a positive value.
                HkValue = -1;        
                
                InitializeComponent();
                // Localise all dialog controls
                H_Translate tc = new H_Translate("ST_WINDLD");

                // The category text is repeated on every row of its group rather than merged,
                // because each AddRow call fills all three cells independently.
                AddRow("A", tc.Get(321, "__Areas for domestic and residential activities; this category includes living quarters and their services, hotels (excluding areas subject to crowding), hospital rooms"), 1000);
                AddRow("A", tc.Get(322, "__Common stairs, balconies"), 2000);

                AddRow("B", tc.Get(323, "__Cat. B1 Offices not open to the public"), 1000);
                AddRow("B", tc.Get(324, "__Cat. B2 Offices open to the public"), 1000);
                AddRow("B", tc.Get(325, "__Common stairs, balconies and galleries"), 2000);

                AddRow("C", tc.Get(326, "__Cat. C1 Areas with tables, such as schools, cafés, restaurants, halls for evenings, reading and receptions"), 1000);
                AddRow("C", tc.Get(327, "__Cat. C2 Areas with fixed seating, such as churches, theatres, cinemas, conference and waiting rooms, university lecture halls and lecture halls"), 2000);
                AddRow("C", tc.Get(328, "__Cat. C3 Environments without obstacles to the movement of persons, such as museums, exhibition halls, access areas to offices, hotels and hospitals, railway station lobbies"), 3000);
                AddRow("C", tc.Get(329, "__Cat. C4. Areas where physical activities may take place, such as dance halls, gyms, stages"), 3000);
                AddRow("C", tc.Get(330, "__Cat. C5. Areas susceptible to large crowds, such as buildings for public events, concert halls, sports halls and their stands, bleachers and platforms"), 3000);
                // The displayed text ">=2000" differs from the returned number, so a click on this
                // row sets HkValue to 2000.
                AddRow("C", tc.Get(331, "__Common stairs, balconies and galleries, according to the category of use served, with the following restrictions"), 2000, ">=2000");

                AddRow("D", tc.Get(332, "__Cat. D1 Shops"), 2000);
                AddRow("D", tc.Get(333, "__Cat. D2 Shopping centres, markets, department stores"), 2000);
                // A value of 0 turns the Hk cell into plain empty text, so this row offers no
                // button and cannot be chosen.
                AddRow("D", tc.Get(334, "__Common stairs, balconies and galleries, according to category of use served"), 0);

                // The asterisk suffix matches the leading "*" and "**" in the default footnote
                // texts of lAdd1 and lAdd2, while the returned value stays 1000.
                AddRow("E", tc.Get(335, "__Cat. E1 Goods storage and access areas, such as libraries, archives, warehouses, manufacturing workshops"), 1000, "1000*");
                AddRow("E", tc.Get(336, "__Cat. E2 Environments for industrial use, to be assessed on a case-by-case basis"), 0);

                AddRow("F-G", tc.Get(337, "__Cat. F Garages, traffic, parking and parking areas of light vehicles(laden weight up to 30 kN)"), 1000, "1000**");
                AddRow("F-G", tc.Get(338, "__Cat. G Areas for traffic and parking of medium-sized vehicles (full load weight between 30 kN and 160 kN), such as access ramps, loading and unloading areas. to be evaluated on a case-by-case basis and in any case not less than:"), 1000, "1000**");

                AddRow("H-I-K", tc.Get(339, "__Cat. H Roofs accessible for maintenance only and repair"), 1000);
                AddRow("H-I-K", tc.Get(340, "__Cat. I Practicable roofs of rooms of category of use between A and D, according to categories"), 0);
                AddRow("H-I-K", tc.Get(341, "__Cat. K Roofs for special uses, such as installations, heliports, to be assessed on a case-by-case basis"), 0);

                tc.Translate(lAdd1, 342);
                tc.Translate(lAdd2, 343);

            }
            catch {
                // Releases the partly built form before the exception propagates, so a failed
                // construction does not leave its window handle and controls alive.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Read by the caller after the form closes; it holds either -1 or the positive Tag of the
        /// clicked row.
        /// </summary>
        public int HkValue;

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Label lAdd1;
        private System.Windows.Forms.Label lAdd2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn cEnvironment;
        private System.Windows.Forms.DataGridViewButtonColumn cHk;
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds one row with category, environment text and Hk value; value is kept as an int in
        /// the Tag so the click handler never parses display text.
        /// </summary>
        void AddRow(string category, string environment, int value, string valueText) {
            DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];
            row.Cells[0].Value = category;
            row.Cells[1].Value = environment;
            // Only positive values keep the column's button cell; otherwise the cell is replaced
            // by a text cell, which the click handler's button-cell cast then ignores.
            if (value > 0) {
                row.Cells[2].Value = valueText;
            }
            else {
                row.Cells[2] = new DataGridViewTextBoxCell() { Value = string.Empty };
            }
            row.Cells[2].Tag = value;
        }
        /// <summary>
        /// Convenience overload whose display text is the number itself, e.g. 1000 shows as "1000".
        /// </summary>
        void AddRow(string category, string environment, int value) {
            AddRow(category, environment, value, value.ToString());
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.cCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEnvironment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cHk = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lAdd1 = new System.Windows.Forms.Label();
            this.lAdd2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cCategory,
            this.cEnvironment,
            this.cHk});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.DefaultCellStyle = defaultCellStyle;
            this.dgv.Location = new System.Drawing.Point(12, 12);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 30;
            rowsCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowsCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            rowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv.RowsDefaultCellStyle = rowsCellStyle;
            this.dgv.Size = new System.Drawing.Size(583, 483);
            this.dgv.TabIndex = 1;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // cCategory
            // 
            this.cCategory.FillWeight = 5F;
            this.cCategory.HeaderText = "";
            this.cCategory.MinimumWidth = 20;
            this.cCategory.Name = "cCategory";
            this.cCategory.ReadOnly = true;
            this.cCategory.Width = 20;
            // 
            // cEnvironment
            // 
            this.cEnvironment.HeaderText = "__Environment";
            this.cEnvironment.MinimumWidth = 470;
            this.cEnvironment.Name = "cEnvironment";
            this.cEnvironment.ReadOnly = true;
            this.cEnvironment.Width = 470;
            // 
            // cHk
            // 
            this.cHk.FillWeight = 15F;
            this.cHk.HeaderText = "Hk [N/m]";
            this.cHk.MinimumWidth = 60;
            this.cHk.Name = "cHk";
            this.cHk.ReadOnly = true;
            this.cHk.Width = 60;
            // 
            // lAdd1
            // 
            this.lAdd1.AutoSize = true;
            this.lAdd1.Location = new System.Drawing.Point(9, 498);
            this.lAdd1.Name = "lAdd1";
            this.lAdd1.Size = new System.Drawing.Size(340, 13);
            this.lAdd1.TabIndex = 2;
            this.lAdd1.Text = "* __does not include any horizontal actions exerted by stored materials.";
            // 
            // lAdd2
            // 
            this.lAdd2.Location = new System.Drawing.Point(9, 511);
            this.lAdd2.Name = "lAdd2";
            this.lAdd2.Size = new System.Drawing.Size(583, 32);
            this.lAdd2.TabIndex = 3;
            this.lAdd2.Text = "** __for parapets or partitions in pedestrian areas only. The actions on the barriers exerted by vehicles must be assessed on a case-by-case basis.";
            // 
            // Dlg_WF_ItalyHk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(604, 544);
            this.Controls.Add(this.lAdd2);
            this.Controls.Add(this.lAdd1);
            this.Controls.Add(this.dgv);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_ItalyHk";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clearing the selection on every change, together with the transparent selection colour,
        /// keeps rows from ever looking highlighted.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e) {
            dgv.ClearSelection();
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Negative row indexes come from header clicks, which have no cell to read.
            if (e.RowIndex < 0) {
                return;
            }
            // Only the cHk column holds button cells, so clicks in the other two columns yield
            // null and are ignored.
            DataGridViewButtonCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewButtonCell;
            if (cell != null) {
                // The Tag is always an int here because AddRow sets it on every third cell.
                int hk = (int)cell.Tag;
                if (hk > 0) {
                    HkValue = hk;
                    this.Close();
                }
            }
        }
    }
}
