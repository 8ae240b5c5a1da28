/*
 * Builds the glass table list used by the picker and the list dialog. Both classes add the same
 * twelve translated glass columns to a grid and its backing table, and fill rows from
 * HN_GlassTable objects. HN_GlassPickerColumnProvider serves a generic picker:
 * AppendTranslatedColumnsTo must run before UpdateDataObject, because rows only hold the columns
 * it adds, and CanAddItemToList can hide composites. Dlg_WU_GlassTableList builds a fresh
 * DataTable on each Init, from either a list of objects or a tree node's children. It picks each
 * row's icon from the article type, using images loaded by the PermanentDataTypeImage setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HDialogs.Controls;
using System.Runtime.CompilerServices;
using HDialogControllers;
using HDialogsDataModels;
using Presentation.Model;
using Presentation.WPF.Helper;

namespace Ccs
{
    #region Additional picker column providers

    /// <summary>
    /// Specialized column provider for the glass picker.
    /// </summary>
    public class HN_GlassPickerColumnProvider : BRANEREN_AdditionalPickerColumnProvider
    {
        /// <summary>
        /// When true, CanAddItemToList turns composite articles away; only the constructor sets it.
        /// </summary>
        private bool _hideCompositeType;

        /// <summary>
        /// Adds one column in two places: a read-only text column on the grid, bound through
        /// DataPropertyName, and a typed DataColumn of the same name on the table, so the grid
        /// shows the table's value. Nothing checks for an existing column, so a second call with
        /// the same name on the same table throws DuplicateNameException from the table.
        /// </summary>
        private void AddColumn(DataGridView dataGridView, DataTable Table, string name, Type dataType, HN_Translation translation, int translationId)
        {
            var columnB = new DataGridViewTextBoxColumn();
            columnB.DataPropertyName = name;
            columnB.HeaderText = name;
            columnB.Name = name + "Column";
            columnB.ReadOnly = true;
            columnB.SortMode = DataGridViewColumnSortMode.Programmatic;
            // With AllCells the grid works out the width itself, so the width of 50 set next
            // counts only if the size mode is later changed.
            columnB.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            columnB.Width = 50;
            var dataColumn = new DataColumn();
            dataColumn.ColumnName = name;
            dataColumn.DataType = dataType;
            Table.Columns.Add(dataColumn);
            dataGridView.Columns.Add(columnB);
            // The header first shows the raw name, and Translate then replaces it using the given
            // id.
            translation.Translate(columnB, translationId);
        }

        public HN_GlassPickerColumnProvider([MarshalAs(UnmanagedType.U1)] bool hideCompositeType)
        {
            _hideCompositeType = hideCompositeType;
        }

        /// <summary>
        /// Adjusts the columns the picker already has, then appends the glass columns and their
        /// table columns in a fixed order with translation ids 1 to 12.
        /// </summary>
        public virtual void AppendTranslatedColumnsTo(DataGridView dataGridView, DataTable Table)
        {
            HN_Translation hN_Translation = new HN_Translation("WU_LSTGLAS");
            int columnIndex = 0;
            // The count check skips the do-while on an empty grid. Each column present before the
            // glass ones sizes to its cells and gets the same fill weight of 100, so none
            // outweighs another if Fill is used later.
            if (0 < dataGridView.Columns.Count)
            {
                do
                {
                    dataGridView.Columns[columnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dataGridView.Columns[columnIndex].FillWeight = 100f;
                    columnIndex = columnIndex + 1;
                }
                while (columnIndex < dataGridView.Columns.Count);
            }
            AddColumn(dataGridView, Table, "Glass", typeof(string), hN_Translation, 1);
            AddColumn(dataGridView, Table, "TypeOfGlass", typeof(string), hN_Translation, 2);
            AddColumn(dataGridView, Table, "Composition", typeof(string), hN_Translation, 3);
            AddColumn(dataGridView, Table, "TotalThickness", typeof(double), hN_Translation, 4);
            AddColumn(dataGridView, Table, "UG", typeof(double), hN_Translation, 5);
            AddColumn(dataGridView, Table, "Spacer", typeof(string), hN_Translation, 6);
            AddColumn(dataGridView, Table, "Supplier", typeof(string), hN_Translation, 7);
            AddColumn(dataGridView, Table, "LastPriceListUpdate", typeof(DateTime), hN_Translation, 8);
            AddColumn(dataGridView, Table, "Price", typeof(string), hN_Translation, 9);
            AddColumn(dataGridView, Table, "NoiseReduction", typeof(string), hN_Translation, 10);
            AddColumn(dataGridView, Table, "FireResistance", typeof(string), hN_Translation, 11);
            AddColumn(dataGridView, Table, "SafetyClass", typeof(string), hN_Translation, 12);
            // The translation object is disposed only after the last AddColumn, since every one of
            // the twelve calls translates through it.
            IDisposable disposable = hN_Translation;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Headers do not wrap, and each header keeps 15 pixels free to the right of its text.
            dataGridView.ScrollBars = ScrollBars.Both;
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            Padding padding = new Padding();
            padding.Right = 15;
            dataGridView.ColumnHeadersDefaultCellStyle.Padding = padding;
        }

        /// <summary>
        /// Writes the glass columns of one row from the selected object. An object that is not an
        /// HN_GlassTable leaves the row untouched. The row's table must have been prepared by
        /// AppendTranslatedColumnsTo, because a missing column name makes the DataRow indexer throw
        /// ArgumentException.
        /// </summary>
        public virtual void UpdateDataObject(DataRow aDataRow, HN_EditedObject SelectedObject)
        {
            HN_GlassTable hN_GlassTable = SelectedObject as HN_GlassTable;
            if (hN_GlassTable != null)
            {
                aDataRow["Glass"] = hN_GlassTable.Glass;
                aDataRow["TypeOfGlass"] = hN_GlassTable.TypeOfGlass;
                aDataRow["Composition"] = hN_GlassTable.Composition;
                // Thickness is rounded to one decimal for display, for example 24.37 becomes 24.4.
                aDataRow["TotalThickness"] = Math.Round(hN_GlassTable.TotalThickness, 1);
                aDataRow["UG"] = hN_GlassTable.UG;
                aDataRow["Supplier"] = hN_GlassTable.Supplier;

                var date = hN_GlassTable.LastPriceListUpdate;
                aDataRow["LastPriceListUpdate"] = date;

                // The Price text is used when it is set; when it is null or empty, the numeric
                // price per metre or per piece goes into the Price column instead.
                if (string.IsNullOrEmpty(hN_GlassTable.Price))
                    aDataRow["Price"] = hN_GlassTable.pricePerMeterOrPricePerPiece;
                else
                    aDataRow["Price"] = hN_GlassTable.Price;
                
                aDataRow["NoiseReduction"] = hN_GlassTable.NoiseReduction;
                aDataRow["FireResistance"] = hN_GlassTable.FireResistance;
                aDataRow["SafetyClass"] = hN_GlassTable.SafetyClass;
                aDataRow["Spacer"] = hN_GlassTable.Spacer;
            }
        }

        /// <summary>
        /// Decides whether the description column may fill the spare width or must size to its
        /// content like the others. SuspendLayout and ResumeLayout bracket the changes so the grid
        /// lays out once.
        /// </summary>
        public virtual void ResizeColumnsToContent(DataGridView dataGridView, int indexOfDescriptionColumn)
        {
            dataGridView.SuspendLayout();
            int totalWidth = 0;
            DataGridViewColumnCollection columns = dataGridView.Columns;
            IEnumerator enumerator = columns.GetEnumerator();
            try
            {
                // Only visible columns count towards the width the content needs.
                while (enumerator.MoveNext())
                {
                    DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)enumerator.Current;
                    if (!dataGridViewColumn.Visible)
                    {
                        continue;
                    }
                    totalWidth = totalWidth + dataGridViewColumn.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Four pixels of the grid's width are left out of the comparison. For example, visible
            // columns wanting 550 in a 500-wide grid exceed 496, so every column sizes to its
            // cells and the horizontal scroll bar covers the overflow. In an 800-wide grid, 550
            // fits and the description column takes up the remaining width.
            if (totalWidth > dataGridView.Width - 4)
            {
                // The description column's own mode is reset to AllCells so that a Fill left by an
                // earlier call does not stay in force.
                dataGridView.Columns[indexOfDescriptionColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            else
            {
                // The grid-wide mode is set first and the description column's Fill afterwards,
                // because a column's own mode takes precedence over the grid's.
                dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dataGridView.Columns[indexOfDescriptionColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            dataGridView.ResumeLayout();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CanAddItemToList(HN_EditedObject fCurrentData)
        {
            int canAdd;
            HN_GlassTable hN_GlassTable = fCurrentData as HN_GlassTable;
            // Objects that are not glass tables are always accepted.
            if (hN_GlassTable == null)
            {
                return true;
            }
            // Only a composite is refused, and only when the provider was built to hide
            // composites.
            if (_hideCompositeType && hN_GlassTable.FixedGlazingArticleType == fixed_glazing_article.FROMFFT_COMPOSITE)
            {
                canAdd = 0;
            }
            else
            {
                canAdd = 1;
            }
            // KeepAlive holds this instance reachable until the result is computed; it does not
            // change the result.
            GC.KeepAlive(this);
            return canAdd != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool FocusOnSearchBox()
        {
            // Always returns true.
            return true;
        }
    }

    #endregion

    /// <summary>
    /// List dialog for glass tables, built on the generic list dialog with the CCS_GLASS_TABLE
    /// type. The five image fields hold one icon per article type and stay null until
    /// PermanentDataTypeImage is set, so rows filled before then get no article icon.
    /// </summary>
    public class Dlg_WU_GlassTableList : Dlg_WU_ListGeneric
    {
        private Image m_ImageFFT_GLASS;

        private Image m_ImageFFT_PANEL;

        private Image m_ImageFFT_DOOR_PANEL;

        private Image m_ImageFFT_METAL_SHEET;

        private Image m_ImageFFT_COMPOSITE;

        public Dlg_WU_GlassTableList(HN_Manager aManager)
            : base(aManager, CCS_pt_type.CCS_GLASS_TABLE)
        {
        }

        /// <summary>
        /// Lists the objects of aCurrentList and makes the root group's first tree node the current
        /// node.
        /// </summary>
        public override void Init(HN_Manager aManager, HN_List aCurrentList)
        {
            this.m_pCurrentNode = base.Manager.RootGroup.TreeNodeList[0];
            // Detaching the data source first lets the grid let go of the old table before a new
            // table with the same column names is bound.
            this.L_List.DataSource = null;
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Data", typeof(HN_EditedObject));
            dataTable.Columns.Add("Code", typeof(string));
            dataTable.Columns.Add("Description", typeof(string));
            dataTable.Columns.Add("Responsible", typeof(string));
            dataTable.Columns.Add("Image", typeof(Image));
            dataTable.Columns.Add("ObjectType", typeof(int));
            // Glass grid columns are added only when absent, so repeated Init calls reuse the
            // grid's columns while the table is new each time.
            this.AddColumnsForGlass(this.L_List, dataTable);
            IEnumerator enumerator = aCurrentList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    HN_EditedObject current = (HN_EditedObject)enumerator.Current;
                    // An object gets a row when any of its tree nodes is outside the recycle bin.
                    // The break stops a second row for an object with several such nodes. An
                    // object whose nodes are all in the bin, or that has no nodes, gets no row.
                    foreach (HN_TreeNode treeNodeList in current.TreeNodeList)
                    {
                        if (base.Manager.IsInRecycleBin(treeNodeList))
                        {
                            continue;
                        }
                        dataTable.Rows.Add(this.CreateRowFromData(dataTable, current));
                        break;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.L_List.DataSource = dataTable;
            this.L_List.ScrollBars = ScrollBars.Both;
            this.L_List.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Lists the item data of every child node of aNode and makes aNode the current node.
        /// Unlike the list overload, it does not check the recycle bin.
        /// </summary>
        public override void Init(HN_Manager aManager, HN_TreeNode aNode)
        {
            this.m_pCurrentNode = aNode;
            this.L_List.DataSource = null;
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Data", typeof(HN_EditedObject));
            dataTable.Columns.Add("Code", typeof(string));
            dataTable.Columns.Add("Description", typeof(string));
            dataTable.Columns.Add("Responsible", typeof(string));
            dataTable.Columns.Add("Image", typeof(Image));
            dataTable.Columns.Add("ObjectType", typeof(int));
            this.AddColumnsForGlass(this.L_List, dataTable);
            IEnumerator enumerator = aNode.Nodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    HN_TreeNode hNTreeNode = (HN_TreeNode)enumerator.Current;
                    dataTable.Rows.Add(this.CreateRowFromData(dataTable, hNTreeNode.ItemData));
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.L_List.DataSource = dataTable;
            this.L_List.ScrollBars = ScrollBars.Both;
            this.L_List.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns a new row of the table, already filled by FillRowWithData but not yet added;
        /// both Init overloads add it.
        /// </summary>
        public override DataRow CreateRowFromData(DataTable table, HN_EditedObject data)
        {
            DataRow dataRow = table.NewRow();
            this.FillRowWithData(dataRow, data);
            return dataRow;
        }

        /// <summary>
        /// Group rows, which are of the permanent data type, get ObjectType 1, the group image,
        /// code, description and data; their glass columns stay DBNull. Any other object is cast to
        /// HN_GlassTable, which throws InvalidCastException for another type. It gets ObjectType 2
        /// and every glass column.
        /// </summary>
        public override void FillRowWithData(DataRow row, HN_EditedObject data)
        {
            if (data.TypeObject == CCS_pt_type.CCS_PERMANENT_DATA)
            {
                row["Image"] = this.ImageGroup;
                row["Code"] = data.Code;
                row["Description"] = data.Description;
                row["ObjectType"] = 1;
                row["Data"] = data;
            }
            else
            {
                HN_GlassTable glassTable = (HN_GlassTable)data;
                row["Code"] = glassTable.Code;
                row["Description"] = glassTable.Description;
                row["ObjectType"] = 2;
                row["Data"] = glassTable;
                row["Glass"] = glassTable.Glass;
                row["TypeOfGlass"] = glassTable.TypeOfGlass;
                row["Composition"] = glassTable.Composition;
                // Same rounding as the picker provider, for example 24.37 becomes 24.4.
                row["TotalThickness"] = Math.Round(glassTable.TotalThickness, 1);
                row["UG"] = glassTable.UG;
                row["Spacer"] = glassTable.Spacer;
                row["Supplier"] = glassTable.Supplier;

                var date = glassTable.LastPriceListUpdate;
                row["LastPriceListUpdate"] = date;
                
                // Price text first; the numeric price is used when the text is null or empty.
                if (string.IsNullOrEmpty(glassTable.Price))
                    row["Price"] = glassTable.pricePerMeterOrPricePerPiece;
                else
                    row["Price"] = glassTable.Price;

                row["NoiseReduction"] = glassTable.NoiseReduction;
                row["FireResistance"] = glassTable.FireResistance;
                row["SafetyClass"] = glassTable.SafetyClass;
                // Picks the icon for the article type; any type not listed falls back to the
                // generic permanent data image.
                switch (glassTable.FixedGlazingArticleType)
                {
                    case fixed_glazing_article.FROMFFT_GLASS:
                        {
                            row["Image"] = this.m_ImageFFT_GLASS;
                            break;
                        }
                    case fixed_glazing_article.FROMFFT_PANEL:
                        {
                            row["Image"] = this.m_ImageFFT_PANEL;
                            break;
                        }
                    case fixed_glazing_article.FROMFFT_DOOR_PANEL:
                        {
                            row["Image"] = this.m_ImageFFT_DOOR_PANEL;
                            break;
                        }
                    case fixed_glazing_article.FROMFFT_METAL_SHEET:
                        {
                            row["Image"] = this.m_ImageFFT_METAL_SHEET;
                            break;
                        }
                    case fixed_glazing_article.FROMFFT_COMPOSITE:
                        {
                            row["Image"] = this.m_ImageFFT_COMPOSITE;
                            break;
                        }
                    default:
                        {
                            row["Image"] = this.ImagePermanentData;
                            break;
                        }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// On resize, the grid sizes columns to the displayed cells only. The description column
        /// stops auto-sizing and keeps the width it has.
        /// </summary>
        public override void OnResize()
        {
            this.L_List.SuspendLayout();
            this.L_List.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.L_List.ResumeLayout();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Setting the type loads the generic image as a clone of the icon looked up through the
        /// type's id, and the five article icons by fixed index. These indexes match the ones
        /// HN_GlassTable.GetImageIndexWithLockCheck returns for each article type, for example 60
        /// for a composite, so the list icon and the object's image index agree.
        /// </summary>
        public override CCS_pt_type PermanentDataTypeImage
        {
            set
            {
                this.m_ImagePermanentData = (Image)base.Manager.PermanentDataIconList.op_Subscript(HN_PermanentDataListItem.PermanentDataItemList.IconByID(value)).Clone();
                this.m_ImageFFT_GLASS = base.Manager.PermanentDataIconList.op_Subscript(52);
                this.m_ImageFFT_PANEL = base.Manager.PermanentDataIconList.op_Subscript(53);
                this.m_ImageFFT_COMPOSITE = base.Manager.PermanentDataIconList.op_Subscript(60);
                this.m_ImageFFT_DOOR_PANEL = base.Manager.PermanentDataIconList.op_Subscript(51);
                this.m_ImageFFT_METAL_SHEET = base.Manager.PermanentDataIconList.op_Subscript(50);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Adds the twelve glass columns in the same order and with the same translation ids as the
        /// picker provider.
        /// </summary>
        private void AddColumnsForGlass(DataGridView dataGridView, DataTable table)
        {
            HN_Translation hN_Translation = new HN_Translation("WU_LSTGLAS");
            this.AddColumn(dataGridView, table, "Glass", typeof(string), hN_Translation, 1);
            this.AddColumn(dataGridView, table, "TypeOfGlass", typeof(string), hN_Translation, 2);
            this.AddColumn(dataGridView, table, "Composition", typeof(string), hN_Translation, 3);
            this.AddColumn(dataGridView, table, "TotalThickness", typeof(double), hN_Translation, 4);
            this.AddColumn(dataGridView, table, "UG", typeof(double), hN_Translation, 5);
            this.AddColumn(dataGridView, table, "Spacer", typeof(string), hN_Translation, 6);
            this.AddColumn(dataGridView, table, "Supplier", typeof(string), hN_Translation, 7);
            this.AddColumn(dataGridView, table, "LastPriceListUpdate", typeof(DateTime), hN_Translation, 8);
            this.AddColumn(dataGridView, table, "Price", typeof(string), hN_Translation, 9);
            this.AddColumn(dataGridView, table, "NoiseReduction", typeof(string), hN_Translation, 10);
            this.AddColumn(dataGridView, table, "FireResistance", typeof(string), hN_Translation, 11);
            this.AddColumn(dataGridView, table, "SafetyClass", typeof(string), hN_Translation, 12);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlike the provider's version, it sets no size mode or width. It adds the grid column
        /// only when no column of that name exists, so a grid that already has the glass columns
        /// keeps them. The table column is always added, because every Init builds a new table.
        /// </summary>
        private void AddColumn(DataGridView dataGridView, DataTable table, string name, Type dataType, HN_Translation translation, int translationId)
        {
            var column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = name;
            column.HeaderText = name;
            column.Name = name + "Column";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.Programmatic;

            if (!dataGridView.Columns.Contains(column.Name))
                dataGridView.Columns.Add(column);
            table.Columns.Add(name, dataType);
            translation.Translate(column, translationId);
            GC.KeepAlive(this);
        }
    }
}
