/*
 * Shows one wind zone result as a row inside a Presentation.Winforms ListBox, which each handler
 * reaches through the third parent up and ignores when that cast fails. OnInitItem takes the zone,
 * registers the row with the list, picks a direction icon and writes the label through
 * ValidateItem. Mouse moves report the row as the list's moused item, and the list uses that to
 * decide whether action buttons show. The trash button starts a timer that widens a red confirm
 * panel to 112 px, and cancel shrinks it back. Confirming removes the row's object from the list,
 * while apply and link clicks raise events carrying the zone.
 */
using Framework3D;
using Framework3D.Static3D;
using SolraVio.Properties;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ListBox = Presentation.Winforms.ListBox;

namespace SolraVio.Forms
{
    public partial class WindZoneItem : UserControl, ListBoxItem
    {
        /// <summary>
        /// Holds the zone shown by this row; OnInitItem replaces it with the initialising item.
        /// </summary>
        public Static3DWindZoneResult WindZone { get; set; }

        /// <summary>
        /// Raised by the apply button with the current zone.
        /// </summary>
        public event Action<Static3DWindZoneResult> OnApply;
        /// <summary>
        /// Raised by both the error icon and the link icon.
        /// </summary>
        public event Action<Static3DWindZoneResult> OnShowLinked;

        /// <summary>
        /// Milliseconds elapsed in the current slide, from 0 up to openingSpeed.
        /// </summary>
        int animationState = 0;
        /// <summary>
        /// Total slide duration in milliseconds, used as the divisor that turns elapsed time into a
        /// width fraction.
        /// </summary>
        const int openingSpeed = 200;

        // Setters
        private bool selected = false;
        private bool checkBoxVisible = false;
        /// <summary>
        /// Chooses the slide direction on each timer tick: true widens the confirm panel, false
        /// narrows it.
        /// </summary>
        private bool opening = true;

        private System.ComponentModel.IContainer components;
        private PictureBox pb_icon;
        private Label lb_name;
        private Label lb_description;
        private Panel p_delete;
        private PictureBox pb_redDelete;
        private PictureBox pb_cancel;
        private Panel p_main;
        private Panel p_functions;
        private PictureBox pb_delete;
        private PictureBox bt_edit;
        private PictureBox bt_apply;
        private CheckBox cb_check;
        private Timer t_animation;
        private PictureBox pb_error;
        private Label lb_selected;
        private Panel p_linked;
        private ToolTip toolTip;

        // Getters
        public bool AllowCheckBoxVisible { get; set; }
        public bool ShowActions
        {
            get => p_functions.Visible;
            set
            {
                // Action buttons may appear only while the confirm panel is fully collapsed, so
                // they never overlap it.
                p_functions.Visible = value && p_delete.Width == 0;
                cb_check.Visible = AllowCheckBoxVisible && (p_functions.Visible || checkBoxVisible);
            }
        }
        public bool Selected
        {
            get => selected;
            set
            {
                this.selected = value;
                if (selected)
                {
                    // A selected row shows a brand-coloured stripe at its left edge and a
                    // control-grey background.
                    lb_selected.BackColor = HN_Utils.GetBrandColor();
                    p_main.BackColor = SystemColors.Control;
                }
                else
                {
                    lb_selected.BackColor = SystemColors.Window;
                    p_main.BackColor = SystemColors.Window;
                }
            }
        }
        public bool Checked
        {
            get => cb_check.Checked;
            set
            {
                // Assigns only when the value differs, so setting the current state is a no-op.
                if (cb_check.Checked != value)
                {
                    cb_check.Checked = value;
                }
            }
        }
        public bool CheckBoxVisible
        {
            get => checkBoxVisible;
            set
            {
                checkBoxVisible = value;
                Point windowsMouse = PointToClient(Control.MousePosition);
                // The half-open bounds test shows the box while the cursor is inside the row even
                // when checkBoxVisible is false; for example, X = Width counts as outside.
                cb_check.Visible = AllowCheckBoxVisible && (checkBoxVisible || (windowsMouse.X >= 0 && windowsMouse.X < Width && windowsMouse.Y >= 0 && windowsMouse.Y < Height));
            }
        }

        public bool BtApplyEnabled { get => bt_apply.Visible; set { bt_apply.Visible = value; } }

        public bool IconVisible
        {
            get => pb_icon.Visible;
            set => pb_icon.Visible = value;
        }

        /// <summary>
        /// Invalidates the children as well, so the link icon repaints at once.
        /// </summary>
        public bool IsLinked { get => p_linked.Visible; set { p_linked.Visible = value; Invalidate(true); } }

