/*
 * A supplier picker control that edits an HN_Address it owns. The prefix combo and the sub-code
 * box write into the address when validated. The shared validation path then pushes the address to
 * its object and shows the description looked up by the address code. On demand the control embeds
 * itself into a host panel, takes its icons from the manager and its captions from translation
 * tables, and defers Select clicks through BeginInvoke.
 */
namespace Ccs {

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;

	using MelneRen;
	// The functions that these files call GlobalFunctions stand in Module1.
	using GlobalFunctions = global::Module1;

	public partial class Dlg_WU_SupplierSelection : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor {
		/// <summary>
		/// This is raised to 1 only while InitCtrlsFromObject fills the controls from the address.
		/// It is reset to 0 before the default-prefix step runs.
		/// </summary>
		private int m_bDeactivateSelectedIndexChanged;
		/// <summary>
		/// This address is owned by the control and disposed in Dispose. Both Validated handlers
		/// dereference it without a null check, so it must be assigned before the user can edit.
		/// </summary>
		private HN_Address m_pSupplierAddress;
		private HN_Manager m_pManager;
		private bool m_bEvent;
		/// <summary>
		/// When true, InsertFormInPanel keeps this control's own size instead of copying the host
		/// panel's size.
		/// </summary>
		private bool m_bNoOverrideSplitContainerSize;
		private GroupBox GBX_SelectSupplier;
		private Button BTN_Edit;
		private Button BTN_Select;
		private CcsComboBox CMB_Prefix;
		private Label LBL_Supplier;
		private TextBox TXT_Desc;
		private TextBox TXT_SubCode;
		private IContainer components;
		private ToolTip toolTip1;
		private Panel m_psplitContainer;

