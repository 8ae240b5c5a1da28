/*
 * Holds the parts list as a fixed set of tables built by GetDefaultTables: profiles, length
 * accessories, piece accessories, fittings, frames and glasses, each with its columns. GetTables
 * hands out the live list, so callers fill and read rows in place. ClearTablesContents empties the
 * rows but keeps the tables and columns, and GetTableByType finds a table by its type.
 */
using System.Collections.Generic;
using Ccs;

namespace Velranex
{
	public class HN_PartsList
	{
		/// <summary>
		/// Assigned only by the constructor. Its order follows GetDefaultTables, which also decides
		/// which table GetTableByType meets first.
		/// </summary>
		List<BRANEREN_PartList_Table> _tables;

		/// <summary>
		/// Searches linearly and returns the first table of the given type, or null when none
		/// matches. The default set has one table per type.
		/// </summary>
		private BRANEREN_PartList_Table GetTableByType(E_PartListTable tableType)
		{
			foreach (BRANEREN_PartList_Table t in _tables)
			{
				if (t.GetTableType() == tableType)
					return t;
			}

			return null;
		}

		/// <summary>
		/// Each instance calls GetDefaultTables, so separate parts lists never share tables.
		/// </summary>
		public HN_PartsList()
		{
			_tables = GetDefaultTables();
		}

		/// <summary>
		/// Returns the internal list itself, so changes made by callers affect this parts list.
		/// </summary>
		public List<BRANEREN_PartList_Table> GetTables()
		{
			return _tables;
		}

		/// <summary>
		/// Builds new objects on each call, so every caller gets its own tables and columns. Each
		/// table receives a table type, a title, a number, a column key and a flag; each column
		/// receives a key, a header, a number and a flag. The column keys of the length, piece,
		/// fittings and glasses tables match property names of the part classes.
		/// </summary>
		public static List<BRANEREN_PartList_Table> GetDefaultTables()
		{
			List<BRANEREN_PartList_Table> defaultTables = new List<BRANEREN_PartList_Table>();
			BRANEREN_PartList_Table perfilesTable;
			HN_PartList_Column articleColumn;
			HN_PartList_Column descriptionColumn;
			HN_PartList_Column lengthColumn;
			HN_PartList_Column quantityColumn;
			HN_PartList_Column priceColumn;
			HN_PartList_Column surfaceFinishColumn;
			HN_PartList_Column availabilityColumn;
			HN_PartList_Column allocationsColumn;

			// Profiles
			perfilesTable = new HN_PartList_TableWithLengthValues(E_PartListTable.Profiles, "Profiles", 36, "Article", true);
			articleColumn = new HN_PartList_Column("Article", "Article", 11, true);
			descriptionColumn = new HN_PartList_Column("Description", "Description", 12, true);
			lengthColumn = new HN_PartList_Column("Length", "Length", 13, true);
			quantityColumn = new HN_PartList_Column("Quantity", "Quantity", 14, true);
			priceColumn = new HN_PartList_Column("Price", "Price", 15, true);
			surfaceFinishColumn = new HN_PartList_Column("SurfaceFinish", "Surface finish", 16, true);
			availabilityColumn = new HN_PartList_Column("Availability", "Availability", 17, true);
			allocationsColumn = new HN_PartList_Column("Allocations", "Allocations", 18, true);
			perfilesTable.Columns.Add(articleColumn);
			perfilesTable.Columns.Add(descriptionColumn);
			perfilesTable.Columns.Add(lengthColumn);
			perfilesTable.Columns.Add(quantityColumn);
			perfilesTable.Columns.Add(priceColumn);
			perfilesTable.Columns.Add(surfaceFinishColumn);
			perfilesTable.Columns.Add(availabilityColumn);
			perfilesTable.Columns.Add(allocationsColumn);

			// LengthArticlesPart
			BRANEREN_PartList_Table accesoriosLongitudTable;
			HN_PartList_Column accesoriosLongitudArticleColumn;
			HN_PartList_Column accesoriosLongitudDescriptionColumn;
			HN_PartList_Column accesoriosLongitudLengthColumn;
			HN_PartList_Column accesoriosLongitudQuantityColumn;
			HN_PartList_Column accesoriosLongitudPriceColumn;
			HN_PartList_Column accesoriosLongitudSurfaceFinishColumn;
			HN_PartList_Column accesoriosLongitudAvailabilityColumn;
			HN_PartList_Column accesoriosLongitudAllocationsColumn;

			// A second set of column objects is built instead of reusing the profile columns, so
			// the two tables do not share columns.
			accesoriosLongitudTable = new HN_PartList_TableWithLengthValues(E_PartListTable.LengthArticlesPart, "Length accessories", 38, "Article", true);
			accesoriosLongitudArticleColumn = new HN_PartList_Column("Article", "Article", 11, true);
			accesoriosLongitudDescriptionColumn = new HN_PartList_Column("Description", "Description", 12, true);
			accesoriosLongitudLengthColumn = new HN_PartList_Column("Length", "Length", 13, true);
			accesoriosLongitudQuantityColumn = new HN_PartList_Column("Quantity", "Quantity", 14, true);
			accesoriosLongitudPriceColumn = new HN_PartList_Column("Price", "Price", 15, true);
			accesoriosLongitudSurfaceFinishColumn = new HN_PartList_Column("SurfaceFinish", "Surface finish", 16, true);
			accesoriosLongitudAvailabilityColumn = new HN_PartList_Column("Availability", "Availability", 17, true);
			accesoriosLongitudAllocationsColumn = new HN_PartList_Column("Allocations", "Allocations", 18, true);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudArticleColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudDescriptionColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudLengthColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudQuantityColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudPriceColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudSurfaceFinishColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudAvailabilityColumn);
			accesoriosLongitudTable.Columns.Add(accesoriosLongitudAllocationsColumn);

