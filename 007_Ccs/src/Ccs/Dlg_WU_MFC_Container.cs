/*
 * Hosts a native dialog inside a WinForms control that sits in the manager's edit panel. A Prepare
 * method creates the native container for the current object's native handle. The first time the
 * control becomes visible, that container is shown with this control's window as parent, and the
 * returned window is then sized to the client area on every size change. ReleaseNativeResources
 * destroys the container and clears the shown state, so preparing again or disposing frees the
 * earlier dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ccs
{
	public partial class Dlg_WU_MFC_Container : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{
		public unsafe Dlg_WU_MFC_Container(HN_GenericObject currentObject, HN_Manager aManager)
		{
			// Stays false if any step throws, so the finally block disposes the base control
			// before the exception leaves the constructor.
			bool constructed = false;
			try
			{
				this._isShown = false;
				this.InitializeComponent();
				this._wnd = null;
				this._currentObject = currentObject;
				this.m_pManager = aManager;
				if (aManager != null)
				{
					// With no manager the panel stays null until SpliterContainer or
					// InsertFormInPanel sets it.
					this.m_psplitContainer = aManager.PanelEditListContainer;
				}
				// Starting as true means InsertFormInPanel does not copy the panel's size and
				// relies on the Fill docking alone.
				this.m_bNoOverrideSplitContainerSize = true;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// A real Dispose frees the designer components and the native dialog, while the
			// finalizer path releases only the native dialog.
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
				try
				{
					this.ReleaseNativeResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			this.ReleaseNativeResources();
		}

		public virtual void InitControlsFromObject()
		{
		}

		// The embedded native dialog keeps its own data, so the managed side has nothing to write.
		public virtual void SaveControlsToObjects()
		{
		}

		public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
		{
		}

		public virtual void EnabledDisabledControls(bool aEnabled)
		{
		}

		public bool Event
		{
			get
			{
				return this.m_bEvent;
			}
			set
			{
				this.m_bEvent = value;
			}
		}

		public bool NoOverrideSplitContainerSize
		{
			get
			{
				return this.m_bNoOverrideSplitContainerSize;
			}
			set
			{
				this.m_bNoOverrideSplitContainerSize = value;
			}
		}

		public Panel SpliterContainer
		{
			get
			{
				return this.m_psplitContainer;
			}
			set
			{
				this.m_psplitContainer = value;
			}
		}

		public HN_Manager Manager
		{
			get
			{
				return this.m_pManager;
			}
			set
			{
				this.m_pManager = value;
			}
		}

	public virtual void InsertFormInPanel()
	{
		Panel managerPanel = this.m_pManager.PanelEditListContainer;
		Panel previousSplitter = this.m_psplitContainer;
		// When the manager's panel has changed, the old panel is emptied before the new one is
		// taken.
		if (!ReferenceEquals(managerPanel, previousSplitter))
		{
			if (previousSplitter != null)
			{
				previousSplitter.Controls.Clear();
			}
			this.m_psplitContainer = managerPanel;
		}
		Panel splitter = this.m_psplitContainer;
		if (splitter != null)
		{
			splitter.Controls.Clear();
			// Hiding and then showing the control after it is added raises VisibleChanged, and
			// that shows the prepared native dialog the first time.
			base.Visible = false;
			splitter.Controls.Add(this);
			base.Visible = true;
			if (!this.m_bNoOverrideSplitContainerSize)
			{
				// Copies the panel's size only when the flag has been turned off.
				base.Size = splitter.Size;
			}
			base.Dock = DockStyle.Fill;
		}
	}

		public virtual bool CheckValidityOfDialogInputData()
		{
			return true;
		}

		/// <summary>
		/// Leaves the background unpainted, so the control does not paint over the area the native
		/// window fills.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			SizeF promotedSizeF = new SizeF(96f, 96f);
			base.AutoScaleDimensions = promotedSizeF;
			AutoScaleMode promotedDpi = AutoScaleMode.Dpi;
			base.AutoScaleMode = promotedDpi;
			Color promotedWindowText = SystemColors.WindowText;
			this.ForeColor = promotedWindowText;
			Padding promotedZero = Padding.Empty;
			base.Margin = promotedZero;
			this.Name = "Dlg_WU_MFC_Container";
			Size promotedSize = new Size(816, 480);
			base.Size = promotedSize;
			this.Load += new EventHandler(this.evFormLoaded);
			this.SizeChanged += new EventHandler(this.evSizeChanged);
			this.VisibleChanged += new EventHandler(this.evVisibleChanged);
			this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
			base.ResumeLayout(false);
		}

		// The keys pressed in the container go to the embedded native dialog, the arrows and Tab
		// included, instead of moving the focus between the form's controls.
		private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			e.IsInputKey = true;
		}

		private void evSizeChanged(object sender, EventArgs e)
		{
			this.RefreshEmbeddedSize();
		}

	private void evFormLoaded(object sender, EventArgs e)
	{
	}

		// The native dialogs this container embeds, in the kernel's order.
		private enum E_GenericDialog { Surface, Drawing, Hatch, Scene, Layout, Don, Profile }

		public void PrepareSurfaceDialog() { this.Prepare(E_GenericDialog.Surface); }
		public void PrepareDrawingDialog() { this.Prepare(E_GenericDialog.Drawing); }
		public void PrepareHatchDialog() { this.Prepare(E_GenericDialog.Hatch); }
		public void PrepareSceneDialog() { this.Prepare(E_GenericDialog.Scene); }
		public void PrepareLayoutDialog() { this.Prepare(E_GenericDialog.Layout); }
		public void PrepareDonDialog() { this.Prepare(E_GenericDialog.Don); }
		public void PrepareProfileDialog() { this.Prepare(E_GenericDialog.Profile); }

		/// <summary>Creates the native dialog of the object; it is shown the first time this control is.</summary>
		private unsafe void Prepare(E_GenericDialog kind)
		{
			// Any earlier dialog is destroyed first, which also resets the shown state so the new
			// dialog is shown at the next visibility change.
			this.ReleaseNativeResources();
			// The enum value is passed as an int, so the declaration order matters: Surface is 0,
			// Hatch is 2 and Profile is 6.
			this.m_DlgGenericContainer = Module1.GenericContainer_Create((int)kind, this._currentObject.GetHPObject());
		}

		private unsafe void evVisibleChanged(object sender, EventArgs e)
		{
			// The dialog is shown only once per Prepare, and hiding and showing the control again
			// does not recreate it. A dialog prepared while the control is already visible waits
			// for the next change of Visible.
			if (base.Visible && !this._isShown && this.m_DlgGenericContainer != null)
			{
				// Reading Handle creates the control's window if it does not exist yet, so the
				// native dialog always gets a parent.
				this._wnd = Module1.GenericContainer_Show(this.m_DlgGenericContainer, (Kernel.dotnet.HWND__*)(void*)base.Handle);
				this._isShown = true;
				this.RefreshEmbeddedSize();
			}
		}

		/// <summary>The embedded native window fills this control.</summary>
		private unsafe void RefreshEmbeddedSize()
		{
			if (this._wnd != null)
			{
				// Uses the client size, so borders are excluded and the window starts at the
				// client origin.
				Module1.CWnd_MoveWindow(this._wnd, 0, 0, base.ClientSize.Width, base.ClientSize.Height);
			}
		}

		private unsafe void ReleaseNativeResources()
		{
			if (this.m_DlgGenericContainer != null)
			{
				Module1.GenericContainer_Destroy(this.m_DlgGenericContainer);
				this.m_DlgGenericContainer = null;
				this._wnd = null;
				this._isShown = false;
			}
		}
		private IContainer components;
		private HN_Manager m_pManager;
		private HN_GenericObject _currentObject;
		private bool m_bEvent;
		private bool m_bNoOverrideSplitContainerSize;
		private Panel m_psplitContainer;
		private unsafe ADlgGenericContainer* m_DlgGenericContainer;
		private bool _isShown;
		private unsafe CWnd* _wnd;
	}
}
