// The half of the order window that the order list (Dlg_WU_OrderList) and its own file call: the
// constructor with the order, and the window's place kept between two openings (as the main window
// keeps its own, in the user's application data).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ccs
{
	public partial class Dlg_WF_Order
	{
		private readonly HN_Manager m_pManager;
		private readonly int m_iMode;

		public Dlg_WF_Order(HN_Manager aManager, HN_Order aOrder, int aMode)
		{
			m_pManager = aManager;
			m_Order = aOrder;
			m_iMode = aMode;
			InitializeComponent();
			OpenOrderInPanel();
		}

		/// <summary>
		/// The order is opened for editing and its form fills the window's panel; the order then
		/// knows that its edit comes from this window (its second-level orders are made without
		/// asking when it is saved).
		/// </summary>
		private void OpenOrderInPanel()
		{
			if (m_Order.Edit() != E_DB_ACCESS.EDIT_RECORD)
				return;
			m_Order.SetEditCalledFromWfDialogue(true);
			Control form = (Control)m_Order.LocalForm;
			PNL_Main.Controls.Add(form);
			form.Dock = DockStyle.Fill;
			m_Order.InitControls();
		}

		private string WindowPositionFile()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ccs", GetDialogName() + ".position");
		}

		private void SaveWindowPosition()
		{
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			Directory.CreateDirectory(Path.GetDirectoryName(WindowPositionFile()));
			File.WriteAllText(WindowPositionFile(), string.Join(" ", bounds.X, bounds.Y, bounds.Width, bounds.Height));
		}

		/// <summary>The window opens where it was closed last; the first time, where its designer put it.</summary>
		private void RestoreWindowPosition()
		{
			if (!File.Exists(WindowPositionFile()))
				return;
			string[] values = File.ReadAllText(WindowPositionFile()).Split(' ');
			if (values.Length < 4)
				return;
			StartPosition = FormStartPosition.Manual;
			Bounds = new Rectangle(int.Parse(values[0]), int.Parse(values[1]), int.Parse(values[2]), int.Parse(values[3]));
		}
	}
}