        private bool IsItemValid { get; set; }
        #region Constructor
        /// <summary>
        /// Translates tooltips, hooks mouse translation, then hides the apply button, link icon and
        /// direction icon until callers enable them.
        /// </summary>
        public WindZoneItem()
        {
            InitializeComponent();

            H_Translate translation = new H_Translate("FRMW3D");
            Translate(translation);
            TranslationControlEvents.AddMouseTranslationEvent(this);

            this.bt_apply.Visible = false;
            this.p_linked.Visible = false;
            this.pb_icon.Visible= false;

        }
        #endregion

        private void Translate(H_Translate aTranslation)
        {
            this.toolTip.SetToolTip(pb_redDelete, aTranslation.Get(414, "__Confirm delete"));
            this.toolTip.SetToolTip(pb_cancel, aTranslation.Get(415, "__Cancel delete"));
            this.toolTip.SetToolTip(pb_delete, aTranslation.Get(416, "__Delete"));
            this.toolTip.SetToolTip(bt_edit, aTranslation.Get(417, "__Edit"));
            this.toolTip.SetToolTip(bt_apply, aTranslation.Get(418, "__Apply to selected element"));
        }

        /// <summary>
        /// The item is cast without a check, so a non-zone item leaves WindZone null.
        /// </summary>
        public void OnInitItem(object Item)
        {

            WindZone = Item as Static3DWindZoneResult;


            ListBox box = Parent.Parent.Parent as ListBox;
            if (box != null)
            {
                box.OnItemInitialized(this);
            }

            // The template test reads FullName, but the icon choice reads the first character of
            // Name: 'D' gives pressure, 'E' gives suction, and anything else gives the side icon.
            if (HasTemplateZoneName())
            {
                if (WindZone.Name[0] =='D')
                {
                    pb_icon.Image = Resources.windDirectionPressure_32;
                }
                else if (WindZone.Name[0] == 'E')
                {
                    pb_icon.Image = Resources.windDirectionSuction_32;
                }
                else
                {
                    pb_icon.Image = Resources.windDirectionSide32;
                }
            }
            else
            {
                pb_icon.Image = null;
            }


            ValidateItem();
        }

        /// <summary>
        /// Matches a FullName that starts with 1 or 2, then '-', then a letter A to E; "2-C…"
        /// matches, while "3-A…" and "1A…" do not.
        /// </summary>
        private bool HasTemplateZoneName()
        {
            // Count() here is the LINQ count of the string's characters, which guards the three
            // index reads below.
            if (WindZone.FullName.Count() >= 3)
            {
                if (WindZone.FullName[0] == '1' || WindZone.FullName[0] == '2')
                {
                    if (WindZone.FullName[1] == '-')
                    {
                        return (WindZone.FullName[2] == 'A' || WindZone.FullName[2] == 'B' || WindZone.FullName[2] == 'C' || WindZone.FullName[2] == 'D' || WindZone.FullName[2] == 'E');
                    }
                }
            }
            return false;
        }

        public void InvalidateItem()
        {
            IsItemValid = false;
        }

        public void ValidateItem()
        {
            // The force is appended only when its magnitude exceeds 1e-5; "#.##" drops a leading
            // zero, so 0.5 prints as ".5" and 12.5 prints as "12.5".
            lb_name.Text = WindZone.FullName + (Math.Abs(WindZone.Force) > 0.00001 ? " : "+WindZone.Force.ToString("#.##")+" [N/m2]" : "");
            lb_description.Visible = false;

            // Hides the edit, delete and error buttons, which leaves apply as the only action the
            // panel can show.
            bt_edit.Visible = false;
            pb_delete.Visible = false;
            pb_error.Visible = false;
        }

        private void GenericListBox_Load(object sender, EventArgs e)
        {
            Selected = false;
            ShowActions = false;
            // The designer gives the confirm panel 112 px, so collapsing it here starts the row
            // closed; the resize handler then halves the width to 0 for both halves.
            p_delete.Width = 0;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // The bounds are compared against this row's size using the sender's own coordinates,
            // and points on the edges are excluded.
            if (e.X > 0 && e.X < Width && e.Y > 0 && e.Y < Height)
            {
                ListBox box = Parent.Parent.Parent as ListBox;
                if (box != null)
                {
                    box.MousedItem = this;
                }
            }
        }

