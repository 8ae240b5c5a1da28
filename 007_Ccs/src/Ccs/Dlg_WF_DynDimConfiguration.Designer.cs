using MelneRen;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using Kernel.dotnet;
using Kernel.dotnet.Setting;
using Kernel.dotnet.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ccs
{
	public partial class Dlg_WF_DynDimConfiguration : Form
	{
		private IContainer components;

		private void DisposeComponents()
		{
			IContainer components = this.components;
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void Cancel_Click(object sender, EventArgs e)
		{
			this.Cancelled = true;
			Module1.mch(this.m_DimmConfigurations, this.m_DimmTmpConfigurations);
			base.Close();
		}

		private void OKbuttonX_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void CBOTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ActiveConfiguration = this.cboTarget.SelectedIndex;
			GC.KeepAlive(this);
		}

		private void CBODimBlock_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ActiveDimGroup = checked(this.cboDimBlock.SelectedIndex + 2);
			GC.KeepAlive(this);
		}

		private bool CheckAndSaveChanges()
		{
			return true;
		}

		private void updateConfig()
		{
		}

		private void setArrowButtons(E_Arrow_Style iArrowStyle)
		{
			switch (iArrowStyle)
			{
				case E_Arrow_Style.Arrow:
					{
						this.rbArrow.Checked = true;
						break;
					}
				case E_Arrow_Style.Circle:
					{
						this.rbCircle.Checked = true;
						break;
					}
				case E_Arrow_Style.Line:
					{
						this.rbLine.Checked = true;
						break;
					}
				default:
					{
						this.rbLine.Checked = true;
						break;
					}
			}
			GC.KeepAlive(this);
		}

		private void Translate()
		{
			HN_Translation hNTranslation = new HN_Translation("DIM_CONFIG");
			hNTranslation.Translate(this.grpTarget, 18, "__Configuration construction dimensioning");
			hNTranslation.Translate(this.grpTarget, 1, "__Configuration");
			hNTranslation.Translate(this.grpArow, 21, null);
			hNTranslation.Translate(this.grpDimBlock, 3, "__Dimensioning");
			hNTranslation.Translate(this.cbActiveTarget, 4, null);
			hNTranslation.Translate(this.cbActiveAllOver, 5, null);
			hNTranslation.Translate(this.cbActiveControl, 6, null);
			hNTranslation.Translate(this.cbActiveLight, 8, null);
			hNTranslation.Translate(this.cbActiveEdge, 9, null);
			hNTranslation.Translate(this.cbActiveRoot, 10, null);
			hNTranslation.Translate(this.cbActiveJoined, 11, null);
			hNTranslation.Translate(this.cbActiveAux, 12, null);
			hNTranslation.Translate(this.cbOffsetActivated, 13, null);
			hNTranslation.Translate(this.cbAxisActivated, 14, null);
			hNTranslation.Translate(this.cbAngleActivated, 15, null);
			hNTranslation.Translate(this.cbProjectionActivated, 16, null);
			hNTranslation.Translate(this.cbTotalActivated, 23, null);
			hNTranslation.Translate(this.lblColor, 17, null);
			hNTranslation.Translate(this.lblTxtHeight, 19, null);
			hNTranslation.Translate(this.lblDimBlockASize, 20, null);
			hNTranslation.Translate(this.lblDStep, 22, null);
			hNTranslation.Translate(this.label2, 22, null);
			hNTranslation.Translate(this.label3, 22, null);
			hNTranslation.Translate(this.label4, 22, null);
			hNTranslation.Translate(this.label5, 22, null);
			HN_Translation hNTranslation1 = new HN_Translation("BUTT_TXT");
			if (hNTranslation1 != null)
			{
				this.btnOK.Text = hNTranslation1.Get(1, "__Ok");
				this.btnCancel.Text = hNTranslation1.Get(2, "__Cancel");
			}
			IDisposable disposable = hNTranslation1 as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			HN_Translation hNTranslation2 = new HN_Translation("TOOLTIP");
			if (hNTranslation2 != null)
			{
				this.toolTip1.SetToolTip(this.btnArrowLine, hNTranslation2.Get(82, "__Line"));
				this.toolTip1.SetToolTip(this.btnArrowCircle, hNTranslation2.Get(81, "__Circle"));
				this.toolTip1.SetToolTip(this.btnArrowArrow, hNTranslation2.Get(80, "__Arrow"));
			}
			IDisposable disposable1 = hNTranslation2 as IDisposable;
			if (disposable1 != null)
			{
				disposable1.Dispose();
			}
			this.cboTarget.Items.Clear();
			this.cboTarget.Items.Add(hNTranslation.Get(25, "__ASCII"));
			this.cboTarget.Items.Add(hNTranslation.Get(26, "__Parts lists"));
			this.cboTarget.Items.Add(hNTranslation.Get(27, "__Construction"));
			this.cboDimBlock.Items.Clear();
			this.cboDimBlock.Items.Add(hNTranslation.Get(31, "__Allover dimension"));
			this.cboDimBlock.Items.Add(hNTranslation.Get(32, "__Controll dimension"));
			this.cboDimBlock.Items.Add(hNTranslation.Get(33, "__Light dimension"));
			this.cboDimBlock.Items.Add(hNTranslation.Get(34, "__Edgewidth dimension"));
			this.cboDimBlock.Items.Add(hNTranslation.Get(35, "__Root dimensions"));
			this.cboDimBlock.Items.Add(hNTranslation.Get(36, "__Joined dimensions"));
			this.cboDimBlock.Items.Add(hNTranslation.Get(37, "__Auxiliary"));
			this.m_sColBlack = hNTranslation.Get(41, "__Black");
			this.m_sColGreyBlue = hNTranslation.Get(42, "__Greyblue");
			this.m_sColRed = hNTranslation.Get(43, "__Red");
			this.m_sColWhite = hNTranslation.Get(44, "__White");
			this.m_sColLightWhite = hNTranslation.Get(45, "__Lightwhite");
			this.cboColor.Items.Clear();
			this.cboColor.Items.Add(this.m_sColBlack);
			this.cboColor.Items.Add(this.m_sColGreyBlue);
			this.cboColor.Items.Add(this.m_sColRed);
			this.cboColor.Items.Add(this.m_sColWhite);
			this.cboColor.Items.Add(this.m_sColLightWhite);
			IDisposable disposable2 = hNTranslation as IDisposable;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
			GC.KeepAlive(this);
		}

		private string mapIntColorToTxt(int iColor)
		{
			string mSColBlack = "";
			switch (iColor)
			{
				case 0:
					{
						mSColBlack = this.m_sColBlack;
						break;
					}
				case 3:
					{
						mSColBlack = this.m_sColGreyBlue;
						break;
					}
				case 9:
					{
						mSColBlack = this.m_sColRed;
						break;
					}
				case 14:
					{
						mSColBlack = this.m_sColWhite;
						break;
					}
				default:
					{
						if (iColor == 15)
						{
							mSColBlack = this.m_sColLightWhite;
						}
						break;
					}
			}
			return mSColBlack;
		}

		private int mapColorTxtToInt(string str)
		{
			int colorIndex = 0;
			if (this.m_sColBlack == str)
			{
				colorIndex = 0;
			}
			else if (this.m_sColGreyBlue == str)
			{
				colorIndex = 3;
			}
			else if (this.m_sColRed == str)
			{
				colorIndex = 9;
			}
			else if (this.m_sColWhite == str)
			{
				colorIndex = 14;
			}
			else
			{
				colorIndex = (this.m_sColLightWhite == str ? 15 : 0);
			}
			GC.KeepAlive(this);
			return colorIndex;
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_DynDimConfiguration));
			this.panelEx1 = new Panel();
			this.panel1 = new Panel();
			this.btnOK = new Button();
			this.btnLdUser = new Button();
			this.cbGetUserConfig = new CheckBox();
			this.cbUseUserConfig = new CheckBox();
			this.btnCancel = new Button();
			this.grpArow = new GroupBox();
			this.rbLine = new RadioButton();
			this.rbCircle = new RadioButton();
			this.rbArrow = new RadioButton();
			this.btnArrowLine = new Button();
			this.btnArrowCircle = new Button();
			this.btnArrowArrow = new Button();
			this.grpDimBlock = new GroupBox();
			this.label5 = new Label();
			this.txtTxtProjectionBlockDStep = new TextBox();
			this.label4 = new Label();
			this.txtTxtAngleBlockDStep = new TextBox();
			this.label3 = new Label();
			this.txtTxtAxisBlockDStep = new TextBox();
			this.label2 = new Label();
			this.txtTxtTotalBlockDStep = new TextBox();
			this.cbProjectionActivated = new CheckBox();
			this.cbAngleActivated = new CheckBox();
			this.lblColor = new Label();
			this.cboColor = new CcsComboBox();
			this.cbAxisActivated = new CheckBox();
			this.cbTotalActivated = new CheckBox();
			this.cbOffsetActivated = new CheckBox();
			this.lblDStep = new Label();
			this.txtTxtDimBlockDStep = new TextBox();
			this.cbDimBlockActivated = new CheckBox();
			this.cboDimBlock = new CcsComboBox();
			this.grpTarget = new GroupBox();
			this.cbActiveJoined = new CheckBox();
			this.lblDimBlockASize = new Label();
			this.cbActiveAux = new CheckBox();
			this.lblTxtHeight = new Label();
			this.txtArowSize = new TextBox();
			this.txtTxtHeight = new TextBox();
			this.cbActiveRoot = new CheckBox();
			this.cbActiveEdge = new CheckBox();
			this.cbActiveLight = new CheckBox();
			this.cbActiveControl = new CheckBox();
			this.cbActiveAllOver = new CheckBox();
			this.cbActiveTarget = new CheckBox();
			this.cboTarget = new CcsComboBox();
			this.toolTip1 = new ToolTip(this.components);
			this.panelEx1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grpArow.SuspendLayout();
			this.grpDimBlock.SuspendLayout();
			this.grpTarget.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.Controls.Add(this.panel1);
			this.panelEx1.Controls.Add(this.grpArow);
			this.panelEx1.Controls.Add(this.grpDimBlock);
			this.panelEx1.Controls.Add(this.grpTarget);
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(682, 388);
			this.panelEx1.TabIndex = 0;
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnLdUser);
			this.panel1.Controls.Add(this.cbGetUserConfig);
			this.panel1.Controls.Add(this.cbUseUserConfig);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 353);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(682, 35);
			this.panel1.TabIndex = 17;
			this.btnOK.AccessibleRole = AccessibleRole.PushButton;
			this.btnOK.BackColor = Color.Transparent;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOK.Location = new Point(521, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.OKbuttonX_Click);
			this.btnLdUser.AccessibleRole = AccessibleRole.PushButton;
			this.btnLdUser.BackColor = Color.Transparent;
			this.btnLdUser.Image = (Bitmap)componentResourceManager.GetObject("btnLdUser.Image");
			this.btnLdUser.ImeMode = ImeMode.NoControl;
			this.btnLdUser.Location = new Point(18, 8);
			this.btnLdUser.Name = "btnLdUser";
			this.btnLdUser.Size = new Size(20, 20);
			this.btnLdUser.TabIndex = 16;
			this.btnLdUser.UseVisualStyleBackColor = false;
			this.btnLdUser.Click += new EventHandler(this.btnLdUser_Click);
			this.cbGetUserConfig.AutoSize = true;
			this.cbGetUserConfig.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbGetUserConfig.Location = new Point(56, 11);
			this.cbGetUserConfig.Name = "cbGetUserConfig";
			this.cbGetUserConfig.Size = new Size(138, 17);
			this.cbGetUserConfig.TabIndex = 14;
			this.cbGetUserConfig.Text = "_Use user configuration";
			this.cbGetUserConfig.UseVisualStyleBackColor = true;
			this.cbGetUserConfig.Visible = false;
			this.cbGetUserConfig.CheckedChanged += new EventHandler(this.cbGetUserConfig_CheckedChanged);
			this.cbUseUserConfig.AutoSize = true;
			this.cbUseUserConfig.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbUseUserConfig.Location = new Point(273, 11);
			this.cbUseUserConfig.Name = "cbUseUserConfig";
			this.cbUseUserConfig.Size = new Size(166, 17);
			this.cbUseUserConfig.TabIndex = 15;
			this.cbUseUserConfig.Text = "_Load from user configuration";
			this.cbUseUserConfig.UseVisualStyleBackColor = true;
			this.cbUseUserConfig.Visible = false;
			this.cbUseUserConfig.CheckedChanged += new EventHandler(this.cbUseUserConfig_CheckedChanged);
			this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCancel.Location = new Point(604, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.Cancel_Click);
			this.grpArow.Controls.Add(this.rbLine);
			this.grpArow.Controls.Add(this.rbCircle);
			this.grpArow.Controls.Add(this.rbArrow);
			this.grpArow.Controls.Add(this.btnArrowLine);
			this.grpArow.Controls.Add(this.btnArrowCircle);
			this.grpArow.Controls.Add(this.btnArrowArrow);
			this.grpArow.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.grpArow.Location = new Point(344, 6);
			this.grpArow.Name = "grpArow";
			this.grpArow.Size = new Size(325, 66);
			this.grpArow.TabIndex = 5;
			this.grpArow.TabStop = false;
			this.grpArow.Text = "_Arrow style";
			this.rbLine.AutoSize = true;
			this.rbLine.BackColor = Color.Transparent;
			this.rbLine.Location = new Point(226, 27);
			this.rbLine.MinimumSize = new Size(20, 20);
			this.rbLine.Name = "rbLine";
			this.rbLine.Size = new Size(20, 20);
			this.rbLine.TabIndex = 47;
			this.rbLine.UseVisualStyleBackColor = false;
			this.rbLine.Click += new EventHandler(this.OnClickRbLine);
			this.rbCircle.AutoSize = true;
			this.rbCircle.BackColor = Color.Transparent;
			this.rbCircle.Location = new Point(138, 27);
			this.rbCircle.MinimumSize = new Size(20, 20);
			this.rbCircle.Name = "rbCircle";
			this.rbCircle.Size = new Size(20, 20);
			this.rbCircle.TabIndex = 46;
			this.rbCircle.UseVisualStyleBackColor = false;
			this.rbCircle.Click += new EventHandler(this.OnClickRbCircle);
			this.rbArrow.AutoSize = true;
			this.rbArrow.BackColor = Color.Transparent;
			this.rbArrow.Checked = true;
			this.rbArrow.Location = new Point(50, 27);
			this.rbArrow.MinimumSize = new Size(20, 20);
			this.rbArrow.Name = "rbArrow";
			this.rbArrow.Size = new Size(20, 20);
			this.rbArrow.TabIndex = 45;
			this.rbArrow.TabStop = true;
			this.rbArrow.UseVisualStyleBackColor = false;
			this.rbArrow.Click += new EventHandler(this.OnClickRbArrow);
			this.btnArrowLine.AccessibleRole = AccessibleRole.PushButton;
			this.btnArrowLine.BackColor = Color.Transparent;
			this.btnArrowLine.Image = (Bitmap)componentResourceManager.GetObject("btnArrowLine.Image");
			this.btnArrowLine.Location = new Point(253, 23);
			this.btnArrowLine.Name = "btnArrowLine";
			this.btnArrowLine.Size = new Size(30, 28);
			this.btnArrowLine.TabIndex = 2;
			this.btnArrowLine.UseVisualStyleBackColor = false;
			this.toolTip1.SetToolTip(this.btnArrowLine, "__Line");
			this.btnArrowCircle.AccessibleRole = AccessibleRole.PushButton;
			this.btnArrowCircle.BackColor = Color.Transparent;
			this.btnArrowCircle.Image = (Bitmap)componentResourceManager.GetObject("btnArrowCircle.Image");
			this.btnArrowCircle.Location = new Point(165, 23);
			this.btnArrowCircle.Name = "btnArrowCircle";
			this.btnArrowCircle.Size = new Size(30, 28);
			this.btnArrowCircle.TabIndex = 1;
			this.btnArrowCircle.UseVisualStyleBackColor = false;
			this.toolTip1.SetToolTip(this.btnArrowCircle, "__Circle");
			this.btnArrowArrow.AccessibleRole = AccessibleRole.PushButton;
			this.btnArrowArrow.BackColor = Color.Transparent;
			this.btnArrowArrow.Image = (Bitmap)componentResourceManager.GetObject("btnArrowArrow.Image");
			this.btnArrowArrow.ImeMode = ImeMode.NoControl;
			this.btnArrowArrow.Location = new Point(77, 23);
			this.btnArrowArrow.Name = "btnArrowArrow";
			this.btnArrowArrow.Size = new Size(30, 28);
			this.btnArrowArrow.TabIndex = 0;
			this.btnArrowArrow.UseVisualStyleBackColor = false;
			this.toolTip1.SetToolTip(this.btnArrowArrow, "__Arrow");
			this.grpDimBlock.Controls.Add(this.label5);
			this.grpDimBlock.Controls.Add(this.txtTxtProjectionBlockDStep);
			this.grpDimBlock.Controls.Add(this.label4);
			this.grpDimBlock.Controls.Add(this.txtTxtAngleBlockDStep);
			this.grpDimBlock.Controls.Add(this.label3);
			this.grpDimBlock.Controls.Add(this.txtTxtAxisBlockDStep);
			this.grpDimBlock.Controls.Add(this.label2);
			this.grpDimBlock.Controls.Add(this.txtTxtTotalBlockDStep);
			this.grpDimBlock.Controls.Add(this.cbProjectionActivated);
			this.grpDimBlock.Controls.Add(this.cbAngleActivated);
			this.grpDimBlock.Controls.Add(this.lblColor);
			this.grpDimBlock.Controls.Add(this.cboColor);
			this.grpDimBlock.Controls.Add(this.cbAxisActivated);
			this.grpDimBlock.Controls.Add(this.cbTotalActivated);
			this.grpDimBlock.Controls.Add(this.cbOffsetActivated);
			this.grpDimBlock.Controls.Add(this.lblDStep);
			this.grpDimBlock.Controls.Add(this.txtTxtDimBlockDStep);
			this.grpDimBlock.Controls.Add(this.cbDimBlockActivated);
			this.grpDimBlock.Controls.Add(this.cboDimBlock);
			this.grpDimBlock.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.grpDimBlock.Location = new Point(344, 77);
			this.grpDimBlock.Name = "grpDimBlock";
			this.grpDimBlock.Size = new Size(325, 262);
			this.grpDimBlock.TabIndex = 1;
			this.grpDimBlock.TabStop = false;
			this.grpDimBlock.Text = "_Dimension group";
			this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new Point(191, 204);
			this.label5.Name = "label5";
			this.label5.Size = new Size(67, 15);
			this.label5.TabIndex = 25;
			this.label5.Text = "_DStep:";
			this.txtTxtProjectionBlockDStep.Location = new Point(264, 201);
			this.txtTxtProjectionBlockDStep.Name = "txtTxtProjectionBlockDStep";
			this.txtTxtProjectionBlockDStep.Size = new Size(47, 20);
			this.txtTxtProjectionBlockDStep.TabIndex = 24;
			this.txtTxtProjectionBlockDStep.Text = "90";
			this.txtTxtProjectionBlockDStep.TextAlign = HorizontalAlignment.Center;
			this.txtTxtProjectionBlockDStep.TextChanged += new EventHandler(this.txtTxtProjectionBlockDStep_TextChanged);
			this.txtTxtProjectionBlockDStep.Leave += new EventHandler(this.txtTxtProjectionBlockDStep_Leave);
			this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label4.Location = new Point(191, 179);
			this.label4.Name = "label4";
			this.label4.Size = new Size(67, 15);
			this.label4.TabIndex = 23;
			this.label4.Text = "_DStep:";
			this.txtTxtAngleBlockDStep.Location = new Point(264, 176);
			this.txtTxtAngleBlockDStep.Name = "txtTxtAngleBlockDStep";
			this.txtTxtAngleBlockDStep.Size = new Size(47, 20);
			this.txtTxtAngleBlockDStep.TabIndex = 22;
			this.txtTxtAngleBlockDStep.Text = "90";
			this.txtTxtAngleBlockDStep.TextAlign = HorizontalAlignment.Center;
			this.txtTxtAngleBlockDStep.TextChanged += new EventHandler(this.txtTxtAngleBlockDStep_TextChanged);
			this.txtTxtAngleBlockDStep.Leave += new EventHandler(this.txtTxtAngleBlockDStep_Leave);
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(191, 154);
			this.label3.Name = "label3";
			this.label3.Size = new Size(67, 15);
			this.label3.TabIndex = 21;
			this.label3.Text = "_DStep:";
			this.txtTxtAxisBlockDStep.Location = new Point(264, 151);
			this.txtTxtAxisBlockDStep.Name = "txtTxtAxisBlockDStep";
			this.txtTxtAxisBlockDStep.Size = new Size(47, 20);
			this.txtTxtAxisBlockDStep.TabIndex = 20;
			this.txtTxtAxisBlockDStep.Text = "90";
			this.txtTxtAxisBlockDStep.TextAlign = HorizontalAlignment.Center;
			this.txtTxtAxisBlockDStep.TextChanged += new EventHandler(this.txtTxtAxisBlockDStep_TextChanged);
			this.txtTxtAxisBlockDStep.Leave += new EventHandler(this.txtTxtAxisBlockDStep_Leave);
			this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(191, 129);
			this.label2.Name = "label2";
			this.label2.Size = new Size(67, 15);
			this.label2.TabIndex = 19;
			this.label2.Text = "_DStep:";
			this.txtTxtTotalBlockDStep.Location = new Point(264, 126);
			this.txtTxtTotalBlockDStep.Name = "txtTxtTotalBlockDStep";
			this.txtTxtTotalBlockDStep.Size = new Size(47, 20);
			this.txtTxtTotalBlockDStep.TabIndex = 18;
			this.txtTxtTotalBlockDStep.Text = "90";
			this.txtTxtTotalBlockDStep.TextAlign = HorizontalAlignment.Center;
			this.txtTxtTotalBlockDStep.TextChanged += new EventHandler(this.txtTxtTotalBlockDStep_TextChanged);
			this.txtTxtTotalBlockDStep.Leave += new EventHandler(this.txtTxtTotalBlockDStep_Leave);
			this.cbProjectionActivated.AutoSize = true;
			this.cbProjectionActivated.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbProjectionActivated.Location = new Point(19, 202);
			this.cbProjectionActivated.Name = "cbProjectionActivated";
			this.cbProjectionActivated.Size = new Size(126, 17);
			this.cbProjectionActivated.TabIndex = 17;
			this.cbProjectionActivated.Text = "_Projection activated";
			this.cbProjectionActivated.UseVisualStyleBackColor = true;
			this.cbProjectionActivated.CheckedChanged += new EventHandler(this.cbProjectionActivated_CheckedChanged);
			this.cbAngleActivated.AutoSize = true;
			this.cbAngleActivated.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbAngleActivated.Location = new Point(19, 177);
			this.cbAngleActivated.Name = "cbAngleActivated";
			this.cbAngleActivated.Size = new Size(106, 17);
			this.cbAngleActivated.TabIndex = 16;
			this.cbAngleActivated.Text = "_Angle activated";
			this.cbAngleActivated.UseVisualStyleBackColor = true;
			this.cbAngleActivated.CheckedChanged += new EventHandler(this.cbAngleActivated_CheckedChanged);
			this.lblColor.AutoSize = true;
			this.lblColor.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor.Location = new Point(19, 67);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new Size(40, 13);
			this.lblColor.TabIndex = 10;
			this.lblColor.Text = "_Color:";
			this.cboColor.AutoSizeDropDown = true;
			this.cboColor.DisabledBackColor = SystemColors.Window;
			this.cboColor.DisabledForeColor = SystemColors.WindowText;
			this.cboColor.DisplayMember = "Text";
			this.cboColor.DrawMode = DrawMode.OwnerDrawFixed;
			this.cboColor.DropDownHeight = 200;
			this.cboColor.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboColor.FlatStyle = FlatStyle.Flat;
			this.cboColor.FocusHighlightColor = Color.FromArgb(163, 176, 190);
			this.cboColor.FormattingEnabled = true;
			this.cboColor.IntegralHeight = false;
			this.cboColor.IsStandalone = false;
			this.cboColor.ItemHeight = 14;
			object[] dBBLACK = new object[] { "BLACK", "GREYBLUE", "RED", "WHITE", "LIGHT_WHITE" };
			this.cboColor.Items.AddRange(dBBLACK);
			this.cboColor.Location = new Point(105, 63);
			this.cboColor.MaxDropDownItems = 60;
			this.cboColor.Name = "cboColor";
			this.cboColor.Size = new Size(206, 20);
			this.cboColor.TabIndex = 9;
			this.cboColor.SelectedIndexChanged += new EventHandler(this.cboColor_SelectedIndexChanged);
			this.cbAxisActivated.AutoSize = true;
			this.cbAxisActivated.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbAxisActivated.Location = new Point(19, 152);
			this.cbAxisActivated.Name = "cbAxisActivated";
			this.cbAxisActivated.Size = new Size(98, 17);
			this.cbAxisActivated.TabIndex = 15;
			this.cbAxisActivated.Text = "_Axis activated";
			this.cbAxisActivated.UseVisualStyleBackColor = true;
			this.cbAxisActivated.CheckedChanged += new EventHandler(this.cbAxisActivated_CheckedChanged);
			this.cbTotalActivated.AutoSize = true;
			this.cbTotalActivated.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbTotalActivated.Location = new Point(19, 127);
			this.cbTotalActivated.Name = "cbTotalActivated";
			this.cbTotalActivated.Size = new Size(120, 17);
			this.cbTotalActivated.TabIndex = 14;
			this.cbTotalActivated.Text = "_Total length active";
			this.cbTotalActivated.UseVisualStyleBackColor = true;
			this.cbTotalActivated.CheckedChanged += new EventHandler(this.cbTotalActivated_CheckedChanged);
			this.cbOffsetActivated.AutoSize = true;
			this.cbOffsetActivated.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbOffsetActivated.Location = new Point(19, 102);
			this.cbOffsetActivated.Name = "cbOffsetActivated";
			this.cbOffsetActivated.Size = new Size(107, 17);
			this.cbOffsetActivated.TabIndex = 13;
			this.cbOffsetActivated.Text = "_Offset activated";
			this.cbOffsetActivated.UseVisualStyleBackColor = true;
			this.cbOffsetActivated.CheckedChanged += new EventHandler(this.cbOffsetActivated_CheckedChanged);
			this.lblDStep.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDStep.Location = new Point(191, 104);
			this.lblDStep.Name = "lblDStep";
			this.lblDStep.Size = new Size(67, 15);
			this.lblDStep.TabIndex = 12;
			this.lblDStep.Text = "_DStep:";
			this.txtTxtDimBlockDStep.Location = new Point(264, 101);
			this.txtTxtDimBlockDStep.Name = "txtTxtDimBlockDStep";
			this.txtTxtDimBlockDStep.Size = new Size(47, 20);
			this.txtTxtDimBlockDStep.TabIndex = 11;
			this.txtTxtDimBlockDStep.Text = "90";
			this.txtTxtDimBlockDStep.TextAlign = HorizontalAlignment.Center;
			this.txtTxtDimBlockDStep.TextChanged += new EventHandler(this.txtTxtDimBlockDStep_TextChanged);
			this.txtTxtDimBlockDStep.Leave += new EventHandler(this.txtTxtDimBlockDStep_Leave);
			this.cbDimBlockActivated.AutoSize = true;
			this.cbDimBlockActivated.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbDimBlockActivated.Location = new Point(19, 225);
			this.cbDimBlockActivated.Name = "cbDimBlockActivated";
			this.cbDimBlockActivated.Size = new Size(88, 17);
			this.cbDimBlockActivated.TabIndex = 2;
			this.cbDimBlockActivated.Text = "_Is Activated";
			this.cbDimBlockActivated.UseVisualStyleBackColor = true;
			this.cbDimBlockActivated.Visible = false;
			this.cbDimBlockActivated.CheckedChanged += new EventHandler(this.cbDimBlockActivated_CheckedChanged);
			this.cboDimBlock.AutoSizeDropDown = true;
			this.cboDimBlock.DisabledBackColor = SystemColors.Window;
			this.cboDimBlock.DisabledForeColor = SystemColors.WindowText;
			this.cboDimBlock.DisplayMember = "Text";
			this.cboDimBlock.DrawMode = DrawMode.OwnerDrawFixed;
			this.cboDimBlock.DropDownHeight = 200;
			this.cboDimBlock.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDimBlock.FlatStyle = FlatStyle.Flat;
			this.cboDimBlock.FocusHighlightColor = Color.FromArgb(163, 176, 190);
			this.cboDimBlock.FormattingEnabled = true;
			this.cboDimBlock.IntegralHeight = false;
			this.cboDimBlock.IsStandalone = false;
			this.cboDimBlock.ItemHeight = 14;
			object[] textAllover = new object[] { "Allover dimension", "Controll dimension", "Light dimension", "Edgewidth dimension", "Root dimensions", "Joined dimensions", "Auxiliary" };
			this.cboDimBlock.Items.AddRange(textAllover);
			this.cboDimBlock.Location = new Point(19, 29);
			this.cboDimBlock.MaxDropDownItems = 60;
			this.cboDimBlock.Name = "cboDimBlock";
			this.cboDimBlock.Size = new Size(292, 20);
			this.cboDimBlock.TabIndex = 1;
			this.cboDimBlock.SelectedIndexChanged += new EventHandler(this.CBODimBlock_SelectedIndexChanged);
			this.grpTarget.Controls.Add(this.cbActiveJoined);
			this.grpTarget.Controls.Add(this.lblDimBlockASize);
			this.grpTarget.Controls.Add(this.cbActiveAux);
			this.grpTarget.Controls.Add(this.lblTxtHeight);
			this.grpTarget.Controls.Add(this.txtArowSize);
			this.grpTarget.Controls.Add(this.txtTxtHeight);
			this.grpTarget.Controls.Add(this.cbActiveRoot);
			this.grpTarget.Controls.Add(this.cbActiveEdge);
			this.grpTarget.Controls.Add(this.cbActiveLight);
			this.grpTarget.Controls.Add(this.cbActiveControl);
			this.grpTarget.Controls.Add(this.cbActiveAllOver);
			this.grpTarget.Controls.Add(this.cbActiveTarget);
			this.grpTarget.Controls.Add(this.cboTarget);
			this.grpTarget.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.grpTarget.Location = new Point(13, 6);
			this.grpTarget.Name = "grpTarget";
			this.grpTarget.Size = new Size(317, 333);
			this.grpTarget.TabIndex = 0;
			this.grpTarget.TabStop = false;
			this.grpTarget.Text = "_Target";
			this.cbActiveJoined.AutoSize = true;
			this.cbActiveJoined.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveJoined.Location = new Point(13, 271);
			this.cbActiveJoined.Name = "cbActiveJoined";
			this.cbActiveJoined.Size = new Size(113, 17);
			this.cbActiveJoined.TabIndex = 12;
			this.cbActiveJoined.Text = "_Joined dimension";
			this.cbActiveJoined.UseVisualStyleBackColor = true;
			this.cbActiveJoined.CheckedChanged += new EventHandler(this.cbActiveJoined_CheckedChanged);
			this.lblDimBlockASize.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDimBlockASize.Location = new Point(13, 111);
			this.lblDimBlockASize.Name = "lblDimBlockASize";
			this.lblDimBlockASize.Size = new Size(88, 15);
			this.lblDimBlockASize.TabIndex = 10;
			this.lblDimBlockASize.Text = "_Arrow size:";
			this.cbActiveAux.AutoSize = true;
			this.cbActiveAux.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveAux.Location = new Point(13, 296);
			this.cbActiveAux.Name = "cbActiveAux";
			this.cbActiveAux.Size = new Size(70, 17);
			this.cbActiveAux.TabIndex = 11;
			this.cbActiveAux.Text = "_Auxiliary";
			this.cbActiveAux.UseVisualStyleBackColor = true;
			this.cbActiveAux.Visible = false;
			this.cbActiveAux.CheckedChanged += new EventHandler(this.cbActiveAux_CheckedChanged);
			this.lblTxtHeight.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTxtHeight.Location = new Point(13, 86);
			this.lblTxtHeight.Name = "lblTxtHeight";
			this.lblTxtHeight.Size = new Size(87, 15);
			this.lblTxtHeight.TabIndex = 8;
			this.lblTxtHeight.Text = "_Text height:";
			this.txtArowSize.Location = new Point(107, 109);
			this.txtArowSize.Name = "txtArowSize";
			this.txtArowSize.Size = new Size(50, 20);
			this.txtArowSize.TabIndex = 9;
			this.txtArowSize.Text = "8";
			this.txtArowSize.TextAlign = HorizontalAlignment.Center;
			this.txtArowSize.TextChanged += new EventHandler(this.txtArowSize_TextChanged);
			this.txtArowSize.Leave += new EventHandler(this.txtArowSize_Leave);
			this.txtTxtHeight.Location = new Point(107, 83);
			this.txtTxtHeight.Name = "txtTxtHeight";
			this.txtTxtHeight.Size = new Size(50, 20);
			this.txtTxtHeight.TabIndex = 7;
			this.txtTxtHeight.Text = "18";
			this.txtTxtHeight.TextAlign = HorizontalAlignment.Center;
			this.txtTxtHeight.TextChanged += new EventHandler(this.txtTxtHeight_TextChanged);
			this.txtTxtHeight.Leave += new EventHandler(this.txtTxtHeight_Leave);
			this.cbActiveRoot.AutoSize = true;
			this.cbActiveRoot.Checked = true;
			this.cbActiveRoot.CheckState = CheckState.Checked;
			this.cbActiveRoot.Enabled = false;
			this.cbActiveRoot.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveRoot.Location = new Point(13, 246);
			this.cbActiveRoot.Name = "cbActiveRoot";
			this.cbActiveRoot.Size = new Size(105, 17);
			this.cbActiveRoot.TabIndex = 6;
			this.cbActiveRoot.Text = "_Root dimension";
			this.cbActiveRoot.UseVisualStyleBackColor = true;
			this.cbActiveRoot.CheckedChanged += new EventHandler(this.cbActiveRoot_CheckedChanged);
			this.cbActiveEdge.AutoSize = true;
			this.cbActiveEdge.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveEdge.Location = new Point(13, 221);
			this.cbActiveEdge.Name = "cbActiveEdge";
			this.cbActiveEdge.Size = new Size(132, 17);
			this.cbActiveEdge.TabIndex = 5;
			this.cbActiveEdge.Text = "_Edgewidth dimension";
			this.cbActiveEdge.UseVisualStyleBackColor = true;
			this.cbActiveEdge.CheckedChanged += new EventHandler(this.cbActiveEdge_CheckedChanged);
			this.cbActiveLight.AutoSize = true;
			this.cbActiveLight.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveLight.Location = new Point(13, 196);
			this.cbActiveLight.Name = "cbActiveLight";
			this.cbActiveLight.Size = new Size(105, 17);
			this.cbActiveLight.TabIndex = 4;
			this.cbActiveLight.Text = "_Light dimension";
			this.cbActiveLight.UseVisualStyleBackColor = true;
			this.cbActiveLight.CheckedChanged += new EventHandler(this.cbActiveLight_CheckedChanged);
			this.cbActiveControl.AutoSize = true;
			this.cbActiveControl.Checked = true;
			this.cbActiveControl.CheckState = CheckState.Checked;
			this.cbActiveControl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveControl.Location = new Point(13, 171);
			this.cbActiveControl.Name = "cbActiveControl";
			this.cbActiveControl.Size = new Size(115, 17);
			this.cbActiveControl.TabIndex = 3;
			this.cbActiveControl.Text = "_Control dimension";
			this.cbActiveControl.UseVisualStyleBackColor = true;
			this.cbActiveControl.CheckedChanged += new EventHandler(this.cbActiveControl_CheckedChanged);
			this.cbActiveAllOver.AutoSize = true;
			this.cbActiveAllOver.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveAllOver.Location = new Point(13, 146);
			this.cbActiveAllOver.Name = "cbActiveAllOver";
			this.cbActiveAllOver.Size = new Size(114, 17);
			this.cbActiveAllOver.TabIndex = 2;
			this.cbActiveAllOver.Text = "_Allover dimension";
			this.cbActiveAllOver.UseVisualStyleBackColor = true;
			this.cbActiveAllOver.CheckedChanged += new EventHandler(this.cbActiveAllOver_CheckedChanged);
			this.cbActiveTarget.AutoSize = true;
			this.cbActiveTarget.Checked = true;
			this.cbActiveTarget.CheckState = CheckState.Checked;
			this.cbActiveTarget.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbActiveTarget.Location = new Point(13, 22);
			this.cbActiveTarget.Name = "cbActiveTarget";
			this.cbActiveTarget.Size = new Size(88, 17);
			this.cbActiveTarget.TabIndex = 1;
			this.cbActiveTarget.Text = "_Is Activated";
			this.cbActiveTarget.UseVisualStyleBackColor = true;
			this.cbActiveTarget.CheckedChanged += new EventHandler(this.cbActiveTarget_CheckedChanged);
			this.cboTarget.AutoSizeDropDown = true;
			this.cboTarget.DisabledBackColor = SystemColors.Window;
			this.cboTarget.DisabledForeColor = SystemColors.WindowText;
			this.cboTarget.DisplayMember = "Text";
			this.cboTarget.DrawMode = DrawMode.OwnerDrawFixed;
			this.cboTarget.DropDownHeight = 200;
			this.cboTarget.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTarget.FlatStyle = FlatStyle.Flat;
			this.cboTarget.FocusHighlightColor = Color.FromArgb(163, 176, 190);
			this.cboTarget.FormattingEnabled = true;
			this.cboTarget.IntegralHeight = false;
			this.cboTarget.IsStandalone = false;
			this.cboTarget.ItemHeight = 14;
			object[] dBASCII = new object[] { "__ASCII", "__PARTS", "__CONSTRUCTION" };
			this.cboTarget.Items.AddRange(dBASCII);
			this.cboTarget.Location = new Point(14, 49);
			this.cboTarget.MaxDropDownItems = 60;
			this.cboTarget.Name = "cboTarget";
			this.cboTarget.Size = new Size(283, 20);
			this.cboTarget.TabIndex = 0;
			this.cboTarget.SelectedIndexChanged += new EventHandler(this.CBOTarget_SelectedIndexChanged);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.ClientSize = new Size(682, 388);
			base.Controls.Add(this.panelEx1);
			this.ForeColor = SystemColors.WindowText;
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Dlg_WF_DynDimConfiguration";
			this.Text = "Dynamic dimensions configuration";
			this.Click += new EventHandler(this.Cancel_Click);
			this.panelEx1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.grpArow.ResumeLayout(false);
			this.grpArow.PerformLayout();
			this.grpDimBlock.ResumeLayout(false);
			this.grpDimBlock.PerformLayout();
			this.grpTarget.ResumeLayout(false);
			this.grpTarget.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
