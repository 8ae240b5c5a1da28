/*
 * Edits a set of dimension configurations held through unmanaged pointers, writing each change
 * into the live set the moment a control changes. Choosing a target in cboTarget sets
 * ActiveConfiguration, which calls updateUI and then resets ActiveDimGroup to 2, which calls
 * updateUIGroup. The handlers then reach the target's list through pmb and one slot of it through
 * plz. Most handlers skip their write while m_bIsInitializing is true, so controls set from code
 * while that flag is up do not write back. Cancel passes the live and temporary sets to mch and
 * sets Cancelled, while OK only closes the form.
 */
using Kernel.dotnet;
using MelneRen;
using Kernel.dotnet.Setting;
using Kernel.dotnet.Translation;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ccs
{
	public partial class Dlg_WF_DynDimConfiguration : Form
	{
		/// <summary>
		/// Passed to plc with the state of cbUseUserConfig and not read anywhere else here.
		/// </summary>
		private unsafe H_Construction* m_pConstruction;

		/// <summary>
		/// The set every handler writes into and the pointer the Configuration property returns, so
		/// edits land here at once rather than on OK.
		/// </summary>
		private unsafe H_DimConfigurations* m_DimmConfigurations;

		/// <summary>
		/// Read only when Cancel is clicked, where it goes to mch together with
		/// m_DimmConfigurations.
		/// </summary>
		private unsafe H_DimConfigurations* m_DimmTmpConfigurations;

		private CcsComboBox cboTarget;

		private Panel panelEx1;

		private GroupBox grpArow;

		private Button btnArrowLine;

		private Label lblDimBlockASize;

		private Button btnArrowCircle;

		private TextBox txtArowSize;

		private Button btnArrowArrow;

		private Button btnCancel;

		private Button btnOK;

		private GroupBox grpDimBlock;

		private CheckBox cbProjectionActivated;

		private CheckBox cbAngleActivated;

		private CheckBox cbGetUserConfig;

		private Label lblColor;

		private CcsComboBox cboColor;

		private CheckBox cbAxisActivated;

		private CheckBox cbTotalActivated;

		private CheckBox cbOffsetActivated;

		private Label lblDStep;

		private TextBox txtTxtDimBlockDStep;

		private CheckBox cbDimBlockActivated;

		private CcsComboBox cboDimBlock;

		private GroupBox grpTarget;

		private CheckBox cbActiveJoined;

		private CheckBox cbActiveAux;

		private Label lblTxtHeight;

		private TextBox txtTxtHeight;

		private CheckBox cbActiveRoot;

		private CheckBox cbActiveEdge;

		private CheckBox cbActiveLight;

		private CheckBox cbActiveControl;

		private CheckBox cbActiveAllOver;

		private CheckBox cbActiveTarget;

		private Label label1;

		private Label label4;

		private Label label3;

		private Label label2;

		private Label label5;

		private TextBox txtTxtTotalBlockDStep;

		private CheckBox cbUseUserConfig;

		private TextBox txtTxtProjectionBlockDStep;

		private TextBox txtTxtAngleBlockDStep;

		private TextBox txtTxtAxisBlockDStep;

		private TextBox textBox3;

		private TextBox textBox2;

		private TextBox textBox4;

		private CheckBox checkBox1;

		private TextBox textBox1;

		private Button btnLdUser;

		private RadioButton rbCircle;

		private RadioButton rbArrow;

		private RadioButton rbLine;

		private Panel panel1;

		private ToolTip toolTip1;

		/// <summary>
		/// Equal to cboTarget.SelectedIndex, and used by each handler as the second argument of
		/// pmb.
		/// </summary>
		private int m_iActiveConfiguration;

		/// <summary>
		/// Set to the cboDimBlock index plus 2, and handlers address slot ActiveDimGroup - 1, which
		/// is the combo index plus 1. For example, the first entry gives group 2 and slot 1, the
		/// same slot that cbActiveAllOver writes.
		/// </summary>
		private int m_iActiveDimGroup;

		private bool m_bLoadUserConfig;

		/// <summary>
		/// Filled by Translate with translated names that are also the cboColor items.
		/// mapColorTxtToInt compares the combo text against these exact strings.
		/// </summary>
		private string m_sColBlack;

		private string m_sColGreyBlue;

		private string m_sColRed;

		private string m_sColWhite;

		private string m_sColLightWhite;

		/// <summary>
		/// While true, the check box, colour and text handlers below leave the configuration
		/// untouched.
		/// </summary>
		private bool m_bIsInitializing;

		/// <summary>
		/// Set to true by Cancel_Click; OK never touches it, so it stays false unless Cancel was
		/// used.
		/// </summary>
		private bool m_bCanceled;

		public bool LoadUserConfig
		{
			get
			{
				return this.m_bLoadUserConfig;
			}
			set
			{
				this.m_bLoadUserConfig = value;
			}
		}

		private bool IsInitializing
		{
			get
			{
				return this.m_bIsInitializing;
			}
			set
			{
				this.m_bIsInitializing = value;
			}
		}

		public bool Cancelled
		{
			get
			{
				return this.m_bCanceled;
			}
			set
			{
				this.m_bCanceled = value;
			}
		}

		private int ActiveConfiguration
		{
			get
			{
				return this.m_iActiveConfiguration;
			}
			set
			{
				this.m_iActiveConfiguration = value;
				this.updateUI(value);
				// Every target change resets the group to 2 and runs the ActiveDimGroup setter,
				// which calls updateUIGroup. The setter does not change cboDimBlock's own
				// selection.
				this.ActiveDimGroup = 2;
			}
		}

		private int ActiveDimGroup
		{
			get
			{
				return this.m_iActiveDimGroup;
			}
			set
			{
				this.m_iActiveDimGroup = value;
				this.updateUIGroup(value);
			}
		}

		/// <summary>
		/// Hands out the same pointer the handlers write into.
		/// </summary>
		public unsafe H_DimConfigurations* Configuration
		{
			get
			{
				return this.m_DimmConfigurations;
			}
		}

		/// <summary>
		/// DisposeComponents runs only when disposing is true. base.Dispose sits in finally, so it
		/// still runs if that call throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					this.DisposeComponents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Nothing is stored while typing; the arrow size is parsed and written only when focus
		/// leaves the box.
		/// </summary>
		private void txtArowSize_TextChanged(object sender, EventArgs e)
		{
		}

		private void cbGetUserConfig_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Slot 0 of the active target takes this check box. The other cbActive handlers use slots
		/// 1 to 7 in the same order as the cboDimBlock entries: Allover, Controll, Light,
		/// Edgewidth, Root, Joined, Auxiliary.
		/// </summary>
		private unsafe void cbActiveTarget_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 0), this.cbActiveTarget.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbActiveAllOver_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 1), this.cbActiveAllOver.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbActiveControl_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 2), this.cbActiveControl.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbActiveLight_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 3), this.cbActiveLight.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbActiveEdge_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 4), this.cbActiveEdge.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbActiveRoot_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 5), this.cbActiveRoot.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbActiveJoined_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 6), this.cbActiveJoined.Checked);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// plc runs on every toggle, even while initializing. The reload below runs only when not
		/// initializing and the box is being checked, and unchecking does nothing further.
		/// </summary>
		private unsafe void cbUseUserConfig_CheckedChanged(object sender, EventArgs e)
		{
			Module1.plc(this.m_pConstruction, this.cbUseUserConfig.Checked);
			if (!this.m_bIsInitializing & this.cbUseUserConfig.Checked)
			{
				// The result of the krj, kwp, mci chain goes to mch with the live set, and then
				// the pointer overload of updateUI is called.
				Module1.mch(this.m_DimmConfigurations, Module1.mci(Module1.kwp(Module1.krj())));
				this.updateUI(this.m_DimmConfigurations);
			}
		}

		private unsafe void cbActiveAux_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 7), this.cbActiveAux.Checked);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// As with arrow size, the text height is written only by the Leave handler.
		/// </summary>
		private void txtTxtHeight_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtTxtDimBlockDStep_TextChanged(object sender, EventArgs e)
		{
		}

		private unsafe void cboColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				H_DimConfigurationDBList* m_pDBList = Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration);
				// The same colour code goes to three setters (plb, pla, pkz) on one slot. For
				// example, the Light entry (combo index 2) gives group 4 and slot 3, and picking
				// the red name writes 9 three times. Text that matches no stored name writes 0.
				Module1.plb(Module1.plz(m_pDBList, (uint)(this.ActiveDimGroup - 1)), this.mapColorTxtToInt(this.cboColor.Text));
				Module1.pla(Module1.plz(m_pDBList, (uint)(this.ActiveDimGroup - 1)), this.mapColorTxtToInt(this.cboColor.Text));
				Module1.pkz(Module1.plz(m_pDBList, (uint)(this.ActiveDimGroup - 1)), this.mapColorTxtToInt(this.cboColor.Text));
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbDimBlockActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bIsInitializing)
			{
				// Writes slot 0, the same slot as cbActiveTarget, whichever group is shown.
				Module1.pld(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 0), this.cbDimBlockActivated.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbOffsetActivated_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only when ActiveDimGroup is 3, which is the second cboDimBlock entry, and then
			// writes slot 2. Toggling the box under any other group stores nothing. The total,
			// axis, angle and projection handlers use the same gate and slot.
			if (this.ActiveDimGroup == 3 & !this.m_bIsInitializing)
			{
				Module1.pky(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 2), this.cbOffsetActivated.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbTotalActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ActiveDimGroup == 3 & !this.m_bIsInitializing)
			{
				Module1.pkx(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 2), this.cbTotalActivated.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbAxisActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ActiveDimGroup == 3 & !this.m_bIsInitializing)
			{
				Module1.pkw(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 2), this.cbAxisActivated.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbAngleActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ActiveDimGroup == 3 & !this.m_bIsInitializing)
			{
				Module1.pkv(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 2), this.cbAngleActivated.Checked);
			}
			GC.KeepAlive(this);
		}

		private unsafe void cbProjectionActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ActiveDimGroup == 3 & !this.m_bIsInitializing)
			{
				Module1.pku(Module1.plz(Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration), 2), this.cbProjectionActivated.Checked);
			}
			GC.KeepAlive(this);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		private void txtTxtDimBlockDStep_Leave(object sender, EventArgs e)
		{
		}

		private unsafe void txtTxtHeight_Leave(object sender, EventArgs e)
		{
			double dTextHeight;
			if (!this.m_bIsInitializing && double.TryParse(this.txtTxtHeight.Text, out dTextHeight))
			{
				H_DimConfigurationDBList* m_pDBList = Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration);
				// Text height applies to every slot of the active target, not only the shown
				// group. slotNumber runs 1..8, so slots 0..7 are written. Text that does not parse as a
				// double is ignored and leaves the stored values unchanged.
				int slotNumber = 1;
				do
				{
					Module1.pkt(Module1.plz(m_pDBList, (uint)(slotNumber - 1)), dTextHeight);
					slotNumber = checked(slotNumber + 1);
				}
				while (slotNumber < 9);
			}
			GC.KeepAlive(this);
		}

		private unsafe void txtArowSize_Leave(object sender, EventArgs e)
		{
			double dArrowSize;
			if (!this.m_bIsInitializing && double.TryParse(this.txtArowSize.Text, out dArrowSize))
			{
				H_DimConfigurationDBList* m_pDBList = Module1.pmb(this.m_DimmConfigurations, this.ActiveConfiguration);
				// Follows the text height handler: slots 0 through 7 of the active target receive
				// the parsed value through pks, and text that does not parse is ignored.
				int slotNumber = 1;
				do
				{
					Module1.pks(Module1.plz(m_pDBList, (uint)(slotNumber - 1)), dArrowSize);
					slotNumber = checked(slotNumber + 1);
				}
				while (slotNumber < 9);
			}
			GC.KeepAlive(this);
		}

		private void txtTxtTotalBlockDStep_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtTxtTotalBlockDStep_Leave(object sender, EventArgs e)
		{
		}

		private void txtTxtAxisBlockDStep_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtTxtAxisBlockDStep_Leave(object sender, EventArgs e)
		{
		}

		private void txtTxtAngleBlockDStep_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtTxtAngleBlockDStep_Leave(object sender, EventArgs e)
		{
		}

		private void txtTxtProjectionBlockDStep_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtTxtProjectionBlockDStep_Leave(object sender, EventArgs e)
		{
		}

		private unsafe void btnLdUser_Click(object sender, EventArgs e)
		{
			// Runs the same reload as checking cbUseUserConfig, but without the m_bIsInitializing
			// check and without calling plc.
			Module1.mch(this.m_DimmConfigurations, Module1.mci(Module1.kwp(Module1.krj())));
			this.updateUI(this.m_DimmConfigurations);
		}

		private void OnClickRbArrow(object sender, EventArgs e)
		{
			// Each radio button's click forwards to the matching arrow handler, passing the radio
			// button as sender.
			this.btnArrowArrow_CheckedChanged(sender, e);
		}

		private void OnClickRbCircle(object sender, EventArgs e)
		{
			this.btnArrowCircle_CheckedChanged(sender, e);
		}

		private void OnClickRbLine(object sender, EventArgs e)
		{
			this.btnArrowLine_CheckedChanged(sender, e);
		}
	}
}
