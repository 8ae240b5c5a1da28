// The write of the PLM search result into the database, which the PLM interface dialog calls. The
// result table (JalnoVia.HN_HtmlService) has the article number in the column "nummer" and one
// technical ("Short") description per language in columns named like "SHORT_DE"; each non-empty
// text becomes the piece article's technical description in that language for the chosen
// fabricator. Writing the article is the native kernel's work (Module1).
using System;
using System.Data;

public partial class HN_InterfacePLM
{
    public static void WritePieceArticleTechnicalDescriptionsFromPLM(DataTable table, fabricator_type fabricator)
    {
        if (table == null || !table.Columns.Contains("nummer"))
            return;
        foreach (DataRow row in table.Rows)
        {
            string number = Convert.ToString(row["nummer"]).Trim();
            if (number == "")
                continue;
            foreach (DataColumn column in table.Columns)
            {
                if (!column.ColumnName.StartsWith("Short", StringComparison.OrdinalIgnoreCase) || column.ColumnName.IndexOf('_') < 0)
                    continue;
                string text = Convert.ToString(row[column]).Trim();
                if (text != "")
                    Module1.SetPieceArticleTechnicalDescription((int)fabricator, number, ParseIsoCode(column.ColumnName), text);
            }
        }
    }
}
