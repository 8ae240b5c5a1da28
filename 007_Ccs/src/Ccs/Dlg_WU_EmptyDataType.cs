/*
 * A WinForms user control that edits one HN_EmptyDataType by showing its code and description and
 * writing the description back on save. The constructor caches the manager's edit panel.
 * InsertFormInPanel re-reads that panel and moves the control into it. Input always validates,
 * there is no list view and backup state is ignored.
 */
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Database;

namespace Ccs {
    public partial class Dlg_WU_EmptyDataType : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor {
        private HN_EmptyDataType m_EmptyType;
        private HN_Manager m_Manager;
        /// <summary>
        /// Panel this control was last placed into; it stays null when the control is built without
        /// a manager.
        /// </summary>
        private Panel m_SplitContainer;

        public Dlg_WU_EmptyDataType(HN_EmptyDataType emptyType, HN_Manager manager) {
            m_EmptyType = emptyType;
            m_Manager = manager;
            if (manager != null) {
                m_SplitContainer = m_Manager.PanelEditListContainer;
            }
            InitializeComponent();
        }

        public virtual void SaveControlsToObjects() {
            if (m_EmptyType != null) {
                m_EmptyType.Description = TextBox_Description.Text;
            }
        }

        public virtual void InitControlsFromObject() {
            HN_EmptyDataType emptyType = m_EmptyType;
            if (emptyType != null) {
                Label_Display_DbId.Text = emptyType.IdCodeP().Code;
                TextBox_Description.Text = m_EmptyType.Description;
            }
        }

        public virtual void EnabledDisabledControls(bool aEnabled) {
            Module1.EnabledDisabledControlsForm(Controls, aEnabled);
        }

        public virtual void InsertFormInPanel() {
            Panel container = m_Manager.PanelEditListContainer;
            // When the manager now holds a different panel, the old one is emptied so the control
            // is not left attached there.
            if (container != m_SplitContainer) {
                if (m_SplitContainer != null) { m_SplitContainer.Controls.Clear(); }
                m_SplitContainer = container;
            }
            if (m_SplitContainer != null) {
                // Clearing first leaves this control as the panel's only child, which Fill then
                // stretches over the whole panel.
                m_SplitContainer.Controls.Clear();
                m_SplitContainer.Controls.Add(this);
                Dock = DockStyle.Fill;
            }
        }

        public virtual DataGridView GetListView() {
            return null;
        }

        public virtual bool CheckValidityOfDialogInputData() {
            return true;
        }

        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state) {
        }
    }
}
