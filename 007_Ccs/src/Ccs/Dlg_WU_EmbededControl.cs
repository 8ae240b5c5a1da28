using System.Drawing;
using System.Windows.Forms;
using static MelneRen.PermanentDataTabControl;
using Presentation.Winforms.Interface;
using Presentation.Winforms.Translation;
using Presentation.Winforms;
using System.Runtime.ExceptionServices;
using Presentation.StaticConstruction;

namespace Ccs
{
    /// <summary>
    /// Class to handle an embeded userControl
    /// </summary>
    public partial class Dlg_WU_EmbededControl : UserControl, IDlg_WU_ManagedAncestorEdit
    {
        // Private variables
        private HN_Manager m_pManager;
        private System.Windows.Forms.Panel m_psplitContainer;
		private bool m_bEvent;

		private bool controlRibbonVisible;

		UserControl _embededControl;
		IInterfaceFactory _interfaceFactory;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="aManager"></param>
		/// <param name="interfaceFactory"></param>
		public Dlg_WU_EmbededControl(HN_Manager aManager, IInterfaceFactory interfaceFactory) 
        {
            bool constructed = false;
            try
            {             
				// The content control is fetched before any other setup, so a failing factory
				// leaves nothing half-built.
				_embededControl = interfaceFactory.ContentControlProvider.GetControl();
				_interfaceFactory = interfaceFactory;
				controlRibbonVisible = false;

				new HN_Translation("WU_MATRL");
				m_pManager = aManager;
                if (aManager != null)
                {
                    m_psplitContainer = aManager.PanelEditListContainer;
                }
                // 686 by 566 is the smallest size the embedded editor gets.
                this.MinimumSize = new Size(686, 566);
                this.Size = new Size(686, 566);

                m_bEvent = true;

                this.Dock = DockStyle.Fill;
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;            
                // InitializeComponent sets Size to 930 by 458, overriding the 686 by 566 set
                // above; MinimumSize still keeps the height at least 566.
                this.InitializeComponent();
                // Layout stays suspended after this constructor returns; InsertFormInPanel resumes
                // it.
                this.SuspendLayout();

				_embededControl.Dock = DockStyle.Fill;
				Controls.Add(_embededControl);

				TranslationControlEvents.AddMouseTranslationEvent(this);
                constructed = true;
            }
            finally
            {
                // Disposes the partly built control when construction throws.
                if (!constructed)
                    base.Dispose(true);
            }
        }

		/// <summary>
		/// Second constructor
		/// </summary>
		/// <param name="aManager"></param>
		/// <param name="embededControl"></param>
		/// <param name="dialogLanguageText"></param>
		public Dlg_WU_EmbededControl(HN_Manager aManager, UserControl embededControl, string dialogLanguageText)
		{
			// This constructor sets no interface factory, so saving and the ribbon tab do nothing
			// for forms built this way.
			_embededControl = embededControl;
			bool constructed = false;
			try
			{
				new HN_Translation("WU_MATRL");
				m_pManager = aManager;
				if (aManager != null)
				{
					m_psplitContainer = aManager.PanelEditListContainer;
				}
				this.MinimumSize = new Size(686, 566);
				this.Size = new Size(686, 566);

				m_bEvent = true;
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				this.InitializeComponent();
				this.SuspendLayout();

				_embededControl.Dock = DockStyle.Fill;
				Controls.Add(_embededControl);

				this.ResumeLayout();

				TranslationControlEvents.AddMouseTranslationEvent(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Method for saving controls to corresponding object ("required")
		/// </summary>
		public virtual void SaveControlsToObjects()
		{
			_interfaceFactory?.SaveToModel();
		}

		/// <summary>
		/// Method for initalizing objects from corresponding controls ("required")
		/// </summary>
		public virtual void InitControlsFromObject()
		{
		}

        /// <summary>
        /// Method for enabling or disabling controls in the dialog box
        /// </summary>
        /// <param name="aEnabled"></param>
        public virtual void EnabledDisabledControls(bool aEnabled)
        {
            // Enabling only sets Enabled; disabling leaves Enabled unchanged and only removes the
            // ribbon tab.
            if (aEnabled)
            {
                Enabled = aEnabled;
            }
            else
			{
				HideControlRibbon();
			}
        }

        /// <summary>
        /// Activates a specified control
        /// </summary>
        /// <param name="active"></param>
        /// <returns></returns>
        public virtual bool ActivateControl(Control active)
        {
            return false;
        }
                
        /// <summary>
        /// Insert the form in a panel, shall be used for integrated dialis boxes
        /// </summary>
        public virtual void InsertFormInPanel()
        {
            if (m_psplitContainer != null)
            {
                // The panel keeps only this control: it is added to an empty panel, and any other
                // content is cleared first.
                if (m_psplitContainer.Controls.Count == 0)
                {
                    m_psplitContainer.Controls.Add(this);
                }
                else if (m_psplitContainer.Controls.Count > 1 || m_psplitContainer.Controls[0] != this)
                {
                    m_psplitContainer.Controls.Clear();
                    m_psplitContainer.Controls.Add(this);
                }

                this.Dock = DockStyle.Fill;
                this.ResumeLayout();
            }

			// The ribbon tab is shown even when there is no panel.
			ShowControlRibbon();
        }


        /// <summary>
        /// Eventhandler for changing the selected search data, used for point only
        /// </summary>
        /// <param name="aCode"></param>
        /// <param name="aLib"></param>
        /// <param name="aID"></param>
        #pragma warning disable 1591
        public virtual void E_SearchData_TextChanged(string aCode, string aLib, int aID)
        {
        }

        /// <summary>
        /// Check for validity of input data
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckValidityOfDialogInputData()
        {
            return true;
        }

		/// <summary>
		/// Set the current backup state, is performed after reading a new data set
		/// </summary>
		/// <param name="state"></param>
		public virtual void SaveBackupState(BackupState state)
		{
		}

		private void ShowControlRibbon()
		{
			// controlRibbonVisible keeps the tab from being added twice; it is set before
			// AddRibbonTab is called.
			if (!controlRibbonVisible)
			{
				var iFactory = _interfaceFactory;
				if (iFactory != null && m_pManager != null)
				{
					controlRibbonVisible = true;
					m_pManager.AddRibbonTab(iFactory.RibbonProvider.GetRibbonTabItem());
				}
			}
		}

		private void HideControlRibbon()
		{
			// Removes the tab only if this control added it, so repeated disabling is harmless.
			if (controlRibbonVisible)
			{
				var iFactory = _interfaceFactory;
				if (iFactory != null)
				{
					controlRibbonVisible = false;
					m_pManager.RemoveRibbonTab(iFactory.RibbonProvider.GetRibbonTabItem());
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					InitializeComponent_Dispose();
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