        private void pb_delete_Click(object sender, EventArgs e)
        {
            // Closes the confirm panel of every sibling row first, so at most one row opens at a
            // time; CloseDelete skips rows that are not fully open.
            foreach (Control control in Parent.Controls)
            {
                ListBoxItem item = control as ListBoxItem;
                if (item != null)
                {
                    item.CloseDelete();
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
            // The timer fires every 10 ms, so 20 ticks reach 200 and stop the timer.
            animationState += t_animation.Interval;
            if (animationState >= openingSpeed)
            {
                animationState = openingSpeed;
                t_animation.Enabled = false;
            }

            // Integer arithmetic truncates: after one tick 112*10/200 gives 5 px, and at 100 ms
            // the width is 56 px in either direction.
            if (opening)
                p_delete.Width = 112 * animationState / openingSpeed;
            else
                p_delete.Width = 112 - 112 * animationState / openingSpeed;

            // Once the panel is fully closed, actions come back only if the list still reports the
            // cursor over this row.
            if (p_delete.Width == 0)
            {
                ListBox box = Parent.Parent.Parent as ListBox;
                if (box != null)
                {
                    ShowActions = box.MousedItem == this;
                }
            }
            Invalidate();
        }

        private void p_delete_Resize(object sender, EventArgs e)
        {
            // Splits the confirm panel evenly between cancel and confirm; an odd width such as 5
            // gives each half 2 px.
            pb_redDelete.Width = pb_cancel.Width = p_delete.Width / 2;
        }

        private void pb_cancel_Click(object sender, EventArgs e)
        {
            CloseDelete();
        }

        public void CloseDelete()
        {
            // Acts only on a fully open, idle panel, so a panel that is mid-slide or already
            // closed is left alone.
            if (p_delete.Width == 112 && !t_animation.Enabled)
            {
                opening = false;
                p_functions.Visible = false;
                animationState = 0;
                t_animation.Enabled = true;
            }
        }

        private void p_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListBox box = Parent.Parent.Parent as ListBox;
                if (box != null)
                {
                    // A left press selects the row in the list and moves focus to the list's
                    // parent.
                    box.SelectItem(this, true, false, false);
                    box.Parent.Focus();
                }
            }
        }

        private void cb_check_CheckedChanged(object sender, EventArgs e)
        {
            ListBox box = Parent.Parent.Parent as ListBox;
            if (box != null)
            {
                // Lets the list recompute checkbox visibility across its rows after any toggle.
                box.UpdateCheckVisibility(false);
            }
        }

        private void bt_apply_Click(object sender, EventArgs e)
        {
            OnApply?.Invoke(WindZone);
        }
        private void bt_edit_Click(object sender, EventArgs e)
        {
            // The main panel's double-click shares this handler, so it takes effect only while the
            // edit button is enabled and visible.
            if (!bt_edit.Enabled || !bt_edit.Visible) { return; }
            // BeginInvoke defers the work until after the current click message has been handled.
            BeginInvoke(new ClickDelegate(safe_bt_edit_Click), new object[] { sender, e });
        }

        private void safe_bt_edit_Click(object sender, EventArgs e)
        {
            // A wind zone has no edit dialog of its own: editing selects it in the owning list.
            ListBox box = Parent.Parent.Parent as ListBox;
            if (box != null)
            {
                box.SelectItem(this, true, false, false);
                box.Parent.Focus();
            }
        }

        private void pb_redDelete_Click(object sender, EventArgs e)
        {
            // The row's index among its siblings is its index in the list's objects.
            ListBox box = Parent.Parent.Parent as ListBox;
            if (box != null)
            {
                ((System.Collections.IList)box.Objects).RemoveAt(Parent.Controls.IndexOf(this));
            }
        }

        private void pb_error_Click(object sender, EventArgs e)
        {
            OnShowLinked?.Invoke(WindZone);
        }

        private void bt_edit_EnabledChanged(object sender, EventArgs e)
        {
            // Each EnabledChanged handler swaps in the grey image when its button is disabled and
            // back to the coloured image when it is enabled.
            if (bt_edit.Enabled)
                bt_edit.Image = Resources.Edit_File_24;
            else
                bt_edit.Image = Resources.Edit_File_g_24;
        }

        private void pb_delete_EnabledChanged(object sender, EventArgs e)
        {
            if (pb_delete.Enabled)
                pb_delete.Image = Resources.Trash_24;
            else
                pb_delete.Image = Resources.Trash_g_24;
        }

        private void bt_apply_EnabledChanged(object sender, EventArgs e)
        {
            if (bt_apply.Enabled)
                bt_apply.Image = Resources.Ok_24;
            else
                bt_apply.Image = Resources.Ok_24_g;
        }

