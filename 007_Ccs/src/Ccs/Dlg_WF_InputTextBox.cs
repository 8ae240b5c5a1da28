/*
 * Shows a fixed-size modal dialog that asks for one numeric pack size. The caller sets and reads
 * the field's text through Result. Enter and Esc close the dialog through AcceptButton and
 * CancelButton with the matching DialogResult. On Load, the field takes focus and translated
 * captions replace the design-time ones.
 */
namespace Ccs
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using MelneRen;
	using Kernel.dotnet.Translation;

	public class Dlg_WF_InputTextBox : Form
	{
		private Button btnCancel;
		private Button btnOK;
		private Panel panelEx1;
		private CcsNumericTextBox TXT_NumericPackSize;
		private Label LBL_PackSize;
		private Panel panel1;
		private Container components;
		/// <summary>
		/// The title and the label share text key 125 from the ARTICLE group, and the button
		/// captions come from BUTT_TXT.
		/// </summary>
		private void Translate() {
			using (HN_Translation hN_Translation = new HN_Translation("ARTICLE"))
			{
				Text = hN_Translation.Get(125, "__Pack size");
				hN_Translation.Translate(LBL_PackSize, 125);
				using (HN_Translation hN_Translation2 = new HN_Translation("BUTT_TXT"))
				{
					if (hN_Translation2 != null)
					{
						btnOK.Text = hN_Translation2.Get(1, "__Ok");
						btnCancel.Text = hN_Translation2.Get(2, "__Cancel");
					}
				}
			}
		}
		private void InitializeComponent() {
			btnCancel = new Button();
			btnOK = new Button();
			panelEx1 = new Panel();
			panel1 = new Panel();
			TXT_NumericPackSize = new CcsNumericTextBox();
			LBL_PackSize = new Label();
			panelEx1.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			btnCancel.AccessibleRole = AccessibleRole.TitleBar;
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.BackColor = System.Drawing.Color.Transparent;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnCancel.Location = new Point(205, 6);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = false;
			btnOK.AccessibleRole = AccessibleRole.TitleBar;
			btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOK.BackColor = System.Drawing.Color.Transparent;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnOK.Location = new Point(124, 6);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 5;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = false;
			btnOK.Click += btnOK_Click;
			panelEx1.Controls.Add(panel1);
			panelEx1.Controls.Add(TXT_NumericPackSize);
			panelEx1.Controls.Add(LBL_PackSize);
			panelEx1.Dock = DockStyle.Fill;
			panelEx1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			panelEx1.Location = new Point(0, 0);
			panelEx1.Name = "panelEx1";
			panelEx1.Size = new Size(283, 101);
			panelEx1.TabIndex = 7;
			panel1.BackColor = SystemColors.Control;
			panel1.Controls.Add(btnCancel);
			panel1.Controls.Add(btnOK);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 66);
			panel1.Name = "panel1";
			panel1.Size = new Size(283, 35);
			panel1.TabIndex = 9;
			TXT_NumericPackSize.BackColor = SystemColors.Window;
			TXT_NumericPackSize.Border.BackColor = SystemColors.Window;
			TXT_NumericPackSize.Border.BorderColor = SystemColors.ButtonShadow;
			TXT_NumericPackSize.Border.Class = "TextBoxBorder";
			TXT_NumericPackSize.ForeColor = SystemColors.WindowText;
			TXT_NumericPackSize.Location = new Point(166, 26);
			TXT_NumericPackSize.Maximum = 0.0;
			TXT_NumericPackSize.Minimum = 0.0;
			TXT_NumericPackSize.MinimumSize = new Size(0, 20);
			TXT_NumericPackSize.Multiple = 0.0;
			TXT_NumericPackSize.Name = "TXT_NumericPackSize";
			TXT_NumericPackSize.Size = new Size(80, 22);
			TXT_NumericPackSize.TabIndex = 8;
			TXT_NumericPackSize.Text = "0";
			TXT_NumericPackSize.WordWrap = false;
			LBL_PackSize.BackColor = System.Drawing.Color.Transparent;
			LBL_PackSize.ForeColor = SystemColors.WindowText;
			LBL_PackSize.Location = new Point(20, 28);
			LBL_PackSize.MinimumSize = new Size(0, 15);
			LBL_PackSize.Name = "LBL_PackSize";
			LBL_PackSize.Size = new Size(140, 23);
			LBL_PackSize.TabIndex = 7;
			LBL_PackSize.Text = "Pack size";
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			CancelButton = btnCancel;
			ClientSize = new Size(283, 101);
			Controls.Add(panelEx1);
			ForeColor = SystemColors.WindowText;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Dlg_WF_InputTextBox";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Pack size";
			Load += Dlg_WF_InputTextBox_Load;
			panelEx1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
		public string Result {
			get {
				string text = TXT_NumericPackSize.Text;
				// Keeps the form reachable until the field's text has been read.
				GC.KeepAlive(this);
				return text;
			}
			set {
				TXT_NumericPackSize.Text = value;
				GC.KeepAlive(this);
			}
		}
		private void Dlg_WF_InputTextBox_Load(object sender, EventArgs e) {
			_ = Dlg_WF_Main.Manager;
			TXT_NumericPackSize.Select();
			Translate();
		}
		private void btnOK_Click(object sender, EventArgs e) {
		}
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
