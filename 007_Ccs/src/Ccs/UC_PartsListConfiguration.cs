/*
 * A user control that shows parts-list display settings read through a native configuration
 * pointer and a tree whose check boxes set table and column visibility. The constructor stores the
 * pointer and loads the default tables. FillControls copies the pointer's values into the text
 * boxes and check box. Tree events write each node's check state onto the object in its DataKey,
 * and drops may only reorder nodes under the same parent.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using System.Collections.Generic;
using Velranex;

namespace Ccs
{
    public unsafe partial class UC_PartsListConfiguration : UserControl
    {
     
        #region variables

        /// <summary>
        /// Dereferenced by FillControls, so it must stay valid for as long as the control reads
        /// from it.
        /// </summary>
        unsafe H_PartsListInDGConfiguration* partsListConfiguration;
        private List<BRANEREN_PartList_Table> defaultPartsListTables;

        #endregion
        /// <summary>
        /// Each of five values is read through the stored pointer and shown as text.
        /// Double.ToString uses the current culture, so 2.5 appears as "2,5" under a comma-decimal
        /// culture.
        /// </summary>
        unsafe void FillControls()
        {
            double pDistBetTbls = Module1.mit(partsListConfiguration);
            nFontSizeInTableCell.Text = pDistBetTbls.ToString();
            double pMarginH = Module1.mis(partsListConfiguration);
            nMarginH.Text = pMarginH.ToString();
            double pMarginV = Module1.mir(partsListConfiguration);
            nMarginV.Text = pMarginV.ToString();
            double pPartsListSize = Module1.miq(partsListConfiguration);
            nTableMargin.Text = pPartsListSize.ToString();
            cb_ShowWarrningMessage.Checked = Module1.mip(partsListConfiguration);
        }

        #region Events
        public unsafe UC_PartsListConfiguration(H_PartsListInDGConfiguration* partsListConfiguration)
        {
            // The flag is set only after both init steps succeed. If either throws, the finally
            // block disposes the half-built control before the exception propagates.
            bool _initialized = false;
            try
            {
                //Init Control
                InitializeComponent();

                this.partsListConfiguration = partsListConfiguration;

                //Init komponętów
                InitTypesAndColumns();
                
                _initialized = true;
            }
            finally
            {
                if (!_initialized) base.Dispose(true);
            }
        }
        public CheckBox GetCbShowWarrningMessage()
        {
            return cb_ShowWarrningMessage;
        }
        private void InitTypesAndColumns()
        {
            defaultPartsListTables = HN_PartsList.GetDefaultTables();
        }
        private void UpdateNodeObject(Node node)
        {
            // GetInterface with ignoreCase true looks up an interface by that name on the
            // DataKey's type, so this branch runs only when DataKey implements it. DataKey must be
            // non-null, since GetType is called on it.
            if(node.DataKey.GetType().GetInterface("BRANEREN_PartList_Table",true) == typeof(BRANEREN_PartList_Table))
            {
                    BRANEREN_PartList_Table ptbl = (BRANEREN_PartList_Table)node.DataKey;
                    ptbl.Visible = node.Checked;
                    //Enable or disable nodes
                    foreach (Node node1 in node.Nodes)
                    {
                        // A table's child column nodes are enabled only while the table is checked
                        // visible.
                        node1.Enabled = ptbl.Visible;
                    }
            }
            else if (node.DataKey.GetType() == typeof(HN_PartList_Column))
            {
                ((HN_PartList_Column)node.DataKey).IsVisible = node.Checked;
            }
        }
        #endregion
        private void Translation()
        {
            // Each Translate or Get call passes an index within this section plus a fallback text.
            // The using block disposes the translator afterwards.
            using (HN_Translation partsListTrans = new HN_Translation("WF_PL_CONF"))
            {
                Text = partsListTrans.Get(0, "__Parts list configuration");
                partsListTrans.Translate(gbColumnsOptions, 1, "__Columns visibility");
                partsListTrans.Translate(gbDisplayOptions, 2, "__Display options");
                partsListTrans.Translate(lFontSize, 3, "__Font size in table cell");
                partsListTrans.Translate(lMarginH, 4, "__Table cell horizontal margin");
                partsListTrans.Translate(lMarginV, 5, "__Table cell vertical margin");
                partsListTrans.Translate(lSpaceBetweenTables, 6, "__Space between tables");
                partsListTrans.Translate(cb_ShowWarrningMessage, 10, "Show warning message on part list header");
            }
        }

        private void atColumnsVisibility_AfterCheck(object sender, global::DevComponents.AdvTree.AdvTreeCellEventArgs e)
        {
            // This handler acts on the node that owns the cell in the event arguments, and
            // does nothing when no cell is given.
            if (e.Cell == null)
                return;
            Node node = e.Cell.Parent;
            if (node != null)
            {
                UpdateNodeObject(node);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SavePartsListConfiguration();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
           
        }

        private void atColumnsVisibility_BeforeNodeDrop(object sender, global::DevComponents.AdvTree.TreeDragDropEventArgs e)
        {
            // Cancelling cross-parent drops keeps a column under its own table, so nodes can only
            // be reordered among siblings.
            if(e.OldParentNode != e.NewParentNode)
                e.Cancel = true;
        }
    }
}
