/*
 * Shows a tree of choices in a dialog and, when a node is picked, writes its text and Tag back
 * into a caller's text box. In edit mode it also lets the tree be edited and shows a translation
 * grid beside it. The constructor creates a native simple tree through H_Tree, fills the view and
 * lays the form out for edit or pick mode. Selection events from the AdvTree go through
 * SetSelectedNode, which stores the node's Tag as the return id, writes it into the native tree
 * and updates the text box. Search helpers walk HN_TreeNode subtrees to build autocomplete
 * suggestions and to select a leaf by its code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Presentation.Winforms.CustomControls;
using Kernel.dotnet;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;

namespace Ccs
{
  public partial class Dlg_WU_ChoiceTree : Form
  {

    #region member variables
    /// <summary>
    /// Leaf node chosen by the search or article selection handlers; SelNode hands it out.
    /// </summary>
    HN_TreeNode  m_pSelNode;
    /// <summary>
    /// Native tree created once in the constructor; SetSelectedNode writes the chosen id into it
    /// and the Remove menu deletes ids from it.
    /// </summary>
    unsafe H_SimpleTree* m_pTree;
    Node m_TreeNode;
    Node m_SelectedNode;
    int m_NextNodeIndex;
    bool m_EditMode;
    bool m_NodeSelected;
    /// <summary>
    /// Set by the expand and collapse events so that the mouse click which caused them is not taken
    /// as a choice; treeView_MouseClick clears it again.
    /// </summary>
    bool m_CollapsStateChanged;
    /// <summary>
    /// Tag of the last selected node as an unsigned id, e.g. Tag 42 gives 42.
    /// </summary>
    uint m_ReturnId;
    String m_CurrentLanguage;
    String m_CurrNodeValue;
    /// <summary>
    /// Optional caller text box that receives the chosen node's text and Tag; when null, nothing is
    /// written back.
    /// </summary>
    TextBox m_TextBox = null;

    System.Windows.Forms.Button buttonOK;
    System.Windows.Forms.Button buttonCancel;
    System.Windows.Forms.ContextMenuStrip contextMenuStripTree;
    System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAppend;
    System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsert;
    System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExpand;
    System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
    System.Windows.Forms.ContextMenuStrip contextMenuStripTranslationList;
    System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
    System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove1;
    DevComponents.AdvTree.AdvTree treeView;
    System.Windows.Forms.DataGridViewComboBoxColumn ColumnLanguage;
    System.Windows.Forms.DataGridViewTextBoxColumn ColumnText;
    System.Windows.Forms.SplitContainer splitContainerVertical;
    System.Windows.Forms.SplitContainer splitContainerHorizontal1;
    System.Windows.Forms.SplitContainer splitContainerHorizontal2;
    System.Windows.Forms.TextBox textBoxComment;
    System.Windows.Forms.Label labelComment;
    System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    DevComponents.DotNetBar.ElementStyle elementStyle1;
    System.Windows.Forms.DataGridView dataGridViewTranslation;
    System.ComponentModel.IContainer components;

    #endregion

    #region constructor destructor
    /// <summary>
    /// em selects edit mode; CurrLanguageType is turned into the language name kept in
    /// m_CurrentLanguage.
    /// </summary>
    public unsafe Dlg_WU_ChoiceTree([MarshalAs(UnmanagedType.U1)] bool em, language_type CurrLanguageType, TextBox textBox)
    {
      m_SelectedNode = null;
      InitializeComponent();

      m_TreeNode = null;
      m_NextNodeIndex = 0;
      m_TextBox = textBox;

      m_CurrentLanguage = new string(General.LanguageTypeToString(CurrLanguageType));

      m_pTree = H_Tree.SimpleTreeCreate(DialogUtil.GetHoopsModel());
      TranslateControls();
      FillTreeView(0, null);

      m_NodeSelected = false;
      m_CollapsStateChanged = false;

      m_EditMode = em;
      // Edit mode shows the translation grid and the tree's context menu. Pick mode collapses the
      // grid, the OK/Cancel row and the comment row, then narrows the form to 438 pixels so that
      // mostly the 430-pixel tree column stays visible.
      if (em == true)
      {
        splitContainerVertical.Panel2Collapsed = false;
        treeView.ContextMenuStrip = contextMenuStripTree;
      }
      else
      {
        splitContainerVertical.Panel2Collapsed = true;
        splitContainerHorizontal1.Panel2Collapsed = true;
        splitContainerHorizontal2.Panel1Collapsed = true;
        Size size = base.Size;
        size.Width = 438;
        base.Size = size;

        treeView.ContextMenuStrip = null;
      }



      // Column 0 is the Language combo column; its designer items are cleared and FillComboList
      // then supplies the list.
      DataGridViewComboBoxColumn ComboBoxColumn = (DataGridViewComboBoxColumn)dataGridViewTranslation.Columns[0];      
      ComboBoxColumn.Items.Clear();
      FillComboList(ComboBoxColumn);
    }

    public HN_TreeNode SelNode()
    {
      return m_pSelNode;
    }

    public uint ReturnId()
    {
      return m_ReturnId;
    }

    /// <summary>
    /// Empties the native tree, then forces a garbage collection and waits for pending finalizers
    /// to finish.
    /// </summary>
    public unsafe void ClearTreeView()
    {
      H_Tree.SimpleTreeClear(m_pTree);
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// The Tag goes through Convert.ToInt32 and then a cast to uint, so a Tag that is not numeric
    /// throws. For Tag 7 this calls SimpleTreeSetInt(m_pTree, 0, 7) and sets m_ReturnId to 7. A
    /// null node only clears m_SelectedNode and leaves the id and the text box unchanged.
    /// </summary>
    public unsafe void SetSelectedNode(Node treeNode)
    {
      m_SelectedNode = treeNode;
      if (treeNode != null)
      {
        uint id = (uint)Convert.ToInt32(treeNode.Tag);
        H_Tree.SimpleTreeSetInt(m_pTree, 0, (int)id);
      }

      if (m_SelectedNode == null)
        return;
      
      m_ReturnId = (uint)Convert.ToInt32(m_SelectedNode.Tag);
      if (m_TextBox != null)
      {
        m_TextBox.Text = m_SelectedNode.Text;
        m_TextBox.Tag = Convert.ToInt32(m_SelectedNode.Tag);
      }
    }
    #endregion

    #region member functions
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if the disposer owns the object, i.e., behaves like an owned heap object. This is the case when the disposer is a container component and the object is contained in the container and hence owned by it.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // components is disposed only on an explicit dispose; base.Dispose(true) sits in finally so
      // the form is torn down even if that throws.
      if (disposing)
      {
        try
        {
          if (components != null)
            components.Dispose();
        }

        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);



    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.contextMenuStripTree = new ContextMenuStrip(this.components);
      this.toolStripMenuItemAppend = new ToolStripMenuItem();
      this.toolStripMenuItemInsert = new ToolStripMenuItem();
      this.toolStripMenuItemRemove = new ToolStripMenuItem();
      this.toolStripMenuItemExpand = new ToolStripMenuItem();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();

      this.contextMenuStripTranslationList = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemRemove1 = new System.Windows.Forms.ToolStripMenuItem();
      this.treeView = new DevComponents.AdvTree.AdvTree();
      this.dataGridViewTranslation = new System.Windows.Forms.DataGridView();
      this.ColumnLanguage = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.splitContainerVertical = new System.Windows.Forms.SplitContainer();
      this.splitContainerHorizontal1 = new System.Windows.Forms.SplitContainer();
      this.splitContainerHorizontal2 = new System.Windows.Forms.SplitContainer();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.labelComment = new System.Windows.Forms.Label();
      this.textBoxComment = new System.Windows.Forms.TextBox();
      this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
      this.contextMenuStripTree.SuspendLayout();
      this.contextMenuStripTranslationList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTranslation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerVertical)).BeginInit();
      this.splitContainerVertical.Panel1.SuspendLayout();
      this.splitContainerVertical.Panel2.SuspendLayout();
      this.splitContainerVertical.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerHorizontal1)).BeginInit();
      this.splitContainerHorizontal1.Panel1.SuspendLayout();
      this.splitContainerHorizontal1.Panel2.SuspendLayout();
      this.splitContainerHorizontal1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerHorizontal2)).BeginInit();
      this.splitContainerHorizontal2.Panel1.SuspendLayout();
      this.splitContainerHorizontal2.Panel2.SuspendLayout();
      this.splitContainerHorizontal2.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAppend,
            this.toolStripMenuItemInsert,
            this.toolStripMenuItemRemove,
            this.toolStripMenuItemExpand});
      this.contextMenuStripTree.Name = "contextMenuStrip1";
      this.contextMenuStripTree.Size = new System.Drawing.Size(118, 92);
      // 
      // toolStripMenuItemAppend
      // 
      this.toolStripMenuItemAppend.Name = "toolStripMenuItemAppend";
      this.toolStripMenuItemAppend.Size = new System.Drawing.Size(117, 22);
      this.toolStripMenuItemAppend.Text = "Append";
      this.toolStripMenuItemAppend.Click += new System.EventHandler(this.toolStripMenuItemAppend_Click);
      // 
      // toolStripMenuItemInsert
      // 
      this.toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
      this.toolStripMenuItemInsert.Size = new System.Drawing.Size(117, 22);
      this.toolStripMenuItemInsert.Text = "Insert";
      this.toolStripMenuItemInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
      // 
      // toolStripMenuItemRemove
      // 
      this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
      this.toolStripMenuItemRemove.Size = new System.Drawing.Size(117, 22);
      this.toolStripMenuItemRemove.Text = "Remove";
      this.toolStripMenuItemRemove.Click += new System.EventHandler(this.toolStripMenuItemRemove_Click);
      // 
      // toolStripMenuItemExpand
      // 
      this.toolStripMenuItemExpand.Name = "toolStripMenuItemExpand";
      this.toolStripMenuItemExpand.Size = new System.Drawing.Size(117, 22);
      this.toolStripMenuItemExpand.Text = "Expand";
      this.toolStripMenuItemExpand.Click += new System.EventHandler(this.toolStripMenuItemExpand_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.buttonOK.Location = new System.Drawing.Point(669, 0);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(83, 25);
      this.buttonOK.TabIndex = 21;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.buttonCancel.Location = new System.Drawing.Point(752, 0);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(83, 25);
      this.buttonCancel.TabIndex = 20;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // contextMenuStripTranslationList
      // 
      this.contextMenuStripTranslationList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAdd,
            this.toolStripMenuItemRemove1});
      this.contextMenuStripTranslationList.Name = "contextMenuStripTranslationList";
      this.contextMenuStripTranslationList.Size = new System.Drawing.Size(121, 48);
      // 
      // toolStripMenuItemAdd
      // 
      this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
      this.toolStripMenuItemAdd.Size = new System.Drawing.Size(120, 22);
      this.toolStripMenuItemAdd.Text = "StripAdd";
      this.toolStripMenuItemAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
      // 
      // toolStripMenuItemRemove1
      // 
      this.toolStripMenuItemRemove1.Name = "toolStripMenuItemRemove1";
      this.toolStripMenuItemRemove1.Size = new System.Drawing.Size(120, 22);
      this.toolStripMenuItemRemove1.Text = "Remove";
      this.toolStripMenuItemRemove1.Click += new System.EventHandler(this.toolStripMenuItemRemove1_Click);
      // 
      // treeView
      // 
      this.treeView.BackColor = System.Drawing.Color.White;
      this.treeView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.treeView.ContextMenuStrip = this.contextMenuStripTree;
      this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView.LicenseKey = "00000000-0000-0000-0000-000000000000";
      this.treeView.Location = new System.Drawing.Point(0, 0);
      this.treeView.Name = "treeView";
      this.treeView.NodeStyle = this.elementStyle1;
      this.treeView.PathSeparator = ";";
      this.treeView.Size = new System.Drawing.Size(430, 567);
      this.treeView.Styles.Add(this.elementStyle1);
      this.treeView.TabIndex = 19;
      this.treeView.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeView_AfterCollapse);
      this.treeView.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeView_AfterExpand);
      this.treeView.AfterCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.treeView_AfterLabelEdit);
      this.treeView.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.treeView_BeforeSelect);
      this.treeView.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeView_AfterSelect);
      this.treeView.Click += new System.EventHandler(this.treeView_Click);
      this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
      this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseClick);
      this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDoubleClick);
      this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
      // 
      // dataGridViewTranslation
      // 
      this.dataGridViewTranslation.AllowUserToAddRows = false;
      this.dataGridViewTranslation.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridViewTranslation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewTranslation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLanguage,
            this.ColumnText});
      this.dataGridViewTranslation.ContextMenuStrip = this.contextMenuStripTranslationList;
      this.dataGridViewTranslation.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewTranslation.Location = new System.Drawing.Point(0, 0);
      this.dataGridViewTranslation.Name = "dataGridViewTranslation";
      this.dataGridViewTranslation.Size = new System.Drawing.Size(401, 567);
      this.dataGridViewTranslation.TabIndex = 25;
      this.dataGridViewTranslation.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTranslation_RowLeave);
      // 
      // ColumnLanguage
      // 
      this.ColumnLanguage.HeaderText = "Language";
      this.ColumnLanguage.Items.AddRange(new object[] {
            "Bosnian",
            "Bulgarian",
            "Byelorussian",
            "Croatian",
            "Czech",
            "Danish",
            "Developer",
            "Dutch",
            "English",
            "French",
            "German",
            "Greek",
            "Hungarian",
            "Italian",
            "Norwegian",
            "Portuguese (Brasil)",
            "Portuguese (Portugal)",
            "Polish",
            "Romanian",
            "Russian",
            "Serbian",
            "Slovakian",
            "Slovenian",
            "Spanish",
            "Swedish",
            "Ukrainian"});
      this.ColumnLanguage.Name = "ColumnLanguage";
      this.ColumnLanguage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ColumnLanguage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // ColumnText
      // 
      this.ColumnText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.ColumnText.HeaderText = "Text";
      this.ColumnText.Name = "ColumnText";
      // 
      // splitContainerVertical
      // 
      this.splitContainerVertical.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerVertical.Location = new System.Drawing.Point(0, 0);
      this.splitContainerVertical.Name = "splitContainerVertical";
      // 
      // splitContainerVertical.Panel1
      // 
      this.splitContainerVertical.Panel1.Controls.Add(this.treeView);
      // 
      // splitContainerVertical.Panel2
      // 
      this.splitContainerVertical.Panel2.Controls.Add(this.dataGridViewTranslation);
      this.splitContainerVertical.Size = new System.Drawing.Size(835, 567);
      this.splitContainerVertical.SplitterDistance = 430;
      this.splitContainerVertical.TabIndex = 26;
      // 
      // splitContainerHorizontal1
      // 
      this.splitContainerHorizontal1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerHorizontal1.Location = new System.Drawing.Point(0, 0);
      this.splitContainerHorizontal1.Name = "splitContainerHorizontal1";
      this.splitContainerHorizontal1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerHorizontal1.Panel1
      // 
      this.splitContainerHorizontal1.Panel1.Controls.Add(this.splitContainerHorizontal2);
      // 
      // splitContainerHorizontal1.Panel2
      // 
      this.splitContainerHorizontal1.Panel2.Controls.Add(this.buttonOK);
      this.splitContainerHorizontal1.Panel2.Controls.Add(this.buttonCancel);
      this.splitContainerHorizontal1.Size = new System.Drawing.Size(835, 631);
      this.splitContainerHorizontal1.SplitterDistance = 602;
      this.splitContainerHorizontal1.TabIndex = 27;
      // 
      // splitContainerHorizontal2
      // 
      this.splitContainerHorizontal2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerHorizontal2.Location = new System.Drawing.Point(0, 0);
      this.splitContainerHorizontal2.Name = "splitContainerHorizontal2";
      this.splitContainerHorizontal2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerHorizontal2.Panel1
      // 
      this.splitContainerHorizontal2.Panel1.Controls.Add(this.tableLayoutPanel1);
      // 
      // splitContainerHorizontal2.Panel2
      // 
      this.splitContainerHorizontal2.Panel2.Controls.Add(this.splitContainerVertical);
      this.splitContainerHorizontal2.Size = new System.Drawing.Size(835, 602);
      this.splitContainerHorizontal2.SplitterDistance = 31;
      this.splitContainerHorizontal2.TabIndex = 0;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Controls.Add(this.labelComment, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.textBoxComment, 1, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(829, 28);
      this.tableLayoutPanel1.TabIndex = 25;
      // 
      // labelComment
      // 
      this.labelComment.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.labelComment.AutoSize = true;
      this.labelComment.Location = new System.Drawing.Point(3, 7);
      this.labelComment.Name = "labelComment";
      this.labelComment.Size = new System.Drawing.Size(51, 13);
      this.labelComment.TabIndex = 23;
      this.labelComment.Text = "Comment";
      this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // textBoxComment
      // 
      this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxComment.Location = new System.Drawing.Point(97, 5);
      this.textBoxComment.Name = "textBoxComment";
      this.textBoxComment.Size = new System.Drawing.Size(729, 20);
      this.textBoxComment.TabIndex = 24;
      // 
      // elementStyle1
      // 
      this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.elementStyle1.Name = "elementStyle1";
      this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
      // 
      // Dlg_WU_ChoiceTree
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(835, 631);
      this.Controls.Add(this.splitContainerHorizontal1);
      this.Name = "Dlg_WU_ChoiceTree";
      this.Text = "Dlg_WU_PickerTree";
      this.Deactivate += new System.EventHandler(this.Dlg_WU_ChoiceTree_Deactivate);
      this.Load += new System.EventHandler(this.Dlg_WU_ChoiceTree_Load);
      this.contextMenuStripTree.ResumeLayout(false);
      this.contextMenuStripTranslationList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTranslation)).EndInit();
      this.splitContainerVertical.Panel1.ResumeLayout(false);
      this.splitContainerVertical.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerVertical)).EndInit();
      this.splitContainerVertical.ResumeLayout(false);
      this.splitContainerHorizontal1.Panel1.ResumeLayout(false);
      this.splitContainerHorizontal1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerHorizontal1)).EndInit();
      this.splitContainerHorizontal1.ResumeLayout(false);
      this.splitContainerHorizontal2.Panel1.ResumeLayout(false);
      this.splitContainerHorizontal2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerHorizontal2)).EndInit();
      this.splitContainerHorizontal2.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Randler für die Knoten auswahl funktion.
    /// </summary>
    /// <param name="sender">Auslöser des Events</param>
    /// <param name="e">Event Argumente</param>
    private void treeViewArticles_AfterSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
    {
      // The selected node is cast to HN_TreeNode, so any other node type here throws
      // InvalidCastException.
      HN_TreeNode selNode = (HN_TreeNode)treeView.SelectedNode;
      m_pSelNode = selNode;
      if (selNode != null)
        selNode.Selected = (true);
      UpdateInformation();
    }

    /// <summary>
    /// Event für die Änderung des selektierten Eintrags in der AutoCompleteListen Box.
    /// </summary>
    /// <param name="sender">CcsAutoCompleteTextBox</param>
    /// <param name="e">Event Argumente</param>
    private void searchText_SelectedIndexChanged(object sender, EventArgs e)
    {
      CcsAutoCompleteTextBox searchbox = (CcsAutoCompleteTextBox)sender;

      if (searchbox != null)
      {
        // Suggestion names hold the object's Code, as searchText_AutoCompleteUpdateInTreeNodes
        // builds them, so each root subtree is searched for a leaf with that code.
        CcsAutoCompleteTextBoxItem selectTextBoxItem = searchbox.AutoCompleteSuggestionList[searchbox.SelectIndex];

        if ((selectTextBoxItem != null) && (selectTextBoxItem.Name != ""))
        {
          foreach (HN_TreeNode node in treeView.Nodes)
            SelectExpandNodeInTheTreeView(node, selectTextBoxItem.Name);
        }
      }
    }

    /// <summary>
    /// Event für die update der AutoCompleteListen Box.
    /// </summary>
    /// <param name="sender">CcsAutoCompleteTextBox</param>
    /// <param name="e">Event Argumente</param>
    private void searchText_AutoCompleteUpdate(object sender, EventArgs e)
    {
      CcsAutoCompleteTextBox searchbox = (CcsAutoCompleteTextBox)sender;

      // The suggestion list is rebuilt only when there is search text and the tree has nodes;
      // otherwise the previous suggestions stay.
      if ((searchbox != null) && (searchbox.Text != "") && (treeView.Nodes.Count > 0))
      {
        searchbox.AutoCompleteSuggestionList.Clear();
        foreach (HN_TreeNode node in treeView.Nodes)
          searchText_AutoCompleteUpdateInTreeNodes(node, searchbox);
      }
    }

    /// <summary>
    /// Methode für das Update der treeList mit den neuen Suchbegriffen.
    /// </summary>
    /// <param name="treeNode">einzelner Tree Knoten</param>
    /// <param name="searchbox">CcsAutoCompleteTextBox</param>
    /// <returns>
    /// True, wenn die maximale Anzahl an Vorschlägen erreicht ist.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool searchText_AutoCompleteUpdateInTreeNodes(HN_TreeNode treeNode, CcsAutoCompleteTextBox searchbox)
    {
      // Recursive; returning true means the MaxSuggestItems cap was reached and stops the whole
      // walk. A structure node with children is descended into instead of being matched.
      if (searchbox.AutoCompleteSuggestionList.Count >= searchbox.MaxSuggestItems)
        return true;

      HN_EditedObject obj = treeNode.ItemData;

      if (obj != null)
      {
        if ((treeNode.Nodes.Count > 0) && (obj.TypeObject == CCS_pt_type.CCS_structure_type))
        {
          foreach (HN_TreeNode node in treeNode.Nodes)
          {
            if (searchText_AutoCompleteUpdateInTreeNodes(node, searchbox) == true)
              return true;
          }
        }
        else if (obj.Code.Contains(searchbox.Text) == true)
        {
          bool find = false;
          foreach (CcsAutoCompleteTextBoxItem I in searchbox.AutoCompleteSuggestionList)
          {
            if (I.Name == obj.Code)
            {
              find = true;
              break;
            }
          }

          if (find == false)
          {
            // The label is "Code - Description", cut to 40 characters plus "..." when longer, so a
            // 50-character label becomes 43 characters.
            string name = obj.Code + " - " + obj.Description;
            if (name.Length > 40)
              name = name.Substring(0, 40) + "...";

            CcsAutoCompleteTextBoxItem newTextBoxItem = new CcsAutoCompleteTextBoxItem(obj.Code,
                                                                                       name,
                                                                                       -1,
                                                                                       false);
            searchbox.AutoCompleteSuggestionList.Add(newTextBoxItem);
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Methode für das Selektieren und expandieren des gesuchten Knotens.
    /// </summary>
    /// <param name="node">einzelner Tree Knoten</param>
    /// <param name="searchText">Suchbegriff</param>
    /// <returns>
    /// True, wenn der Knoten gefunden wurde.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool SelectExpandNodeInTheTreeView(HN_TreeNode node, string searchText)
    {
      // Only leaves can match. The walk is depth-first and stops at the first hit, which becomes
      // m_pSelNode and the view's selection.
      if ((node.Nodes.Count == 0) && (node.ItemData.Code == searchText))
      {
        m_pSelNode = node;
        node.Selected = true;
        treeView.SelectedNode = node;
        treeView.Invalidate();
        return true;
      }

      foreach (HN_TreeNode subNode in node.Nodes)
      {
        if (SelectExpandNodeInTheTreeView(subNode, searchText) == true)
          return true;
      }

      return false;
    }
    /// <summary>
    /// Returns the ItemData of the selected node only when that node is a leaf; otherwise it
    /// returns null.
    /// </summary>
    private HN_EditedObject GetCurrentSelectedObject()
    {
      HN_EditedObject obj = null;
      if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Nodes.Count == 0))
      {
        HN_TreeNode node = (HN_TreeNode)treeView.SelectedNode;

        if (node != null)
          obj = node.ItemData;
      }
      return obj;
    }

    private void UpdateControls()
    {
      // Expands the first root so its children are visible when the dialog opens.
      if (treeView.Nodes.Count > 0)
        treeView.Nodes[0].Expand();
    }

    private void UpdateInformation()
    {
      if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Nodes.Count == 0))
      {
        HN_TreeNode node = (HN_TreeNode)treeView.SelectedNode;

        if (node != null)
        {
          HN_EditedObject obj = node.ItemData;
        }
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void Dlg_WU_ChoiceTree_Load(object sender, EventArgs e)
    {
      // UpdateControls expands the root, which raises AfterExpand. The collapse flag is reset
      // afterwards so that the user's first click is not swallowed.
      UpdateControls();
      m_CollapsStateChanged = false;
      Node assignedNode = null;

      if (treeView.Nodes.Count == 0) return;

      // Preselects the node whose text equals the text box's text, falling back to the first root.
      if (m_TextBox != null)
        assignedNode = Find(m_TextBox.Text, treeView.Nodes);

      if (assignedNode != null)
        treeView.SelectedNode = assignedNode;
      else
        treeView.SelectedNode = treeView.Nodes[0];
    }

    private void treeView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Turns on cell editing and starts editing the selected node, whether or not it is already
      // editing.
      treeView.CellEdit = true;
      if ((m_SelectedNode != null) && (m_SelectedNode.IsEditing))
        m_SelectedNode.BeginEdit();

      if ((m_SelectedNode != null) && (!m_SelectedNode.IsEditing))
        m_SelectedNode.BeginEdit();
    }

    private void treeView_Click(object sender, EventArgs e)
    {
      // Records the view's selection for the edit and context-menu handlers.
      m_SelectedNode = treeView.SelectedNode;
    }

    private void treeView_DoubleClick(object sender, EventArgs e)
    {
      treeView.CellEdit = true;
      if ((m_SelectedNode != null) && (!m_SelectedNode.IsEditing))
        m_SelectedNode.BeginEdit();
    }

    private void treeView_AfterSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
    {
      // Applies the new selection, reasserts m_SelectedNode in the view and applies it again, then
      // loads its translations. m_NodeSelected lets a later click in pick mode accept the choice.
      SetSelectedNode(treeView.SelectedNode);

      if (m_SelectedNode != null)
        treeView.SelectedNode = m_SelectedNode;
      SetSelectedNode(treeView.SelectedNode);

      FillLanguageTable();
      m_NodeSelected = true;
    }

    private void treeView_BeforeSelect(Object sender, AdvTreeNodeCancelEventArgs e)
    {
      // Clears the grid before the selection moves, so the rows of the old node are not left
      // showing.
      dataGridViewTranslation.Rows.Clear();
    }

    private void treeView_MouseDown(object sender, MouseEventArgs e)
    {

    }

    private void treeView_MouseClick(object sender, MouseEventArgs e)
    {
      // A click that expanded or collapsed a node only consumes the flag. In pick mode the node
      // under the pointer is selected and, once a selection has been recorded, the choice is
      // accepted through the OK handler. Its text and Tag are then copied to the text box and the
      // dialog closes.
      if (m_CollapsStateChanged == true)
        m_CollapsStateChanged = false;
      else if (!m_EditMode)
      {
        Node clickedNode = treeView.GetNodeAt(e.X, e.Y);
        if (clickedNode != null)
          treeView.SelectedNode = clickedNode;
        if (m_NodeSelected)
        {
          buttonOK_Click(sender, e);
          if (m_TextBox != null)
          {
            m_TextBox.Text = treeView.SelectedNode.Text;
            m_TextBox.Tag = m_SelectedNode.Tag;
          }
          this.Close();
        }
      }
    }

    private void treeView_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
    {
      m_CollapsStateChanged = true;
    }

    private void treeView_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
    {
      m_CollapsStateChanged = true;
    }

    /// <summary>
    /// Inserts a sibling after the selected node, e.g. selected Index 2 gives index 3. With nothing
    /// selected, the parent is null and the index is -1.
    /// </summary>
    private void toolStripMenuItemAppend_Click(object sender, EventArgs e)
    {
      Node parentNode;
      int index = -1;

      parentNode = null;
      if (m_SelectedNode != null)
      {
        parentNode = m_SelectedNode.Parent;
        index = m_SelectedNode.Index + 1;
      }
      InsertNode(parentNode, index);
    }

    /// <summary>
    /// Inserts at the selected node's own index, so the new sibling lands before it.
    /// </summary>
    private void toolStripMenuItemInsert_Click(object sender, EventArgs e)
    {
      Node parentNode;
      int index = -1;

      parentNode = null;
      if (m_SelectedNode != null)
      {
        index = m_SelectedNode.Index;
        parentNode = m_SelectedNode.Parent;
      }
      InsertNode(parentNode, index);
    }

    private unsafe void toolStripMenuItemRemove_Click(object sender, EventArgs e)
    {

      // The id is removed from the native tree first. Then the node is taken out of its parent's
      // collection, or out of the root collection for a top-level node. m_SelectedNode is then
      // reloaded from the view.
      if (m_SelectedNode != null)
      {
        uint id = (uint)Convert.ToInt32(m_SelectedNode.Tag);
        H_Tree.SimpleTreeRemoveInt(m_pTree, id);

        NodeCollection ownerNodes = (m_SelectedNode.Parent != null) ? m_SelectedNode.Parent.Nodes : treeView.Nodes;
        ownerNodes.Remove(m_SelectedNode);
        m_SelectedNode = treeView.SelectedNode;
      }
    }

    /// <summary>
    /// Adds a new first child at index 0 under the selected node; with no selection, the parent
    /// passed on is null.
    /// </summary>
    private void toolStripMenuItemExpand_Click(object sender, EventArgs e)
    {
      if (m_SelectedNode != null)
      {
        treeView.CellEdit = true;
        if ((m_SelectedNode != null) && (m_SelectedNode.IsEditing))
          m_SelectedNode.BeginEdit();
      }

      InsertNode(m_SelectedNode, 0);
    }

    private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
    {
      // Grows the grid by one row and selects the Language cell of the new last row, e.g. 3 rows
      // become 4 and cell [0, 3] is selected.
      int newRow = dataGridViewTranslation.RowCount+1;
      dataGridViewTranslation.RowCount = newRow;
      dataGridViewTranslation[0, newRow - 1].Selected = true;
    }

    private void Dlg_WU_ChoiceTree_Deactivate(object sender, EventArgs e)
    {
      // Only close dialog if dialog is in mode Fill
      // the dialog is not in edit mode
      if (!m_EditMode)
        Close();
    }

    /// <summary>
    /// Depth-first, preorder and exact text match: each node is checked before its children, the
    /// first match wins, and null is returned when nothing matches.
    /// </summary>
    private Node Find(string Name, NodeCollection Nodes)
    {
      int i;
      Node foundNode = null;

      for (i = 0; i < Nodes.Count; i++)
      {
        if (Nodes[i].Text == Name)
        {
          foundNode = Nodes[i];
          break;
        }
        Node node = Nodes[i];
        if (node.Nodes.Count > 0)
          foundNode = Find(Name, node.Nodes);
        if (foundNode != null)
          break;
      }
      return foundNode;
    }
    #endregion


  }
}