			#region PieceArticle
			// Piece accessories and fittings both use HN_PartList_TableWithCountValues, with seven
			// columns matching the piece article part's value pairs. Total price and availability
			// are the only columns created with false as the last argument.
			BRANEREN_PartList_Table accesoriosPiezaTable;
			HN_PartList_Column accesoriosPiezaArticleColumn;
			HN_PartList_Column accesoriosPiezaDescriptionColumn;
			HN_PartList_Column accesoriosPiezaQuantityColumn;
			HN_PartList_Column accesoriosPiezaSurfaceFinish;
			HN_PartList_Column accesoriosPiezaTotalPriceColumn;
			HN_PartList_Column accesoriosPiezaAvailabilityColumn;
			HN_PartList_Column accesoriosPiezaInfillsColumn;

			accesoriosPiezaTable = new HN_PartList_TableWithCountValues(E_PartListTable.PieceArticlesPart, "Piece accessories", 37, "Article", true);
			accesoriosPiezaArticleColumn = new HN_PartList_Column("Article", "Article", 21, true);
			accesoriosPiezaDescriptionColumn = new HN_PartList_Column("Description", "Description", 22, true);
			accesoriosPiezaQuantityColumn = new HN_PartList_Column("Quantity", "Quantity", 23, true);
			accesoriosPiezaSurfaceFinish = new HN_PartList_Column("SurfaceFinish", "Surface finish", 24, true);
			accesoriosPiezaTotalPriceColumn = new HN_PartList_Column("TotalPrice", "Total price", 25, false);
			accesoriosPiezaAvailabilityColumn = new HN_PartList_Column("Availability", "Availability", 26, false);
			accesoriosPiezaInfillsColumn = new HN_PartList_Column("Infills", "Infills", 42, true);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaArticleColumn);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaDescriptionColumn);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaQuantityColumn);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaSurfaceFinish);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaTotalPriceColumn);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaAvailabilityColumn);
			accesoriosPiezaTable.Columns.Add(accesoriosPiezaInfillsColumn);
			#endregion

			#region CatalogFittings
			BRANEREN_PartList_Table accesoriosHerrajesTable;
			HN_PartList_Column accesoriosHerrajesArticleColumn;
			HN_PartList_Column accesoriosHerrajesDescriptionColumn;
			HN_PartList_Column accesoriosHerrajesQuantityColumn;
			HN_PartList_Column accesoriosHerrajesSurfaceFinish;
			HN_PartList_Column accesoriosHerrajesTotalPriceColumn;
			HN_PartList_Column accesoriosHerrajesAvailabilityColumn;
			HN_PartList_Column accesoriosHerrajesInfillsColumn;

			// The columns are the same as in the piece accessories table, apart from the lowercase
			// total price header.
			accesoriosHerrajesTable = new HN_PartList_TableWithCountValues(E_PartListTable.HardwareArticlesPart, "Fittings", 41, "Article", true);
			accesoriosHerrajesArticleColumn = new HN_PartList_Column("Article", "Article", 21, true);
			accesoriosHerrajesDescriptionColumn = new HN_PartList_Column("Description", "Description", 22, true);
			accesoriosHerrajesQuantityColumn = new HN_PartList_Column("Quantity", "Quantity", 23, true);
			accesoriosHerrajesSurfaceFinish = new HN_PartList_Column("SurfaceFinish", "Surface finish", 24, true);
			accesoriosHerrajesTotalPriceColumn = new HN_PartList_Column("TotalPrice", "total price", 25, false);
			accesoriosHerrajesAvailabilityColumn = new HN_PartList_Column("Availability", "Availability", 26, false);
			accesoriosHerrajesInfillsColumn = new HN_PartList_Column("Infills", "Infills", 42, true);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesArticleColumn);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesDescriptionColumn);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesQuantityColumn);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesSurfaceFinish);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesTotalPriceColumn);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesAvailabilityColumn);
			accesoriosHerrajesTable.Columns.Add(accesoriosHerrajesInfillsColumn);
			#endregion

			#region Frames
			BRANEREN_PartList_Table framesTable;
			HN_PartList_Column frameArticleColumn;

			// Frames use HN_PartList_TableWithBoltValues and get a single Article column.
			framesTable = new HN_PartList_TableWithBoltValues(E_PartListTable.Frames, "Frames", 39, "Article", true);
			frameArticleColumn = new HN_PartList_Column("Article", "Article", 21, true);
			framesTable.Columns.Add(frameArticleColumn);
			#endregion

			#region Glasses
			BRANEREN_PartList_Table glassesTable;
			HN_PartList_Column glassesCodeColumn;
			HN_PartList_Column glassesDescriptionColumn;
			HN_PartList_Column glassesCompositionColumn;
			HN_PartList_Column glassesQuantityColumn;
			HN_PartList_Column glassesWidthColumn;
			HN_PartList_Column glassesHeightColumn;

			// The glasses table names Infills as its column key. That column is built first but
			// added last, so the column list follows the order of the pane part's value pairs.
			glassesTable = new HN_PartList_TableWithAccessoryValues(E_PartListTable.Glasses, "Glasses", 40, "Infills", true);
			glassesCodeColumn = new HN_PartList_Column("Infills", "Infills", 42, true);
			glassesDescriptionColumn = new HN_PartList_Column("Description", "Description", 31, true);
			glassesCompositionColumn = new HN_PartList_Column("Composition", "Composition", 32, true);
			glassesQuantityColumn = new HN_PartList_Column("Quantity", "Quantity", 33, true);
			glassesWidthColumn = new HN_PartList_Column("Width", "Width", 34, true);
			glassesHeightColumn = new HN_PartList_Column("Height", "Height", 35, true);
			glassesTable.Columns.Add(glassesDescriptionColumn);
			glassesTable.Columns.Add(glassesCompositionColumn);
			glassesTable.Columns.Add(glassesQuantityColumn);
			glassesTable.Columns.Add(glassesWidthColumn);
			glassesTable.Columns.Add(glassesHeightColumn);
			glassesTable.Columns.Add(glassesCodeColumn);
			#endregion


			// Every default table starts visible.
			perfilesTable.Visible = true;
			accesoriosLongitudTable.Visible = true;
			accesoriosPiezaTable.Visible = true;
			accesoriosHerrajesTable.Visible = true;
			framesTable.Visible = true;
			glassesTable.Visible = true;

			// The add order fixes the order that GetTables returns and which table GetTableByType
			// meets first.
			defaultTables.Add(perfilesTable);
			defaultTables.Add(accesoriosLongitudTable);
			defaultTables.Add(accesoriosPiezaTable);
			defaultTables.Add(accesoriosHerrajesTable);
			defaultTables.Add(framesTable);
			defaultTables.Add(glassesTable);

			return defaultTables;
		}

		/// <summary>
		/// Clears the rows table by table. The tables and their columns stay, so the list can be
		/// filled again.
		/// </summary>
		public void ClearTablesContents()
		{
			foreach (BRANEREN_PartList_Table t in _tables)
			{
				t.ClearRows();
			}
		}
	}
}
