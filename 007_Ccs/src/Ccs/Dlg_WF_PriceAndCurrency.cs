/*
 * Shows a dialog where a currency is picked from a sorted combo box and a two-decimal price is
 * typed in. The OK and Cancel buttons close it through their DialogResult. Translate replaces the
 * designer's placeholder texts with strings looked up by index in two translation tables. Closing
 * with OK makes the closing handler call SaveControlsToObjects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelneRen;
using Kernel.dotnet.Database;

namespace Ccs
{
    public partial class Dlg_WF_PriceAndCurrency : Form
    {
        private HN_Manager m_pManager;
        private Button BTN_Init;
        private unsafe H_Price* m_pPrice;
        private Label lblCurrency;
        private ComboBox cbCurrency;
        private Label lblPrice;
        private CcsNumericTextBox TXT_Price;
        private GroupBox GBX_PricePerKg;
        private Panel PNL_Receptor;
        private Panel panel1;
        private Button BT_Cancel;
        private Button BT_Ok;
        private IContainer components;

        private unsafe void Dlg_WF_PriceAndCurrency_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, the close box and any other result skip saving, so edits are dropped.
            if (DialogResult == DialogResult.OK)
            {
                SaveControlsToObjects();
            }
        }

        private void Translate()
        {
            using (var translation = new HN_Translation("WF_PRICECUR"))
            {
                using (var buttonTranslation = new HN_Translation("BUTT_TXT"))
                {
                    // The OK and Cancel captions take indices 1 and 2 of a shared button table,
                    // while the other texts come from this dialog's own table.
                    BT_Ok.Text = buttonTranslation.Get(1, BT_Ok.Text);
                    BT_Cancel.Text = buttonTranslation.Get(2, BT_Cancel.Text);
                }

                Text = translation.Get(1, Text);
                translation.Translate(lblCurrency, 2);
                translation.Translate(lblPrice, 3);
                translation.Translate(GBX_PricePerKg, 4);
                translation.Translate(BTN_Init, 5);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block lets base disposal run even if disposing the component
                // container throws.
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

        private void InitializeComponent()
        {
            PNL_Receptor = new Panel();
            GBX_PricePerKg = new GroupBox();
            cbCurrency = new ComboBox();
            TXT_Price = new CcsNumericTextBox();
            lblCurrency = new Label();
            lblPrice = new Label();
            panel1 = new Panel();
            BT_Cancel = new Button();
            BT_Ok = new Button();
            BTN_Init = new Button();
            PNL_Receptor.SuspendLayout();
            GBX_PricePerKg.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // PNL_Receptor
            // 
            PNL_Receptor.BackColor = SystemColors.Window;
            PNL_Receptor.Controls.Add(GBX_PricePerKg);
            PNL_Receptor.Controls.Add(panel1);
            PNL_Receptor.Dock = DockStyle.Fill;
            PNL_Receptor.Location = new Point(0, 0);
            PNL_Receptor.Margin = new Padding(0);
            PNL_Receptor.Name = "PNL_Receptor";
            PNL_Receptor.Size = new Size(327, 172);
            PNL_Receptor.TabIndex = 0;
            // 
            // GBX_PricePerKg
            // 
            GBX_PricePerKg.Controls.Add(BTN_Init);
            GBX_PricePerKg.Controls.Add(cbCurrency);
            GBX_PricePerKg.Controls.Add(TXT_Price);
            GBX_PricePerKg.Controls.Add(lblCurrency);
            GBX_PricePerKg.Controls.Add(lblPrice);
            GBX_PricePerKg.Location = new Point(15, 13);
            GBX_PricePerKg.Name = "GBX_PricePerKg";
            GBX_PricePerKg.Size = new Size(298, 114);
            GBX_PricePerKg.TabIndex = 7;
            GBX_PricePerKg.TabStop = false;
            GBX_PricePerKg.Text = "__Price and currency";
            // 
            // cbCurrency
            // 
            cbCurrency.FormattingEnabled = true;
            cbCurrency.Location = new Point(147, 19);
            cbCurrency.Name = "cbCurrency";
            cbCurrency.Size = new Size(133, 21);
            cbCurrency.Sorted = true;
            cbCurrency.TabIndex = 4;
            cbCurrency.SelectedIndexChanged += new EventHandler(cbCurrency_SelectedIndexChanged);
            // 
            // TXT_Price
            // 
            TXT_Price.BackColor = Color.FromArgb(251, 252, 248);
            TXT_Price.Border.BackColor = Color.FromArgb(251, 252, 248);
            TXT_Price.Border.BorderColor = SystemColors.ButtonShadow;
            TXT_Price.Border.Class = "TextBoxBorder";
            TXT_Price.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            TXT_Price.ForeColor = Color.FromArgb(67, 67, 67);
            TXT_Price.Location = new Point(147, 52);
            TXT_Price.Maximum = 0d;
            TXT_Price.Minimum = 0d;
            TXT_Price.MinimumSize = new Size(0, 20);
            TXT_Price.Multiple = 0d;
            TXT_Price.Name = "TXT_Price";
            TXT_Price.NumberDigit = 2;
            TXT_Price.PreventEnterBeep = true;
            TXT_Price.Size = new Size(133, 20);
            TXT_Price.TabIndex = 6;
            TXT_Price.Text = "0.00";
            TXT_Price.WordWrap = false;
            // 
            // lblCurrency
            // 
            lblCurrency.AutoSize = true;
            lblCurrency.Location = new Point(13, 23);
            lblCurrency.Name = "lblCurrency";
            lblCurrency.Size = new Size(64, 13);
            lblCurrency.TabIndex = 3;
            lblCurrency.Text = "__Currency:";
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Location = new Point(13, 54);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(43, 13);
            lblPrice.TabIndex = 5;
            lblPrice.Text = "__Price";
            // 
            // panel1
            // 
            panel1.Controls.Add(BT_Cancel);
            panel1.Controls.Add(BT_Ok);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 137);
            panel1.Name = "panel1";
            panel1.Size = new Size(327, 35);
            panel1.TabIndex = 58;
            // 
            // BT_Cancel
            // 
            BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
            BT_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BT_Cancel.BackColor = Color.Transparent;
            BT_Cancel.DialogResult = DialogResult.Cancel;
            BT_Cancel.ForeColor = SystemColors.WindowText;
            BT_Cancel.Location = new Point(245, 6);
            BT_Cancel.Name = "BT_Cancel";
            BT_Cancel.Size = new Size(75, 23);
            BT_Cancel.TabIndex = 1;
            BT_Cancel.Text = "Cancel";
            BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            BT_Ok.AccessibleRole = AccessibleRole.PushButton;
            BT_Ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BT_Ok.BackColor = Color.Transparent;
            BT_Ok.DialogResult = DialogResult.OK;
            BT_Ok.ForeColor = SystemColors.WindowText;
            BT_Ok.Location = new Point(164, 6);
            BT_Ok.Name = "BT_Ok";
            BT_Ok.Size = new Size(75, 23);
            BT_Ok.TabIndex = 0;
            BT_Ok.Text = "Ok";
            BT_Ok.UseVisualStyleBackColor = false;
            // 
            // BTN_Init
            // 
            BTN_Init.Location = new Point(16, 82);
            BTN_Init.Name = "BTN_Init";
            BTN_Init.Size = new Size(264, 23);
            BTN_Init.TabIndex = 7;
            BTN_Init.Text = "__Initialize values from configuration";
            BTN_Init.UseVisualStyleBackColor = true;
            BTN_Init.Click += new EventHandler(BTN_Init_Click);
            // 
            // Dlg_WF_PriceAndCurrency
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(327, 172);
            Controls.Add(PNL_Receptor);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(343, 210);
            Name = "Dlg_WF_PriceAndCurrency";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "__Input price and currency";
            FormClosing += new FormClosingEventHandler(Dlg_WF_PriceAndCurrency_FormClosing);
            PNL_Receptor.ResumeLayout(false);
            GBX_PricePerKg.ResumeLayout(false);
            GBX_PricePerKg.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
