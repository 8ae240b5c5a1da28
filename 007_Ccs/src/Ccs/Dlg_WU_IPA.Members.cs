using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kernel.dotnet;

namespace Ccs
{
    /// <summary>
    /// The helpers of the piece article definition page that its handlers call: the sub-article
    /// tree, the element, treatment and mechanical property grids, the hidden drawing ids, the
    /// profile information and the 3D views. The geometry itself is the native kernel's.
    /// </summary>
    public partial class Dlg_WU_IPA
    {
        /// <summary>View directions of the definition drawing, in the order of the six view buttons.</summary>
        private enum DefinitionView { Outside, Inside, Top, Bottom, Front, Back }

        private static unsafe H_Error* HError()
        {
            return Module1.HError();
        }

        private static unsafe H_Settings* HSettings()
        {
            return Native.GetGlobalSettings();
        }

        private unsafe void* SubArticleList()
        {
            return Module1.mvd(Module1.lny(m_p_HN_PieceArticle.PPieceArticle));
        }

        /// <summary>The sub-article a tree node stands for, found by the node's sort id; null without one.</summary>
        private unsafe H_SubPieceArticle* getSubArticle(HN_TreeNode node)
        {
            if (node == null || node.ItemData == null || m_p_HN_PieceArticle == null || Module1.lny(m_p_HN_PieceArticle.PPieceArticle) == null)
                return null;
            void* list = SubArticleList();
            return list == null ? null : Module1.mun(list, (short)node.ItemData.SortId);
        }

