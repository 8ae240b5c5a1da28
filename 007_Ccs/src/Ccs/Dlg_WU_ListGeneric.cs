/*
 * Shows the permanent data of one type in a read-only grid bound to a DataTable, one row per
 * object. The two Init overloads fill the table from a flat list or from a tree node's children,
 * and each row is built through CreateRowFromData and FillRowWithData, which derived lists
 * override. The hidden "Data" column holds the object itself, and SelectedObjects and the
 * double-click handler read it back. The icons are cloned from the manager's icon list when the
 * control is built. InsertFormInPanel moves the control into the manager's current edit panel.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static MelneRen.PermanentDataTabControl;

namespace Ccs
{
    /// <summary>
    /// The list of the main window for one type of permanent data (the glass tables list derives
    /// from it): one row for each object of a group, with its icon, code and description; the
    /// derived list adds its own columns and fills them in FillRowWithData.
    /// </summary>
    public class Dlg_WU_ListGeneric : UserControl, IDlg_WU_ManagedAncestorList, IDlg_WU_ManagedAncestor
    {
        protected HN_TreeNode m_pCurrentNode;
        protected DataGridView L_List;
        protected DataGridViewImageColumn imageDataGridViewImageColumn;
        protected DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        protected DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        protected Image m_ImageGroup;
        protected Image m_ImagePermanentData;
        /// <summary>
        /// PermanentDataTypeImage's getter returns this, and its setter never changes it, so it
        /// stays the constructor's type.
        /// </summary>
        private readonly CCS_pt_type m_eType;
        private HN_Manager m_pManager;
        /// <summary>
        /// The panel this control last placed itself in. InsertFormInPanel compares it with the
        /// manager's current panel to decide whether to empty the old one.
        /// </summary>
        private Panel m_psplitContainer;
        private bool m_bNoOverrideSplitContainerSize;

        public Dlg_WU_ListGeneric(HN_Manager aManager, CCS_pt_type aType)
        {
            m_pManager = aManager;
            m_eType = aType;
            // With a null manager there is no panel and no icons, so rows get null images.
            m_psplitContainer = aManager?.PanelEditListContainer;
            InitializeComponent();
            if (aManager?.PermanentDataIconList != null)
            {
                // Clone gives this control its own copy of the group icon. The object icon is set
                // by the PermanentDataTypeImage setter on the next line.
                m_ImageGroup = (Image)aManager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.CCS_PERMANENT_DATA)].Clone();
                PermanentDataTypeImage = aType;
            }
            // OnResize does nothing here; derived lists override it to re-lay out their own
            // columns.
            Resize += (sender, e) => OnResize();
        }

        private void InitializeComponent()
        {
            L_List = new DataGridView();
            imageDataGridViewImageColumn = new DataGridViewImageColumn();
            codeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)L_List).BeginInit();
            SuspendLayout();
            imageDataGridViewImageColumn.DataPropertyName = "Image";
            imageDataGridViewImageColumn.HeaderText = "";
            imageDataGridViewImageColumn.Width = 24;
            codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            codeDataGridViewTextBoxColumn.HeaderText = "__Code";
            descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            descriptionDataGridViewTextBoxColumn.HeaderText = "__Description";
            descriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            L_List.AllowUserToAddRows = false;
            L_List.AllowUserToDeleteRows = false;
            L_List.ReadOnly = true;
            L_List.RowHeadersVisible = false;
            L_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            L_List.Columns.AddRange(new DataGridViewColumn[] { imageDataGridViewImageColumn, codeDataGridViewTextBoxColumn, descriptionDataGridViewTextBoxColumn });
            L_List.Dock = DockStyle.Fill;
            L_List.Name = "L_List";
            L_List.CellDoubleClick += L_List_CellDoubleClick;
            Controls.Add(L_List);
            Name = "Dlg_WU_ListGeneric";
            ((System.ComponentModel.ISupportInitialize)L_List).EndInit();
            ResumeLayout(false);
        }

        public HN_Manager Manager
        {
            get { return m_pManager; }
        }

        public HN_TreeNode CurrentNode
        {
            get { return m_pCurrentNode; }
        }

        public Image ImageGroup
        {
            get { return m_ImageGroup; }
        }

        public Image ImagePermanentData
        {
            get { return m_ImagePermanentData; }
        }

        /// <summary>The type whose icon the rows of permanent data show.</summary>
        public virtual CCS_pt_type PermanentDataTypeImage
        {
            get { return m_eType; }
            // Only the object icon is replaced. For example, setting another type changes the icon
            // while the getter still returns the constructor's type.
            set
            {
                if (Manager?.PermanentDataIconList != null)
                    m_ImagePermanentData = (Image)Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(value)].Clone();
            }
        }

        /// <summary>Lists the objects of a flat list.</summary>
        public virtual void Init(HN_Manager aManager, HN_List aCurrentList)
        {
            DataTable table = NewTable();
            // The foreach casts each element to HN_EditedObject, so any other element throws
            // InvalidCastException.
            foreach (HN_EditedObject data in (IEnumerable)aCurrentList)
                table.Rows.Add(CreateRowFromData(table, data));
            // A new table replaces all earlier rows. This overload leaves CurrentNode at whatever
            // the tree overload last set.
            L_List.DataSource = table;
        }

        /// <summary>Lists the objects of the children of a tree node.</summary>
        public virtual void Init(HN_Manager aManager, HN_TreeNode aNode)
        {
            m_pCurrentNode = aNode;
            DataTable table = NewTable();
            foreach (HN_TreeNode node in aNode.Nodes)
            {
                // Children whose ItemData is null or not an HN_EditedObject get no row.
                if (node.ItemData is HN_EditedObject data)
                    table.Rows.Add(CreateRowFromData(table, data));
            }
            L_List.DataSource = table;
        }

        private static DataTable NewTable()
        {
            var table = new DataTable();
            // The grid has no column for "Data"; its columns bind to Code, Description and Image
            // through their DataPropertyName.
            table.Columns.Add("Data", typeof(HN_EditedObject));
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("Image", typeof(Image));
            table.Columns.Add("ObjectType", typeof(int));
            return table;
        }

        public virtual DataRow CreateRowFromData(DataTable table, HN_EditedObject data)
        {
            DataRow row = table.NewRow();
            FillRowWithData(row, data);
            return row;
        }

        /// <summary>A group shows the group icon (object type 1), an object its type's (2).</summary>
        public virtual void FillRowWithData(DataRow row, HN_EditedObject data)
        {
            // For example, a group object gets ImageGroup and ObjectType 1, and any other type
            // gets ImagePermanentData and 2.
            bool group = data.TypeObject == CCS_pt_type.CCS_PERMANENT_DATA;
            row["Data"] = data;
            row["Code"] = data.Code;
            row["Description"] = data.Description;
            row["Image"] = group ? ImageGroup : ImagePermanentData;
            row["ObjectType"] = group ? 1 : 2;
        }

        public virtual void OnResize()
        {
        }

        /// <summary>The objects of the selected rows.</summary>
        public HN_EditedObject[] SelectedObjects()
        {
            // The array follows the order of the grid's SelectedRows collection, and is empty when
            // nothing is selected.
            var selected = new HN_EditedObject[L_List.SelectedRows.Count];
            for (int i = 0; i < selected.Length; i++)
                selected[i] = (HN_EditedObject)((DataRowView)L_List.SelectedRows[i].DataBoundItem).Row["Data"];
            return selected;
        }

        /// <summary>
        /// The main window's macro buttons: adds the selected objects to the construction being
        /// edited as macro calls, or takes their calls out of it.
        /// </summary>
        public unsafe void AddDeleteCallMacroInConstruction(bool add)
        {
            HN_Job job = Manager?.CurrentEditedJob;
            // Without a job being edited, the buttons do nothing.
            if (job == null)
                return;
            // Each selected object gets one native call added or removed, in the order
            // SelectedObjects returns.
            foreach (HN_EditedObject data in SelectedObjects())
            {
                if (add)
                    Module1.Construction_AddMacroCall(job.GetJob(), data.GetHPObject());
                else
                    Module1.Construction_DeleteMacroCall(job.GetJob(), data.GetHPObject());
            }
        }

        private void L_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, which has no bound row.
            if (e.RowIndex < 0)
                return;
            var data = (HN_EditedObject)((DataRowView)L_List.Rows[e.RowIndex].DataBoundItem).Row["Data"];
            Manager?.SelectNodeFromObject(data, true);
        }

        public virtual void InsertFormInPanel()
        {
            Panel panel = m_pManager?.PanelEditListContainer;
            // When the manager now offers a different panel, the old one is emptied before this
            // control moves.
            if (panel != m_psplitContainer)
            {
                m_psplitContainer?.Controls.Clear();
                m_psplitContainer = panel;
            }
            if (m_psplitContainer != null)
            {
                // Clearing removes whatever form the panel showed before, so only this list
                // remains in it.
                m_psplitContainer.Controls.Clear();
                m_psplitContainer.Controls.Add(this);
                // The size is copied from the panel unless NoOverrideSplitContainerSize is set;
                // Dock Fill then keeps the control sized to the panel.
                if (!m_bNoOverrideSplitContainerSize)
                    Size = m_psplitContainer.Size;
                Dock = DockStyle.Fill;
            }
        }

        public virtual bool CheckValidityOfDialogInputData()
        {
            // The base list has no inputs, so it always reports valid data.
            return true;
        }

        public virtual void SaveBackupState(BackupState state)
        {
        }

        public virtual bool NoOverrideSplitContainerSize
        {
            get { return m_bNoOverrideSplitContainerSize; }
            set { m_bNoOverrideSplitContainerSize = value; }
        }
    }
}