        private void p_linked_Click(object sender, EventArgs e)
        {
            OnShowLinked?.Invoke(WindZone);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Clears the tooltip registrations before the container disposes the tooltip and
                // timer that it owns.
                toolTip.RemoveAll();
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the row at 444 by 40 px, with a 112 px confirm panel docked right and the main
        /// panel filling the rest. Both the timer (10 ms interval) and the tooltip are owned by
        /// components. The error icon and the direction icon occupy the same spot at (32,3).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.lb_name = new Label();
            this.lb_description = new Label();
            this.p_delete = new Panel();
            this.pb_cancel = new PictureBox();
            this.pb_redDelete = new PictureBox();
            this.p_main = new Panel();
            this.p_linked = new Panel();
            this.pb_error = new PictureBox();
            this.cb_check = new CheckBox();
            this.p_functions = new Panel();
            this.bt_apply = new PictureBox();
            this.bt_edit = new PictureBox();
            this.pb_delete = new PictureBox();
            this.pb_icon = new PictureBox();
            this.lb_selected = new Label();
            this.t_animation = new Timer(components);
            this.toolTip = new ToolTip(components);
            this.p_delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_redDelete)).BeginInit();
            this.p_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            this.p_functions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Enabled = false;
            this.lb_name.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lb_name.Location = new Point(83, 3);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new Size(45, 15);
            this.lb_name.TabIndex = 1;
            this.lb_name.Text = "Name";
            this.lb_name.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // lb_description

