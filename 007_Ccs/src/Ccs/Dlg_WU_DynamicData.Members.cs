using System;
using System.Windows.Forms;
using MelneRen;

namespace Ccs
{
    /// <summary>Shows an error that managed code caught to the user.</summary>
    internal static class CcsModuleImp
    {
        public static void DisplayManagedError(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>The choice controls' bookkeeping and the handlers that the dynamic data page wires.</summary>
    public partial class Dlg_WU_DynamicData
    {
        /// <summary>Adds an empty choice control to the panel and registers it as a selection.</summary>
        private void userControlsPanelAdd_DoClick()
        {
            CcsColoredComboWithTextField aUserControl = CreateUserControl();
            aUserControl.Name = "choice" + this.m_countDynFlowLayout;
            aUserControl.TextBox.Name = aUserControl.Name;
            this.userControlsPanel.Controls.Add(aUserControl);
            AppendDynChoice(aUserControl.Name, aUserControl.ComboBox, aUserControl.TextBox);
            this.m_DynSelData.Filters = GenerateXML();
        }

        /// <summary>Adds a choice control for the data base id with the given name; returns its name.</summary>
        private string CreatePopulateAddUserControl(string db_id, string name)
        {
            CcsColoredComboWithTextField aUserControl = CreateUserControl();
            aUserControl.Name = string.IsNullOrEmpty(name) ? "choice" + this.m_countDynFlowLayout : name;
            aUserControl.TextBox.Name = aUserControl.Name;
            this.userControlsPanel.Controls.Add(aUserControl);
            if (this.m_userControlIdList != null)
                this.m_userControlIdList[aUserControl.Name] = db_id;
            AppendDynChoice(aUserControl.Name, aUserControl.ComboBox, aUserControl.TextBox);
            return aUserControl.Name;
        }

        /// <summary>Registers a choice control's combo and text box under its name in the selections of this data.</summary>
        private void AppendDynChoice(string name, VelranexColoredComboBox comboBox, TextBox textBox)
        {
            var selections = this.m_DynCntrlr.Selections();
            string code = this.m_DynSelData.Code;
            if (!selections.ContainsKey(code))
                selections[code] = new System.Collections.Generic.Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>>();
            selections[code][name] = Tuple.Create(comboBox, textBox, 0, IntPtr.Zero);
        }

        /// <summary>Takes a choice control off the panel and out of the selections.</summary>
        private void RemoveDynChoice(CcsColoredComboWithTextField aUserControl)
        {
            var selections = this.m_DynCntrlr.Selections();
            if (selections.ContainsKey(this.m_DynSelData.Code))
                selections[this.m_DynSelData.Code].Remove(aUserControl.Name);
            this.userControlsPanel.Controls.Remove(aUserControl);
        }

        /// <summary>The text of an index node: the choice name and the item's description.</summary>
        private string GetComboBoxItemDescription(string choiceNodeName, HN_SelectItem aComboBoxItem)
        {
            return choiceNodeName + ": " + aComboBoxItem;
        }

        /// <summary>The tree's context menu offers removing only with a node selected.</summary>
        private void dynTreeViewContextMenuBar_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            if (this.dynTreeView.SelectedNode == null)
                e.Cancel = true;
        }

        /// <summary>A choice control dropped on the panel moves to the place it was dropped at.</summary>
        private void userControlsPanel_DragDrop(object sender, DragEventArgs e)
        {
            CcsColoredComboWithTextField dropped = e.Data.GetData(typeof(CcsColoredComboWithTextField)) as CcsColoredComboWithTextField;
            if (dropped == null)
                return;
            System.Drawing.Point point = this.userControlsPanel.PointToClient(new System.Drawing.Point(e.X, e.Y));
            Control target = this.userControlsPanel.GetChildAtPoint(point);
            int index = target == null ? this.userControlsPanel.Controls.Count - 1 : this.userControlsPanel.Controls.GetChildIndex(target);
            this.userControlsPanel.Controls.SetChildIndex(dropped, index);
            this.m_DynSelData.Filters = GenerateXML();
        }
    }
}