        /// <summary>Makes the selected tree node's sub-article the current one and binds the grid to it.</summary>
        private unsafe void UpdateSubarticleSelection()
        {
            H_SubPieceArticle* subArticle = getSubArticle((HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode);
            SetCurrentSubarticle((IntPtr)subArticle);
        }

        /// <summary>Rebuilds the sub-article tree from the piece article's sub-article list.</summary>
        private unsafe void DefinitionSubArticlesTreeView_Initialize()
        {
            treeViewDefinitionSubArticles.BeginUpdate();
            treeViewDefinitionSubArticles.Nodes.Clear();
            void* list = m_p_HN_PieceArticle == null || Module1.lny(m_p_HN_PieceArticle.PPieceArticle) == null ? null : SubArticleList();
            if (list != null)
            {
                int count = Native.GetSubArticleCount(list);
                for (int i = 0; i < count; i++)
                    FillDefinitionSubArticleInTree(Native.GetSubArticleAt(list, i), null);
            }
            treeViewDefinitionSubArticles.EndUpdate();
        }

        /// <summary>
        /// Adds a node for the sub-article under the parent node (at the top without one); its item
        /// carries the sub-article's id as sort id, and it is checked unless its drawing is hidden.
        /// </summary>
        private unsafe HN_TreeNode FillDefinitionSubArticleInTree(H_SubPieceArticle* subArticle, HN_TreeNode parent)
        {
            if (subArticle == null)
                return null;
            HN_EditedObject item = new HN_EditedObject(m_pManager);
            item.SortId = Native.GetSubArticleId(subArticle);
            HN_TreeNode node = new HN_TreeNode(item);
            node.Text = Native.GetSubArticleDescription(subArticle);
            node.CheckBoxVisible = true;
            node.Checked = !Native.ContainsDrawingId((void*)m_HiddenSubArticleDrawingIDs, item.SortId);
            if (parent == null)
                treeViewDefinitionSubArticles.Nodes.Add(node);
            else
                parent.Nodes.Add(node);
            return node;
        }

        private unsafe void InsertHiddenDrawingIdToTheList(int drawingId, IntPtr table)
        {
            if (table != IntPtr.Zero && !Native.ContainsDrawingId((void*)table, drawingId))
                Native.AddDrawingId((void*)table, drawingId);
        }

        private unsafe void RemoveHiddenDrawingIdFromTheList(int drawingId, IntPtr table)
        {
            if (table != IntPtr.Zero)
                Native.RemoveDrawingId((void*)table, drawingId);
        }

        /// <summary>Redraws the article in the definition view, leaving out the hidden drawing ids.</summary>
        private unsafe void UpdateDefinitionProfileDrawing3D()
        {
            if (m_p_HN_PieceArticle == null || m_DefinitionProfileDrawing3D == null)
                return;
            Native.UpdateDefinitionDrawing((void*)m_pDefinitionProfileDrawing3D, m_p_HN_PieceArticle.PPieceArticle,
                (void*)m_HiddenSubArticleDrawingIDs, (void*)m_HiddenTreatmentDrawingIDs, (void*)m_HiddenElementDrawingIDs);
            m_DefinitionProfileDrawing3D.Invalidate();
        }

        /// <summary>Redraws the coordinate system of the definition view's current placement.</summary>
        private unsafe void UpdateDefinitionProfileDrawing3DCsys()
        {
            UpdateDefinitionCoordinatesDrawing3D(m_pDefinitionCurrentPlacementCsys);
        }

        /// <summary>Draws the given placement coordinate system in the small axis view.</summary>
        private unsafe void UpdateDefinitionCoordinatesDrawing3D(IntPtr csys)
        {
            if (csys == IntPtr.Zero || m_DefinitionProfileDrawing3DCoord == null)
                return;
            Native.DrawCoordinateSystem((void*)m_DefinitionProfileDrawing3DCoordDrawing, (void*)csys);
            m_DefinitionProfileDrawing3DCoord.Invalidate();
        }

        private unsafe void SetDefinitionView(DefinitionView view)
        {
            Native.SetViewDirection((void*)m_pDefinitionProfileDrawing3D, (int)view);
        }

        private void DefinitionViewOutside() { SetDefinitionView(DefinitionView.Outside); }
        private void DefinitionViewInside() { SetDefinitionView(DefinitionView.Inside); }
        private void DefinitionViewTop() { SetDefinitionView(DefinitionView.Top); }
        private void DefinitionViewBottom() { SetDefinitionView(DefinitionView.Bottom); }
        private void DefinitionViewFront() { SetDefinitionView(DefinitionView.Front); }
        private void DefinitionViewBack() { SetDefinitionView(DefinitionView.Back); }

        /// <summary>Shows the native errors gathered in the error object and clears them.</summary>
        private unsafe void ShowIpaErrors(H_Error* error)
        {
            string text = Native.GetErrorText(error);
            if (!string.IsNullOrEmpty(text))
                MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Native.ClearErrors(error);
        }

        /// <summary>Binds the variables grid to the piece article's variable expressions.</summary>
        private unsafe void InitializeDataGridViewDefinitionVariables()
        {
            if (m_pExprVariablesWorkBindList != null)
                m_pExprVariablesWorkBindList.ListChanged -= OnWorkingExprBindingListPropertyChanged;
            m_pExprVariablesWorkBindList = new BindingList<HN_VariableExpressionProxy>();
            if (m_pProxyVariableExpressions != IntPtr.Zero)
            {
                int count = Native.GetProxyCount((void*)m_pProxyVariableExpressions);
                for (int i = 0; i < count; i++)
                    m_pExprVariablesWorkBindList.Add(new HN_VariableExpressionProxy(Native.GetProxyAt((void*)m_pProxyVariableExpressions, i)));
            }
            m_pExprVariablesWorkBindList.ListChanged += OnWorkingExprBindingListPropertyChanged;
            dataGridViewDefinitionVariables.DataSource = m_pExprVariablesWorkBindList;
            SetStyleDataGridViewDefinitionVariables();
        }

        /// <summary>An edited variable is recalculated with every expression that reads it.</summary>
        private void OnWorkingExprBindingListPropertyChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
                RecalcVariablesInDataGridViewDefinitionVariables();
        }

        private void OnSubarticlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateSubPropertyGridControls();
            UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>Fills the element grid with one row per piece article element.</summary>
        private unsafe void DefinitionGridViewFromPieceArticleElements_Initialize()
        {
            dataGridViewPieceArticleElements.Rows.Clear();
            void* pieceArticle = Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle);
            int count = pieceArticle == null ? 0 : Native.GetElementCount(pieceArticle);
            for (int i = 0; i < count; i++)
            {
                H_PieceArticleElement* element = Native.GetElementAt(pieceArticle, i);
                int row = dataGridViewPieceArticleElements.Rows.Add();
                dataGridViewPieceArticleElements.Rows[row].Tag = i;
                dataGridViewPieceArticleElements.Rows[row].Cells[0].Value = Native.GetElementName(element);
            }
        }