		/// <summary>
		/// Only the disposing path releases the components and the owned address. The finalizer
		/// path calls only DisposeNotifierTracer before base disposal.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					IContainer icontainer = this.components;
					if (icontainer != null) {
						icontainer.Dispose();
					}
					HN_Address pSupplierAddress = this.m_pSupplierAddress;
					if (pSupplierAddress != null) {
						pSupplierAddress.Dispose();
						this.m_pSupplierAddress = null;
					}
					DisposeNotifierTracer();
				} finally {
					base.Dispose(true);
				}
            } else {
				try {
					DisposeNotifierTracer();
				} finally {
					base.Dispose(false);
				}
            }
        }
		private void DisposeNotifierTracer() {
		}
		public HN_Address SupplierAddress {
			get {
				return this.m_pSupplierAddress;
			}
		}
		public virtual void SaveControlsToObjects() {
		}
		public virtual void InitControlsFromObject() {
			Invalidate();
		}
		public virtual void EnabledDisabledControls(bool aEnabled) {
			GlobalFunctions.EnabledDisabledControlsForm(Controls, aEnabled);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// This control becomes the host panel's only child: existing children are removed without
		/// being disposed, the panel size is copied unless NoOverrideSplitContainerSize is set, and
		/// the control is then docked to fill. Nothing happens when no host panel is assigned.
		/// </summary>
		public virtual void InsertFormInPanel() {
			Panel psplitContainer = this.m_psplitContainer;
			if (psplitContainer != null) {
				psplitContainer.Controls.Clear();
				this.m_psplitContainer.Controls.Add(this);
				if (! this.m_bNoOverrideSplitContainerSize) {
					Size size = this.m_psplitContainer.Size;
					Size = size;
				}
				Dock = DockStyle.Fill;
			}
		}
		public virtual bool CheckValidityOfDialogInputData() {
			return true;
		}
		public virtual void SaveBackupState(PermanentDataTabControl.BackupState state) {
		}
		bool Event {
			get {
				return this.m_bEvent;
			}
			set {
				this.m_bEvent = value;
			}
		}
		bool NoOverrideSplitContainerSize {
			get {
				return this.m_bNoOverrideSplitContainerSize;
			}
			set {
				this.m_bNoOverrideSplitContainerSize = value;
			}
		}
		Panel SpliterContainer {
			get {
				return this.m_psplitContainer;
			}
			set {
				this.m_psplitContainer = value;
			}
		}
		HN_Manager Manager {
			get {
				return this.m_pManager;
			}
			set {
				this.m_pManager = value;
			}
		}
		void BTN_Edit_DoClick() {
		}
		void BTN_Edit_Click(object sender, EventArgs e) {
		}
		/// <summary>
		/// BeginInvoke queues the select action on the UI message loop, so it runs after the click
		/// event has finished.
		/// </summary>
		private void BTN_Select_Click(object sender, EventArgs e) {
			MFCallBack cc = new MFCallBack(this.BTN_Select_DoClick);
			BeginInvoke(cc);
		}
		void CMB_Prefix_Validated(object sender, EventArgs e) {
			// This requires a selected item, since SelectedItem is null otherwise.
			this.m_pSupplierAddress.Prefix = CMB_Prefix.SelectedItem.ToString();
			SupplierAddressValidated();
		}
		void TXT_SubCode_TextChanged(object sender, EventArgs e) {
			// While the box is disabled, the Edit button state is left unchanged. While enabled,
			// Edit is enabled exactly when the text is non-empty: "" disables it and "A1" enables
			// it.
			if (! (sender as TextBox).Enabled) {
				GC.KeepAlive(this);
			} else {
				bool hasSubCode = true;
				if ((sender as TextBox).Text == "") {
					hasSubCode = false;
				}
				BTN_Edit.Enabled = hasSubCode;
				GC.KeepAlive(this);
			}
		}
		void TXT_SubCode_Validated(object sender, EventArgs e) {
			this.m_pSupplierAddress.SubCode = TXT_SubCode.Text;
			SupplierAddressValidated();
		}
		/// <summary>
		/// Nothing happens when no address is set. Assigning TXT_SubCode.Text raises TextChanged,
		/// so the Edit button follows the loaded sub code. If the application is virtual and the
		/// sub code is empty, the combo is moved to the partner type of "K", and the change handler
		/// is called directly with null arguments.
		/// </summary>
		unsafe void InitCtrlsFromObject() {
			string strDefaultState = "K";
			if (this.m_pSupplierAddress != null) {
				this.m_bDeactivateSelectedIndexChanged = 1;
				GlobalFunctions.PopulateComboBoxWithPartnerPrefix(CMB_Prefix, false);
				GlobalFunctions.SelectComboBoxItemByID(CMB_Prefix, GlobalFunctions.PartnerType(this.m_pSupplierAddress.Prefix));
				TXT_SubCode.Text = this.m_pSupplierAddress.SubCode;
				TXT_Desc.Text = this.m_pSupplierAddress.Description;
				this.m_bDeactivateSelectedIndexChanged = 0;
				if (GlobalFunctions.IsVirtual(GlobalFunctions.GetApplication()) != 0 && this.m_pSupplierAddress.SubCode.Length == 0) {
					GlobalFunctions.SelectComboBoxItemByID(CMB_Prefix, GlobalFunctions.PartnerType(strDefaultState));
					CMB_Prefix_SelectedIndexChanged(null, null);
				}
			}
		}
		/// <summary>
		/// This is the shared tail of both Validated handlers. The address is written to its object
		/// first, then the description is looked up by the address code and stored both in the
		/// address and in the disabled TXT_Desc.
		/// </summary>
		void SupplierAddressValidated() {
			this.m_pSupplierAddress.WritePropertyToCCSObject();
			string desc = GetAddressDesc(this.m_pSupplierAddress.Code);
			this.m_pSupplierAddress.Description = desc;
			TXT_Desc.Text = desc;
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Manager must be set, because icons 37 and 22 are read from its 22x20 icon list.
		/// </summary>
		protected void SetIcons() {
			HN_Translation pTranslation = new HN_Translation("WU_SUPP");
			BTN_Select.Image = Manager.IconList22x20[37];
			toolTip1.SetToolTip(BTN_Select, pTranslation.Get(1, "__Select"));
			BTN_Edit.Image = Manager.IconList22x20[22];
			toolTip1.SetToolTip(BTN_Edit, pTranslation.Get(3, "__Edit"));
			(pTranslation as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}
		protected void Translate() {
			HN_Translation pTranslation = new HN_Translation("WU_SUPP");
			pTranslation.Translate(LBL_Supplier, 1, "__Supplier:");
			pTranslation.Translate(GBX_SelectSupplier, 1, "__Supplier");
			(pTranslation as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}
		/// <summary>
		/// LBL_Supplier and BTN_Edit start hidden, BTN_Edit also starts disabled, and TXT_Desc is
		/// disabled so it only displays. The control size is bounded between 308x88 and 400x200.
		/// </summary>
		void InitializeComponent() {
			components = new Container();
			LBL_Supplier = new Label();
			CMB_Prefix = new CcsComboBox();
			TXT_SubCode = new TextBox();
			TXT_Desc = new TextBox();
			BTN_Select = new Button();
			BTN_Edit = new Button();
			GBX_SelectSupplier = new GroupBox();
			toolTip1 = new ToolTip(components);
			SuspendLayout();

			#region LBL_Supplier

			LBL_Supplier.BackColor = Color.Transparent;
			LBL_Supplier.ForeColor = SystemColors.WindowText;
			LBL_Supplier.Location = new Point(22, 33);
			LBL_Supplier.Name = "LBL_Supplier";
			LBL_Supplier.Size = new Size(123, 15);
			LBL_Supplier.TabIndex = 14;
			LBL_Supplier.Text = "Supplier:";
			LBL_Supplier.Visible = false;

			#endregion

			#region CMB_Prefix

			CMB_Prefix.AutoSizeDropDown = true;
			CMB_Prefix.DisabledBackColor = SystemColors.Window;
			CMB_Prefix.DisabledForeColor = SystemColors.WindowText;
			CMB_Prefix.DisplayMember = "Text";
			CMB_Prefix.DrawMode = DrawMode.OwnerDrawFixed;
			CMB_Prefix.DropDownHeight = 200;
			CMB_Prefix.DropDownStyle = ComboBoxStyle.DropDownList;
			CMB_Prefix.FlatStyle = FlatStyle.Popup;
			CMB_Prefix.FocusHighlightColor = SystemColors.Window;
			CMB_Prefix.ForeColor = SystemColors.WindowText;
			CMB_Prefix.FormattingEnabled = true;
			CMB_Prefix.IntegralHeight = false;
			CMB_Prefix.IsStandalone = false;
			CMB_Prefix.ItemHeight = 15;
			CMB_Prefix.Location = new Point(20, 30);
			CMB_Prefix.MaxDropDownItems = 60;
			CMB_Prefix.Name = "CMB_Prefix";
			CMB_Prefix.Size = new Size(100, 21);
			CMB_Prefix.TabIndex = 17;
			CMB_Prefix.SelectedIndexChanged += CMB_Prefix_SelectedIndexChanged;
			CMB_Prefix.Validated += CMB_Prefix_Validated;

			#endregion

			#region TXT_SubCode

			TXT_SubCode.BackColor = SystemColors.Window;
			TXT_SubCode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			TXT_SubCode.ForeColor = SystemColors.WindowText;
			TXT_SubCode.Location = new Point(126, 30);
			TXT_SubCode.MaxLength = 50;
			TXT_SubCode.MinimumSize = new Size(4, 20);
			TXT_SubCode.Name = "TXT_SubCode";
			TXT_SubCode.Size = new Size(144, 20);
			TXT_SubCode.TabIndex = 18;
			TXT_SubCode.WordWrap = false;
			TXT_SubCode.TextChanged += TXT_SubCode_TextChanged;
			TXT_SubCode.Validated += TXT_SubCode_Validated;

			#endregion

			#region TXT_Desc

			TXT_Desc.AcceptsReturn = true;
			TXT_Desc.BackColor = SystemColors.Window;
			TXT_Desc.Enabled = false;
			TXT_Desc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			TXT_Desc.ForeColor = SystemColors.WindowText;
			TXT_Desc.Location = new Point(20, 56);
			TXT_Desc.MinimumSize = new Size(4, 20);
			TXT_Desc.Multiline = true;
			TXT_Desc.Name = "TXT_Desc";
			TXT_Desc.Size = new Size(277, 68);
			TXT_Desc.TabIndex = 19;
			TXT_Desc.WordWrap = false;

			#endregion

			#region BTN_Select

			BTN_Select.AccessibleRole = AccessibleRole.PushButton;
			BTN_Select.BackColor = Color.Transparent;
			BTN_Select.Location = new Point(276, 30);
			BTN_Select.Name = "BTN_Select";
			BTN_Select.Size = new Size(20, 20);
			BTN_Select.TabIndex = 15;
			BTN_Select.TabStop = false;
			BTN_Select.UseVisualStyleBackColor = false;
			BTN_Select.Click += BTN_Select_Click;

			#endregion

			#region BTN_Edit

			BTN_Edit.AccessibleRole = AccessibleRole.PushButton;
			BTN_Edit.Enabled = false;
			BTN_Edit.Location = new Point(161, 29);
			BTN_Edit.Name = "BTN_Edit";
			BTN_Edit.Size = new Size(20, 20);
			BTN_Edit.TabIndex = 16;
			BTN_Edit.TabStop = false;
			BTN_Edit.Visible = false;
			BTN_Edit.Click += BTN_Edit_Click;

			#endregion

			#region GBX_SelectSupplier

			GBX_SelectSupplier.Location = new Point(1, 3);
			GBX_SelectSupplier.Name = "GBX_SelectSupplier";
			GBX_SelectSupplier.Size = new Size(318, 144);
			GBX_SelectSupplier.TabIndex = 53;
			GBX_SelectSupplier.TabStop = false;
			GBX_SelectSupplier.Text = "__Supplier";
			GBX_SelectSupplier.Click += GBX_SelectSupplier_Click;

			#endregion

			#region Dlg_WU_SupplierSelection

			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			Controls.Add(CMB_Prefix);
			Controls.Add(TXT_SubCode);
			Controls.Add(TXT_Desc);
			Controls.Add(BTN_Select);
			Controls.Add(LBL_Supplier);
			Controls.Add(BTN_Edit);
			Controls.Add(GBX_SelectSupplier);
			ForeColor = SystemColors.WindowText;
			MaximumSize = new Size(400, 200);
			MinimumSize = new Size(308, 88);
			Name = "Dlg_WU_SupplierSelection";
			Size = new Size(321, 149);
			ResumeLayout(false);
			PerformLayout();

			#endregion
		}
		void GBX_SelectSupplier_Click(object sender, EventArgs e) {
		}
    }
}
