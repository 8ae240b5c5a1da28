/*
 * A WinForms user control listing pergola building blocks above a bottom panel that holds editors
 * for the selected block's parameters. Clicking a list item has the parametric factory build a
 * block from that item's Tag, and the control hands the block to the main form's block edit tool;
 * the delete button asks the same tool to delete its selected block. The host calls
 * BuildingBlockSelected to rebuild the bottom panel with either a segment-count combo box or an
 * alpha text box with an OK button, and calls BuildingBlockDeselected to empty it. Both click
 * handlers go through the MainForm passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelneRen;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;

namespace SolraVio.Forms
{
    public class PergolaBlockPanel : UserControl
    {
        protected MainForm m_main;
        /// <summary>
        /// Returns the Tag of the first selected list item as a string, or null when nothing is
        /// selected; the only item built in InitializeComponent is tagged "PergolaMain".
        /// </summary>
        public string Selected { get { return (lv_blocks.SelectedItems.Count > 0) ? lv_blocks.SelectedItems[0].Tag.ToString() : null; } }
        public PergolaBlockPanel(MainForm main)
        {
            // Must run first, because Translate writes to lv_blocks.Items[0] and to other controls
            // that only exist after this call.
            InitializeComponent();
            H_Translate aTranslation = new H_Translate("FRMW3D");
            Translate(aTranslation);
            TranslationControlEvents.AddMouseTranslationEvent(this);
            m_main = main;
        }
        /// <summary>
        /// Looks up each caption by numeric id in the "FRMW3D" table; the list item's text and its
        /// tooltip share one entry.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            cb_parameters.Text = aTranslation.Get(cb_parameters, 82);
            lb_parameters.Text = aTranslation.Get(lb_parameters, 222);
            lv_blocks.Items[0].Text = aTranslation.Get(lv_blocks.Items[0], 96);
            lv_blocks.Items[0].ToolTipText = aTranslation.Get(lv_blocks.Items[0], 96);
        }

        public void hack()
        {
            m_main = null;
        }
        //public os funcions

        public void InitDialog()
        {
            UpdateDialog();
        }

        public void UpdateDialog()
        {            
        }

        private void lv_blocks_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void cbSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces whatever editors the bottom panel held with ones for this block. A block
        /// exposing SEGMENTING gets a combo box, unless it is PB002, PB017 or PB018. Otherwise a
        /// block exposing ALPHA gets a text box and OK button. A block with neither leaves the
        /// panel empty.
        /// </summary>
        public void BuildingBlockSelected(BuildingBlock block)
        {            
            var parameters = block.GetParameters();

            cb_parameters.SuspendLayout();
            // Removes the editors left from the previous block, so at most one editor set is shown
            // at a time.
            cb_parameters.Controls.Clear();

            if (parameters.ContainsKey(ObjectParameter.SEGMENTING) && 
                !(block is PB002) && !(block is PB017) && !(block is PB018))
            {
                Panel panel1 = new System.Windows.Forms.Panel();
                CcsComboBox cbSegments = new MelneRen.CcsComboBox();
                CcsLabel lSegments = new MelneRen.CcsLabel();
                panel1.SuspendLayout();
                SuspendLayout();
                panel1.Controls.Add(lSegments);
                panel1.Controls.Add(cbSegments);
                panel1.Dock = System.Windows.Forms.DockStyle.Top;
                panel1.Location = new System.Drawing.Point(0, 0);
                panel1.Name = "panel1";
                panel1.Size = new System.Drawing.Size(424, 34);
                panel1.TabIndex = 0;
                cbSegments.AutoSizeDropDown = true;
                cbSegments.DisabledBackColor = System.Drawing.Color.FromArgb(251, 252, 248);
                cbSegments.DisabledForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
                cbSegments.DisplayMember = "Text";
                cbSegments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                cbSegments.DropDownHeight = 200;
                cbSegments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cbSegments.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                cbSegments.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
                cbSegments.FormattingEnabled = true;
                cbSegments.IntegralHeight = false;
                cbSegments.IsStandalone = false;
                cbSegments.ItemHeight = 14;
                cbSegments.Location = new System.Drawing.Point( 128, 6);
                cbSegments.MaxDropDownItems = 60;
                cbSegments.Name = "cbSegments";
                cbSegments.Size = new System.Drawing.Size(128, 20);
                cbSegments.TabIndex = 0;
                // Lets the selection handler find the block this combo box edits.
                cbSegments.Tag = block;
                cbSegments.Items.Clear();
                // Offers every integer from the minimum to the maximum inclusive, except 6; for
                // example min 2 and max 8 give 2, 3, 4, 5, 7, 8.
                for (int i = (int)block.GetMinValue(ObjectParameter.SEGMENTING), max = (int)block.GetMaxValue(ObjectParameter.SEGMENTING)+1; i < max; i++)
                {
                    if (i == 6)
                        continue;
                    cbSegments.Items.Add(i);
                }

                // Preselects the block's current segment count; if that value is absent from the
                // list (such as 6), IndexOf returns -1 and Math.Max falls back to index 0, the
                // lowest offered count.
                cbSegments.SelectedIndex = Math.Max(cbSegments.Items.IndexOf((int)parameters[ObjectParameter.SEGMENTING]), 0);
                // Attached only after the initial SelectedIndex is set, so filling in the current
                // value does not raise the handler.
                cbSegments.SelectedIndexChanged += new System.EventHandler(this.cbSegments_SelectedIndexChanged);
                lSegments.BackColor = System.Drawing.Color.Transparent;
                lSegments.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
                lSegments.Location = new System.Drawing.Point(6, 6);
                lSegments.MinimumSize = new System.Drawing.Size(0, 15);
                lSegments.Name = "Segments";
                lSegments.Size = new System.Drawing.Size(114, 23);
                lSegments.TabIndex = 1;
                lSegments.Text = "Segments";
                cb_parameters.Controls.Add(panel1);
                panel1.ResumeLayout();
            }
            else if (parameters.ContainsKey(ObjectParameter.ALPHA))
            {                
                Panel panel2 = new System.Windows.Forms.Panel();
                CcsLabel lAlpha = new MelneRen.CcsLabel();
                CcsTextBox tbAlpha = new MelneRen.CcsTextBox();
                panel2.SuspendLayout();
                SuspendLayout();
                panel2.Controls.Add(tbAlpha);
                panel2.Controls.Add(lAlpha);
                panel2.Dock = System.Windows.Forms.DockStyle.Top;
                panel2.Location = new System.Drawing.Point(0, 0);
                panel2.Name = "panel1";
                panel2.Size = new System.Drawing.Size(424, 34);
                panel2.TabIndex = 0;
                lAlpha.BackColor = System.Drawing.Color.Transparent;
                lAlpha.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
                lAlpha.Location = new System.Drawing.Point(6, 6);
                lAlpha.MinimumSize = new System.Drawing.Size(0, 15);
                lAlpha.Name = "Alpha";
                lAlpha.Size = new System.Drawing.Size(114, 23);
                lAlpha.TabIndex = 0;
                lAlpha.Text = "Alpha";
                tbAlpha.AcceptsReturn = true;
                tbAlpha.Border.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
                tbAlpha.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
                tbAlpha.Border.Class = "TextBoxBorder";
                tbAlpha.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
                tbAlpha.Location = new System.Drawing.Point(128, 6);
                tbAlpha.MinimumSize = new System.Drawing.Size(0, 20);
                tbAlpha.Name = "tbAlpha";
                tbAlpha.Size = new System.Drawing.Size(128, 20);
                tbAlpha.TabIndex = 0;
                tbAlpha.WordWrap = false;
                // The text box starts with the block's current alpha value, formatted by ToString.
                tbAlpha.Text = parameters[ObjectParameter.ALPHA].ToString();
                VelranexButton bt_ok = new MelneRen.VelranexButton();
                bt_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                bt_ok.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                bt_ok.BackColor = System.Drawing.Color.Transparent;
                // Places the button 85 px from the right and 30 px from the bottom of the panel's
                // client area; the bottom-right anchor keeps it there when the panel resizes.
                bt_ok.Location = new System.Drawing.Point(cb_parameters.ClientSize.Width - 85, cb_parameters.ClientSize.Height - 30);
                bt_ok.MinimumSize = new System.Drawing.Size(0, 20);
                bt_ok.Name = "bt_OK";
                bt_ok.Size = new System.Drawing.Size(75, 20);
                bt_ok.TabIndex = 0;
                bt_ok.Text = "OK";
                bt_ok.Click += new System.EventHandler(this.bt_OK_Click);
                // Gives the OK click handler a way to reach the text box it belongs to.
                bt_ok.Tag = tbAlpha;
                cb_parameters.Controls.Add(panel2);
                cb_parameters.Controls.Add(bt_ok);
                panel2.ResumeLayout();

            }
            // Pairs with the SuspendLayout at the start, so the new editors are laid out in one
            // pass.
            cb_parameters.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Ignores the block argument and drops every editor from the bottom panel.
        /// </summary>
        public void BuildingBlockDeselected(BuildingBlock block)
        {
            cb_parameters.SuspendLayout();
            cb_parameters.Controls.Clear();
            cb_parameters.ResumeLayout();
        }

        private void lv_blocks_MouseClick(object sender, MouseEventArgs e)
        {            
            // Create a new instance of the selected building block
            m_main.blockEditTool.BlockToAdd = ParametricFactory.Instance.CreateClassInstance(Selected) as BuildingBlock;
        }

        private void pbtnExplode_Click(object sender, EventArgs e)
        {
            // Deletion acts on the edit tool's own selection, not on the list's selected item.
            m_main.blockEditTool.DeleteSelectedBlock();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owns the two image lists, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lv_blocks;
        private System.Windows.Forms.ImageList il_LargeIcons;
        private System.Windows.Forms.ImageList il_SmallIcons;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton pbtnExplode;
        private System.Windows.Forms.RadioButton rbtnSelect;
        private System.Windows.Forms.Label lb_parameters;
        private System.Windows.Forms.Panel cb_parameters;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the block list with a single item whose Tag, "PergolaMain", is the key the
        /// factory receives. Controls are added in the order list, header, parameter panel.
        /// WinForms docks the later-added Top and Bottom panels first, so the Fill-docked list
        /// takes the remaining middle space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("__PergolaSimpleStandalone", 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PergolaBlockPanel));
            this.lv_blocks = new System.Windows.Forms.ListView();
            this.il_LargeIcons = new System.Windows.Forms.ImageList(this.components);
            this.il_SmallIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbtnExplode = new System.Windows.Forms.RadioButton();
            this.rbtnSelect = new System.Windows.Forms.RadioButton();
            this.lb_parameters = new System.Windows.Forms.Label();
            this.cb_parameters = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_blocks
            // 
            this.lv_blocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_blocks.HideSelection = false;
            listViewItem1.Tag = "PergolaMain";
            listViewItem1.ToolTipText = "__PergolaSimpleStandalone";
            this.lv_blocks.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lv_blocks.LargeImageList = this.il_LargeIcons;
            this.lv_blocks.Location = new System.Drawing.Point(0, 60);
            this.lv_blocks.Name = "lv_blocks";
            this.lv_blocks.Size = new System.Drawing.Size(665, 403);
            this.lv_blocks.SmallImageList = this.il_SmallIcons;
            this.lv_blocks.TabIndex = 38;
            this.lv_blocks.UseCompatibleStateImageBehavior = false;
            this.lv_blocks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_blocks_MouseClick);
            this.lv_blocks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_blocks_MouseDoubleClick);
            // 
            // il_LargeIcons
            // 
            this.il_LargeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_LargeIcons.ImageStream")));
            this.il_LargeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.il_LargeIcons.Images.SetKeyName(0, "PergolaSimpleStandalone.png");
            this.il_LargeIcons.Images.SetKeyName(1, "");
            this.il_LargeIcons.Images.SetKeyName(2, "");
            this.il_LargeIcons.Images.SetKeyName(3, "");
            this.il_LargeIcons.Images.SetKeyName(4, "");
            // 
            // il_SmallIcons
            // 
            this.il_SmallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_SmallIcons.ImageStream")));
            this.il_SmallIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.il_SmallIcons.Images.SetKeyName(0, "BB_01.png");
            this.il_SmallIcons.Images.SetKeyName(1, "BB_02.png");
            this.il_SmallIcons.Images.SetKeyName(2, "BB_04.png");
            this.il_SmallIcons.Images.SetKeyName(3, "BB_05.png");
            this.il_SmallIcons.Images.SetKeyName(4, "BB_06.png");
            this.il_SmallIcons.Images.SetKeyName(5, "BB_07.png");
            this.il_SmallIcons.Images.SetKeyName(6, "BB_08.png");
            this.il_SmallIcons.Images.SetKeyName(7, "BB_09.png");
            this.il_SmallIcons.Images.SetKeyName(8, "BB_10.png");
            this.il_SmallIcons.Images.SetKeyName(9, "BB_11.png");
            this.il_SmallIcons.Images.SetKeyName(10, "BB_12.png");
            this.il_SmallIcons.Images.SetKeyName(11, "BB_14.png");
            this.il_SmallIcons.Images.SetKeyName(12, "BB_15.png");
            this.il_SmallIcons.Images.SetKeyName(13, "BB_16.png");
            this.il_SmallIcons.Images.SetKeyName(14, "BB_17.png");
            this.il_SmallIcons.Images.SetKeyName(15, "BB_18.png");
            this.il_SmallIcons.Images.SetKeyName(16, "BB_20.png");
            this.il_SmallIcons.Images.SetKeyName(17, "BB_22.png");
            this.il_SmallIcons.Images.SetKeyName(18, "BB_23.png");
            this.il_SmallIcons.Images.SetKeyName(19, "BB_24.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.pbtnExplode);
            this.panel2.Controls.Add(this.rbtnSelect);
            this.panel2.Controls.Add(this.lb_parameters);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(665, 60);
            this.panel2.TabIndex = 40;
            // 
            // pbtnExplode
            // 
            this.pbtnExplode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtnExplode.Appearance = System.Windows.Forms.Appearance.Button;
            this.pbtnExplode.FlatAppearance.BorderSize = 0;
            this.pbtnExplode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbtnExplode.Image = global::SolraVio.Properties.Resources.Delete_32;
            this.pbtnExplode.Location = new System.Drawing.Point(630, 9);
            this.pbtnExplode.Name = "pbtnExplode";
            this.pbtnExplode.Size = new System.Drawing.Size(32, 32);
            this.pbtnExplode.TabIndex = 1;
            this.pbtnExplode.TabStop = true;
            this.pbtnExplode.UseVisualStyleBackColor = true;
            this.pbtnExplode.Click += new System.EventHandler(this.pbtnExplode_Click);
            // 
            // rbtnSelect
            // 
            this.rbtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnSelect.FlatAppearance.BorderSize = 0;
            this.rbtnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSelect.Image")));
            this.rbtnSelect.Location = new System.Drawing.Point(592, 9);
            this.rbtnSelect.Name = "rbtnSelect";
            this.rbtnSelect.Size = new System.Drawing.Size(32, 32);
            this.rbtnSelect.TabIndex = 0;
            this.rbtnSelect.TabStop = true;
            this.rbtnSelect.UseVisualStyleBackColor = true;
            // 
            // lb_parameters
            // 
            this.lb_parameters.AutoSize = true;
            this.lb_parameters.BackColor = System.Drawing.Color.Transparent;
            this.lb_parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_parameters.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_parameters.Location = new System.Drawing.Point(3, 4);
            this.lb_parameters.Name = "lb_parameters";
            this.lb_parameters.Size = new System.Drawing.Size(146, 20);
            this.lb_parameters.TabIndex = 30;
            this.lb_parameters.Text = "__Pergola blocks";
            // 
            // cb_parameters
            // 
            this.cb_parameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cb_parameters.Location = new System.Drawing.Point(0, 463);
            this.cb_parameters.Name = "cb_parameters";
            this.cb_parameters.Size = new System.Drawing.Size(665, 100);
            this.cb_parameters.TabIndex = 39;
            // 
            // PergolaBlockPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_blocks);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cb_parameters);
            this.Name = "PergolaBlockPanel";
            this.Size = new System.Drawing.Size(665, 563);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
