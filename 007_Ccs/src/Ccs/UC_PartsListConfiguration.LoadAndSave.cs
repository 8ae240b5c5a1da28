using System;
using System.Globalization;
using DevComponents.AdvTree;

namespace Ccs
{
    // The parts-list configuration control's opening (its texts, the display values and the tree of
    // the tables and their columns, checked as they are shown) and the saving of what the user set
    // into the kernel's configuration.
    public unsafe partial class UC_PartsListConfiguration
    {
        private void UC_PartsListConfiguration_Load(object sender, EventArgs e)
        {
            Translation();
            FillControls();
            atColumnsVisibility.Nodes.Clear();
            foreach (BRANEREN_PartList_Table table in defaultPartsListTables)
            {
                table.Visible = Module1.H_PartsListInDGConfiguration_IsTypeVisible(partsListConfiguration, (int)table.GetTableType());
                Node tableNode = new Node { Text = table.GetTranslatedTypeName(), CheckBoxVisible = true, Checked = table.Visible, DataKey = table };
                foreach (HN_PartList_Column column in table.Columns)
                    tableNode.Nodes.Add(new Node { Text = column.DisplayName, CheckBoxVisible = true, Checked = column.IsVisible, Enabled = table.Visible, DataKey = column });
                atColumnsVisibility.Nodes.Add(tableNode);
            }
        }

        static double Value(string text, double fallback)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value) ? value : fallback;
        }

        /// <summary>The display values, the warning option and the visibility of each table go to the configuration.</summary>
        public void SavePartsListConfiguration()
        {
            Module1.H_PartsListInDGConfiguration_SetSpaceBetweenTables(partsListConfiguration, Value(nFontSizeInTableCell.Text, Module1.mit(partsListConfiguration)));
            Module1.H_PartsListInDGConfiguration_SetMarginH(partsListConfiguration, Value(nMarginH.Text, Module1.mis(partsListConfiguration)));
            Module1.H_PartsListInDGConfiguration_SetMarginV(partsListConfiguration, Value(nMarginV.Text, Module1.mir(partsListConfiguration)));
            Module1.H_PartsListInDGConfiguration_SetPartsListSize(partsListConfiguration, Value(nTableMargin.Text, Module1.miq(partsListConfiguration)));
            Module1.H_PartsListInDGConfiguration_SetShowWarningMessage(partsListConfiguration, cb_ShowWarrningMessage.Checked);
            foreach (BRANEREN_PartList_Table table in defaultPartsListTables)
                Module1.H_PartsListInDGConfiguration_SetTypeVisible(partsListConfiguration, (int)table.GetTableType(), table.Visible);
        }
    }

    public partial class Dlg_WF_PartsListConfiguration
    {
        /// <summary>The configuration control fills the window's panel.</summary>
        private unsafe void InitializePartsListConfigUserControl(H_PartsListInDGConfiguration* partsList)
        {
            partsListUC = new UC_PartsListConfiguration(partsList);
            partsListUC.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add(partsListUC);
        }
    }

    /// <summary>What the parts-list window and presenter ask of a table: its name in the user's
    /// language and the kernel's record of its kind and visibility.</summary>
    public static class HN_PartListTableExtensions
    {
        public static string GetTranslatedTypeName(this BRANEREN_PartList_Table table)
        {
            int translationId; string name;
            switch (table)
            {
                case HN_PartList_TableWithLengthValues t: translationId = t.TranslationId; name = t.TypeName; break;
                case HN_PartList_TableWithCountValues t: translationId = t.TranslationId; name = t.TypeName; break;
                case HN_PartList_TableWithBoltValues t: translationId = t.TranslationId; name = t.TypeName; break;
                case HN_PartList_TableWithAccessoryValues t: translationId = t.TranslationId; name = t.TypeName; break;
                default: return table.GetTableType().ToString();
            }
            using (HN_Translation translation = new HN_Translation("WF_PL_EDIT"))
                return translation.Get(translationId, "__" + name);
        }

        public static unsafe H_PartsListTypeConfiguration* GetNativeTypeConfiguration(this BRANEREN_PartList_Table table)
        {
            return Module1.H_PartsListTypeConfiguration_Create((int)table.GetTableType(), table.Visible);
        }

        /// <summary>Each table is shown or hidden as the kernel's configuration of the kinds says.</summary>
        public static unsafe void ApplyConfiguration(this HN_PartsListTablesModel tables, H_PartsListTypesConfiguration* configuration)
        {
            foreach (BRANEREN_PartList_Table table in tables.GetTables())
                table.Visible = Module1.H_PartsListTypesConfiguration_IsVisible(configuration, (int)table.GetTableType());
        }
    }
}
