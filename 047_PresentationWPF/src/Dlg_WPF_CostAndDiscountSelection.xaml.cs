/*
 * Lets the user name a cost view and check the costs it contains in a tree of CostNodeCS nodes,
 * bound through DataContext. After loading, it adds Ctrl and Shift multi-selection to the TreeView
 * by toggling a non-public TreeView property through reflection. It also copies a check change on
 * any selected node to the other selected nodes. OK accepts only a non-empty name that passes the
 * IDataErrorInfo rule, is not already among the used names unless it equals the edited header's
 * title, and comes with at least one checked node.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Presentation.WPF
{
  public partial class Dlg_WPF_CostAndDiscountSelection : Window, IDataErrorInfo
  {
    /// <summary>
    /// Non-public TreeView property found by reflection; it is null when the running WPF lacks it,
    /// and then Window_Loaded sets up no multi-selection. It is set to true around bulk IsSelected
    /// changes and afterwards restored to its previous value.
    /// </summary>
    private static readonly PropertyInfo IsSelectionChangeActiveProperty =
     typeof(TreeView).GetProperty("IsSelectionChangeActive", BindingFlags.NonPublic | BindingFlags.Instance);

    // The list that the UI is bound to.
    public CostListCS ListOfCosts { get; private set; }

    // The TreeView user designated name in the edit box
    public String headerName { get; set; }

    /// <summary>
    /// Names already in use, and the header being edited, which may be null; that is why it is read
    /// with "?.".
    /// </summary>
    List<string> m_entries = null;
    HN_ExcelHeaderPtr m_header = null;

    public Dlg_WPF_CostAndDiscountSelection(CostListCS list, List<string> entries, HN_ExcelHeaderPtr header)
    {
      InitializeComponent();

      translate();

      ListOfCosts = list;
      m_entries = entries;
      m_header = header;

      DataContext = this;
    }


    private void translate()
    {
      HN_Localization l = new HN_Localization("COSTDISC");
      Title = l.Translate(8, "__Costs and Discounts selection");
      globalCheckBox.Content = l.Translate(7, "__Check/uncheck all");
      textBlock.Text = l.Translate(6, "__Title");
      cancelButton.Content = l.Translate(9, "__Cancel");
      OKButton.Content = l.Translate(10, "__OK");
    }

    #region Validation Rule

    /// <summary>
    /// Returns the same message whatever the current state; the per-field check is done by the
    /// indexer.
    /// </summary>
    public string Error => HN_Localization.Translate("COSTDISC", 5, "__The name you entered is not valid. Please provide a correct name");

    /// <summary>
    /// Only headerName is checked. It must consist of one or more letters, digits, '_', '.' or '-',
    /// so "Cost_1.b" passes and "Cost 1" fails on the space. A null name gives no error, and every
    /// other column returns the empty string.
    /// </summary>
    public string this[string columnName]
    {
      get
      {
        if (columnName == "headerName")
        {
          if ((headerName != null) && (!Regex.IsMatch(headerName, @"^[\w.-]+$"))) { return HN_Localization.Translate("COSTDISC", 4, "__Illegal character! Use only letters, numbers, '_', '-' or dot ('.')"); }
        }
        return String.Empty;
      }
    }
    #endregion

    #region Event Handlers

    /// <summary>
    /// selectedItems and lastSelectedItem are shared by both handlers below and live as long as the
    /// window.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      if (IsSelectionChangeActiveProperty == null)
        return;

      var selectedItems = new List<CostNodeCS>();
      CostNodeCS lastSelectedItem = null;

      // A plain click deselects every other kept item and makes the clicked one the anchor. With
      // Ctrl, all kept items are selected again and the anchor moves. With Shift, the range
      // between the anchor and the clicked node is selected through SelectNodes. Finally the
      // clicked node is added, or, if it was already in the list, deselected and removed, which
      // makes a Ctrl-click toggle.
      RoutedPropertyChangedEventHandler<object> selectedItemChanged = (aSender, arg) =>
      {
        var treeViewItem = costsTreeView.SelectedItem as CostNodeCS;
        if (treeViewItem == null)
          return;

        if (Keyboard.IsKeyDown(Key.LeftCtrl)
            || Keyboard.IsKeyDown(Key.RightCtrl))
        {
          bool isSelectionChangeActive = (bool)IsSelectionChangeActiveProperty.GetValue(costsTreeView, null);
          IsSelectionChangeActiveProperty.SetValue(costsTreeView, true, null);

          selectedItems.ForEach(item => item.IsSelected = true);

          IsSelectionChangeActiveProperty.SetValue(costsTreeView, isSelectionChangeActive, null);

          lastSelectedItem = treeViewItem;
        }
        else if (Keyboard.IsKeyDown(Key.LeftShift)
              || Keyboard.IsKeyDown(Key.RightShift))
        {
          bool isSelectionChangeActive = (bool)IsSelectionChangeActiveProperty.GetValue(costsTreeView, null);
          IsSelectionChangeActiveProperty.GetValue(costsTreeView, null);
          IsSelectionChangeActiveProperty.SetValue(costsTreeView, true, null);

          selectedItems.ForEach(item => item.IsSelected = false);

          if (lastSelectedItem == null)
            treeViewItem.IsSelected = true;
          else if (lastSelectedItem == treeViewItem)
            selectedItems.ForEach(item => item.IsSelected = false);
          else
          {
            // Keeps only the anchor selected, then walks the top-level nodes in order, carrying
            // the select flag across siblings.
            selectedItems.ForEach(item => item.IsSelected = item == lastSelectedItem);
            selectedItems.Clear();
            selectedItems.Add(lastSelectedItem);
            bool select = false;

            foreach (CostNodeCS costNode in costsTreeView.Items)
              select = SelectNodes(costNode, treeViewItem, lastSelectedItem, selectedItems, select);
          }

          IsSelectionChangeActiveProperty.SetValue(costsTreeView, isSelectionChangeActive, null);
        }
        else
        {
          selectedItems.ForEach(item => item.IsSelected = item == treeViewItem);
          selectedItems.Clear();

          lastSelectedItem = treeViewItem;
        }

        if (!selectedItems.Contains(treeViewItem))
          selectedItems.Add(treeViewItem);
        else
        {
          treeViewItem.IsSelected = false;
          selectedItems.Remove(treeViewItem);
        }
      };

      costsTreeView.SelectedItemChanged += selectedItemChanged;

      // When a node in the multi-selection changes its check, its IsChecked is copied to the other
      // selected nodes. For each copy, DoesNotifyItemCheckedChanged is set to false and then
      // restored to its earlier value.
      EventHandler itemCheckedChangedEvent = (aSender, arg) =>
      {
        if (selectedItems.Contains<object>(aSender))
        {
          foreach (CostNodeCS nodeCS in selectedItems)
          {
            if (nodeCS == aSender) continue;

            var toggle = nodeCS.DoesNotifyItemCheckedChanged;
            nodeCS.DoesNotifyItemCheckedChanged = false;
            nodeCS.IsChecked = (aSender as CostNodeCS).IsChecked;
            nodeCS.DoesNotifyItemCheckedChanged = toggle;
          }
        }
      };

      // Subscribed on every node recursively, so a check at any level reaches the handler.
      foreach (var node in ListOfCosts.Costs)
        AddEventHandler(node, itemCheckedChangedEvent);
    }

    private static void AddEventHandler(CostNodeCS node, EventHandler handler)
    {
      node.NotifyItemCheckedEvent += handler;

      foreach (CostNodeCS child in node.Children)
        AddEventHandler(child, handler);
    }

    
    /// <summary>
    /// Walks nodes in display order and flips select on reaching either endpoint, so only nodes
    /// strictly between them are added and selected; the endpoints are not added here. Children of
    /// collapsed nodes are skipped. Example: with top-level A, B, C, D, anchor B and a click on D,
    /// B turns select on, C is selected and D turns it off.
    /// </summary>
    private static bool SelectNodes(CostNodeCS costNode, CostNodeCS node1ToFind, CostNodeCS node2ToFind, List<CostNodeCS> list, bool select)
    {
      // Don't select the item if we aren't in between the two last selected items
      if ((costNode != node1ToFind) && (costNode != node2ToFind) && (select))
      {
        list.Add(costNode);
        costNode.IsSelected = true;
      }

      // Found one of the nodes to find, invert the 'select' flag
      if ((costNode == node1ToFind) || (costNode == node2ToFind))
        select = !select;

      // Search childrens only if the costNode is expanded
      if (costNode.IsExpanded)
        foreach (CostNodeCS child in costNode.Children)
          select = SelectNodes(child, node1ToFind, node2ToFind, list, select);

      return select;
    }

    /// <summary>
    /// True only when the node and all of its descendants have IsChecked equal to false; any other
    /// value at any level gives false.
    /// </summary>
    private static Boolean NotChecked(CostNodeCS node)
    {
      if (node.IsChecked == false)
        foreach (CostNodeCS nodeChild in node.Children)
          if ((nodeChild.IsChecked == false) && (NotChecked(nodeChild))) { continue; }
          else { return false; }
      else { return false; }

      return true;
    }

    /// <summary>
    /// True only when every root subtree is fully unchecked. An empty list returns false, so OK
    /// does not reject it.
    /// </summary>
    private static Boolean NothingChecked(List<CostNodeCS> list)
    {
      Boolean res = false;

      foreach (var node in list)
        if (NotChecked(node)) { res = true; }
        else { return false; }

      return res;
    }

    /// <summary>
    /// The checks run in this order and stop at the first failure: empty name, invalid characters,
    /// name already used, nothing checked. The name box gets focus when the name is at fault.
    /// </summary>
    private void OKButton_Click(object sender, RoutedEventArgs e)
    {
      if (string.IsNullOrEmpty(headerName))
      {
        MessageBox.Show(HN_Localization.Translate("COSTDISC", 0, "__You must provide a name for the cost view"), HN_Localization.Translate("COSTDISC", 3, "__Error"), MessageBoxButton.OK, MessageBoxImage.Error);
        nameTextBox.Focus();
        return;
      }

      // The title that the edited header already holds is kept as it is.
      string nameError = this["headerName"];
      if (!string.IsNullOrEmpty(nameError) && m_header?.Title != headerName)
      {
        MessageBox.Show(nameError, HN_Localization.Translate("COSTDISC", 3, "__Error"), MessageBoxButton.OK, MessageBoxImage.Error);
        nameTextBox.Focus();
        return;
      }

      // The duplicate test reads the text box directly. A name equal to the edited header's own
      // title is not treated as a duplicate.
      if (m_entries.Contains(nameTextBox.Text))
      {
        if (m_header?.Title != nameTextBox.Text)
        {
          MessageBox.Show(HN_Localization.Translate("COSTDISC", 1, "__This name is already used. Please choose another one"), HN_Localization.Translate("COSTDISC", 3, "__Error"), MessageBoxButton.OK, MessageBoxImage.Error);
          nameTextBox.Focus();
          return;
        }
      }

      if (NothingChecked(ListOfCosts.Costs) == true)
      {
        MessageBox.Show(HN_Localization.Translate("COSTDISC", 2, "__You must check at least one cost the cost view"), HN_Localization.Translate("COSTDISC", 3, "__Error"), MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      // Setting DialogResult on a modal window also closes it.
      DialogResult = true;
    }

    private void cancelButton_Click(object sender, RoutedEventArgs e) => DialogResult = false;

    /// <summary>
    /// Applies the box state to every node recursively; an indeterminate box counts as unchecked.
    /// </summary>
    private void globalCheckBox_Click(object sender, RoutedEventArgs e)
    {
      foreach (CostNodeCS node in ListOfCosts.Costs) Check(node, globalCheckBox.IsChecked == true);
    }

    private static void Check(CostNodeCS costNode, Boolean state)
    {
      costNode.IsChecked = state;
      foreach (CostNodeCS child in costNode.Children) Check(child, state);
    }
    #endregion
  }
}