        /// <summary>The element of the first selected element row; null without a selection.</summary>
        private unsafe H_PieceArticleElement* getSelectedElement()
        {
            DataGridViewRow row = Native.GetFirstSelectedRow(dataGridViewPieceArticleElements);
            int position = row == null ? -1 : getElementPosition(row);
            return position == -1 ? null : Native.GetElementAt(Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle), position);
        }

        /// <summary>The position in the element list that a grid row shows; -1 for a row that shows none.</summary>
        private int getElementPosition(DataGridViewRow row)
        {
            return row != null && row.Tag is int ? (int)row.Tag : -1;
        }

        /// <summary>Fills the mechanical property grid from the article's mechanical property list.</summary>
        private unsafe void DefinitionGridViewFromMechanicalProperties_Initialize()
        {
            dataGridViewDefinitionMechanicalProperties.Rows.Clear();
            var list = m_p_HN_PieceArticle.PPieceArticle->mechanicalProperties();
            int count = list == null ? 0 : Native.GetMechanicalPropertyCount(list);
            for (int i = 0; i < count; i++)
                DataGridViewDefinitionMechanicalProperties_AddRow(Native.GetMechanicalPropertyAt(list, i));
        }

        private unsafe void DataGridViewDefinitionMechanicalProperties_AddRow(H_SubMechanicalProperty* subProperty)
        {
            int row = dataGridViewDefinitionMechanicalProperties.Rows.Add();
            dataGridViewDefinitionMechanicalProperties.Rows[row].Tag = (IntPtr)subProperty;
            dataGridViewDefinitionMechanicalProperties.Rows[row].Cells[1].Value = Native.GetMechanicalPropertyDescription(subProperty);
        }

        /// <summary>Removes the selected mechanical properties from the article and their rows from the grid.</summary>
        private unsafe void DataGridViewDefinitionMechanicalProperties_DeleteRows()
        {
            var list = m_p_HN_PieceArticle.PPieceArticle->mechanicalProperties();
            foreach (DataGridViewRow row in dataGridViewDefinitionMechanicalProperties.SelectedRows)
            {
                if (row.Tag is IntPtr)
                {
                    H_SubMechanicalProperty* subProperty = (H_SubMechanicalProperty*)(IntPtr)row.Tag;
                    if (list != null)
                        Native.RemoveMechanicalProperty(list, subProperty);
                    if (subProperty == m_pCurrSubMechanicalProperty)
                        SetCurrentMechanicalProperty(null);
                }
                if (!row.IsNewRow)
                    dataGridViewDefinitionMechanicalProperties.Rows.Remove(row);
            }
            UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>Removes the selected treatments from the article and their rows from the grid.</summary>
        private unsafe void DataGridViewDefinitionTreatments_DeleteRows()
        {
            foreach (DataGridViewRow row in dataGridViewDefinitionTreatments.SelectedRows)
            {
                if (row.Tag is int)
                {
                    RemoveHiddenDrawingIdFromTheList((int)row.Tag, m_HiddenTreatmentDrawingIDs);
                    Native.RemoveTreatment(m_p_HN_PieceArticle.PPieceArticle, (int)row.Tag);
                }
                if (!row.IsNewRow)
                    dataGridViewDefinitionTreatments.Rows.Remove(row);
            }
            UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>Fills the choice lists the property sheets offer: the planes and the variable names.</summary>
        private unsafe void InitializePlaneDefinitions()
        {
            var planes = new System.Collections.Generic.Dictionary<string, string>();
            foreach (PArticleProfileInstruction plane in Enum.GetValues(typeof(PArticleProfileInstruction)))
            {
                if (plane != PArticleProfileInstruction.pt_P_None)
                    planes[((int)plane).ToString()] = plane.ToString().Substring("pt_P_".Length);
            }
            m_IPAChoiceListDefinitions[HN_IPAProperties.PlaneDefinitionsKey] = planes;
        }

        private void InitializeVariableNamesDefinitions()
        {
            var names = new System.Collections.Generic.Dictionary<string, string>();
            if (m_pExprVariablesWorkBindList != null)
            {
                foreach (HN_VariableExpressionProxy proxy in m_pExprVariablesWorkBindList)
                    names[proxy.Name] = proxy.Name;
            }
            m_IPAChoiceListDefinitions[HN_IPAProperties.VariableNameDefinitionsKey] = names;
        }

        /// <summary>Builds one check box per profile information of the article (returns -1 on an error).</summary>
        private unsafe int InitializeDefinitionProfileInformationList(H_Error* error)
        {
            tableLayoutPanelProfileConfigurationFrame.Controls.Clear();
            int result = 1;
            foreach (PArticleProfileInstruction plane in Enum.GetValues(typeof(PArticleProfileInstruction)))
            {
                H_ProfileInformation* info = GetDefinitionProfileInformation((int)plane);
                if (info == null)
                    continue;
                if (InitializeDefinitionProfileInformation(info, error) == -1)
                    result = -1;
                CheckBox box = new CheckBox { Text = plane.ToString().Substring("pt_P_".Length), Tag = (int)plane, AutoSize = true };
                box.Checked = (int)plane == m_currentProfileInfomationId;
                box.Click += checkBoxProfileConfiguration_Click;
                tableLayoutPanelProfileConfigurationFrame.Controls.Add(box);
            }
            return result;
        }

        private unsafe int InitializeDefinitionProfileInformation(H_ProfileInformation* info, H_Error* error)
        {
            return Native.InitializeProfileInformation(info, m_p_HN_PieceArticle.PPieceArticle, error) ? 1 : -1;
        }

        /// <summary>Places the reference points of the profile so that its zero point is its centre.</summary>
        private unsafe void InitializeDefinitionProfileReferencePointsForZeroPointInCentre(H_ProfileInformation* info)
        {
            Native.CentreProfileReferencePoints(info);
        }

        /// <summary>Writes the position and mirror values of the profile controls into the profile information (1 when they were read).</summary>
        private unsafe int UpdateDefinitionProfileInformationData(H_ProfileInformation* info)
        {
            double x, y, z;
            if (!double.TryParse(textBoxProfPosX.Text, out x) || !double.TryParse(textBoxProfPosY.Text, out y) || !double.TryParse(textBoxProfPosZ.Text, out z))
                return -1;
            Native.SetProfilePosition(info, x, y, z, checkBoxMirror.Checked, checkBoxShowProfile.Checked);
            return 1;
        }

        private unsafe void UpdateDefinitionProfileInformationCsys(H_ProfileInformation* info)
        {
            Native.UpdateProfileCsys(info, (void*)m_pDefaultArticlePlacementCsys);
        }

        private unsafe void UpdateDefinitionProfileInformationDrawing(H_ProfileInformation* info)
        {
            m_DefinitionProfileDrawing3D.SetProfileDrawingVisibility(info->id(), checkBoxShowProfile.Checked);
        }

        /// <summary>Shows the values of the chosen profile information in the profile controls.</summary>
        private unsafe void UpdateProfileInformationControls(int id, string name)
        {
            m_currentProfileInfomationId = id;
            H_ProfileInformation* info = GetDefinitionProfileInformation(id);
            if (info == null)
                return;
            double x = Native.GetProfilePositionX(info), y = Native.GetProfilePositionY(info), z = Native.GetProfilePositionZ(info);
            textBoxProfPosX.Text = x.ToString();
            textBoxProfPosY.Text = y.ToString();
            textBoxProfPosZ.Text = z.ToString();
            checkBoxMirror.Checked = info->bMirror();
        }

        /// <summary>Hides the check box of a child node of the Windows tree view.</summary>
        private void HideCheckBox(TreeNode node)
        {
            if (node.TreeView == null || Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            TVITEM item = new TVITEM { hItem = node.Handle, mask = 0x8 /* TVIF_STATE */, stateMask = 0xF000 /* TVIS_STATEIMAGEMASK */, state = 0 };
            SendMessage(node.TreeView.Handle, 0x113F /* TVM_SETITEMW */, IntPtr.Zero, ref item);
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref TVITEM lParam);

        /// <summary>Opens the sub-article picker to add a sub-article, or to edit the selected one when editing.</summary>
        private unsafe void toolStripDefinitionSubArticleAdd_Click(object sender, EventArgs e)
        {
            bool edit = isSubArticleEdit;
            isSubArticleEdit = false;
            H_SubPieceArticle* current = edit ? getSubArticle((HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode) : null;
            if (edit && current == null)
                return;
            H_SubPieceArticle* subArticle = current;
            if (!edit)
            {
                subArticle = Native.ConstructSubPieceArticle(Native.OperatorNew(3376uL));
                Native.SetSubArticleId(subArticle, GetIpaIdCounter());
                Native.AddSubArticle(Native.GetSubArticles(Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle)), subArticle);
                HN_TreeNode node = FillDefinitionSubArticleInTree(subArticle, null);
                if (node != null)
                    treeViewDefinitionSubArticles.SelectedNode = node;
            }
            UpdateSubarticleSelection();
            UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>A new article starts from the example case: one default sub-article in the tree.</summary>
        private unsafe void setNewArticleCaseExample()
        {
            if (m_pDefaultSubArticle != IntPtr.Zero && treeViewDefinitionSubArticles.Nodes.Count == 0)
                FillDefinitionSubArticleInTree((H_SubPieceArticle*)m_pDefaultSubArticle, null);
        }

        /// <summary>The alternative article drawing controls are offered for piece articles only.</summary>
        private void ConfigureAltArtDrawingControls()
        {
            buttonAlterArticleDrawingLoad.Enabled = isPieceArticle();
        }

        /// <summary>Frees the native drawings and tables the page made.</summary>
        private unsafe void DisposeDialogResources()
        {
            if (m_pExprVariablesWorkBindList != null)
                m_pExprVariablesWorkBindList.ListChanged -= OnWorkingExprBindingListPropertyChanged;
            foreach (IntPtr drawing in new[] { m_pDefinitionProfileDrawing3D, m_DefinitionProfileDrawing3DCoordDrawing, m_pPlacementProfileDrawing3D, m_pPlacementProfileSelectionDrawing, m_pDefinitionDxfDrawing1 })
            {
                if (drawing != IntPtr.Zero)
                    H_Drawing.Destructor((H_Drawing*)drawing);
            }
            m_pDefinitionProfileDrawing3D = m_DefinitionProfileDrawing3DCoordDrawing = m_pPlacementProfileDrawing3D = IntPtr.Zero;
            m_pPlacementProfileSelectionDrawing = m_pDefinitionDxfDrawing1 = IntPtr.Zero;
        }
    
        /// <summary>Fills a sub-article node: its text, and its drawing compiled into the GL list.</summary>
        public unsafe void FillNode(HN_TreeNode node, GL g)
        {
            H_SubPieceArticle* subArticle = getSubArticle(node);
            if (subArticle == null)
                return;
            node.Text = Native.GetSubArticleDescription(subArticle);
            Native.CompileSubArticleDrawing(g.Handle, subArticle);
        }
    }
}

namespace Ccs
{
    /// <summary>A native GL list that lives as long as the using block around it.</summary>
    public sealed unsafe class GL : IDisposable
    {
        public void* Handle { get; private set; }

        public GL()
        {
            Handle = Native.NewGLList();
        }

        public void Dispose()
        {
            if (Handle != null)
                Native.DeleteGLList(Handle);
            Handle = null;
        }
    }
}

namespace HNUtils
{
    /// <summary>Reads of a piece article's native parts that the IPA page shares.</summary>
    internal static unsafe class HNPieceArtUtils
    {
        public static IntPtr? PieceArticle_GetVariableListR(HP_PieceArticleRoot* article)
        {
            return article == null ? null : (IntPtr)Native.GetVariableList(article);
        }

        public static IntPtr? PieceArticle_GetProfileInformationListR(HP_PieceArticleRoot* article)
        {
            return article == null ? null : (IntPtr)article->profileInformationList();
        }

        public static int SubPieceArticle_GetID(IntPtr subArticle)
        {
            return subArticle == IntPtr.Zero ? -1 : Native.GetSubArticleId((H_SubPieceArticle*)subArticle);
        }

        /// <summary>1 when protected mode is on and the article's sub-article with that id is protected, else 0.</summary>
        public static byte CheckIfReadonly(int id, HP_PieceArticleRoot* article)
        {
            if (Native.IsProtectedModeActive(Native.GetGlobalSettings()) == 0)
                return 0;
            H_SubPieceArticle* subArticle = Native.FindSubArticleById(Native.GetSubArticles(Native.GetPieceArticle(article)), (short)id);
            return (byte)(subArticle != null && *(sbyte*)Native.ProtectedFlag(Native.GetSubArticleState(subArticle)) != 0 ? 1 : 0);
        }
    }
}
