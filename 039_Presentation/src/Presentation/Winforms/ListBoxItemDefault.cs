/*
 * A list row control that shows an item's text, an optional check box and a hover trash icon that
 * slides open a two-button delete panel. Clicking the icon first collapses any fully open delete
 * panel among the sibling rows. A timer then widens p_delete from 0 to 112 pixels. The cancel
 * button narrows it back, and the red button removes the row's object from the owning list. The
 * owning ListBox is found as the control three levels up, and it is told about hover, selection
 * and check changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms
{
    public class ListBoxItemDefault : UserControl, ListBoxItem
    {
        private IContainer components;
        private Label lb_name;
        private Panel p_delete;
        private PictureBox pb_redDelete;
        private PictureBox pb_cancel;
        private Panel p_main;
        private Panel p_functions;
        private PictureBox pb_delete;
        private CheckBox cb_check;
        private Timer t_animation;

        public bool AllowCheckBoxVisible { get; set; }

        public bool ShowActions
        {
            get { return p_functions.Visible; }
            set
            {
                // The action icon shows only while the delete panel is fully collapsed, so the two
                // never appear together. The check box follows the icon unless CheckBoxVisible
                // keeps it on.
                p_functions.Visible = value && p_delete.Width == 0;
                cb_check.Visible = (AllowCheckBoxVisible && (p_functions.Visible || checkBoxVisible));
            }
        }

        /// <summary>
        /// Milliseconds of animation elapsed, advanced by the timer interval on each tick and
        /// capped at openingSpeed. The opening field chooses whether the delete panel grows or
        /// shrinks.
        /// </summary>
        private int animationState = 0;
        private const int openingSpeed = 200;

        private bool selected = false;
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                 if (selected)
                 {
                     p_main.BackColor = SystemColors.Highlight;
                 }
                 else
                 {
                     p_main.BackColor = SystemColors.Window;
                 }
            }
        }

        private bool opening = true;

        public bool Checked
        {
            get { return cb_check.Checked; }
            set
            {
                if(cb_check.Checked != value)
                {
                    cb_check.Checked = value;
                }
            }
        }

        private bool checkBoxVisible = false;
        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            set
            {
                checkBoxVisible = value;
                
                // When checkBoxVisible is false, the box still shows while the cursor is inside
                // this control's bounds, measured in client coordinates.
                var position = this.PointToClient(Control.MousePosition);
                cb_check.Visible = (AllowCheckBoxVisible && (checkBoxVisible || (position.X >= 0 && position.X < this.Width && position.Y >= 0 && position.Y < this.Height)));
            }
        }

        private bool IsItemValid { get; set; }

        public ListBoxItemDefault()
        {
            InitializeComponent();
        }

        private void GenericListBox_Load(object sender, EventArgs e)
        {
            Selected = false;
            ShowActions = false;

            // The designer gives p_delete its full 112-pixel width, so zeroing it here starts each
            // row with the delete panel collapsed.
            p_delete.Width = 0;
        }

        public void InvalidateItem()
        {
            IsItemValid = false;
        }

        public void ValidateItem()
        {
            IsItemValid = true;
        }

        public void OnInitItem(object Item)
        {
            this.lb_name.Text = Item.ToString();
            this.ValidateItem();
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Reports this row as the hovered one to the owning ListBox. Every child control
            // routes its MouseMove here. When the row does not sit three levels under a ListBox,
            // the cast yields null and nothing happens.
            if (e.X > 0 && e.X < this.Width && e.Y > 0 && e.Y < this.Height)
            {
                ListBox list = this.Parent.Parent.Parent as ListBox;

                if(list != null)
                {
                    list.MousedItem = this;
                }
            }
        }

        private void pb_delete_Click(object sender, EventArgs e)
        {
            // Each sibling row whose delete panel is fully open starts closing before this row's
            // panel starts opening.
            foreach (Control item in this.Parent.Controls)
            {
                ListBoxItem list = item as ListBoxItem;
                if (list != null)
                {
                    list.CloseDelete();
                }
            }


            ShowActions = false;
            opening = true;

            p_functions.Visible = false;
            animationState = 0;
            t_animation.Enabled = true;
        }

        private void t_animation_Tick(object sender, EventArgs e)
        {
            // With a 10 ms interval and openingSpeed 200, the animation takes 20 ticks. Integer
            // math gives 112*100/200 = 56 pixels halfway, and the cap makes the last tick land
            // exactly on 112 when opening or 0 when closing.
            animationState += t_animation.Interval;
            if(animationState >= openingSpeed)
            {
                animationState = openingSpeed;
                t_animation.Enabled = false;
            }
            if(opening)
            {
                p_delete.Width = 112 * animationState / openingSpeed;
            }
            else
            {
                p_delete.Width = 112 - 112 * animationState / openingSpeed;
            }
                
            // Once the panel is collapsed, the action icon returns only if the list still reports
            // this row as hovered.
            if(p_delete.Width == 0)
            {
                ListBox list = this.Parent.Parent.Parent as ListBox;

                if (list != null)
                {
                    ShowActions = list.MousedItem == this;
                }
            }

            this.Invalidate();
        }

        private void p_delete_Resize(object sender, EventArgs e)
        {
            // Splits the panel evenly between the cancel and delete buttons, so each is 56 pixels
            // wide at full width.
            pb_redDelete.Width = pb_cancel.Width = p_delete.Width / 2;
        }

        private void pb_cancel_Click(object sender, EventArgs e)
        {
            CloseDelete();
        }

        public void CloseDelete()
        {
            // Acts only on a fully open panel with no animation running. Calls on collapsed rows,
            // or while an animation is in progress, are ignored.
            if(p_delete.Width == 112 && !t_animation.Enabled)
            {
                opening = false;

                p_functions.Visible = false;
                animationState = 0;
                t_animation.Enabled = true;
            }
        }

        private void pb_redDelete_Click(object sender, EventArgs e)
        {
            ListBox list = this.Parent.Parent.Parent as ListBox;
            // The row's index among its parent's controls is used as the index into the list's
            // Objects, so removal depends on both keeping the same order.
            if(list != null)
            {
                ((IList)list.Objects).RemoveAt(this.Parent.Controls.IndexOf(this));
            }
        }

        private void p_main_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press selects. The second argument is true when multi-selection is off
            // or this row is not yet selected, and whether Control is held is passed as the third.
            // Focus then moves to the ListBox's parent.
            if(e.Button == MouseButtons.Left)
            {
                ListBox list = this.Parent.Parent.Parent as ListBox;
                if(list != null)
                {
                    list.SelectItem(this, list.MultiSelection == false || selected == false || e.Button == MouseButtons.Right, ModifierKeys.HasFlag(Keys.Control));
                    list.Parent.Focus();
                }
            }
        }

        private void cb_check_CheckedChanged(object sender, EventArgs e)
        {
            ListBox list = this.Parent.Parent.Parent as ListBox;
            if (list != null)
            {
                // Any change to the check box asks the owning list to refresh check box
                // visibility.
                list.UpdateCheckVisibility(false);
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
            this.components = new Container();
            this.lb_name = new Label();
            this.p_delete = new Panel();
            this.pb_cancel = new PictureBox();
            this.pb_redDelete = new PictureBox();
            this.p_main = new Panel();
            this.cb_check = new CheckBox();
            this.p_functions = new Panel();
            this.pb_delete = new PictureBox();
            this.t_animation = new Timer(this.components);
            this.p_delete.SuspendLayout();
            ((ISupportInitialize)(this.pb_cancel)).BeginInit();
            ((ISupportInitialize)(this.pb_redDelete)).BeginInit();
            this.p_main.SuspendLayout();
            this.p_functions.SuspendLayout();
            ((ISupportInitialize)(this.pb_delete)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_name
            // 
            this.lb_name.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lb_name.Enabled = false;
            this.lb_name.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lb_name.Location = new Point(24, 3);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new Size(176, 22);
            this.lb_name.TabIndex = 1;
            this.lb_name.Text = "Name";
            this.lb_name.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_delete
            // 
            this.p_delete.BackColor = SystemColors.ControlDark;
            this.p_delete.Controls.Add(this.pb_cancel);
            this.p_delete.Controls.Add(this.pb_redDelete);
            this.p_delete.Dock = DockStyle.Right;
            this.p_delete.Location = new Point(240, 0);
            this.p_delete.Name = "p_delete";
            this.p_delete.Size = new Size(112, 28);
            this.p_delete.TabIndex = 3;
            this.p_delete.Resize += new EventHandler(this.p_delete_Resize);
            // 
            // pb_cancel
            // 
            this.pb_cancel.BackColor = SystemColors.ControlDark;
            this.pb_cancel.Dock = DockStyle.Left;
            this.pb_cancel.Image = global::Presentation.Winforms.Properties.Resources.Redo_32;
            this.pb_cancel.Location = new Point(0, 0);
            this.pb_cancel.Name = "pb_cancel";
            this.pb_cancel.Size = new Size(56, 28);
            this.pb_cancel.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_cancel.TabIndex = 1;
            this.pb_cancel.TabStop = false;
            this.pb_cancel.Click += new EventHandler(this.pb_cancel_Click);
            this.pb_cancel.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_redDelete
            // 
            this.pb_redDelete.BackColor = Color.Red;
            this.pb_redDelete.Dock = DockStyle.Right;
            this.pb_redDelete.Image = global::Presentation.Winforms.Properties.Resources.Trash_32;
            this.pb_redDelete.Location = new Point(56, 0);
            this.pb_redDelete.Name = "pb_redDelete";
            this.pb_redDelete.Size = new Size(56, 28);
            this.pb_redDelete.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_redDelete.TabIndex = 0;
            this.pb_redDelete.TabStop = false;
            this.pb_redDelete.Click += new EventHandler(this.pb_redDelete_Click);
            this.pb_redDelete.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_main
            // 
            this.p_main.BackColor = Color.White;
            this.p_main.Controls.Add(this.cb_check);
            this.p_main.Controls.Add(this.p_functions);
            this.p_main.Controls.Add(this.lb_name);
            this.p_main.Dock = DockStyle.Fill;
            this.p_main.Location = new Point(0, 0);
            this.p_main.Name = "p_main";
            this.p_main.Size = new Size(240, 28);
            this.p_main.TabIndex = 4;
            this.p_main.MouseDown += new MouseEventHandler(this.p_main_MouseDown);
            this.p_main.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // cb_check
            // 
            this.cb_check.Location = new Point(3, 3);
            this.cb_check.Name = "cb_check";
            this.cb_check.Size = new Size(15, 14);
            this.cb_check.TabIndex = 4;
            this.cb_check.UseVisualStyleBackColor = true;
            this.cb_check.CheckedChanged += new EventHandler(this.cb_check_CheckedChanged);
            this.cb_check.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_functions
            // 
            this.p_functions.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.p_functions.Controls.Add(this.pb_delete);
            this.p_functions.Location = new Point(206, 3);
            this.p_functions.Name = "p_functions";
            this.p_functions.Size = new Size(28, 24);
            this.p_functions.TabIndex = 3;
            this.p_functions.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_delete
            // 
            this.pb_delete.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pb_delete.BackColor = Color.Transparent;
            this.pb_delete.Image = global::Presentation.Winforms.Properties.Resources.Trash_24;
            this.pb_delete.Location = new Point(4, 0);
            this.pb_delete.Name = "pb_delete";
            this.pb_delete.Size = new Size(24, 24);
            this.pb_delete.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_delete.TabIndex = 2;
            this.pb_delete.TabStop = false;
            this.pb_delete.Click += new EventHandler(this.pb_delete_Click);
            this.pb_delete.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // t_animation
            // 
            this.t_animation.Interval = 10;
            this.t_animation.Tick += new EventHandler(this.t_animation_Tick);
            // 
            // ListBoxItemDefault
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.p_main);
            this.Controls.Add(this.p_delete);
            this.Margin = new Padding(0);
            this.Name = "ListBoxItemDefault";
            this.Size = new Size(352, 28);
            this.Load += new EventHandler(this.GenericListBox_Load);
            this.p_delete.ResumeLayout(false);
            ((ISupportInitialize)(this.pb_cancel)).EndInit();
            ((ISupportInitialize)(this.pb_redDelete)).EndInit();
            this.p_main.ResumeLayout(false);
            this.p_functions.ResumeLayout(false);
            ((ISupportInitialize)(this.pb_delete)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