            this.lb_description.AutoSize = true;
            this.lb_description.Enabled = false;
            this.lb_description.Location = new Point(83, 21);
            this.lb_description.Name = "lb_description";
            this.lb_description.Size = new Size(61, 13);
            this.lb_description.TabIndex = 2;
            this.lb_description.Text = "Main profile";
            this.lb_description.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_delete
            // 
            this.p_delete.BackColor = SystemColors.ControlDark;
            this.p_delete.Controls.Add(this.pb_cancel);
            this.p_delete.Controls.Add(this.pb_redDelete);
            this.p_delete.Dock = DockStyle.Right;
            this.p_delete.Location = new Point(332, 0);
            this.p_delete.Name = "p_delete";
            this.p_delete.Size = new Size(112, 40);
            this.p_delete.TabIndex = 3;
            this.p_delete.Resize += new EventHandler(this.p_delete_Resize);
            // 
            // pb_cancel
            // 
            this.pb_cancel.BackColor = SystemColors.ControlDark;
            this.pb_cancel.Dock = DockStyle.Left;
            this.pb_cancel.Image = ((Image)(Resources.Redo_32));
            this.pb_cancel.Location = new Point(0, 0);
            this.pb_cancel.Name = "pb_cancel";
            this.pb_cancel.Size = new Size(56, 40);
            this.pb_cancel.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_cancel.TabIndex = 1;
            this.pb_cancel.TabStop = false;
            this.pb_cancel.Click += new System.EventHandler(this.pb_cancel_Click);
            this.pb_cancel.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_redDelete
            // 
            this.pb_redDelete.BackColor = Color.Red;
            this.pb_redDelete.Dock = DockStyle.Right;
            this.pb_redDelete.Image = ((Image)(Resources.Trash_32));
            this.pb_redDelete.Location = new Point(56, 0);
            this.pb_redDelete.Name = "pb_redDelete";
            this.pb_redDelete.Size = new Size(56, 40);
            this.pb_redDelete.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_redDelete.TabIndex = 0;
            this.pb_redDelete.TabStop = false;
            this.pb_redDelete.Click += new System.EventHandler(this.pb_redDelete_Click);
            this.pb_redDelete.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_main
            // 
            this.p_main.BackColor = Color.White;
            this.p_main.Controls.Add(this.p_linked);
            this.p_main.Controls.Add(this.pb_error);
            this.p_main.Controls.Add(this.cb_check);
            this.p_main.Controls.Add(this.p_functions);
            this.p_main.Controls.Add(this.pb_icon);
            this.p_main.Controls.Add(this.lb_name);
            this.p_main.Controls.Add(this.lb_description);
            this.p_main.Controls.Add(this.lb_selected);
            this.p_main.Dock = DockStyle.Fill;
            this.p_main.Location = new Point(0, 0);
            this.p_main.Name = "p_main";
            this.p_main.Size = new Size(332, 40);
            this.p_main.TabIndex = 4;
            this.p_main.DoubleClick += new System.EventHandler(this.bt_edit_Click);
            this.p_main.MouseDown += new MouseEventHandler(this.p_main_MouseDown);
            this.p_main.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_linked
            // 
            this.p_linked.BackColor = Color.Transparent;
            this.p_linked.BackgroundImage = ((Image)(Resources.icons8_link_16));
            this.p_linked.Location = new Point(14, 18);
            this.p_linked.MaximumSize = new Size(16, 16);
            this.p_linked.MinimumSize = new Size(16, 16);
            this.p_linked.Name = "p_linked";
            this.p_linked.Size = new Size(16, 16);
            this.p_linked.TabIndex = 7;
            this.p_linked.Click += new EventHandler(this.p_linked_Click);
            // 
            // pb_error
            // 
            this.pb_error.BackColor = Color.Transparent;
            this.pb_error.Image = ((Image)(Resources.Error_32));
            this.pb_error.Location = new Point(32, 3);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new Size(32, 32);
            this.pb_error.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_error.TabIndex = 5;
            this.pb_error.TabStop = false;
            this.pb_error.Click += new EventHandler(this.pb_error_Click);
            // pb_icon
            // 
            this.pb_icon.BackColor = Color.Transparent;
            this.pb_icon.Enabled = false;
            this.pb_icon.Location = new Point(32, 3);
            this.pb_icon.Margin = new Padding(0);
            this.pb_icon.Name = "pb_icon";
            this.pb_icon.Size = new Size(32, 32);
            this.pb_icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_icon.TabIndex = 0;
            this.pb_icon.TabStop = false;
            this.pb_icon.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // cb_check
            // 
            this.cb_check.Location = new Point(14, 3);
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
            this.p_functions.Controls.Add(this.bt_apply);
            this.p_functions.Controls.Add(this.bt_edit);
            this.p_functions.Controls.Add(this.pb_delete);
            this.p_functions.Location = new Point(301, 3);
            this.p_functions.Name = "p_functions";
            this.p_functions.Size = new Size(25, 24);
            this.p_functions.TabIndex = 3;
            this.p_functions.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // bt_apply
            // 
            this.bt_apply.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bt_apply.BackColor = Color.Transparent;
            this.bt_apply.Image = Resources.Ok_24;
            this.bt_apply.Location = new Point(1, 0);
            this.bt_apply.Name = "bt_apply";
            this.bt_apply.Size = new Size(24, 24);
            this.bt_apply.SizeMode = PictureBoxSizeMode.CenterImage;
            this.bt_apply.TabIndex = 4;
            this.bt_apply.TabStop = false;
            this.bt_apply.EnabledChanged += new EventHandler(this.bt_apply_EnabledChanged);
            this.bt_apply.Click += new EventHandler(this.bt_apply_Click);
            this.bt_apply.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // bt_edit
            // 
            this.bt_edit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bt_edit.BackColor = Color.Transparent;
            this.bt_edit.Image = ((Image)(Resources.Edit_File_24));
            this.bt_edit.Location = new Point(-29, 0);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new Size(24, 24);
            this.bt_edit.SizeMode = PictureBoxSizeMode.CenterImage;
            this.bt_edit.TabIndex = 3;
            this.bt_edit.TabStop = false;
            this.bt_edit.EnabledChanged += new EventHandler(this.bt_edit_EnabledChanged);
            this.bt_edit.Click += new EventHandler(this.bt_edit_Click);
            this.bt_edit.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_delete
            // 
            this.pb_delete.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pb_delete.BackColor = Color.Transparent;
            this.pb_delete.Image = ((Image)(Resources.Trash_24));
            this.pb_delete.Location = new Point(-29, 0);
            this.pb_delete.Name = "pb_delete";
            this.pb_delete.Size = new Size(24, 24);
            this.pb_delete.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_delete.TabIndex = 2;
            this.pb_delete.TabStop = false;
            this.pb_delete.EnabledChanged += new EventHandler(this.pb_delete_EnabledChanged);
            this.pb_delete.Click += new System.EventHandler(this.pb_delete_Click);
            this.pb_delete.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            // 
            // lb_selected
            // 
            this.lb_selected.Dock = DockStyle.Left;
            this.lb_selected.Location = new Point(0, 0);
            this.lb_selected.Name = "lb_selected";
            this.lb_selected.Size = new Size(8, 40);
            this.lb_selected.TabIndex = 6;
            // 
            // t_animation
            // 
            this.t_animation.Interval = 10;
            this.t_animation.Tick += new EventHandler(this.t_animation_Tick);
            // 
            // WindZoneItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.p_main);
            this.Controls.Add(this.p_delete);
            this.Margin = new Padding(0);
            this.Name = "WindZoneItem";
            this.Size = new Size(444, 40);
            this.Load += new EventHandler(this.GenericListBox_Load);
            this.p_delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_redDelete)).EndInit();
            this.p_main.ResumeLayout(false);
            this.p_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            this.p_functions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bt_apply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
