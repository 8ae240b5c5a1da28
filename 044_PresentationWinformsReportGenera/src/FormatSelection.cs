/*
 * A dialog that previews how a sample value renders under composite format strings and lets the
 * user pick one from a list or type their own. Callers add candidate formats with AddFormat and
 * supply the value with SetSample. Each list row and the result box are rebuilt with
 * string.Format("{0:fmt}", Sample) whenever the sample text or the chosen format changes.
 * Selecting a row copies its format into tbFormatSelected, whose change handler stores
 * FormatSelected and refreshes the preview. Closing with OK is cancelled while the chosen format
 * throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Kernel.dotnet;

namespace Presentation.Winforms.ReportGenerator
{
    public class FormatSelection : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lvMain;
        private System.Windows.Forms.TextBox tbRequest;
        private System.Windows.Forms.ColumnHeader chFormat;
        private System.Windows.Forms.ColumnHeader chResult;
        private System.Windows.Forms.TextBox tbFormatSelected;
        private System.Windows.Forms.TextBox tbFormatResult;
        private System.Windows.Forms.Label lFormat;

        public object Sample { get; private set; }

        public string FormatSelected { get; private set; }

        private HN_Localization _loc = new HN_Localization("REPORT_GEN");
        /// <summary>
        /// Setting tbFormatSelected raises evFormatSelectedChanged, so FormatSelected takes this
        /// value at once. The preview stays empty until SetSample supplies a non-null Sample.
        /// </summary>
        public FormatSelection(string format)
        {
            InitializeComponent();
            translate();

            if (!string.IsNullOrEmpty(format))
            {
                tbFormatSelected.Text = format;
            }

            updateColumnsSize();
        }

        private void translate()
        {
            Text = _loc.Translate(677, "__Format selection");
            chFormat.Text = _loc.Translate(678, "__Format");
            chResult.Text = _loc.Translate(679, "__Result");
            lFormat.Text = _loc.Translate(678, "__Format");
            
            btnOK.Text = _loc.Translate(111,"__OK");
            btnCancel.Text = _loc.Translate(112, "__Cancel");
        }

        public void AddFormat(string format)
        {
            // The result cell uses Sample as it is now; existing rows are recomputed when
            // tbRequest's text changes or SetSample is called.
            ListViewItem lvi = new ListViewItem(new string[] { format, "" });
            updateSpecificData(lvi);
            lvMain.Items.Add(lvi);
            updateColumnsSize();
        }

        /// <summary>
        /// sample must be non-null, since ToString is called on it. The TextChanged handler is
        /// detached while the text is written; otherwise evRequestChanged would re-parse the text
        /// and could replace a double Sample with its rounded string form. The updates then run
        /// explicitly instead.
        /// </summary>
        public void SetSample(object sample, bool asReadOnly)
        {
            tbRequest.TextChanged -= evRequestChanged;
            this.Sample = sample;
            tbRequest.ReadOnly = asReadOnly;

            tbRequest.Text = sample.ToString();
            tbRequest.TextChanged += evRequestChanged;

            updateData();
            updateFormatSelected();
            updateColumnsSize();
        }

        /// <summary>
        /// Only a double sample follows what is typed. If parsing fails (for example "12a"), Sample
        /// keeps its last valid value. Samples of other types never change, but the rows are still
        /// recomputed.
        /// </summary>
        private void evRequestChanged(object sender, EventArgs e)
        {
            if (this.Sample is double)
            {
                double val = 0;
                if (double.TryParse(tbRequest.Text, out val))
                {
                    this.Sample = val;
                }
            }
            
            updateData();
            updateFormatSelected();
        }

        private void updateSpecificData(ListViewItem lvi)
        {
            // The row's format text is spliced into a composite pattern, so "N2" becomes "{0:N2}".
            // With no try here, an invalid format throws FormatException out to AddFormat or
            // updateData. A null Sample formats as an empty string.
            string result = string.Format("{0:" + lvi.SubItems[0].Text + "}", Sample);
            lvi.SubItems[1].Text = result;
        }
        private void updateData()
        {
            // BeginUpdate and EndUpdate suppress repainting while every row's result cell is
            // rewritten.
            lvMain.BeginUpdate();
            for (int i = 0; i < lvMain.Items.Count; i++)
            {
                ListViewItem lvi = lvMain.Items[i];
                updateSpecificData(lvi);
            }
            updateColumnsSize();
            lvMain.EndUpdate();
        }

        private void updateColumnsSize()
        {
            //we resize all column using their content
            for (int i = 0; i < lvMain.Columns.Count - 1; i++)
            {
                
                lvMain.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            //and the latest column to take all the remaining place
            lvMain.Columns[lvMain.Columns.Count - 1].Width = -2;
        }

        private void evResize(object sender, EventArgs e)
        {
            updateColumnsSize();
        }

        /// <summary>
        /// ItemSelectionChanged fires when a row is selected and again when it is deselected, with
        /// e.Item set to the affected row. Writing tbFormatSelected then re-enters
        /// evFormatSelectedChanged, which sets FormatSelected again from the text and refreshes the
        /// preview.
        /// </summary>
        private void evSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item != null)
            {
                this.FormatSelected = e.Item.SubItems[0].Text;
            }
            else
            {
                this.FormatSelected = null;
            }

            tbFormatSelected.Text = this.FormatSelected;
        }

        private void evFormatSelectedChanged(object sender, EventArgs e)
        {
            this.FormatSelected = tbFormatSelected.Text;
            updateFormatSelected();
        }

        /// <summary>
        /// A null Sample leaves the result box untouched. An empty format shows the plain ToString.
        /// A format that throws shows the translated error text instead of propagating the
        /// exception.
        /// </summary>
        private void updateFormatSelected()
        {
            if (this.Sample == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(FormatSelected))
            {
                tbFormatResult.Text = this.Sample.ToString();
                return;
            }
            try
            {
                tbFormatResult.Text = string.Format("{0:" + FormatSelected + "}", Sample);
            }
            catch (Exception)
            {
                tbFormatResult.Text = _loc.Translate(680, "__Format is invalid");
            }
        }

        /// <summary>
        /// Only an OK close with a non-empty format is checked. Cancel, Escape and an empty format
        /// all close without the trial format. Cancelling the close keeps the dialog open on the
        /// invalid format.
        /// </summary>
        private void evFormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(this.FormatSelected))
            {
                try
                {
                    string.Format("{0:" + FormatSelected + "}", Sample);
                }
                catch (Exception)
                {
                    MessageBox.Show(_loc.Translate(680, "__Format is invalid"));
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and that close still passes through
        /// evFormClosing's format check.
        /// </summary>
        private void evDoubleClick(object sender, EventArgs e)
        {
            if (lvMain.SelectedItems.Count > 0)
            {
                var sel = lvMain.SelectedItems[0];
                if (sel != null)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK; 
                }
            }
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lvMain = new System.Windows.Forms.ListView();
            this.chFormat = new System.Windows.Forms.ColumnHeader();
            this.chResult = new System.Windows.Forms.ColumnHeader();
            this.tbRequest = new System.Windows.Forms.TextBox();
            this.tbFormatSelected = new System.Windows.Forms.TextBox();
            this.tbFormatResult = new System.Windows.Forms.TextBox();
            this.lFormat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "__Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(96, 356);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "__OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lvMain
            // 
            this.lvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFormat,
            this.chResult});
            this.lvMain.FullRowSelect = true;
            this.lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMain.Location = new System.Drawing.Point(12, 38);
            this.lvMain.MultiSelect = false;
            this.lvMain.Name = "lvMain";
            this.lvMain.Size = new System.Drawing.Size(240, 260);
            this.lvMain.TabIndex = 3;
            this.lvMain.UseCompatibleStateImageBehavior = false;
            this.lvMain.View = System.Windows.Forms.View.Details;
            this.lvMain.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.evSelectionChanged);
            this.lvMain.DoubleClick += new System.EventHandler(this.evDoubleClick);
            // 
            // chFormat
            // 
            this.chFormat.Text = "__Format";
            this.chFormat.Width = 100;
            // 
            // chResult
            // 
            this.chResult.Text = "__Result";
            this.chResult.Width = 100;
            // 
            // tbRequest
            // 
            this.tbRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRequest.Location = new System.Drawing.Point(12, 12);
            this.tbRequest.Name = "tbRequest";
            this.tbRequest.Size = new System.Drawing.Size(240, 20);
            this.tbRequest.TabIndex = 4;
            this.tbRequest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRequest.TextChanged += new System.EventHandler(this.evRequestChanged);
            // 
            // tbFormatSelected
            // 
            this.tbFormatSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFormatSelected.Location = new System.Drawing.Point(96, 304);
            this.tbFormatSelected.Name = "tbFormatSelected";
            this.tbFormatSelected.Size = new System.Drawing.Size(156, 20);
            this.tbFormatSelected.TabIndex = 5;
            this.tbFormatSelected.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFormatSelected.TextChanged += new System.EventHandler(this.evFormatSelectedChanged);
            // 
            // tbFormatResult
            // 
            this.tbFormatResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFormatResult.Location = new System.Drawing.Point(96, 330);
            this.tbFormatResult.Name = "tbFormatResult";
            this.tbFormatResult.ReadOnly = true;
            this.tbFormatResult.Size = new System.Drawing.Size(156, 20);
            this.tbFormatResult.TabIndex = 6;
            this.tbFormatResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lFormat
            // 
            this.lFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lFormat.Location = new System.Drawing.Point(9, 304);
            this.lFormat.Name = "lFormat";
            this.lFormat.Size = new System.Drawing.Size(81, 23);
            this.lFormat.TabIndex = 7;
            this.lFormat.Text = "__Format";
            this.lFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormatSelection
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 391);
            this.Controls.Add(this.lFormat);
            this.Controls.Add(this.tbFormatResult);
            this.Controls.Add(this.tbFormatSelected);
            this.Controls.Add(this.tbRequest);
            this.Controls.Add(this.lvMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimumSize = new System.Drawing.Size(280, 430);
            this.Name = "FormatSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "__Format selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.evFormClosing);
            this.Resize += new System.EventHandler(this.evResize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
