/*
 * A WinForms user control that offers a palette of parametric building blocks, lets the user pick
 * one to add, and shows an editor for the selected block's segment count or alpha value. Clicking
 * a list item hands a factory-built block to the main form's block edit tool. When the edit tool
 * reports a block as selected, BuildingBlockSelected fills the bottom panel with either a segment
 * combo box or an alpha text box with an OK button. Both editors push an
 * UpdateBuildingBlockParametersCommand onto that tool's command stack. The floor/roof radio
 * buttons keep the main form's floorDimensions flag in sync and redraw the scene when they change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelneRen;
using SolraVio.Properties;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.ParametricBlocks.Commands;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Resources;
using Presentation.Winforms.Translation;
using Translation = Presentation.Winforms.Translation.H_Translate;

namespace SolraVio.Forms
{
    /// <summary>
    /// Holds no block state of its own; the current block comes from BuildingBlockSelected, and
    /// everything else is read from or written to the shared main form.
    /// </summary>
    public class VerandaBlocksExpandablePanel : UserControl
    {
        #region Fields

        /// <summary>
        /// Shared main form; the edit tool, scene, framework and floorDimensions flag are all
        /// reached through it, so it must be set before any handler or UpdateDialog runs.
        /// </summary>
        protected MainForm m_main;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lv_blocks;
        private System.Windows.Forms.ImageList il_LargeIcons;
        private System.Windows.Forms.ImageList il_SmallIcons;
        private System.Windows.Forms.Label lb_parameters;
        private System.Windows.Forms.RadioButton rb_floorDimensions;
        private System.Windows.Forms.RadioButton rb_roofDimensions;
        /// <summary>
        /// Bottom-docked host whose children are rebuilt on every block selection; only one
        /// parameter editor lives here at a time.
        /// </summary>
        private System.Windows.Forms.Panel cb_parameters;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton pbtnExplode;
        private System.Windows.Forms.RadioButton rbtnSelect;
        private System.Windows.Forms.Panel panel3;
        
        #endregion

        #region Properties

        /// <summary>
        /// Returns the Tag of the first selected list item, which InitializeComponent sets to a
        /// block class name such as "PB001", or null when nothing is selected.
        /// </summary>
        public string Selected
        {
            get 
            {
                if (lv_blocks.SelectedItems.Count > 0)
                {
                    return lv_blocks.SelectedItems[0].Tag.ToString();
                }
                return null;
            }
        } 
        #endregion

        #region Constructor
        
        public VerandaBlocksExpandablePanel(MainForm main)
        {
            // Must run before Translate, which indexes the fifteen list items that
            // InitializeComponent creates.
            InitializeComponent();
            Translation aTranslation = new Translation("FRMW3D");
            this.Translate(aTranslation);
            TranslationControlEvents.AddMouseTranslationEvent(this);
            // Set last, so translation and mouse wiring do not depend on the main form.
            m_main = main;
        }

        /// <summary>
        /// Replaces designer texts with translated ones; list items 0 to 14 take consecutive keys
        /// 96 to 110, so adding or reordering items in InitializeComponent means changing these
        /// indices too.
        /// </summary>
        private void Translate(Translation aTranslation)
        {
            this.rb_floorDimensions.Text = aTranslation.Get(this.rb_floorDimensions, 94);
            this.rb_roofDimensions.Text = aTranslation.Get(this.rb_roofDimensions, 95);
            this.cb_parameters.Text = aTranslation.Get(this.cb_parameters, 82);
            this.lb_parameters.Text = aTranslation.Get(this.lb_parameters, 227);
            this.lv_blocks.Items[0].Text = aTranslation.Get(this.lv_blocks.Items[0], 96);
            this.lv_blocks.Items[1].Text = aTranslation.Get(this.lv_blocks.Items[1], 97);
            this.lv_blocks.Items[2].Text = aTranslation.Get(this.lv_blocks.Items[2], 98);
            this.lv_blocks.Items[3].Text = aTranslation.Get(this.lv_blocks.Items[3], 99);
            this.lv_blocks.Items[4].Text = aTranslation.Get(this.lv_blocks.Items[4], 100);
            this.lv_blocks.Items[5].Text = aTranslation.Get(this.lv_blocks.Items[5], 101);
            this.lv_blocks.Items[6].Text = aTranslation.Get(this.lv_blocks.Items[6], 102);
            this.lv_blocks.Items[7].Text = aTranslation.Get(this.lv_blocks.Items[7], 103);
            this.lv_blocks.Items[8].Text = aTranslation.Get(this.lv_blocks.Items[8], 104);
            this.lv_blocks.Items[9].Text = aTranslation.Get(this.lv_blocks.Items[9], 105);
            this.lv_blocks.Items[10].Text = aTranslation.Get(this.lv_blocks.Items[10], 106);
            this.lv_blocks.Items[11].Text = aTranslation.Get(this.lv_blocks.Items[11], 107);
            this.lv_blocks.Items[12].Text = aTranslation.Get(this.lv_blocks.Items[12], 108);
            this.lv_blocks.Items[13].Text = aTranslation.Get(this.lv_blocks.Items[13], 109);
            this.lv_blocks.Items[14].Text = aTranslation.Get(this.lv_blocks.Items[14], 110);
        }

        /// <summary>
        /// Clears the main form reference; every handler and UpdateDialog dereferences m_main, so
        /// none of them may run after this call.
        /// </summary>
        public void hack()
        {
            m_main = null;
        }
        #endregion

        #region Members

        /// <summary>
        /// Calls UpdateDialog; it exists as a separate entry point for first display.
        /// </summary>
        public void InitDialog()
        {
            UpdateDialog();
        }

        /// <summary>
        /// Copies the main form's flag into the radio buttons; if this changes a Checked value, the
        /// CheckedChanged handler runs and deselects the block and redraws the scene.
        /// </summary>
        public void UpdateDialog()
        {
            rb_floorDimensions.Checked = m_main.floorDimensions;
            rb_roofDimensions.Checked = !m_main.floorDimensions;
        }

        private void lv_blocks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void cbSegments_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the parameter editor for the given block: segments take priority, alpha is used
        /// otherwise, and a block with neither leaves the panel empty.
        /// </summary>
        public void BuildingBlockSelected(BuildingBlock block)
        {
            Dictionary<ObjectParameter, object> settings = block.GetParameters();
            //recalculate parameter ranges where relevant
            if (block is IBlock blockWithWalls)
            {
                // Runs before the min/max values are read below, so the offered range reflects the
                // block's current dimensions.
                blockWithWalls.InitDimensions();
                blockWithWalls.ComputeShapeFromW();
            }
            cb_parameters.SuspendLayout();
            // Removes the previous block's editor so that editors do not pile up.
            cb_parameters.Controls.Clear();

            // PB002, PB017 and PB018 skip the segment editor even when they have segments; they
            // reach the alpha branch if they carry an Alpha parameter.
            if (settings.ContainsKey(ObjectParameter.Segments) && !(block is PB002) && !(block is PB017) && !(block is PB018))
            {
                Panel panel = new Panel();
                CcsLabel lbSegments = new CcsLabel();
                CcsComboBox cbSegments = new CcsComboBox();
                panel.SuspendLayout();
                // Paired with the ResumeLayout at the end of the method.
                SuspendLayout();

                // 
                // panel1
                // 
                panel.Controls.Add(lbSegments);
                panel.Controls.Add(cbSegments);
                panel.Dock = DockStyle.Top;
                panel.Location = new System.Drawing.Point(0, 0);
                panel.Name = "panel1";
                panel.Size = new System.Drawing.Size(424, 34);
                panel.TabIndex = 0;
                // 
                // cbSegments
                // 
                cbSegments.AutoSizeDropDown = true;
                cbSegments.DisabledBackColor = System.Drawing.Color.FromArgb(((byte)(251)), ((byte)(252)), ((byte)(248)));
                cbSegments.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
                cbSegments.DisplayMember = "Text";
                cbSegments.DrawMode = DrawMode.OwnerDrawFixed;
                cbSegments.DropDownHeight = 200;
                cbSegments.DropDownStyle = ComboBoxStyle.DropDownList;
                cbSegments.FlatStyle = FlatStyle.Popup;
                cbSegments.FocusHighlightColor = System.Drawing.Color.FromArgb(((byte)(163)), ((byte)(176)), ((byte)(190)));
                cbSegments.FormattingEnabled = true;
                cbSegments.IntegralHeight = false;
                cbSegments.IsStandalone = false;
                cbSegments.ItemHeight = 14;
                cbSegments.Location = new System.Drawing.Point(128, 6);
                cbSegments.MaxDropDownItems = 60;
                cbSegments.Name = "cbSegments";
                cbSegments.Size = new System.Drawing.Size(128, 20);
                cbSegments.TabIndex = 0;
                cbSegments.Tag = block;
                cbSegments.Items.Clear();
                // The +1 makes the loop bound inclusive; for example, min 3 and max 8 give the
                // items 3, 4, 5, 7 and 8.
                int max = (int)block.GetMaxValue(ObjectParameter.Segments) + 1;
                int min = (int)block.GetMinValue(ObjectParameter.Segments);
                for (int i = min; i < max; i++)
                {
                    if (i != 6) // veranda doesn't work for 6 segments (def 475.006)
                    {
                        cbSegments.Items.Add(i);
                    }
                }
                // IndexOf returns -1 when the block's current count is not offered (for example
                // 6), and Math.Max then falls back to the first item. This is set before the
                // handler is attached, so the initial selection issues no command.
                cbSegments.SelectedIndex = Math.Max(cbSegments.Items.IndexOf((int)settings[ObjectParameter.Segments]), 0);
                cbSegments.SelectedIndexChanged += new System.EventHandler(delegate(object sender, EventArgs e)
                {
                    WireframeResourceValidator wireframeResourceValidator = new WireframeResourceValidator();
                    CommandStack blockStack = m_main.blockEditTool.CommandStack;
                    // Items are ints, so their displayed text always parses.
                    int numSegments = Convert.ToInt32(cbSegments.Text);
                    //To block
                    m_main.blockEditTool.DeselectBlock();
                    // Blocks is null when the framework has no block structure; the last argument
                    // is true for every building type except CarPort.
                    UpdateBuildingBlockParametersCommand updateBuildingBlockParametersCommand = new UpdateBuildingBlockParametersCommand(m_main.Framework3D.Structure.Wireframe, m_main.Framework3D.BuildingBlockStructure?.Blocks, block, ObjectParameter.Segments, numSegments, wireframeResourceValidator, m_main.Framework3D.BuildingType != BuildingTypeEnum.CarPort);
                    // The root group is pushed as the wireframe's operation group right before the
                    // command is executed on the edit tool's stack.
                    m_main.Framework3D.Wireframe.PushOperationGroup(m_main.Framework3D.Wireframe.RootGroup);
                    blockStack.Execute(updateBuildingBlockParametersCommand);
                });
                //        
                // lbSegments
                // 
                lbSegments.BackColor = System.Drawing.Color.Transparent;
                lbSegments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
                lbSegments.Location = new System.Drawing.Point(6, 6);
                lbSegments.MinimumSize = new System.Drawing.Size(0, 15);
                lbSegments.Name = "Segments";
                lbSegments.Size = new System.Drawing.Size(114, 23);
                lbSegments.TabIndex = 1;
                lbSegments.Text = "Segments";

                cb_parameters.Controls.Add(panel);
                panel.ResumeLayout();
            }
            else if (settings.ContainsKey(ObjectParameter.Alpha))
            {
                Panel panel = new Panel();
                CcsLabel label = new CcsLabel();
                CcsTextBox tbAlpha = new CcsTextBox();
                VelranexButton applyButton = new VelranexButton();
                panel.SuspendLayout();
                SuspendLayout();
                // 
                // panel1
                // 
                panel.Controls.Add(tbAlpha);
                panel.Controls.Add(label);
                panel.Dock = DockStyle.Top;
                panel.Location = new System.Drawing.Point(0, 0);
                panel.Name = "panel1";
                panel.Size = new System.Drawing.Size(424, 34);
                panel.TabIndex = 0;
                // 
                // label
                // 
                label.BackColor = System.Drawing.Color.Transparent;
                label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
                label.Location = new System.Drawing.Point(6, 6);
                label.MinimumSize = new System.Drawing.Size(0, 15);
                label.Name = "Alpha";
                label.Size = new System.Drawing.Size(114, 23);
                label.TabIndex = 0;
                label.Text = "Alpha";
                // 
                // tbAlpha
                // 
                tbAlpha.AcceptsReturn = true;
                tbAlpha.Border.BackColor = System.Drawing.Color.FromArgb(((byte)(251)), ((byte)(252)), ((byte)(248)));
                tbAlpha.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
                tbAlpha.Border.Class = "TextBoxBorder";
                tbAlpha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
                tbAlpha.Location = new System.Drawing.Point(128, 6);
                tbAlpha.MinimumSize = new System.Drawing.Size(0, 20);
                tbAlpha.Name = "tbAlpha";
                tbAlpha.Size = new System.Drawing.Size(128, 20);
                tbAlpha.TabIndex = 0;
                tbAlpha.WordWrap = false;
                tbAlpha.Text = settings[ObjectParameter.Alpha].ToString();

                // 
                // bt_OK
                // 
                applyButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                applyButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom) | AnchorStyles.Right;
                applyButton.BackColor = System.Drawing.Color.Transparent;
                // The position is computed from the host's current size; with the designer size of
                // 882 by 100 the button lands at (797, 70), and the bottom-right anchor keeps it
                // there on resize.
                applyButton.Location = new System.Drawing.Point(cb_parameters.ClientSize.Width - 85, cb_parameters.ClientSize.Height - 30);
                applyButton.MinimumSize = new System.Drawing.Size(0, 20);
                applyButton.Name = "bt_OK";
                applyButton.Size = new System.Drawing.Size(75, 20);
                applyButton.TabIndex = 0;
                applyButton.Text = "OK";
                applyButton.Tag = tbAlpha;
                // Validates in two steps, parse first and then range, and returns after a message
                // box at the first failure, so the block is changed only by a valid value.
                applyButton.Click += new EventHandler(delegate(object sender, EventArgs e)
                {
                    WireframeResourceValidator wireframeResourceValidator = new WireframeResourceValidator();
                    CommandStack blockStack = m_main.blockEditTool.CommandStack;
                    double numAlpha = 0;
                    try
                    {
                        numAlpha = Convert.ToDouble(tbAlpha.Text);
                    }
                    catch (Exception)
                    {
                        Translation translation = new Translation("FRMW3D");
                        MessageBox.Show(translation.Get(352, "__Value is not a number."),
                            translation.Get(351, "__Edit alpha number"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return;
                    }

                    // Bounds are inclusive; with a range of 10 to 80, 80 is accepted and 80.5 is
                    // rejected.
                    if (numAlpha < (double)block.GetMinValue(ObjectParameter.Alpha) ||
                        numAlpha > (double)block.GetMaxValue(ObjectParameter.Alpha))
                    {
                        Translation translation = new Translation("FRMW3D");
                        MessageBox.Show(translation.Get(353, "__Value should be between @(1) and @(2).",
                            new string[]
                            {
                                ((double)block.GetMinValue(ObjectParameter.Alpha)).ToString(),
                                ((double)block.GetMaxValue(ObjectParameter.Alpha)).ToString()
                            }),
                            translation.Get(351, "__Edit alpha number"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return;
                    }

                    //to block
                    m_main.blockEditTool.DeselectBlock();

                    UpdateBuildingBlockParametersCommand updateBuildingBlockParametersCommand =
                        new UpdateBuildingBlockParametersCommand(
                            m_main.Framework3D.Structure.Wireframe,
                            m_main.Framework3D.BuildingBlockStructure?.Blocks,
                            block, ObjectParameter.Alpha, numAlpha, wireframeResourceValidator,
                            m_main.Framework3D.BuildingType != BuildingTypeEnum.CarPort);

                    m_main.Framework3D.Wireframe.PushOperationGroup(m_main.Framework3D.Wireframe.RootGroup);
                    blockStack.Execute(updateBuildingBlockParametersCommand);
                });

                // The button is added to the host rather than to the inner panel, because its
                // location is relative to the host.
                cb_parameters.Controls.Add(panel);
                cb_parameters.Controls.Add(applyButton);
                panel.ResumeLayout();
            }

            // Layout is resumed once for the host, after whichever editor was added.
            cb_parameters.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Empties the parameter host so that no editor remains for a block that is no longer
        /// selected.
        /// </summary>
        public void BuildingBlockDeselected(BuildingBlock block)
        {
            cb_parameters.SuspendLayout();
            cb_parameters.Controls.Clear();
            cb_parameters.ResumeLayout();
        }
        #endregion

        private void lv_blocks_MouseClick(object sender, MouseEventArgs e)
        {
            // Turns the selected class name into a new block for the edit tool to place. A click
            // that leaves nothing selected passes null, and a type that is not a BuildingBlock
            // yields null through the as cast.
            m_main.blockEditTool.BlockToAdd = ParametricFactory.Instance.CreateClassInstance(Selected) as BuildingBlock;
        }

        private void pbtnExplode_Click(object sender, EventArgs e)
        {
            // The selected block is deleted first, and then the tool is told the change was
            // applied.
            m_main.blockEditTool.DeleteSelectedBlock();
            m_main.blockEditTool.OnApplyed();
        }

        private void rb_roofDimensions_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers fire on a switch; each writes the same flag value, and only the
            // newly checked button's handler refreshes the view.
            m_main.floorDimensions = !rb_roofDimensions.Checked;
            if (rb_roofDimensions.Checked)
            {
                m_main.blockEditTool.DeselectBlock();
                // The cached blocks are invalidated before the dimensions are recomputed and the
                // scene is updated, so the redraw on the 3D panel uses the new dimension mode.
                m_main.Scene.SceneUpdater.InvalidateBlocks();
                m_main.UpdateDimensions();
                m_main.Scene.Update();
                m_main.panel_3D1.Invalidate();
            }
        }

        private void rb_floorDimensions_CheckedChanged(object sender, EventArgs e)
        {
            // This is the mirror of the roof handler; the refresh order is the same: deselect,
            // invalidate blocks, update dimensions, update the scene, repaint.
            m_main.floorDimensions = rb_floorDimensions.Checked;
            if (rb_floorDimensions.Checked)
            {
                m_main.blockEditTool.DeselectBlock();
                m_main.Scene.SceneUpdater.InvalidateBlocks();
                m_main.UpdateDimensions();
               m_main.Scene.Update();
                m_main.panel_3D1.Invalidate();
            }
        }

        private void rbtnSelect_Click(object sender, EventArgs e)
        {
            

        }

        private void pbtnExplode_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void pbtnExplode_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value actually changes, so loading saved
        /// settings can also deselect the block and redraw the scene through m_main.
        /// </summary>
        public void ApplySavedSettingsData()
        {
            rb_floorDimensions.Checked = Settings.Default.FloorDimension;
            rb_roofDimensions.Checked = !Settings.Default.FloorDimension;
        }

        #region Component Designer generated code

        /// <summary>
        /// The components container owns both image lists, so disposing it releases them together
        /// with this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds fifteen list items whose Tags are the class names passed to the factory and whose
        /// image indices point into twenty-image icon lists. Controls are added with the Fill list
        /// first, so the docked top and bottom panels claim their space before the list takes what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Simple shed",
            "Simple shed"}, 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Faceted end", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("L-shape shed negative", 5);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("L-shape shed positive", 6);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("T-shape", 7);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Faceted end symmetrical", 8);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Simple gable", 9);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Shed corner", 10);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Simple hipped", 11);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("L-shape with gable right", 12);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("L-shape with gable left", 13);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("Parametric faceted end symmetrical", 14);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("Parametric faceted end", 15);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("45 deg. asymmetrical left", 18);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("45 deg. asymmetrical right", 19);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerandaBlocksExpandablePanel));
            this.lv_blocks = new System.Windows.Forms.ListView();
            this.il_LargeIcons = new System.Windows.Forms.ImageList(this.components);
            this.il_SmallIcons = new System.Windows.Forms.ImageList(this.components);
            this.lb_parameters = new System.Windows.Forms.Label();
            this.rb_floorDimensions = new System.Windows.Forms.RadioButton();
            this.rb_roofDimensions = new System.Windows.Forms.RadioButton();
            this.cb_parameters = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbtnExplode = new System.Windows.Forms.RadioButton();
            this.rbtnSelect = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_blocks
            // 
            this.lv_blocks.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewItem1.Tag = "PB001";
            listViewItem1.ToolTipText = "Simple shed";
            listViewItem2.Tag = "PB002";
            listViewItem2.ToolTipText = "Faceted end";
            listViewItem3.Tag = "PB007";
            listViewItem3.ToolTipText = "L-shape shed negative";
            listViewItem4.Tag = "PB008";
            listViewItem4.ToolTipText = "L-shape shed positive";
            listViewItem5.Tag = "PB009";
            listViewItem5.ToolTipText = "T-shape";
            listViewItem6.Tag = "PB010";
            listViewItem6.ToolTipText = "Faceted end symmetrical";
            listViewItem7.Tag = "PB011";
            listViewItem7.ToolTipText = "Simple gable";
            listViewItem8.Tag = "PB012";
            listViewItem8.ToolTipText = "Shed corner";
            listViewItem9.Tag = "PB014";
            listViewItem9.ToolTipText = "Simple hipped";
            listViewItem10.Tag = "PB015";
            listViewItem10.ToolTipText = "L-shape with gable right";
            listViewItem11.Tag = "PB016";
            listViewItem11.ToolTipText = "L-shape with gable left";
            listViewItem12.Tag = "PB017";
            listViewItem12.ToolTipText = "Parametric faceted end symmetrical";
            listViewItem13.Tag = "PB018";
            listViewItem13.ToolTipText = "Parametric faceted end";
            listViewItem14.Tag = "PB023";
            listViewItem14.ToolTipText = "45 deg. asymmetrical left";
            listViewItem15.Tag = "PB024";
            listViewItem15.ToolTipText = "45 deg. asymmetrical right";
            this.lv_blocks.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this.lv_blocks.LargeImageList = this.il_LargeIcons;
            this.lv_blocks.Location = new System.Drawing.Point(0, 60);
            this.lv_blocks.Name = "lv_blocks";
            this.lv_blocks.Size = new System.Drawing.Size(882, 463);
            this.lv_blocks.SmallImageList = this.il_SmallIcons;
            this.lv_blocks.TabIndex = 4;
            this.lv_blocks.UseCompatibleStateImageBehavior = false;
            this.lv_blocks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_blocks_MouseClick);
            this.lv_blocks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_blocks_MouseDoubleClick);
            // 
            // il_LargeIcons
            // 
            this.il_LargeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_LargeIcons.ImageStream")));
            this.il_LargeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.il_LargeIcons.Images.SetKeyName(0, "BB_01.png");
            this.il_LargeIcons.Images.SetKeyName(1, "BB_02.png");
            this.il_LargeIcons.Images.SetKeyName(2, "BB_04.png");
            this.il_LargeIcons.Images.SetKeyName(3, "BB_05.png");
            this.il_LargeIcons.Images.SetKeyName(4, "BB_06.png");
            this.il_LargeIcons.Images.SetKeyName(5, "BB_07.png");
            this.il_LargeIcons.Images.SetKeyName(6, "BB_08.png");
            this.il_LargeIcons.Images.SetKeyName(7, "BB_09.png");
            this.il_LargeIcons.Images.SetKeyName(8, "BB_10.png");
            this.il_LargeIcons.Images.SetKeyName(9, "BB_11.png");
            this.il_LargeIcons.Images.SetKeyName(10, "BB_12.png");
            this.il_LargeIcons.Images.SetKeyName(11, "BB_14.png");
            this.il_LargeIcons.Images.SetKeyName(12, "BB_15.png");
            this.il_LargeIcons.Images.SetKeyName(13, "BB_16.png");
            this.il_LargeIcons.Images.SetKeyName(14, "BB_17.png");
            this.il_LargeIcons.Images.SetKeyName(15, "BB_18.png");
            this.il_LargeIcons.Images.SetKeyName(16, "BB_20.png");
            this.il_LargeIcons.Images.SetKeyName(17, "BB_22.png");
            this.il_LargeIcons.Images.SetKeyName(18, "BB_23.png");
            this.il_LargeIcons.Images.SetKeyName(19, "BB_24.png");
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
            // lb_parameters
            // 
            this.lb_parameters.AutoSize = true;
            this.lb_parameters.BackColor = System.Drawing.Color.Transparent;
            this.lb_parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_parameters.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_parameters.Location = new System.Drawing.Point(3, 4);
            this.lb_parameters.Name = "lb_parameters";
            this.lb_parameters.Size = new System.Drawing.Size(82, 20);
            this.lb_parameters.TabIndex = 30;
            this.lb_parameters.Text = "__Blocks";
            // 
            // rb_floorDimensions
            // 
            this.rb_floorDimensions.AutoSize = true;
            this.rb_floorDimensions.Location = new System.Drawing.Point(3, 3);
            this.rb_floorDimensions.Name = "rb_floorDimensions";
            this.rb_floorDimensions.Size = new System.Drawing.Size(103, 17);
            this.rb_floorDimensions.TabIndex = 33;
            this.rb_floorDimensions.TabStop = true;
            this.rb_floorDimensions.Text = "Floor dimensions";
            this.rb_floorDimensions.UseVisualStyleBackColor = true;
            this.rb_floorDimensions.CheckedChanged += new System.EventHandler(this.rb_floorDimensions_CheckedChanged);
            // 
            // rb_roofDimensions
            // 
            this.rb_roofDimensions.AutoSize = true;
            this.rb_roofDimensions.Location = new System.Drawing.Point(3, 26);
            this.rb_roofDimensions.Name = "rb_roofDimensions";
            this.rb_roofDimensions.Size = new System.Drawing.Size(103, 17);
            this.rb_roofDimensions.TabIndex = 34;
            this.rb_roofDimensions.TabStop = true;
            this.rb_roofDimensions.Text = "Roof dimensions";
            this.rb_roofDimensions.UseVisualStyleBackColor = true;
            this.rb_roofDimensions.CheckedChanged += new System.EventHandler(this.rb_roofDimensions_CheckedChanged);
            // 
            // cb_parameters
            // 
            this.cb_parameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cb_parameters.Location = new System.Drawing.Point(0, 575);
            this.cb_parameters.Name = "cb_parameters";
            this.cb_parameters.Size = new System.Drawing.Size(882, 100);
            this.cb_parameters.TabIndex = 35;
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
            this.panel2.Size = new System.Drawing.Size(882, 60);
            this.panel2.TabIndex = 36;
            // 
            // pbtnExplode
            // 
            this.pbtnExplode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtnExplode.Appearance = System.Windows.Forms.Appearance.Button;
            this.pbtnExplode.FlatAppearance.BorderSize = 0;
            this.pbtnExplode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbtnExplode.Image = global::SolraVio.Properties.Resources.Delete_32;
            this.pbtnExplode.Location = new System.Drawing.Point(847, 9);
            this.pbtnExplode.Name = "pbtnExplode";
            this.pbtnExplode.Size = new System.Drawing.Size(32, 32);
            this.pbtnExplode.TabIndex = 1;
            this.pbtnExplode.TabStop = true;
            this.pbtnExplode.UseVisualStyleBackColor = true;
            this.pbtnExplode.Click += new System.EventHandler(this.pbtnExplode_Click);
            this.pbtnExplode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pbtnExplode_KeyDown);
            this.pbtnExplode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pbtnExplode_KeyPress);
            // 
            // rbtnSelect
            // 
            this.rbtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnSelect.FlatAppearance.BorderSize = 0;
            this.rbtnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSelect.Image")));
            this.rbtnSelect.Location = new System.Drawing.Point(809, 9);
            this.rbtnSelect.Name = "rbtnSelect";
            this.rbtnSelect.Size = new System.Drawing.Size(32, 32);
            this.rbtnSelect.TabIndex = 0;
            this.rbtnSelect.TabStop = true;
            this.rbtnSelect.UseVisualStyleBackColor = true;
            this.rbtnSelect.Click += new System.EventHandler(this.rbtnSelect_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rb_floorDimensions);
            this.panel3.Controls.Add(this.rb_roofDimensions);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 523);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(882, 52);
            this.panel3.TabIndex = 37;
            // 
            // VerandaBlocksExpandablePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_blocks);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cb_parameters);
            this.Name = "VerandaBlocksExpandablePanel";
            this.Size = new System.Drawing.Size(882, 675);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
