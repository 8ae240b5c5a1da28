/*
 * Shows a fixed-size dialog with a panel, an OK button and a Cancel button, and sets up the
 * parts-list configuration user control from a native configuration pointer. The constructor runs
 * its steps in order: it builds the layout, then sets up the user control, then replaces the
 * placeholder texts with translated ones. OK saves through the user control before closing. Cancel
 * closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Ccs
{
public partial class Dlg_WF_PartsListConfiguration : Form
{
	public UC_PartsListConfiguration partsListUC;
	private Panel panel;
	private Button btn_OK;
	private Button btn_Cancel;
	private Container components;

	public unsafe Dlg_WF_PartsListConfiguration(H_PartsListInDGConfiguration* partsList)
	{
		this.partsListUC = null;
		try
		{
			this.InitializeComponent();
			this.InitializePartsListConfigUserControl(partsList);
			this.Translate();
		}
		catch
		{
			// If any setup step throws, the half-built form is disposed before the exception is
			// rethrown, so its controls are not left to the finalizer.
			base.Dispose(true);
			throw;
		}
	}

	public void Translate()
	{
		HN_Translation hn_Translation = new HN_Translation("WF_PL_CONF");
		// Each text is looked up by index in the "WF_PL_CONF" group, together with the same
		// underscore-prefixed text that InitializeComponent sets as a placeholder.
		this.Text = hn_Translation.Get(0, "__Parts list configuration");
		this.btn_OK.Text = hn_Translation.Get(7, "__Ok");
		this.btn_Cancel.Text = hn_Translation.Get(8, "__Cancel");
	}

	private void DisposeComponents()
	{
		Container container = this.components;
		if (container != null)
		{
			container.Dispose();
		}
	}

	private void btn_OK_Click(object sender, EventArgs e)
	{
		// Only this path saves, and it does so before closing, so Cancel leaves the configuration
		// unsaved.
		this.partsListUC.SavePartsListConfiguration();
		base.Close();
		base.DialogResult = DialogResult.OK;
	}

	private void btn_Cancel_Click(object sender, EventArgs e)
	{
		base.Close();
		base.DialogResult = DialogResult.Cancel;
	}

	private void InitializeComponent()
	{
		this.panel = new global::System.Windows.Forms.Panel();
		this.btn_OK = new global::System.Windows.Forms.Button();
		this.btn_Cancel = new global::System.Windows.Forms.Button();
		this.SuspendLayout();
		this.panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.panel.Location = new Point(12, 12);
		this.panel.Name = "panel";
		this.panel.Size = new Size(510, 408);
		this.panel.TabIndex = 0;
		this.btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btn_OK.Location = new Point(366, 426);
		this.btn_OK.Name = "btn_OK";
		this.btn_OK.Size = new Size(75, 23);
		this.btn_OK.TabIndex = 1;
		this.btn_OK.Text = "__Ok";
		this.btn_OK.UseVisualStyleBackColor = true;
		this.btn_OK.Click += this.btn_OK_Click;
		this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btn_Cancel.Location = new Point(447, 426);
		this.btn_Cancel.Name = "btn_Cancel";
		this.btn_Cancel.Size = new Size(75, 23);
		this.btn_Cancel.TabIndex = 2;
		this.btn_Cancel.Text = "__Cancel";
		this.btn_Cancel.UseVisualStyleBackColor = true;
		this.btn_Cancel.Click += this.btn_Cancel_Click;
		Color window = SystemColors.Window;
		this.BackColor = window;
		this.ClientSize = new Size(534, 461);
		base.Controls.Add(this.btn_Cancel);
		base.Controls.Add(this.btn_OK);
		base.Controls.Add(this.panel);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		this.MinimumSize = new Size(550, 500);
		base.Name = "Dlg_WF_PartsListConfiguration";
		this.Text = "__Parts List Configuration";
		this.ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.DisposeComponents();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
