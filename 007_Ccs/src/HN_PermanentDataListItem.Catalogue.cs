// The list of the permanent data types that the main window offers (its combo box and the tabs of
// its permanent data), with their texts in the user's language (section PERMANENT_DATA, keyed by the
// type), each type's icon among the window's permanent data icons, how it is edited and the
// separator between its prefix and its code. The types are those of the ribbon's permanent data
// buttons; the list is sorted by text.
using System.Linq;

public partial class HN_PermanentDataListItem
{
    /// <summary>
    /// Fills m_pPermanentDataList and m_pPermanentDataMap with one entry per permanent data type,
    /// then sorts the list. Entries are appended, so calling it again adds a second set to the
    /// list, while the map entries are replaced by type.
    /// </summary>
    private void SortedPermanentDataList(bool includeGroup)
    {
        // Every text below is looked up in the PERMANENT_DATA section by the type's number, with
        // the English text passed alongside it.
        var translation = new Kernel.dotnet.Translation.Translation("PERMANENT_DATA");
        {
            // The same item goes into both collections. The list gives the display order, and the
            // map finds an item by (int)type.
            void Add(CCS_pt_type type, string text, int icon, string prefixSeparator)
            {
                string translated = translation.Get((int)type, text);
                // Every type gets the standard local edit mode. The translated text is passed
                // twice, and the enum's own name is passed as well.
                var item = new HN_CbxPermanentDataItem(translated, type, icon, E_TYPE_EDIT.E_TE_STANDARD_LOCAL, prefixSeparator, true, type.ToString(), translated);
                m_pPermanentDataList.Add(item);
                // The map is keyed by type, so a repeated type would replace the earlier map entry
                // but leave both items in the list.
                m_pPermanentDataMap[(int)type] = item;
            }

            // Icon indexes run 0 to 43 in call order. Only Job (",") and Glass, Length Articles
            // and Piece Articles ("/") have a prefix separator; all other types pass "".
            Add(CCS_pt_type.pt_Job, "Job", 0, ",");
            Add(CCS_pt_type.CCS_GLASS_TABLE, "Glass", 1, "/");
            Add(CCS_pt_type.pt_Order, "Order", 2, "");
            Add(CCS_pt_type.CCS_PT_LENGTH_ARTICLE, "Length Articles", 3, "/");
            Add(CCS_pt_type.pt_PieceArticle, "Piece Articles", 4, "/");
            Add(CCS_pt_type.pt_Construction, "Construction", 5, "");
            Add(CCS_pt_type.pt_ConstructionMacro, "Construction Macro", 6, "");
            Add(CCS_pt_type.PT_ADRESS, "Address", 7, "");
            Add(CCS_pt_type.pt_CalculationTable, "Calculation Table", 8, "");
            Add(CCS_pt_type.pt_Choice, "Choice", 9, "");
            Add(CCS_pt_type.pt_Currency, "Currency", 10, "");
            Add(CCS_pt_type.Layer, "Layer", 11, "");
            Add(CCS_pt_type.pt_Palette, "Palette", 12, "");
            Add(CCS_pt_type.pt_ProfileCombination, "Profile Combination", 13, "");
            Add(CCS_pt_type.SurfaceFinish, "Surface Finish", 14, "");
            Add(CCS_pt_type.pt_JobRelatedArticleSet, "Job Related Article Set", 15, "");
            Add(CCS_pt_type.pt_IrregularShapedGlassTable, "Irregular Shaped Glass Table", 16, "");
            Add(CCS_pt_type.EdgeType, "Edge Type", 17, "");
            Add(CCS_pt_type.pt_EdgeTypeMacro, "Edge Type Macro", 18, "");
            Add(CCS_pt_type.InfillType, "Infill Type", 19, "");
            Add(CCS_pt_type.pt_InfillTypeMacro, "Infill Type Macro", 20, "");
            Add(CCS_pt_type.NodeType, "Node Type", 21, "");
            Add(CCS_pt_type.pt_NodeTypeMacro, "Node Type Macro", 22, "");
            Add(CCS_pt_type.pt_UserConfiguration, "User Configuration", 23, "");
            Add(CCS_pt_type.pt_OrderConfiguration, "Order Configuration", 24, "");
            Add(CCS_pt_type.pt_OrderNumberConfiguration, "Order Number Configuration", 25, "");
            Add(CCS_pt_type.CCS_COLORS_RAL, "Colors", 26, "");
            Add(CCS_pt_type.pt_DynamicSelection, "Dynamic Selection", 27, "");
            Add(CCS_pt_type.pt_GapMethod, "Gap Method", 28, "");
            Add(CCS_pt_type.pt_ListVulcanizedFrames, "List Vulcanized Frames", 29, "");
            Add(CCS_pt_type.mph_material, "Material", 30, "");
            Add(CCS_pt_type.pt_RegressionLine, "Regression Line", 31, "");
            Add(CCS_pt_type.pt_OCMText, "Texts", 32, "");
            Add(CCS_pt_type.CCS_pt_Hatch, "Hatch", 33, "");
            Add(CCS_pt_type.pt_SoftwareConfiguration, "Software Configuration", 34, "");
            Add(CCS_pt_type.DRAWING, "Drawing", 35, "");
            Add(CCS_pt_type.pt_Help, "Help", 36, "");
            Add(CCS_pt_type.pt_formLanguageText, "Language Texts", 37, "");
            Add(CCS_pt_type.pt_PartLengthArticle, "Part Length Article", 38, "");
            Add(CCS_pt_type.STCO, "Static Construction", 39, "");
            Add(CCS_pt_type.SolarProtection, "Solar Protection", 40, "");
            Add(CCS_pt_type.pt_Others, "Others", 41, "");
            Add(CCS_pt_type.pt_DataIntegration, "Data Integration", 42, "");
            Add(CCS_pt_type.pt_TypesMacro, "Types Macro", 43, "");
            // The group entry is optional and reuses icon 0, the same icon as Job.
            if (includeGroup)
                Add(CCS_pt_type.pt_group, "Group", 0, "");
        }
        // Sorting by Text in the current culture puts the entries in the order of the user's
        // language. List.Sort is not stable, so two entries with equal texts may come out in
        // either order. The map is unaffected because it is keyed by type.
        m_pPermanentDataList.Sort((a, b) => string.Compare(a.Text, b.Text, System.StringComparison.CurrentCulture));
    }
}
