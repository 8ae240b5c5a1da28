namespace Ccs
{
    public partial class Dlg_WF_SpecificityLength
    {
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }
            try
            {
                this.ReleaseResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PNL_Receptor = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.GRP_Palette = new System.Windows.Forms.GroupBox();
            this.CBX_Palette = new MelneRen.CcsComboBox();
            this.TXT_Price = new MelneRen.CcsNumericTextBox();
            this.LBL_Currency = new System.Windows.Forms.Label();
            this.LBL_CalculationVariable = new System.Windows.Forms.Label();
            this.TXT_CalculationVariable = new System.Windows.Forms.TextBox();
            this.CBX_UseVariableFromLength = new System.Windows.Forms.CheckBox();
            this.LBL_Price = new System.Windows.Forms.Label();
            this.CBX_UsePriceFromLength = new System.Windows.Forms.CheckBox();
            this.LBL_Palette = new System.Windows.Forms.Label();
            this.GRP_Panel1 = new System.Windows.Forms.GroupBox();
            this.PNL_Color = new System.Windows.Forms.Panel();
            this.TXT_SurfaceFinishOrderCode = new System.Windows.Forms.TextBox();
            this.BTN_EditSurface = new System.Windows.Forms.Button();
            this.CBX_PrefixSurface = new MelneRen.CcsComboBox();
            this.TXT_DescriptionSurface = new System.Windows.Forms.TextBox();
            this.TXT_CodeSurfaceFromDb = new System.Windows.Forms.TextBox();
            this.BTN_PickerSurface = new System.Windows.Forms.Button();
            this.GRP_Panel = new System.Windows.Forms.GroupBox();
            this.TXT_Description = new System.Windows.Forms.TextBox();
            this.CBX_PrefixSpecificityLength = new MelneRen.CcsComboBox();
            this.TXT_CodeLengthFromDb = new System.Windows.Forms.TextBox();
            this.BTN_EditLengthArticle = new System.Windows.Forms.Button();
            this.BT_PickerLength = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PNL_Receptor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GRP_Palette.SuspendLayout();
            this.GRP_Panel1.SuspendLayout();
            this.GRP_Panel.SuspendLayout();
            base.SuspendLayout();

            this.PNL_Receptor.Controls.Add(this.panel1);
            this.PNL_Receptor.Controls.Add(this.GRP_Palette);
            this.PNL_Receptor.Controls.Add(this.GRP_Panel1);
            this.PNL_Receptor.Controls.Add(this.GRP_Panel);

            this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
            this.PNL_Receptor.Name = "PNL_Receptor";
            this.PNL_Receptor.Size = new System.Drawing.Size(497, 386);
            this.PNL_Receptor.TabIndex = 0;

            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BT_Ok);
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 351);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 35);
            this.panel1.TabIndex = 59;

            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(338, 6);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 57;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;

            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(419, 6);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 58;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;

            this.GRP_Palette.Controls.Add(this.CBX_Palette);
            this.GRP_Palette.Controls.Add(this.TXT_Price);
            this.GRP_Palette.Controls.Add(this.LBL_Currency);
            this.GRP_Palette.Controls.Add(this.LBL_CalculationVariable);
            this.GRP_Palette.Controls.Add(this.TXT_CalculationVariable);
            this.GRP_Palette.Controls.Add(this.CBX_UseVariableFromLength);
            this.GRP_Palette.Controls.Add(this.LBL_Price);
            this.GRP_Palette.Controls.Add(this.CBX_UsePriceFromLength);
            this.GRP_Palette.Controls.Add(this.LBL_Palette);
            this.GRP_Palette.Location = new System.Drawing.Point(13, 180);
            this.GRP_Palette.Name = "GRP_Palette";
            this.GRP_Palette.Size = new System.Drawing.Size(472, 162);
            this.GRP_Palette.TabIndex = 56;
            this.GRP_Palette.TabStop = false;
            this.GRP_Palette.Text = "__Palette";

            this.CBX_Palette.AutoSizeDropDown = true;
            this.CBX_Palette.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_Palette.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_Palette.DisplayMember = "Text";
            this.CBX_Palette.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_Palette.DropDownHeight = 200;
            this.CBX_Palette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_Palette.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_Palette.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CBX_Palette.ForeColor = System.Drawing.Color.Black;
            this.CBX_Palette.FormattingEnabled = true;
            this.CBX_Palette.IntegralHeight = false;
            this.CBX_Palette.IsStandalone = false;
            this.CBX_Palette.ItemHeight = 15;
            this.CBX_Palette.Location = new System.Drawing.Point(163, 21);
            this.CBX_Palette.MaxDropDownItems = 60;
            this.CBX_Palette.Name = "CBX_Palette";
            this.CBX_Palette.Size = new System.Drawing.Size(227, 21);
            this.CBX_Palette.TabIndex = 57;
            this.CBX_Palette.SelectedIndexChanged += new System.EventHandler(this.CBX_Palette_SelectedIndexChanged);

            this.TXT_Price.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Price.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Price.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_Price.Border.Class = "TextBoxBorder";
            this.TXT_Price.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_Price.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_Price.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Price.Location = new System.Drawing.Point(162, 73);
            this.TXT_Price.Maximum = 0D;
            this.TXT_Price.Minimum = 0D;
            this.TXT_Price.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_Price.Multiple = 0D;
            this.TXT_Price.Name = "TXT_Price";
            this.TXT_Price.NumberDigit = 2;
            this.TXT_Price.Size = new System.Drawing.Size(202, 20);
            this.TXT_Price.TabIndex = 58;
            this.TXT_Price.Text = "0.00";
            this.TXT_Price.WordWrap = false;

            this.LBL_Currency.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Currency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Currency.Location = new System.Drawing.Point(370, 58);
            this.LBL_Currency.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Currency.Name = "LBL_Currency";
            this.LBL_Currency.Size = new System.Drawing.Size(20, 18);
            this.LBL_Currency.TabIndex = 57;
            this.LBL_Currency.Text = "€";

            this.LBL_CalculationVariable.BackColor = System.Drawing.Color.Transparent;
            this.LBL_CalculationVariable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_CalculationVariable.Location = new System.Drawing.Point(10, 128);
            this.LBL_CalculationVariable.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_CalculationVariable.Name = "LBL_CalculationVariable";
            this.LBL_CalculationVariable.Size = new System.Drawing.Size(148, 15);
            this.LBL_CalculationVariable.TabIndex = 56;
            this.LBL_CalculationVariable.Text = "__Calculation variable";

            this.TXT_CalculationVariable.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CalculationVariable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CalculationVariable.Location = new System.Drawing.Point(162, 125);
            this.TXT_CalculationVariable.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CalculationVariable.Name = "TXT_CalculationVariable";
            this.TXT_CalculationVariable.Size = new System.Drawing.Size(228, 20);
            this.TXT_CalculationVariable.TabIndex = 55;
            this.TXT_CalculationVariable.WordWrap = false;

            this.CBX_UseVariableFromLength.AutoSize = true;
            this.CBX_UseVariableFromLength.BackColor = System.Drawing.Color.Transparent;
            this.CBX_UseVariableFromLength.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_UseVariableFromLength.Location = new System.Drawing.Point(161, 104);
            this.CBX_UseVariableFromLength.MaximumSize = new System.Drawing.Size(0, 20);
            this.CBX_UseVariableFromLength.MinimumSize = new System.Drawing.Size(0, 20);
            this.CBX_UseVariableFromLength.Name = "CBX_UseVariableFromLength";
            this.CBX_UseVariableFromLength.Size = new System.Drawing.Size(237, 20);
            this.CBX_UseVariableFromLength.TabIndex = 54;
            this.CBX_UseVariableFromLength.Text = "__Use calculation variable from length article";
            this.CBX_UseVariableFromLength.UseVisualStyleBackColor = false;
            this.CBX_UseVariableFromLength.CheckedChanged += new System.EventHandler(this.CBX_UseVariableFromLength_CheckedChanged);

            this.LBL_Price.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Price.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Price.Location = new System.Drawing.Point(10, 75);
            this.LBL_Price.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Price.Name = "LBL_Price";
            this.LBL_Price.Size = new System.Drawing.Size(147, 15);
            this.LBL_Price.TabIndex = 53;
            this.LBL_Price.Text = "__Price";

            this.CBX_UsePriceFromLength.AutoSize = true;
            this.CBX_UsePriceFromLength.BackColor = System.Drawing.Color.Transparent;
            this.CBX_UsePriceFromLength.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_UsePriceFromLength.Location = new System.Drawing.Point(161, 52);
            this.CBX_UsePriceFromLength.MaximumSize = new System.Drawing.Size(0, 20);
            this.CBX_UsePriceFromLength.MinimumSize = new System.Drawing.Size(0, 20);
            this.CBX_UsePriceFromLength.Name = "CBX_UsePriceFromLength";
            this.CBX_UsePriceFromLength.Size = new System.Drawing.Size(169, 20);
            this.CBX_UsePriceFromLength.TabIndex = 51;
            this.CBX_UsePriceFromLength.Text = "__Use price from length article";
            this.CBX_UsePriceFromLength.UseVisualStyleBackColor = false;
            this.CBX_UsePriceFromLength.CheckedChanged += new System.EventHandler(this.CBX_UsePriceFromLength_CheckedChanged);

            this.LBL_Palette.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Palette.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Palette.Location = new System.Drawing.Point(10, 26);
            this.LBL_Palette.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Palette.Name = "LBL_Palette";
            this.LBL_Palette.Size = new System.Drawing.Size(148, 15);
            this.LBL_Palette.TabIndex = 50;
            this.LBL_Palette.Text = "__Palette";

            this.GRP_Panel1.Controls.Add(this.PNL_Color);
            this.GRP_Panel1.Controls.Add(this.TXT_SurfaceFinishOrderCode);
            this.GRP_Panel1.Controls.Add(this.BTN_EditSurface);
            this.GRP_Panel1.Controls.Add(this.CBX_PrefixSurface);
            this.GRP_Panel1.Controls.Add(this.TXT_DescriptionSurface);
            this.GRP_Panel1.Controls.Add(this.TXT_CodeSurfaceFromDb);
            this.GRP_Panel1.Controls.Add(this.BTN_PickerSurface);
            this.GRP_Panel1.Location = new System.Drawing.Point(13, 95);
            this.GRP_Panel1.Name = "GRP_Panel1";
            this.GRP_Panel1.Size = new System.Drawing.Size(472, 79);
            this.GRP_Panel1.TabIndex = 55;
            this.GRP_Panel1.TabStop = false;
            this.GRP_Panel1.Text = "__Surface finish";

            this.PNL_Color.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Color.Location = new System.Drawing.Point(420, 49);
            this.PNL_Color.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_Color.MaximumSize = new System.Drawing.Size(41, 20);
            this.PNL_Color.MinimumSize = new System.Drawing.Size(41, 20);
            this.PNL_Color.Name = "PNL_Color";
            this.PNL_Color.Size = new System.Drawing.Size(41, 20);
            this.PNL_Color.TabIndex = 57;
            this.PNL_Color.Text = "Color";

            this.TXT_SurfaceFinishOrderCode.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SurfaceFinishOrderCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SurfaceFinishOrderCode.Location = new System.Drawing.Point(10, 23);
            this.TXT_SurfaceFinishOrderCode.MaxLength = 10;
            this.TXT_SurfaceFinishOrderCode.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_SurfaceFinishOrderCode.Name = "TXT_SurfaceFinishOrderCode";
            this.TXT_SurfaceFinishOrderCode.Size = new System.Drawing.Size(404, 20);
            this.TXT_SurfaceFinishOrderCode.TabIndex = 56;
            this.TXT_SurfaceFinishOrderCode.WordWrap = false;
            this.TXT_SurfaceFinishOrderCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_SurfaceFinishOrderCode_KeyUp);

            this.BTN_EditSurface.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_EditSurface.BackColor = System.Drawing.Color.Transparent;
            this.BTN_EditSurface.Location = new System.Drawing.Point(446, 23);
            this.BTN_EditSurface.Name = "BTN_EditSurface";
            this.BTN_EditSurface.Size = new System.Drawing.Size(20, 20);
            this.BTN_EditSurface.TabIndex = 49;
            this.BTN_EditSurface.UseVisualStyleBackColor = false;
            this.BTN_EditSurface.Click += new System.EventHandler(this.BTN_EditSurface_Click);

            this.CBX_PrefixSurface.AutoSizeDropDown = true;
            this.CBX_PrefixSurface.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_PrefixSurface.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_PrefixSurface.DisplayMember = "Text";
            this.CBX_PrefixSurface.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_PrefixSurface.DropDownHeight = 200;
            this.CBX_PrefixSurface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_PrefixSurface.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_PrefixSurface.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CBX_PrefixSurface.ForeColor = System.Drawing.Color.Black;
            this.CBX_PrefixSurface.FormattingEnabled = true;
            this.CBX_PrefixSurface.IntegralHeight = false;
            this.CBX_PrefixSurface.IsStandalone = false;
            this.CBX_PrefixSurface.ItemHeight = 15;
            this.CBX_PrefixSurface.Location = new System.Drawing.Point(10, 23);
            this.CBX_PrefixSurface.MaxDropDownItems = 60;
            this.CBX_PrefixSurface.Name = "CBX_PrefixSurface";
            this.CBX_PrefixSurface.Size = new System.Drawing.Size(175, 21);
            this.CBX_PrefixSurface.TabIndex = 52;
            this.CBX_PrefixSurface.SelectedIndexChanged += new System.EventHandler(this.CBX_PrefixSpecificitySurface_SelectedIndexChanged);

            this.TXT_DescriptionSurface.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_DescriptionSurface.Enabled = false;
            this.TXT_DescriptionSurface.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_DescriptionSurface.Location = new System.Drawing.Point(10, 49);
            this.TXT_DescriptionSurface.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_DescriptionSurface.Name = "TXT_DescriptionSurface";
            this.TXT_DescriptionSurface.Size = new System.Drawing.Size(404, 20);
            this.TXT_DescriptionSurface.TabIndex = 48;
            this.TXT_DescriptionSurface.WordWrap = false;

            this.TXT_CodeSurfaceFromDb.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CodeSurfaceFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CodeSurfaceFromDb.Location = new System.Drawing.Point(193, 23);
            this.TXT_CodeSurfaceFromDb.MaxLength = 50;
            this.TXT_CodeSurfaceFromDb.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CodeSurfaceFromDb.Name = "TXT_CodeSurfaceFromDb";
            this.TXT_CodeSurfaceFromDb.Size = new System.Drawing.Size(221, 20);
            this.TXT_CodeSurfaceFromDb.TabIndex = 47;
            this.TXT_CodeSurfaceFromDb.WordWrap = false;
            this.TXT_CodeSurfaceFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_CodeSurfaceFromDb_KeyUp);
            this.TXT_CodeSurfaceFromDb.Leave += new System.EventHandler(this.CBX_PrefixSpecificitySurface_SelectedIndexChanged);

            this.BTN_PickerSurface.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_PickerSurface.BackColor = System.Drawing.Color.Transparent;
            this.BTN_PickerSurface.Location = new System.Drawing.Point(420, 23);
            this.BTN_PickerSurface.Name = "BTN_PickerSurface";
            this.BTN_PickerSurface.Size = new System.Drawing.Size(20, 20);
            this.BTN_PickerSurface.TabIndex = 45;
            this.BTN_PickerSurface.UseVisualStyleBackColor = false;
            this.BTN_PickerSurface.Click += new System.EventHandler(this.BTN_PickerSurface_Click);

            this.GRP_Panel.Controls.Add(this.TXT_Description);
            this.GRP_Panel.Controls.Add(this.CBX_PrefixSpecificityLength);
            this.GRP_Panel.Controls.Add(this.TXT_CodeLengthFromDb);
            this.GRP_Panel.Controls.Add(this.BTN_EditLengthArticle);
            this.GRP_Panel.Controls.Add(this.BT_PickerLength);
            this.GRP_Panel.Location = new System.Drawing.Point(13, 9);
            this.GRP_Panel.Name = "GRP_Panel";
            this.GRP_Panel.Size = new System.Drawing.Size(472, 79);
            this.GRP_Panel.TabIndex = 54;
            this.GRP_Panel.TabStop = false;
            this.GRP_Panel.Text = "__Length article";

            this.TXT_Description.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Description.Enabled = false;
            this.TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Description.Location = new System.Drawing.Point(10, 47);
            this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(404, 20);
            this.TXT_Description.TabIndex = 48;
            this.TXT_Description.WordWrap = false;

            this.CBX_PrefixSpecificityLength.AutoSizeDropDown = true;
            this.CBX_PrefixSpecificityLength.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_PrefixSpecificityLength.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_PrefixSpecificityLength.DisplayMember = "Text";
            this.CBX_PrefixSpecificityLength.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_PrefixSpecificityLength.DropDownHeight = 200;
            this.CBX_PrefixSpecificityLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_PrefixSpecificityLength.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_PrefixSpecificityLength.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CBX_PrefixSpecificityLength.ForeColor = System.Drawing.Color.Black;
            this.CBX_PrefixSpecificityLength.FormattingEnabled = true;
            this.CBX_PrefixSpecificityLength.IntegralHeight = false;
            this.CBX_PrefixSpecificityLength.IsStandalone = false;
            this.CBX_PrefixSpecificityLength.ItemHeight = 15;
            this.CBX_PrefixSpecificityLength.Location = new System.Drawing.Point(10, 21);
            this.CBX_PrefixSpecificityLength.MaxDropDownItems = 60;
            this.CBX_PrefixSpecificityLength.Name = "CBX_PrefixSpecificityLength";
            this.CBX_PrefixSpecificityLength.Size = new System.Drawing.Size(145, 21);
            this.CBX_PrefixSpecificityLength.TabIndex = 53;
            this.CBX_PrefixSpecificityLength.SelectedIndexChanged += new System.EventHandler(this.CBX_PrefixSpecificityLength_SelectedIndexChanged);

            this.TXT_CodeLengthFromDb.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CodeLengthFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CodeLengthFromDb.Location = new System.Drawing.Point(163, 21);
            this.TXT_CodeLengthFromDb.MaxLength = 50;
            this.TXT_CodeLengthFromDb.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CodeLengthFromDb.Name = "TXT_CodeLengthFromDb";
            this.TXT_CodeLengthFromDb.Size = new System.Drawing.Size(251, 20);
            this.TXT_CodeLengthFromDb.TabIndex = 47;
            this.TXT_CodeLengthFromDb.WordWrap = false;
            this.TXT_CodeLengthFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_CodeLengthFromDb_KeyUp);
            this.TXT_CodeLengthFromDb.Leave += new System.EventHandler(this.CBX_PrefixSpecificityLength_SelectedIndexChanged);

            this.BTN_EditLengthArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_EditLengthArticle.BackColor = System.Drawing.Color.Transparent;
            this.BTN_EditLengthArticle.Location = new System.Drawing.Point(446, 21);
            this.BTN_EditLengthArticle.Name = "BTN_EditLengthArticle";
            this.BTN_EditLengthArticle.Size = new System.Drawing.Size(20, 20);
            this.BTN_EditLengthArticle.TabIndex = 49;
            this.BTN_EditLengthArticle.UseVisualStyleBackColor = false;
            this.BTN_EditLengthArticle.Click += new System.EventHandler(this.BTN_EditLengthArticle_Click);

            this.BT_PickerLength.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_PickerLength.BackColor = System.Drawing.Color.Transparent;
            this.BT_PickerLength.Location = new System.Drawing.Point(420, 21);
            this.BT_PickerLength.Name = "BT_PickerLength";
            this.BT_PickerLength.Size = new System.Drawing.Size(20, 20);
            this.BT_PickerLength.TabIndex = 45;
            this.BT_PickerLength.UseVisualStyleBackColor = false;
            this.BT_PickerLength.Click += new System.EventHandler(this.BT_PickerLength_Click);

            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            base.ClientSize = new System.Drawing.Size(497, 386);
            base.Controls.Add(this.PNL_Receptor);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 236);
            base.Name = "Dlg_WF_SpecificityLength";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Specific articles";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_SpecificityLength_FormClosing);
            base.Load += new System.EventHandler(this.Dlg_WF_SpecificityLength_Load);

            this.PNL_Receptor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.GRP_Palette.ResumeLayout(false);
            this.GRP_Palette.PerformLayout();
            this.GRP_Panel1.ResumeLayout(false);
            this.GRP_Panel1.PerformLayout();
            this.GRP_Panel.ResumeLayout(false);
            this.GRP_Panel.PerformLayout();
            base.ResumeLayout(false);
        }

        private HN_Manager m_pManager;
        private HN_SpecificArticle m_pSpecificArticleLength;
        private HN_SpecificArticleList m_pSpecificArticleList;
        private HN_SelectItemList m_pLibrairieList;
        private bool m_bNotEventOnComboPrefix;
        private bool m_bSelectAllowed;
        private HN_SelectItemList m_pPaletteList;
        private double m_dOriginalPrice;
        private string m_sOriginalVariable;
        private System.Windows.Forms.ToolTip toolTip1;
        private Dlg_WU_DualColorCtrl m_DualColorCtrl;

        private MelneRen.CcsComboBox CBX_PrefixSpecificityLength;
        private MelneRen.CcsComboBox CBX_PrefixSurface;
        private MelneRen.CcsComboBox CBX_Palette;
        private MelneRen.CcsNumericTextBox TXT_Price;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.GroupBox GRP_Palette;
        private System.Windows.Forms.Label LBL_CalculationVariable;
        private System.Windows.Forms.TextBox TXT_CalculationVariable;
        private System.Windows.Forms.CheckBox CBX_UseVariableFromLength;
        private System.Windows.Forms.Label LBL_Price;
        private System.Windows.Forms.CheckBox CBX_UsePriceFromLength;
        private System.Windows.Forms.Label LBL_Palette;
        private System.Windows.Forms.Label LBL_Currency;
        private System.Windows.Forms.TextBox TXT_SurfaceFinishOrderCode;
        private System.Windows.Forms.Panel PNL_Receptor;
        private System.Windows.Forms.GroupBox GRP_Panel;
        private System.Windows.Forms.GroupBox GRP_Panel1;
        private System.Windows.Forms.TextBox TXT_DescriptionSurface;
        private System.Windows.Forms.TextBox TXT_Description;
        private System.Windows.Forms.TextBox TXT_CodeLengthFromDb;
        private System.Windows.Forms.Button BT_PickerLength;
        private System.Windows.Forms.Button BTN_EditLengthArticle;
        private System.Windows.Forms.TextBox TXT_CodeSurfaceFromDb;
        private System.Windows.Forms.Button BTN_PickerSurface;
        private System.Windows.Forms.Button BTN_EditSurface;
        private System.Windows.Forms.Panel PNL_Color;

        private System.ComponentModel.IContainer components;
    }
}
