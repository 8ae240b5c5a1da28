/*
 * Shows one kind of entry (edge, node or infill types) from the shared
 * HN_FrameworkTypeClipboardPtr instance and lets the user insert or delete either all entries or
 * only the selected ones. UpdateTypeListBox binds the list to that kind and records it in type.
 * The delete handlers use type to cast the items, remove them from the shared clipboard and then
 * rebind the list. Inserting is left to the host through the InsertAllTypes and
 * InsertSelectedTypes callbacks, which receive the list's items or its selection together with the
 * current kind. The four buttons are enabled or disabled by whether the list has items and a
 * selection.
 */
using Kernel.dotnet.Framework;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using System;
using System.Windows.Forms;

namespace SolraVio.Forms
{
    /// <summary>
    /// type clipboard
    /// </summary>
    public partial class TypeClipboardForm : UserControl
    {
        /// <summary>
        /// Callbacks supplied by the host; while they are unset, the insert buttons do nothing.
        /// </summary>
        public Action<System.Windows.Forms.ListBox.ObjectCollection, ClipboardType> InsertAllTypes;
        public Action<System.Windows.Forms.ListBox.SelectedObjectCollection, ClipboardType> InsertSelectedTypes;

        /// <summary>
        /// Kind of entry currently bound, set only by UpdateTypeListBox; the delete handlers cast
        /// list items according to it, so it must match the current data source.
        /// </summary>
        ClipboardType type;

        public TypeClipboardForm()
        {
            InitializeComponent();
            // No data is bound yet, so the list is empty and all four buttons start disabled.
            UpdateSelectedButtonsEnabledState();
            Translate();
        }

        private void Translate()
        {
            H_Translate translate = new H_Translate("FRMW3D");
            // The label comes from entry 557 of the FRMW3D section; the tooltips come from the
            // TOOLTIP section, with the given defaults.
            label_typeClipboard.Text = translate.Get(label_typeClipboard, 557);  // _Type clipboard

            translate = new H_Translate("TOOLTIP");
            tooltip.SetToolTip(bt_insertAll, translate.Get(72, "__Insert all"));
            tooltip.SetToolTip(bt_deleteAll, translate.Get(73, "__Delete all"));
            tooltip.SetToolTip(bt_insertSelected, translate.Get(74, "__Insert selected"));
            tooltip.SetToolTip(bt_deleteSelected, translate.Get(75, "__Delete selected"));
        }

        private void bt_insertAll_Click(object sender, EventArgs e)
        {
            InsertAllTypes?.Invoke(lb_typeClipboard.Items, type);
        }

        private void bt_deleteAll_Click(object sender, EventArgs e)
        {
            // Entries are removed from the shared clipboard instance, not from the list box, and
            // the list is then rebound so it shows what remains; a kind outside the three cases
            // removes nothing.
            var types = HN_FrameworkTypeClipboardPtr.GetInstance();
            switch (type)
            {
                case ClipboardType.EdgeType:
                    foreach (EdgeTypeReferencePtr item in lb_typeClipboard.Items)
                    {
                        types.RemoveItem(item);
                    }
                    UpdateTypeListBox(type);
                    break;

                case ClipboardType.NodeType:
                    foreach (NodeTypeReferencePtr item in lb_typeClipboard.Items)
                    {
                        types.RemoveItem(item);
                    }
                    UpdateTypeListBox(type);
                    break;

                case ClipboardType.InfillType:
                    foreach (InfillTypeReferencePtr item in lb_typeClipboard.Items)
                    {
                        types.RemoveItem(item);
                    }
                    UpdateTypeListBox(type);
                    break;
            }
        }

        private void bt_insertSelected_Click(object sender, EventArgs e)
        {
            InsertSelectedTypes?.Invoke(lb_typeClipboard.SelectedItems, type);
        }
        
        private void bt_deleteSelected_Click(object sender, EventArgs e)
        {
            // Works like deleting all entries, but only goes over the selected ones.
            var types = HN_FrameworkTypeClipboardPtr.GetInstance();

            switch (type)
            {
                case ClipboardType.EdgeType:
                    foreach (EdgeTypeReferencePtr item in lb_typeClipboard.SelectedItems)
                    {
                        types.RemoveItem(item);
                    }
                    UpdateTypeListBox(type);
                    break;

                case ClipboardType.NodeType:
                    foreach (NodeTypeReferencePtr item in lb_typeClipboard.SelectedItems)
                    {
                        types.RemoveItem(item);
                    }
                    UpdateTypeListBox(type);
                    break;

                case ClipboardType.InfillType:
                    foreach (InfillTypeReferencePtr item in lb_typeClipboard.SelectedItems)
                    {
                        types.RemoveItem(item);
                    }
                    UpdateTypeListBox(type);
                    break;
            }
        }

        /// <summary>
        /// this method sets the datasource for the type clipboard listbox
        /// </summary>
        /// <param name="type">
        /// type of the elements, which shall be shown in the list box
        /// </param>
        public void UpdateTypeListBox(ClipboardType type)
        {
            // BeginUpdate and EndUpdate keep the list from redrawing while its data source and
            // display member change.
            lb_typeClipboard.BeginUpdate();
            var clipboard = HN_FrameworkTypeClipboardPtr.GetInstance();

            switch (type)
            {
                case ClipboardType.EdgeType:
                    lb_typeClipboard.DataSource = clipboard.GetEdgeTypeList();
                    break;

                case ClipboardType.NodeType:
                    lb_typeClipboard.DataSource = clipboard.GetNodeTypeList();
                    break;

                case ClipboardType.InfillType:
                    lb_typeClipboard.DataSource = clipboard.GetInfillTypeList();
                    break;

                // Any other kind clears the list.
                default:
                    lb_typeClipboard.DataSource = null;
                    break;
            }
            // Recorded for the default case too, so later deletes match no case and do nothing.
            this.type = type;
            // Entries are shown by their Name property.
            lb_typeClipboard.DisplayMember = "Name";
            lb_typeClipboard.EndUpdate();

            UpdateSelectedButtonsEnabledState(); // function is used to make buttons enabled or disabled depending on
                                                 // the current status
                                                 // of the list box
        }

        /// <summary>
        /// this is used to enable or disable the buttons to add or remove elements
        /// In case of an empty list box or no selected items, buttons are disabled
        /// </summary>
        private void UpdateSelectedButtonsEnabledState()
        {
            if (lb_typeClipboard.Items.Count > 0)
            {
                bt_insertAll.Enabled = true;
                bt_deleteAll.Enabled = true;

                // there are 2 enabled buttons "bt_insert_Selected" and "bt_delete_Selected" which require a list box item to be selected                
                if (lb_typeClipboard.SelectedItems.Count > 0)
                {
                    bt_insertSelected.Enabled = true;
                    bt_deleteSelected.Enabled = true;
                }
                else
                {
                    bt_insertSelected.Enabled = false;
                    bt_deleteSelected.Enabled = false;
                }
            }
            else
            {
                bt_insertAll.Enabled = false;
                bt_deleteAll.Enabled = false;
                bt_insertSelected.Enabled = false;
                bt_deleteSelected.Enabled = false;
            }
        }

        /// <summary>
        /// Selection changes refresh the button state, because the two selection buttons depend on
        /// whether anything is selected.
        /// </summary>
        private void lb_typeClipboard_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateSelectedButtonsEnabledState();
        }
    }
}
