using Presentation.Winforms.Ccs.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WU_PieceArticleTabsCtrl : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor, IDlg_WU_SaveControlsConfiguration
    {
        private void InitializeComponentPart2()
        {
            // 
            // toolStripTechLanguage19
            // 
            this.toolStripTechLanguage19.Text = "_Hungarian";
            this.toolStripTechLanguage19.Click += new System.EventHandler(this.toolStripTechLanguage19_Click);

            // 
            // toolStripTechLanguage20
            // 
            this.toolStripTechLanguage20.Name = "toolStripTechLanguage20";
            this.toolStripTechLanguage20.Size = new System.Drawing.Size(189, 22);
            this.toolStripTechLanguage20.Text = "_Romanian";
            this.toolStripTechLanguage20.Click += new System.EventHandler(this.toolStripTechLanguage20_Click);

            // 
            // toolStripTechLanguage21
            // 
            this.toolStripTechLanguage21.Name = "toolStripTechLanguage21";
            this.toolStripTechLanguage21.Size = new System.Drawing.Size(189, 22);
            this.toolStripTechLanguage21.Text = "_Serbian";
            this.toolStripTechLanguage21.Click += new System.EventHandler(this.toolStripTechLanguage21_Click);

            // 
            // toolStripTechLanguage22
            // 
            this.toolStripTechLanguage22.Name = "toolStripTechLanguage22";
            this.toolStripTechLanguage22.Size = new System.Drawing.Size(189, 22);
            this.toolStripTechLanguage22.Text = "_Slovak";
            this.toolStripTechLanguage22.Click += new System.EventHandler(this.toolStripTechLanguage22_Click);

            // 
            // toolStripTechLanguage23
            // 
            this.toolStripTechLanguage23.Name = "toolStripTechLanguage23";
            this.toolStripTechLanguage23.Size = new System.Drawing.Size(189, 22);
            this.toolStripTechLanguage23.Text = "_Slovenian";
            this.toolStripTechLanguage23.Click += new System.EventHandler(this.toolStripTechLanguage23_Click);

            // 
            // toolStripTechLanguage24
            // 
            this.toolStripTechLanguage24.Name = "toolStripTechLanguage24";
            this.toolStripTechLanguage24.Size = new System.Drawing.Size(189, 22);
            this.toolStripTechLanguage24.Text = "_Ukrainian";
            this.toolStripTechLanguage24.Click += new System.EventHandler(this.toolStripTechLanguage24_Click);

            // 
            // toolStripTechLanguage26
            // 
            this.toolStripTechLanguage26.Name = "toolStripTechLanguage26";
            this.toolStripTechLanguage26.Size = new System.Drawing.Size(189, 22);
            this.toolStripTechLanguage26.Text = "_Finnish";
            this.toolStripTechLanguage26.Click += new System.EventHandler(this.toolStripTechLanguage26_Click);

            // 
            // toolStripTechSaveToFile
            // 
            this.toolStripTechSaveToFile.Name = "toolStripTechSaveToFile";
            this.toolStripTechSaveToFile.Size = new System.Drawing.Size(160, 22);
            this.toolStripTechSaveToFile.Text = "Save to file";
            this.toolStripTechSaveToFile.Click += new System.EventHandler(this.toolStripTechSaveToFile_Click);

            // 
            // toolStripTechLoadFromFile
            // 
            this.toolStripTechLoadFromFile.Name = "toolStripTechLoadFromFile";
            this.toolStripTechLoadFromFile.Size = new System.Drawing.Size(160, 22);
            this.toolStripTechLoadFromFile.Text = "Load from file";
            this.toolStripTechLoadFromFile.Click += new System.EventHandler(this.toolStripTechLoadFromFile_Click);

            // 
            // bindingSourceTechnicalData
            // 
            this.bindingSourceTechnicalData.DataMember = "TechnicalTable";
            this.bindingSourceTechnicalData.DataSource = this.dataSet1;
            this.bindingSourceTechnicalData.PositionChanged += new System.EventHandler(this.TechnicalDataRelationBindingSource_PositionChanged);
            
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Relations.AddRange(new System.Data.DataRelation[] {
            new System.Data.DataRelation("TimeRelation", "MainDataTable", "timeTable", new string[] {
                        "artID"}, new string[] {
                        "artID"}, false),
            new System.Data.DataRelation("MaterialRelation", "MainDataTable", "materialtable", new string[] {
                        "artID"}, new string[] {
                        "artID"}, false)});
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.MainDtTable,this.priceTable,this.timeTable,this.materialTable,this.unitsCBOTable,
            this.dataTable_CboDefaultSurface,
            this.dataTable_CboSupplier,
            this.currencyCBOTable,this.dataTable2,this.dataTable3,this.dataTable4,
            this.prPaletteCBOTab,this.TechnicalTable,this.templateType,this.subArticleType});

            // 
            // MainDtTable
            // 
            this.MainDtTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn25,
            this.dataColumn32,
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn55,
            this.dataColumnIDText,
            this.languageColumn,
            this.StandTxtxDescription,
            this.dataColumnSeriesCode,
            this.dataColumnTotalWeight,
            this.dataColumn7,
            this.subArticleTypeMain,
            this.ArticleCanBeMirroredMain});
            this.MainDtTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1",
                new string[] {
                        "artID"}, false)});
            this.MainDtTable.TableName = "MainDataTable";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Description";
            this.dataColumn1.ColumnName = "description";
            this.dataColumn1.DefaultValue = " ";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "ArticleID";
            this.dataColumn2.ColumnName = "artID";
            this.dataColumn2.DefaultValue = "";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Order number";
            this.dataColumn3.ColumnName = "orderNr";
            this.dataColumn3.DefaultValue = " ";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Calculation number";
            this.dataColumn4.ColumnName = "calcNr";
            this.dataColumn4.DefaultValue = " ";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Unit";
            this.dataColumn5.ColumnName = "unit";
            this.dataColumn5.DataType = typeof(byte);
            this.dataColumn5.DefaultValue = ((byte)(0));
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "currencyID";
            this.dataColumn6.ColumnName = "currencyID";
            this.dataColumn6.DefaultValue = " ";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Standarad";
            this.dataColumn8.ColumnName = "standart";
            this.dataColumn8.DefaultValue = " ";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Supplier";
            this.dataColumn9.ColumnName = "supplier";
            this.dataColumn9.DefaultValue = " ";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "suffixVE";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "suffixColor";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = false;
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "Techdata";
            this.dataColumn25.DefaultValue = " ";
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "image";
            this.dataColumn32.DataType = typeof(byte[]);
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "costtype";
            this.dataColumn49.DefaultValue = " ";
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "fabricator";
            this.dataColumn50.DefaultValue = " ";
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "supplierName";
            this.dataColumn51.DefaultValue = " ";
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "calcvar";
            this.dataColumn52.DefaultValue = " ";
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "standartText";
            this.dataColumn55.DefaultValue = " ";
            // 
            // dataColumnIDText
            // 
            this.dataColumnIDText.ColumnName = "idastext";
            this.dataColumnIDText.DefaultValue = " ";
            // 
            // languageColumn
            // 
            this.languageColumn.Caption = "language";
            this.languageColumn.ColumnName = "language";
            this.languageColumn.DataType = typeof(int);
            // 
            // StandTxtxDescription
            // 
            this.StandTxtxDescription.Caption = "standartTextDesc";
            this.StandTxtxDescription.ColumnName = "standartTextDesc";
            this.StandTxtxDescription.DefaultValue = " ";
            // 
            // dataColumnSeriesCode
            // 
            this.dataColumnSeriesCode.ColumnName = "SeriesCode";
            this.dataColumnSeriesCode.DefaultValue = " ";
            // 
            // dataColumnTotalWeight
            // 
            this.dataColumnTotalWeight.Caption = "TotalWeight";
            this.dataColumnTotalWeight.ColumnName = "TotalWeight";
            this.dataColumnTotalWeight.DataType = typeof(double);

            this.dataColumn7.Caption = "standartTextOrderCode";
            this.dataColumn7.ColumnName = "standartTextOrderCode";
            this.dataColumn7.DefaultValue = "";
            
            // 
            // subArticleTypeMain
            // 
            this.subArticleTypeMain.Caption = "articleSubType";
            this.subArticleTypeMain.ColumnName = "articleSubType";
            this.subArticleTypeMain.DataType = typeof(int);
            // 
            // ArticleCanBeMirroredMain
            // 
            this.ArticleCanBeMirroredMain.Caption = "canBeMirrored";
            this.ArticleCanBeMirroredMain.ColumnName = "canBeMirrored";
            this.ArticleCanBeMirroredMain.DataType = typeof(bool);
            // 
            // priceTable
            // 
            this.priceTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn44,
            this.dataColumn34,
            this.dataColumn12,
            this.dataColumn13});
            this.priceTable.TableName = "pricetable";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "palette";
            this.dataColumn14.DefaultValue = " ";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "1";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "paletteID";
            this.dataColumn44.DefaultValue = " ";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "artID";
            this.dataColumn34.DefaultValue = " ";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "surfaceFinish";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "refCode";
            // 
            // timeTable
            // 
            this.timeTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.NrColumn,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn45,
            this.dataColumn35,
            this.dataDescriptionColumn});
            this.timeTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.ForeignKeyConstraint("TimeRelation", "MainDataTable", new string[] {
                        "artID"}, new string[] {
                        "artID"}, System.Data.AcceptRejectRule.None, System.Data.Rule.Cascade, System.Data.Rule.Cascade)});
            this.timeTable.TableName = "timeTable";
            // 
            // NrColumn
            // 
            this.NrColumn.AllowDBNull = false;
            this.NrColumn.AutoIncrement = true;
            this.NrColumn.AutoIncrementSeed = 1;
            this.NrColumn.ColumnName = "Nr";
            this.NrColumn.DataType = typeof(int);
            this.NrColumn.ReadOnly = true;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "calcvar";
            this.dataColumn17.DefaultValue = " ";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "time";
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "timeID";
            this.dataColumn45.DefaultValue = " ";
            // 
            // dataColumn35
            // 
            this.dataColumn35.AllowDBNull = false;
            this.dataColumn35.ColumnName = "artID";
            this.dataColumn35.DefaultValue = " ";
            // 
            // dataDescriptionColumn
            // 
            this.dataDescriptionColumn.ColumnName = "description";
            this.dataDescriptionColumn.DefaultValue = " ";
            // 
            // materialTable
            // 
            this.materialTable.Columns.AddRange(new System.Data.DataColumn[] {

            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn33,
            this.dataColumn46,
            this.dataColumn36});
            this.materialTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.ForeignKeyConstraint("MaterialRelation", "MainDataTable", new string[] {
                        "artID"}, new string[] {
                        "artID"}, System.Data.AcceptRejectRule.None, System.Data.Rule.Cascade, System.Data.Rule.Cascade)});
            this.materialTable.TableName = "materialtable";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "material";
            this.dataColumn19.DefaultValue = " ";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "weight";
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "Sum";
            this.dataColumn33.ReadOnly = true;
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "aIndex";
            this.dataColumn46.DataType = typeof(int);
            // 
            // dataColumn36
            // 
            this.dataColumn36.AllowDBNull = false;
            this.dataColumn36.ColumnName = "artID";
            this.dataColumn36.DefaultValue = " ";
            // 
            // unitsCBOTable
            // 
            this.unitsCBOTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn24,
            this.dataColumn47});
            this.unitsCBOTable.TableName = "unitstable";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "units";
            this.dataColumn24.DefaultValue = " ";
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "unitsNumber";
            this.dataColumn47.DataType = typeof(byte);
            this.dataColumn47.DefaultValue = ((byte)(0));
            // 
            // dataTable_CboDefaultSurface
            // 
            this.dataTable_CboDefaultSurface.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn_CboDefaultSurface_Prefix});
            this.dataTable_CboDefaultSurface.TableName = "CboDefaultSurface";
            // 
            // dataColumn_CboDefaultSurface_Prefix
            // 
            this.dataColumn_CboDefaultSurface_Prefix.Caption = "Prefix";
            this.dataColumn_CboDefaultSurface_Prefix.ColumnName = "Prefix";
            this.dataColumn_CboDefaultSurface_Prefix.DefaultValue = " ";
            // 
            // dataTable_CboSupplier
            // 
            this.dataTable_CboSupplier.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn_CboSupplier_Prefix});
            this.dataTable_CboSupplier.TableName = "CboSupplier";
            // 
            // dataColumn_CboSupplier_Prefix
            // 
            this.dataColumn_CboSupplier_Prefix.Caption = "Prefix";
            this.dataColumn_CboSupplier_Prefix.ColumnName = "Prefix";
            this.dataColumn_CboSupplier_Prefix.DefaultValue = " ";
            
            // 
            // currencyCBOTable
            // 
            this.currencyCBOTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumndbid});
            this.currencyCBOTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1",
                new string[] {
                        "dbid"}, true)});
            this.currencyCBOTable.PrimaryKey = new System.Data.DataColumn[] {
            this.dataColumndbid};
            this.currencyCBOTable.TableName = "currencyT";
            // 
            // dataColumn30
            // 
            this.dataColumn30.Caption = "id";
            this.dataColumn30.ColumnName = "id";
            this.dataColumn30.DefaultValue = " ";
            // 
            // dataColumn31
            // 
            this.dataColumn31.Caption = "text";
            this.dataColumn31.ColumnName = "text";
            this.dataColumn31.DefaultValue = " ";
            // 
            // dataColumndbid
            // 
            this.dataColumndbid.AllowDBNull = false;
            this.dataColumndbid.Caption = "dbid";
            this.dataColumndbid.ColumnName = "dbid";
            this.dataColumndbid.DefaultValue = " ";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn16,
            this.dataColumn37});
            this.dataTable2.TableName = "MaterialSelectionCBOTable";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "number";
            this.dataColumn16.DataType = typeof(int);
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "text";
            this.dataColumn37.DefaultValue = " ";
            // 
            // dataTable3
            // 
            this.dataTable3.CaseSensitive = true;
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn38,
            this.dataColumn39});
            this.dataTable3.TableName = "calcVarTimeCBO";
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "number";
            this.dataColumn38.DefaultValue = " ";
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "text";
            this.dataColumn39.DefaultValue = " ";
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn41,
            this.dataColumn48});
            this.dataTable4.TableName = "calvarPATable";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "text";
            this.dataColumn41.DefaultValue = " ";
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "itemData";
            this.dataColumn48.DefaultValue = " ";
            // 
            // prPaletteCBOTab
            // 
            this.prPaletteCBOTab.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn42,
            this.dataColumn43});
            this.prPaletteCBOTab.TableName = "pricePaletteCBOTable";
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "number";
            this.dataColumn42.DefaultValue = " ";
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "text";
            this.dataColumn43.DefaultValue = " ";
            // 
            // TechnicalTable
            // 
            this.TechnicalTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.artIDTechColumn,
            this.langTechColumn,
            this.TextTechColumn});
            this.TechnicalTable.TableName = "TechnicalTable";
            // 
            // artIDTechColumn
            // 
            this.artIDTechColumn.ColumnName = "artID";
            this.artIDTechColumn.DefaultValue = " ";
            // 
            // langTechColumn
            // 
            this.langTechColumn.ColumnName = "language";
            this.langTechColumn.DataType = typeof(int);
            // 
            // TextTechColumn
            // 
            this.TextTechColumn.ColumnName = "text";
            this.TextTechColumn.DefaultValue = " ";
            // 
            // templateType
            // 
            this.templateType.Columns.AddRange(new System.Data.DataColumn[] {
            this.itemTypeNumberColumn,
            this.itemTypeDescriptionColumn});
            this.templateType.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Number"}, false)});
            this.templateType.TableName = "templateType";
            // 
            // itemTypeNumberColumn
            // 
            this.itemTypeNumberColumn.ColumnName = "Number";
            this.itemTypeNumberColumn.DataType = typeof(int);
            // 
            // itemTypeDescriptionColumn
            // 
            this.itemTypeDescriptionColumn.ColumnName = "Description";
            // 
            // subArticleType
            // 
            this.subArticleType.Columns.AddRange(new System.Data.DataColumn[] {
            this.itemNumberColumn,
            this.itemTextColumn});
            this.subArticleType.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "itemNumber"}, false)});
            this.subArticleType.TableName = "subArticleType";
            // 
            // itemNumberColumn
            // 
            this.itemNumberColumn.ColumnName = "itemNumber";
            this.itemNumberColumn.DataType = typeof(int);
            // 
            // itemTextColumn
            // 
            this.itemTextColumn.ColumnName = "itemText";
            // 
            // GBX_SupplierCurrency
            // 
            this.GBX_SupplierCurrency.AutoSize = true;
            this.GBX_SupplierCurrency.BackColor = System.Drawing.Color.Transparent;
            this.GBX_SupplierCurrency.Controls.Add(this.tableLayoutPanel5);
            this.GBX_SupplierCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GBX_SupplierCurrency.Location = new System.Drawing.Point(3, 214);
            this.GBX_SupplierCurrency.Name = "GBX_SupplierCurrency";
            this.GBX_SupplierCurrency.Size = new System.Drawing.Size(450, 151);
            this.GBX_SupplierCurrency.TabIndex = 4;
            this.GBX_SupplierCurrency.TabStop = false;
            // 
            // tableLayoutPanel5
            //
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.BTN_AlveTecInfo, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.CKB_OutputArticleNumberSuffixColor, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.LBL_Supplier, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.CKB_OutputArticleNumberSuffixPU, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.LBL_Currency, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.CBX_Currency, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.BTN_EditSupplier, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.BTN_SelectSupplier, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.LBL_SupllierDescription, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 6;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(444, 132);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // tableLayoutPanel6
            //
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.CBX_SupplierPrefix, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.TXT_SupplierCode, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(67, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.Size = new System.Drawing.Size(322, 27);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // CBX_SupplierPrefix
            // 
            this.CBX_SupplierPrefix.AutoSizeDropDown = true;
            this.CBX_SupplierPrefix.DataSource = this.dataSet1;
            this.CBX_SupplierPrefix.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_SupplierPrefix.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_SupplierPrefix.DisplayMember = "CboSupplier.Prefix";
            this.CBX_SupplierPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBX_SupplierPrefix.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_SupplierPrefix.DropDownHeight = 200;
            this.CBX_SupplierPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_SupplierPrefix.DropDownWidth = 30;
            this.CBX_SupplierPrefix.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_SupplierPrefix.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.CBX_SupplierPrefix.ForeColor = System.Drawing.Color.Black;
            this.CBX_SupplierPrefix.FormattingEnabled = true;
            this.CBX_SupplierPrefix.IntegralHeight = false;
            this.CBX_SupplierPrefix.IsStandalone = false;
            this.CBX_SupplierPrefix.ItemHeight = 15;
            this.CBX_SupplierPrefix.Location = new System.Drawing.Point(3, 3);
            this.CBX_SupplierPrefix.MaxDropDownItems = 60;
            this.CBX_SupplierPrefix.Name = "CBX_SupplierPrefix";
            this.CBX_SupplierPrefix.Size = new System.Drawing.Size(55, 21);
            this.CBX_SupplierPrefix.TabIndex = 0;
            this.CBX_SupplierPrefix.ValueMember = "CboSupplier.Prefix";
            this.CBX_SupplierPrefix.SelectedIndexChanged += new System.EventHandler(this.comboBoxSupplierCode1_SelectedIndexChanged);
            // 
            // TXT_SupplierCode
            // 
            this.TXT_SupplierCode.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SupplierCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TXT_SupplierCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SupplierCode.Location = new System.Drawing.Point(64, 3);
            this.TXT_SupplierCode.MaxLength = 50;
            this.TXT_SupplierCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_SupplierCode.Name = "TXT_SupplierCode";
            this.TXT_SupplierCode.Size = new System.Drawing.Size(255, 20);
            this.TXT_SupplierCode.TabIndex = 1;
            this.TXT_SupplierCode.WordWrap = false;
            this.TXT_SupplierCode.TextChanged += new System.EventHandler(this.textBoxSupplierCode2_Changed);
            // 
            // BTN_AlveTecInfo
            // 
            this.BTN_AlveTecInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_AlveTecInfo.BackColor = System.Drawing.Color.Transparent;
            this.BTN_AlveTecInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_AlveTecInfo.Location = new System.Drawing.Point(395, 36);
            this.BTN_AlveTecInfo.Name = "BTN_AlveTecInfo";
            this.BTN_AlveTecInfo.Size = new System.Drawing.Size(20, 20);
            this.BTN_AlveTecInfo.TabIndex = 35;
            this.BTN_AlveTecInfo.TabStop = false;
            this.BTN_AlveTecInfo.UseVisualStyleBackColor = false;
            this.BTN_AlveTecInfo.Click += new System.EventHandler(this.BTN_AlveTecInfo_Click);
            // 
            // CKB_OutputArticleNumberSuffixColor
            // 
            this.CKB_OutputArticleNumberSuffixColor.AutoSize = true;
            this.CKB_OutputArticleNumberSuffixColor.BackColor = System.Drawing.Color.Transparent;
            this.CKB_OutputArticleNumberSuffixColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKB_OutputArticleNumberSuffixColor.Location = new System.Drawing.Point(67, 112);
            this.CKB_OutputArticleNumberSuffixColor.Name = "CKB_OutputArticleNumberSuffixColor";
            this.CKB_OutputArticleNumberSuffixColor.Size = new System.Drawing.Size(322, 17);
            this.CKB_OutputArticleNumberSuffixColor.TabIndex = 7;
            this.CKB_OutputArticleNumberSuffixColor.Text = "__Output article number with suffix for color";
            this.CKB_OutputArticleNumberSuffixColor.UseVisualStyleBackColor = false;
            CKB_OutputArticleNumberSuffixColor.CheckedChanged += new EventHandler(PieceArticleChanged);
            //
            // LBL_Supplier
            //
            this.LBL_Supplier.AutoSize = true;
            this.LBL_Supplier.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Supplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_Supplier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Supplier.Location = new System.Drawing.Point(3, 0);
            this.LBL_Supplier.Name = "LBL_Supplier";
            this.LBL_Supplier.Size = new System.Drawing.Size(58, 33);
            this.LBL_Supplier.TabIndex = 34;
            this.LBL_Supplier.Text = "_Supplier:";
            this.LBL_Supplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CKB_OutputArticleNumberSuffixPU
            // 
            this.CKB_OutputArticleNumberSuffixPU.AutoSize = true;
            this.CKB_OutputArticleNumberSuffixPU.BackColor = System.Drawing.Color.Transparent;
            this.CKB_OutputArticleNumberSuffixPU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKB_OutputArticleNumberSuffixPU.Location = new System.Drawing.Point(67, 89);
            this.CKB_OutputArticleNumberSuffixPU.Name = "CKB_OutputArticleNumberSuffixPU";
            this.CKB_OutputArticleNumberSuffixPU.Size = new System.Drawing.Size(322, 17);
            this.CKB_OutputArticleNumberSuffixPU.TabIndex = 6;
            this.CKB_OutputArticleNumberSuffixPU.Text = "__Output article number with suffix for PU";
            this.CKB_OutputArticleNumberSuffixPU.UseVisualStyleBackColor = false;
            CKB_OutputArticleNumberSuffixPU.CheckedChanged += new EventHandler(PieceArticleChanged);
            // 
            // LBL_Currency
            // 
            this.LBL_Currency.AutoSize = true;
            this.LBL_Currency.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Currency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_Currency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Currency.Location = new System.Drawing.Point(3, 59);
            this.LBL_Currency.Name = "LBL_Currency";
            this.LBL_Currency.Size = new System.Drawing.Size(58, 27);
            this.LBL_Currency.TabIndex = 1;
            this.LBL_Currency.Text = "_Currency:";
            this.LBL_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBX_Currency
            // 
            this.CBX_Currency.AutoSizeDropDown = true;
            this.CBX_Currency.DataSource = this.dataSet1;
            this.CBX_Currency.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_Currency.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_Currency.DisplayMember = "currencyT.text";
            this.CBX_Currency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBX_Currency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_Currency.DropDownHeight = 200;
            this.CBX_Currency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_Currency.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_Currency.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.CBX_Currency.ForeColor = System.Drawing.Color.Black;
            this.CBX_Currency.FormattingEnabled = true;
            this.CBX_Currency.IntegralHeight = false;
            this.CBX_Currency.IsStandalone = false;
            this.CBX_Currency.ItemHeight = 15;
            this.CBX_Currency.Location = new System.Drawing.Point(67, 62);
            this.CBX_Currency.MaxDropDownItems = 60;
            this.CBX_Currency.Name = "CBX_Currency";
            this.CBX_Currency.Size = new System.Drawing.Size(322, 21);
            this.CBX_Currency.TabIndex = 5;
            this.CBX_Currency.ValueMember = "currencyT.dbid";
            this.CBX_Currency.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrency_SelectedIndexChanged);
            // 
            // BTN_EditSupplier
            // 
            this.BTN_EditSupplier.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_EditSupplier.BackColor = System.Drawing.Color.Transparent;
            this.BTN_EditSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_EditSupplier.Location = new System.Drawing.Point(421, 3);
            this.BTN_EditSupplier.Name = "BTN_EditSupplier";
            this.BTN_EditSupplier.Size = new System.Drawing.Size(20, 20);
            this.BTN_EditSupplier.TabIndex = 3;
            this.BTN_EditSupplier.TabStop = false;
            this.BTN_EditSupplier.UseVisualStyleBackColor = false;
            this.BTN_EditSupplier.Click += new System.EventHandler(this.buttonEditSupplier_Click);
            // 
            // BTN_SelectSupplier
            // 
            this.BTN_SelectSupplier.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_SelectSupplier.BackColor = System.Drawing.Color.Transparent;
            this.BTN_SelectSupplier.Location = new System.Drawing.Point(395, 3);
            this.BTN_SelectSupplier.Name = "BTN_SelectSupplier";
            this.BTN_SelectSupplier.Size = new System.Drawing.Size(20, 20);
            this.BTN_SelectSupplier.TabIndex = 2;
            this.BTN_SelectSupplier.TabStop = false;
            this.BTN_SelectSupplier.UseVisualStyleBackColor = false;
            this.BTN_SelectSupplier.Click += new System.EventHandler(this.buttonSelectSupplier_Click);
            // 
            // LBL_SupllierDescription
            // 
            this.LBL_SupllierDescription.BackColor = System.Drawing.Color.White;
            this.LBL_SupllierDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_SupllierDescription.Enabled = false;
            this.LBL_SupllierDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_SupllierDescription.Location = new System.Drawing.Point(67, 36);
            this.LBL_SupllierDescription.MinimumSize = new System.Drawing.Size(0, 20);
            this.LBL_SupllierDescription.Name = "LBL_SupllierDescription";
            this.LBL_SupllierDescription.ReadOnly = true;
            this.LBL_SupllierDescription.Size = new System.Drawing.Size(322, 20);
            this.LBL_SupllierDescription.TabIndex = 4;
            this.LBL_SupllierDescription.WordWrap = false;
            // 
            // GBX_SurfaceFinish
            // 
            this.GBX_SurfaceFinish.AutoSize = true;
            this.GBX_SurfaceFinish.BackColor = System.Drawing.Color.Transparent;
            this.GBX_SurfaceFinish.Controls.Add(this.tableLayoutPanel1);
            this.GBX_SurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GBX_SurfaceFinish.Location = new System.Drawing.Point(3, 3);
            this.GBX_SurfaceFinish.Name = "GBX_SurfaceFinish";
            this.GBX_SurfaceFinish.Size = new System.Drawing.Size(450, 205);
            this.GBX_SurfaceFinish.TabIndex = 3;
            this.GBX_SurfaceFinish.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.BTN_SelectSurfaceFinish, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.BTN_SurfaceFinishMatchingTable, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.TXT_SurfaceFinishOrderCode, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.CBX_SubArticleType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.LBL_SerieCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TXT_SurfaceDescription, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.TXT_SeriesCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.LBL_OrderNumber, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TXT_OrderNumber, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TXT_CalculationVariableSufix, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.LBL_DefaultSurfaceFinish, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.LBL_CalculationVariable, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.CBX_UnitQuantity, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TXT_CalculationVariablePrefix, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.LBL_UnitQantity, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.CBX_CalculationVariable, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.LBL_SubArticleType, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 186);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.TXT_SurfaceFinishIDCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.CBX_DefaultSurfaceFinish, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(159, 133);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(213, 27);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // TXT_SurfaceFinishIDCode
            // 
            this.TXT_SurfaceFinishIDCode.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SurfaceFinishIDCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TXT_SurfaceFinishIDCode.Enabled = false;
            this.TXT_SurfaceFinishIDCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SurfaceFinishIDCode.Location = new System.Drawing.Point(64, 3);
            this.TXT_SurfaceFinishIDCode.MaxLength = 50;
            this.TXT_SurfaceFinishIDCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_SurfaceFinishIDCode.Name = "TXT_SurfaceFinishIDCode";
            this.TXT_SurfaceFinishIDCode.ReadOnly = true;
            this.TXT_SurfaceFinishIDCode.Size = new System.Drawing.Size(146, 20);
            this.TXT_SurfaceFinishIDCode.TabIndex = 7;
            this.TXT_SurfaceFinishIDCode.WordWrap = false;
            // 
            // CBX_DefaultSurfaceFinish
            // 
            this.CBX_DefaultSurfaceFinish.AutoSizeDropDown = true;
            this.CBX_DefaultSurfaceFinish.DataSource = this.dataSet1;
            this.CBX_DefaultSurfaceFinish.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_DefaultSurfaceFinish.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_DefaultSurfaceFinish.DisplayMember = "CboDefaultSurface.Prefix";
            this.CBX_DefaultSurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBX_DefaultSurfaceFinish.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_DefaultSurfaceFinish.DropDownHeight = 200;
            this.CBX_DefaultSurfaceFinish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_DefaultSurfaceFinish.DropDownWidth = 35;
            this.CBX_DefaultSurfaceFinish.Enabled = false;
            this.CBX_DefaultSurfaceFinish.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_DefaultSurfaceFinish.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.CBX_DefaultSurfaceFinish.ForeColor = System.Drawing.Color.Black;
            this.CBX_DefaultSurfaceFinish.FormattingEnabled = true;
            this.CBX_DefaultSurfaceFinish.IntegralHeight = false;
            this.CBX_DefaultSurfaceFinish.IsStandalone = false;
            this.CBX_DefaultSurfaceFinish.ItemHeight = 15;
            this.CBX_DefaultSurfaceFinish.Location = new System.Drawing.Point(3, 3);
            this.CBX_DefaultSurfaceFinish.MaxDropDownItems = 60;
            this.CBX_DefaultSurfaceFinish.Name = "CBX_DefaultSurfaceFinish";
            this.CBX_DefaultSurfaceFinish.Size = new System.Drawing.Size(55, 21);
            this.CBX_DefaultSurfaceFinish.TabIndex = 6;
            this.CBX_DefaultSurfaceFinish.ValueMember = "CboDefaultSurface.Prefix";
            // 
            // BTN_SelectSurfaceFinish
            // 
            this.BTN_SelectSurfaceFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_SelectSurfaceFinish.BackColor = System.Drawing.Color.Transparent;
            this.BTN_SelectSurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_SelectSurfaceFinish.Location = new System.Drawing.Point(375, 136);
            this.BTN_SelectSurfaceFinish.MaximumSize = new System.Drawing.Size(20, 20);
            this.BTN_SelectSurfaceFinish.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_SelectSurfaceFinish.Name = "BTN_SelectSurfaceFinish";
            this.BTN_SelectSurfaceFinish.Size = new System.Drawing.Size(20, 20);
            this.BTN_SelectSurfaceFinish.TabIndex = 8;
            this.BTN_SelectSurfaceFinish.TabStop = false;
            this.BTN_SelectSurfaceFinish.UseVisualStyleBackColor = false;
            this.BTN_SelectSurfaceFinish.Click += new System.EventHandler(this.buttonSelectSurfaceFinish_Click);
            // 
            // BTN_SurfaceFinishMatchingTable
            // 
            this.BTN_SurfaceFinishMatchingTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_SurfaceFinishMatchingTable.BackColor = System.Drawing.Color.Transparent;
            this.BTN_SurfaceFinishMatchingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_SurfaceFinishMatchingTable.Location = new System.Drawing.Point(375, 163);
            this.BTN_SurfaceFinishMatchingTable.MaximumSize = new System.Drawing.Size(20, 20);
            this.BTN_SurfaceFinishMatchingTable.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_SurfaceFinishMatchingTable.Name = "BTN_SurfaceFinishMatchingTable";
            this.BTN_SurfaceFinishMatchingTable.Size = new System.Drawing.Size(20, 20);
            this.BTN_SurfaceFinishMatchingTable.TabIndex = 47;
            this.BTN_SurfaceFinishMatchingTable.TabStop = false;
            this.BTN_SurfaceFinishMatchingTable.UseVisualStyleBackColor = false;
            this.BTN_SurfaceFinishMatchingTable.Click += new System.EventHandler(this.BTN_SurfaceFinishMatchingTable_Click);
            // 
            // TXT_SurfaceFinishOrderCode
            // 
            this.TXT_SurfaceFinishOrderCode.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SurfaceFinishOrderCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TXT_SurfaceFinishOrderCode.Enabled = false;
            this.TXT_SurfaceFinishOrderCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SurfaceFinishOrderCode.Location = new System.Drawing.Point(3, 163);
            this.TXT_SurfaceFinishOrderCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_SurfaceFinishOrderCode.Name = "TXT_SurfaceFinishOrderCode";
            this.TXT_SurfaceFinishOrderCode.Size = new System.Drawing.Size(153, 20);
            this.TXT_SurfaceFinishOrderCode.TabIndex = 48;
            this.TXT_SurfaceFinishOrderCode.Text = "Order code";
            this.TXT_SurfaceFinishOrderCode.WordWrap = false;
            // 
            // CBX_SubArticleType
            // 
            this.CBX_SubArticleType.AutoSizeDropDown = true;
            this.CBX_SubArticleType.DataSource = this.dataSet1;
            this.CBX_SubArticleType.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_SubArticleType.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_SubArticleType.DisplayMember = "subArticleType.itemText";
            this.CBX_SubArticleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBX_SubArticleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_SubArticleType.DropDownHeight = 200;
            this.CBX_SubArticleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_SubArticleType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_SubArticleType.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.CBX_SubArticleType.ForeColor = System.Drawing.Color.Black;
            this.CBX_SubArticleType.FormattingEnabled = true;
            this.CBX_SubArticleType.IntegralHeight = false;
            this.CBX_SubArticleType.IsStandalone = false;
            this.CBX_SubArticleType.ItemHeight = 15;
            this.CBX_SubArticleType.Location = new System.Drawing.Point(162, 82);
            this.CBX_SubArticleType.MaxDropDownItems = 60;
            this.CBX_SubArticleType.Name = "CBX_SubArticleType";
            this.CBX_SubArticleType.Size = new System.Drawing.Size(207, 21);
            this.CBX_SubArticleType.TabIndex = 5;
            this.CBX_SubArticleType.ValueMember = "subArticleType.itemNumber";
            this.CBX_SubArticleType.SelectedIndexChanged += new System.EventHandler(this.CBX_SubArticleType_SelectedIndexChanged);
            // 
            // LBL_SerieCode
            // 
            this.LBL_SerieCode.AutoSize = true;
            this.LBL_SerieCode.BackColor = System.Drawing.Color.Transparent;
            this.LBL_SerieCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_SerieCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_SerieCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.LBL_SerieCode.Location = new System.Drawing.Point(3, 0);
            this.LBL_SerieCode.Name = "LBL_SerieCode";
            this.LBL_SerieCode.Size = new System.Drawing.Size(153, 26);
            this.LBL_SerieCode.TabIndex = 46;
            this.LBL_SerieCode.Text = "_Series code:";
            this.LBL_SerieCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXT_SurfaceDescription
            // 
            this.TXT_SurfaceDescription.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SurfaceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TXT_SurfaceDescription.Enabled = false;
            this.TXT_SurfaceDescription.ForeColor = System.Drawing.SystemColors.WindowText;
        }
    }
}
