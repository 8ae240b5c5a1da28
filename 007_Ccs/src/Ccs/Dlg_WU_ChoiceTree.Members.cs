using System;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace Ccs
{
  /// <summary>
  /// The choice tree's filling from the native simple tree (one entry per id, with a text per
  /// language), its translation grid and the handlers its designer wires.
  /// </summary>
  public partial class Dlg_WU_ChoiceTree
  {
    private void TranslateControls()
    {
      HN_Translation translation = new HN_Translation("CHOICETREE");
      buttonOK.Text = translation.Get(1, "OK");
      buttonCancel.Text = translation.Get(2, "Cancel");
      toolStripMenuItemAppend.Text = translation.Get(3, "Append");
      toolStripMenuItemInsert.Text = translation.Get(4, "Insert");
      toolStripMenuItemExpand.Text = translation.Get(5, "Insert child");
      toolStripMenuItemRemove.Text = translation.Get(6, "Remove");
      toolStripMenuItemAdd.Text = translation.Get(7, "Add");
      toolStripMenuItemRemove1.Text = translation.Get(6, "Remove");
      labelComment.Text = translation.Get(8, "Comment");
    }

    /// <summary>Adds a node for every child entry of the parent id, in the current language, recursively.</summary>
    private unsafe void FillTreeView(int parentId, Node parentNode)
    {
      int count = H_Tree.SimpleTreeChildCount(m_pTree, parentId);
      for (int i = 0; i < count; i++)
      {
        int id = H_Tree.SimpleTreeChildId(m_pTree, parentId, i);
        Node node = new Node(H_Tree.SimpleTreeGetText(m_pTree, id, m_CurrentLanguage)) { Tag = id };
        if (parentNode == null)
          treeView.Nodes.Add(node);
        else
          parentNode.Nodes.Add(node);
        if (id >= m_NextNodeIndex)
          m_NextNodeIndex = id + 1;
        FillTreeView(id, node);
      }
    }

    /// <summary>The languages a translation can be given in.</summary>
    private unsafe void FillComboList(DataGridViewComboBoxColumn column)
    {
      foreach (language_type language in Enum.GetValues(typeof(language_type)))
      {
        if (language != language_type.Lang_NULL)
          column.Items.Add(new string(General.LanguageTypeToString(language)));
      }
    }

    /// <summary>Shows the selected entry's text in every language and its comment.</summary>
    private unsafe void FillLanguageTable()
    {
      dataGridViewTranslation.Rows.Clear();
      textBoxComment.Text = "";
      if (m_SelectedNode == null)
        return;
      int id = Convert.ToInt32(m_SelectedNode.Tag);
      DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dataGridViewTranslation.Columns[0];
      foreach (object language in column.Items)
      {
        string text = H_Tree.SimpleTreeGetText(m_pTree, id, (string)language);
        if (!string.IsNullOrEmpty(text))
          dataGridViewTranslation.Rows.Add(language, text);
      }
      textBoxComment.Text = H_Tree.SimpleTreeGetComment(m_pTree, id);
    }

    /// <summary>Adds a new entry under the parent (at the top without one) at the index (at the end for -1), and starts editing its text.</summary>
    private unsafe void InsertNode(Node parentNode, int index)
    {
      int id = m_NextNodeIndex++;
      int parentId = parentNode == null ? 0 : Convert.ToInt32(parentNode.Tag);
      Node node = new Node("") { Tag = id };
      NodeCollection nodes = parentNode == null ? treeView.Nodes : parentNode.Nodes;
      if (index < 0 || index > nodes.Count)
        index = nodes.Count;
      nodes.Insert(index, node);
      H_Tree.SimpleTreeInsert(m_pTree, parentId, index, id);
      if (parentNode != null)
        parentNode.Expand();
      treeView.SelectedNode = node;
      m_SelectedNode = node;
      treeView.CellEdit = true;
      node.BeginEdit();
    }

    /// <summary>Takes the selected entry as the choice and closes with OK; in edit mode the tree is kept first.</summary>
    private unsafe void buttonOK_Click(object sender, EventArgs e)
    {
      SetSelectedNode(treeView.SelectedNode);
      if (m_EditMode)
        H_Tree.SimpleTreeSave(m_pTree);
      DialogResult = DialogResult.OK;
    }

    /// <summary>Removes the selected translation rows, and their texts from the entry.</summary>
    private unsafe void toolStripMenuItemRemove1_Click(object sender, EventArgs e)
    {
      foreach (DataGridViewRow row in dataGridViewTranslation.SelectedRows)
      {
        if (row.IsNewRow)
          continue;
        if (m_SelectedNode != null && row.Cells[0].Value != null)
          H_Tree.SimpleTreeSetText(m_pTree, Convert.ToInt32(m_SelectedNode.Tag), (string)row.Cells[0].Value, "");
        dataGridViewTranslation.Rows.Remove(row);
      }
    }

    /// <summary>An edited node text becomes the entry's text in the current language.</summary>
    private unsafe void treeView_AfterLabelEdit(object sender, CellEditEventArgs e)
    {
      Node node = e.Cell == null ? null : e.Cell.Parent;
      if (node == null || e.NewText == null)
        return;
      H_Tree.SimpleTreeSetText(m_pTree, Convert.ToInt32(node.Tag), m_CurrentLanguage, e.NewText);
      FillLanguageTable();
    }

    /// <summary>A left translation row is written to the selected entry; the current language's text also renames the node.</summary>
    private unsafe void dataGridViewTranslation_RowLeave(object sender, DataGridViewCellEventArgs e)
    {
      if (m_SelectedNode == null || e.RowIndex < 0 || e.RowIndex >= dataGridViewTranslation.Rows.Count)
        return;
      DataGridViewRow row = dataGridViewTranslation.Rows[e.RowIndex];
      string language = row.Cells[0].Value as string;
      string text = row.Cells[1].Value as string;
      if (language == null || text == null)
        return;
      H_Tree.SimpleTreeSetText(m_pTree, Convert.ToInt32(m_SelectedNode.Tag), language, text);
      if (language == m_CurrentLanguage)
        m_SelectedNode.Text = text;
    }
  }
}
