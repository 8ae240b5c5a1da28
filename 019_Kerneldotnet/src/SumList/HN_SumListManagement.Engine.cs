using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Kernel.dotnet.SumList
{
	/// <summary>
	/// The sum list's data and categories as the sum list window uses them: the job's order list rows go into
	/// one table (SumList, one text column for each attribute the categories know, plus OrderListPointer that
	/// names the row's order list part); a category shows its checked attributes in display order, restricted
	/// and sorted by the attributes that carry filters. The categories themselves are kept by the native
	/// management, which the changes here are handed to.
	/// </summary>
	public partial class HN_SumListManagement
	{
		public const string TableName = "SumList";
		public const string OrderPointerColumn = "OrderListPointer";

		#region SQL
		/// <summary>Creates the table and fills it with the job's order list rows.</summary>
		public unsafe string getSQLScript()
		{
			List<string> columns = new List<string> { OrderPointerColumn };
			columns.AddRange(categories.SelectMany(c => c.Attributes).Select(a => a.Name).Where(n => !string.IsNullOrEmpty(n) && n != OrderPointerColumn).Distinct());
			StringBuilder sql = new StringBuilder("CREATE TABLE " + TableName + " (" + string.Join(", ", columns.Select(c => quoteName(c) + " TEXT")) + ");\n");
			int rows = sumListManagement == null ? 0 : Module1.H_SumListManagement_RowCount(sumListManagement);
			for (int row = 0; row < rows; row++)
			{
				IEnumerable<string> values = columns.Select(c => withText(c, text => quoteValue(toString(Module1.H_SumListManagement_GetRowValue(sumListManagement, row, text)))));
				sql.Append("INSERT INTO " + TableName + " VALUES (" + string.Join(", ", values) + ");\n");
			}
			GC.KeepAlive(this);
			return sql.ToString();
		}

		public string getSqlDropTables()
		{
			return "DROP TABLE IF EXISTS " + TableName + ";";
		}

		/// <summary>
		/// The category's checked attributes in display order; an attribute with filters keeps the rows whose
		/// value is among its checked values (none checked keeps none) and sorts by its order, in display order.
		/// </summary>
		public string getSQLCategoryData(HN_SumListCategory category)
		{
			List<string> shown = category.Attributes.Where(a => a.IsChecked).OrderBy(a => a.DisplayIndex).Select(a => quoteName(a.Name)).ToList();
			return "SELECT " + (shown.Count == 0 ? "*" : string.Join(", ", shown)) + rowsOf(category);
		}

		/// <summary>The order list pointers of the category's rows, in the order of <see cref="getSQLCategoryData"/>.</summary>
		public string getSQLOrderPointer(HN_SumListCategory category)
		{
			return "SELECT " + quoteName(OrderPointerColumn) + rowsOf(category);
		}

		/// <summary>Writes the availabilities fetched for the rows named by their order list pointers.</summary>
		public string getSQLUpdateAvailabilities(Dictionary<string, string> availabilities, Dictionary<string, string> availabilitiesBaseSF)
		{
			StringBuilder sql = new StringBuilder();
			foreach (var pair in availabilities)
				sql.Append(updateOf("Availability", pair));
			foreach (var pair in availabilitiesBaseSF)
				sql.Append(updateOf("AvailabilityBaseSF", pair));
			return sql.ToString();
		}

		private static string updateOf(string column, KeyValuePair<string, string> pair)
		{
			return "UPDATE " + TableName + " SET " + quoteName(column) + " = " + quoteValue(pair.Value) + " WHERE " + quoteName(OrderPointerColumn) + " = " + quoteValue(pair.Key) + ";\n";
		}

		private static string rowsOf(HN_SumListCategory category)
		{
			List<HN_SumListAttribute> filtered = category.Attributes.Where(a => a.HasFilters).OrderBy(a => a.DisplayIndex).ToList();
			List<string> conditions = filtered.Where(a => a.CurrentValues != null && a.CurrentValues.Count > 0)
				.Select(a => quoteName(a.Name) + " IN (" + string.Join(", ", a.CurrentValues.Where(v => v.IsChecked).Select(v => quoteValue(v.Value))) + ")").ToList();
			List<string> orders = filtered.Where(a => a.OrderBy != eOrderBy.NONE).Select(a => quoteName(a.Name) + " " + a.OrderBy).ToList();
			return " FROM " + TableName + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "")
				+ (orders.Count > 0 ? " ORDER BY " + string.Join(", ", orders) : "");
		}

		private static string quoteName(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}

		// The window runs the returned text as it is, so values are written as quoted SQL literals.
		private static string quoteValue(string value)
		{
			return value == null ? "NULL" : "'" + value.Replace("'", "''") + "'";
		}
		#endregion

		#region categories
		public unsafe bool createSumListCategory(HN_SumListCategory category)
		{
			H_SumListCategory* native = (H_SumListCategory*)withText(category.Name, text => (IntPtr)Module1.H_SumListManagement_AddCategory(sumListManagement, text));
			if (native == null)
				return false;
			category.DisplayIndex = categories.Count;
			storeCategory(native, category);
			categories.Add(category);
			return true;
		}

		/// <summary>Hands the edited category to the native one that was named <paramref name="oldName"/>.</summary>
		public unsafe void editSumListCategory(string oldName, HN_SumListCategory category)
		{
			H_SumListCategory* native = findCategory(oldName);
			if (native != null)
				storeCategory(native, category);
		}

		public unsafe void deleteSumListCategory(HN_SumListCategory category)
		{
			H_SumListCategory* native = findCategory(category.Name);
			if (native != null)
				Module1.H_SumListManagement_DeleteCategory(sumListManagement, native);
			categories.Remove(category);
		}

		/// <summary>The category's query as it is now becomes its saved one.</summary>
		public unsafe bool saveSumListCategory(HN_SumListCategory category)
		{
			H_SumListCategory* native = findCategory(category.Name);
			if (native == null)
				return false;
			category.BaseSQLRequest = getSQLCategoryData(category);
			storeCategory(native, category);
			return Module1.H_SumListCategory_Save(native);
		}

		public unsafe void copyDescriptionSumListCategory(HN_SumListCategory category, string fromName)
		{
			H_SumListCategory* native = findCategory(category.Name);
			H_SumListCategory* from = findCategory(fromName);
			if (native != null && from != null)
				Module1.H_SumListCategory_CopyDescription(native, from);
		}

		public unsafe void setCategoryDisplayIndex(string name, int index)
		{
			H_SumListCategory* native = findCategory(name);
			if (native != null)
				Module1.H_SumListCategory_SetDisplayIndex(native, index);
		}

		public unsafe void setAttributeDisplayIndexes(HN_SumListCategory category)
		{
			H_SumListCategory* native = findCategory(category.Name);
			if (native != null)
				foreach (HN_SumListAttribute attribute in category.Attributes)
					storeAttribute(native, attribute);
		}

		/// <summary>The attribute is no longer shown and loses its filters.</summary>
		public void removeAttribute(HN_SumListCategory category, HN_SumListAttribute attribute)
		{
			attribute.IsChecked = false;
			attribute.HasFilters = false;
			attribute.CurrentValues = null;
			removeAllFiltersOnColumn(category.Name, attribute.Name);
			setAttributeDisplayIndexes(category);
		}

		public unsafe void removeAllFiltersOnColumn(string categoryName, string column)
		{
			H_SumListCategory* native = findCategory(categoryName);
			if (native != null)
				withText(column, text => { Module1.H_SumListCategory_RemoveFilters(native, text); return 0; });
		}

		/// <summary>One native filter for each value (an IN filter without values keeps no rows).</summary>
		public unsafe void addFilterOnColumn(string categoryName, HN_SumListFilter filter)
		{
			H_SumListCategory* native = findCategory(categoryName);
			if (native == null)
				return;
			foreach (string value in filter.Values.DefaultIfEmpty(null))
				withText(filter.Column, column => withText(filter.Operator, op => withText(value, text => { Module1.H_SumListCategory_AddFilter(native, column, op, text); return 0; })));
		}

		/// <summary>The native category, named <paramref name="name"/>, for the report.</summary>
		public unsafe H_SumListCategoryPtr getCategory(string name)
		{
			return new H_SumListCategoryPtr(findCategory(name));
		}

		/// <summary>Has the native management gather the category's rows for its report.</summary>
		public unsafe void printSingleCategory(HN_SumListCategory category)
		{
			H_SumListCategory* native = findCategory(category.Name);
			if (native != null)
				Module1.H_SumListManagement_FillCategoryItems(sumListManagement, native);
		}

		public unsafe string translateArticleType(int articleType)
		{
			return toString(Module1.H_SumListManagement_ArticleTypeText(sumListManagement, articleType)) ?? articleType.ToString();
		}

		public unsafe string translateCalculationVariable(string variable)
		{
			return withText(variable, text => toString(Module1.H_SumListManagement_CalculationVariableText(sumListManagement, text))) ?? variable;
		}
		#endregion

		#region Excel
		/// <summary>One sheet for each category, named after it, with its columns and rows as the window shows them.</summary>
		public bool exportToExcel(List<HN_SumListCategory> exported, string fileName)
		{
			try
			{
				var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
				using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:"))
				{
					connection.Open();
					using (var script = new System.Data.SQLite.SQLiteCommand(getSQLScript(), connection))
						script.ExecuteNonQuery();
					foreach (HN_SumListCategory category in exported)
					{
						DataTable table = new DataTable();
						using (var adapter = new System.Data.SQLite.SQLiteDataAdapter(getSQLCategoryData(category), connection))
							adapter.Fill(table);
						var sheet = workbook.CreateSheet(NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(category.Name + " " + (workbook.NumberOfSheets + 1)));
						var header = sheet.CreateRow(0);
						for (int c = 0; c < table.Columns.Count; c++)
							header.CreateCell(c).SetCellValue(category.getAttributeByName(table.Columns[c].ColumnName)?.DisplayedName ?? table.Columns[c].ColumnName);
						for (int r = 0; r < table.Rows.Count; r++)
						{
							var row = sheet.CreateRow(r + 1);
							for (int c = 0; c < table.Columns.Count; c++)
								row.CreateCell(c).SetCellValue(Convert.ToString(table.Rows[r][c]));
						}
					}
				}
				using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
					workbook.Write(stream);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region native
		private unsafe H_SumListCategory* findCategory(string name)
		{
			if (sumListManagement == null)
				return null;
			return (H_SumListCategory*)withText(name, text => (IntPtr)Module1.H_SumListManagement_FindCategory(sumListManagement, text));
		}

		private unsafe void storeCategory(H_SumListCategory* native, HN_SumListCategory category)
		{
			withText(category.Name, name => withText(category.Description, description => withText(category.CategoryIdCode, code =>
				withText(category.CategoryIdName, idName => withText(category.BaseSQLRequest, sql =>
				{
					Module1.H_SumListCategory_Set(native, name, description, code, idName, category.IsReference, sql);
					return 0;
				})))));
			Module1.H_SumListCategory_SetDisplayIndex(native, category.DisplayIndex);
			foreach (HN_SumListAttribute attribute in category.Attributes)
				storeAttribute(native, attribute);
		}

		private unsafe void storeAttribute(H_SumListCategory* native, HN_SumListAttribute attribute)
		{
			withText(attribute.Name, text => { Module1.H_SumListCategory_SetAttribute(native, text, attribute.IsChecked, attribute.DisplayIndex); return 0; });
		}

		private static unsafe string toString(sbyte* text)
		{
			return text == null ? null : new string(text);
		}

		private unsafe delegate T TextUse<T>(sbyte* text);

		/// <summary>Lends <paramref name="value"/> to the native side as an ANSI text (null stays null).</summary>
		private static unsafe T withText<T>(string value, TextUse<T> use)
		{
			IntPtr text = value == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(value);
			try
			{
				return use((sbyte*)text);
			}
			finally
			{
				if (text != IntPtr.Zero)
					Marshal.FreeHGlobal(text);
			}
		}
		#endregion
	}
}
