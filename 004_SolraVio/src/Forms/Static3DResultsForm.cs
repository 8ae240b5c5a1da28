/*
 * Shows static 3D check results in up to four read-only grids, one each for mullions, transoms,
 * rafters and roof transoms. The constructor first translates the texts, then builds five columns
 * in each grid that is used: type, value, limit, ratio and a pass/fail icon. For building types
 * BT3 and BT4, the rafter and roof-transom grids are hidden and get no columns. SetResults clears
 * the grids and sends each result list to a grid chosen by beam type, where AddRow turns each
 * deflection or constraint result into one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Forms
{
    public class Static3DResultsForm : UserControl
    {
        /// <summary>
        /// Kept from the constructor so that SetResults can decide whether the transom grid is
        /// shown or hidden by its row count.
        /// </summary>
        private BuildingTypeEnum _buildingType;

        private IContainer components = null;
        private Label lMullions;
        private DataGridView dgvMullions;
        private Label lTransoms;
        private DataGridView dgvTransoms;
        private Label lRafters;
        private DataGridView dgvRafters;
        private Label lTransomsRoof;
        private DataGridView dgvTransomsRoof;

        /// <summary>
        /// These header texts are replaced by Translate. CreateColumns copies them into column
        /// headers, so they must be final before any columns are made.
        /// </summary>
        private string _trType = "_Type";
        private string _trValue = "_Value";
        private string _trLimit = "_Limit";
        private string _trRatio = "_Ratio";
        private string _trConstraint = "_Constraint";
        private string _trDeflection = "_Deflection";

        public Static3DResultsForm(BuildingTypeEnum buildingType)
        {
            // Must run first, because Translate and CreateColumns use the labels and grids created
            // here.
            InitializeComponent();
            // Translation comes before CreateColumns because the headers copy the _tr strings when
            // the columns are created. Translating afterwards would leave the headers unchanged.
            Translate(buildingType);

            CreateColumns(dgvMullions.Columns);
            CreateColumns(dgvTransoms.Columns);

            _buildingType = buildingType;

            // For BT3 and BT4, the hidden rafter and roof-transom grids are left with no columns
            // at all.
            if (buildingType == BuildingTypeEnum.BT3 || buildingType == BuildingTypeEnum.BT4)
            {
                lRafters.Visible = false;
                dgvRafters.Visible = false;

                lTransomsRoof.Visible = false;
                dgvTransomsRoof.Visible = false;
            }
            else
            {
                CreateColumns(dgvRafters.Columns);
                CreateColumns(dgvTransomsRoof.Columns);
            }
        }

        /// <summary>
        /// Appends five columns. The type column fills the leftover width, and the other columns
        /// size to their displayed cells. Calling this twice on one grid would double its columns.
        /// </summary>
        private void CreateColumns(DataGridViewColumnCollection columns)
        {
            DataGridViewColumn dgvcType = new DataGridViewColumn();
            dgvcType.HeaderText = _trType;
            dgvcType.CellTemplate = new DataGridViewTextBoxCell();
            dgvcType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columns.Add(dgvcType);

            DataGridViewColumn dgvcValue = new DataGridViewColumn();
            dgvcValue.HeaderText = _trValue;
            dgvcValue.CellTemplate = new DataGridViewTextBoxCell();
            dgvcValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            columns.Add(dgvcValue);

            DataGridViewColumn dgvcLimit = new DataGridViewColumn();
            dgvcLimit.HeaderText = _trLimit;
            dgvcLimit.CellTemplate = new DataGridViewTextBoxCell();
            dgvcLimit.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            columns.Add(dgvcLimit);

            DataGridViewColumn dgvcRatio = new DataGridViewColumn();
            dgvcRatio.HeaderText = _trRatio;
            dgvcRatio.CellTemplate = new DataGridViewTextBoxCell();
            dgvcRatio.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            columns.Add(dgvcRatio);

            // This column has no header text. AddRow puts an icon image in its cell, which is why
            // it needs an image cell template.
            DataGridViewImageColumn dgvcCheck = new DataGridViewImageColumn();
            dgvcCheck.CellTemplate = new DataGridViewImageCell();
            dgvcCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            columns.Add(dgvcCheck);
        }
        
        /// <summary>
        /// Each text is looked up in the "FRMW3D" translation set by number. Get receives the
        /// current _tr string together with the number, and the string is replaced by whatever Get
        /// returns.
        /// </summary>
        private void Translate(BuildingTypeEnum buildingType)
        {
            Presentation.Winforms.Translation.H_Translate trans = new Presentation.Winforms.Translation.H_Translate("FRMW3D");

            _trType = trans.Get(477, _trType);
            _trValue = trans.Get(51, _trValue);
            _trLimit = trans.Get(487, _trLimit);
            _trRatio = trans.Get(488, _trRatio);
            _trConstraint = trans.Get(489, _trConstraint);
            _trDeflection = trans.Get(490, _trDeflection);

            trans.Translate(lMullions, 401);
            trans.Translate(lRafters, 474);
            trans.Translate(lTransomsRoof, 476);

            // The transom label uses a different text entry for BT3 and BT4, the same building
            // types whose roof grids are hidden.
            if (buildingType == BuildingTypeEnum.BT3 || buildingType == BuildingTypeEnum.BT4)
            {
                trans.Translate(lTransoms, 399);
            }
            else
            {
                trans.Translate(lTransoms, 475);
            }
        }

        /// <summary>
        /// Adds a row only for X or Y deflection and constraint results. Value and limit get two
        /// decimals plus the units, the ratio becomes a whole percentage, and the icon shows
        /// approval when the ratio is at most 100. For example, in an English culture, Value
        /// 12.345, Limit 20, units "mm" and Ratio 61.7 give "12.35mm", "20.00mm", "62%" and the
        /// approval icon.
        /// </summary>
        private void AddRow(Framework3D.Static3D.Static3DResults res, DataGridView dgv)
        {
            string name;
            switch (res.Type)
            {
                case Framework3D.Static3D.Static3DResults.ResultType.DeflectionX:
                    name = _trDeflection + " IX";
                    break;
                case Framework3D.Static3D.Static3DResults.ResultType.DeflectionY:
                    name = _trDeflection + " IY";
                    break;
                case Framework3D.Static3D.Static3DResults.ResultType.ConstraintX:
                    name = _trConstraint + " IX";
                    break;
                case Framework3D.Static3D.Static3DResults.ResultType.ConstraintY:
                    name = _trConstraint + " IY";
                    break;
                // Other result types return before anything is added, so they never appear in the
                // grid.
                default:
                    return;
            }
            
            dgv.Rows.Add(new object[] {
                name,
                res.Value.ToString("N2") + res.Units,
                res.Limit.ToString("N2") + res.Units,
                res.Ratio.ToString("N0") + "%",
                res.Ratio <= 100 ? global::SolraVio.Properties.Resources.Approval_16 : global::SolraVio.Properties.Resources.Cancel_16});
        }

        /// <summary>
        /// Clears all four grids first, so each call shows only the results passed in and never
        /// appends to earlier ones. Beam types outside the four handled cases are skipped.
        /// </summary>
        public void SetResults(List<Tuple<Framework3D.Static3D.Static3DBeamType, List<Framework3D.Static3D.Static3DResults>>> results)
        {
            // Clear the data grid views
            dgvMullions.Rows.Clear();
            dgvTransoms.Rows.Clear();
            dgvRafters.Rows.Clear();
            dgvTransomsRoof.Rows.Clear();

            foreach (var result in results)
            {
                // Select the dgv to add the row to
                switch (result.Item1)
                {
                    case Framework3D.Static3D.Static3DBeamType.Mullion:
                        foreach (var res in result.Item2)
                        {
                            AddRow(res, dgvMullions);
                        }
                        break;
                    case Framework3D.Static3D.Static3DBeamType.Transom:
                        foreach (var res in result.Item2)
                        {
                            AddRow(res, dgvTransoms);
                        }
                        break;
                    case Framework3D.Static3D.Static3DBeamType.Rafter:
                        foreach (var res in result.Item2)
                        {
                            AddRow(res, dgvRafters);
                        }
                        break;
                    case Framework3D.Static3D.Static3DBeamType.TransomRoof:
                        foreach (var res in result.Item2)
                        {
                            AddRow(res, dgvTransomsRoof);
                        }
                        break;
                    default:
                        break;
                }
            }
            
            // Only for BT3 and BT4 does the transom grid's visibility follow its row count. For
            // other building types, it stays as the constructor left it.
            if (_buildingType == BuildingTypeEnum.BT3 || _buildingType == BuildingTypeEnum.BT4)
            {
                // If there are no results for Transom an empty dgv is shown
                // So hide the dgv and the label if there are no rows
                if (dgvTransoms.RowCount > 0)
                {
                    dgvTransoms.Show();
                    lTransoms.Visible = true;
                    // Columns are resized after the rows are added, so that sizing by displayed
                    // cells fits the new values.
                    dgvTransoms.AutoResizeColumns();
                }
                else
                {
                    dgvTransoms.Hide();
                    lTransoms.Visible = false;
                }
            }
        }

        /// <summary>
        /// Disposes the component container when disposing. The base class releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every label and grid is docked to the top and added in reverse order. In WinForms
        /// docking, the last-added control docks first, so the mullions label ends up at the top.
        /// The selection colours match normal cells, so a selected row does not stand out.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.lMullions = new Label();
            this.dgvMullions = new DataGridView();
            this.lTransoms = new Label();
            this.dgvTransoms = new DataGridView();
            this.lRafters = new Label();
            this.dgvRafters = new DataGridView();
            this.lTransomsRoof = new Label();
            this.dgvTransomsRoof = new DataGridView();
            ((ISupportInitialize)(this.dgvMullions)).BeginInit();
            ((ISupportInitialize)(this.dgvTransoms)).BeginInit();
            ((ISupportInitialize)(this.dgvRafters)).BeginInit();
            ((ISupportInitialize)(this.dgvTransomsRoof)).BeginInit();
            this.SuspendLayout();
            // 
            // lMullions
            // 
            this.lMullions.Dock = DockStyle.Top;
            this.lMullions.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lMullions.Location = new Point(0, 0);
            this.lMullions.Name = "lMullions";
            this.lMullions.Size = new Size(537, 25);
            this.lMullions.TabIndex = 2;
            this.lMullions.Text = "_Mullions";
            // 
            // dgvMullions
            // 
            this.dgvMullions.AllowUserToAddRows = false;
            this.dgvMullions.AllowUserToDeleteRows = false;
            this.dgvMullions.AllowUserToResizeColumns = false;
            this.dgvMullions.AllowUserToResizeRows = false;
            this.dgvMullions.BorderStyle = BorderStyle.None;
            this.dgvMullions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMullions.Dock = DockStyle.Top;
            this.dgvMullions.Location = new Point(0, 25);
            this.dgvMullions.Name = "dgvMullions";
            this.dgvMullions.ReadOnly = true;
            this.dgvMullions.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.dgvMullions.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMullions.ScrollBars = ScrollBars.None;
            this.dgvMullions.Size = new Size(537, 65);
            this.dgvMullions.TabIndex = 3;
            // 
            // lTransoms
            // 
            this.lTransoms.Dock = DockStyle.Top;
            this.lTransoms.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lTransoms.Location = new Point(0, 90);
            this.lTransoms.Name = "lTransoms";
            this.lTransoms.Padding = new Padding(0, 15, 0, 0);
            this.lTransoms.Size = new Size(537, 40);
            this.lTransoms.TabIndex = 4;
            this.lTransoms.Text = "_Transoms";
            // 
            // dgvTransoms
            // 
            this.dgvTransoms.AllowUserToAddRows = false;
            this.dgvTransoms.AllowUserToDeleteRows = false;
            this.dgvTransoms.AllowUserToResizeColumns = false;
            this.dgvTransoms.AllowUserToResizeRows = false;
            this.dgvTransoms.BorderStyle = BorderStyle.None;
            this.dgvTransoms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransoms.Dock = DockStyle.Top;
            this.dgvTransoms.Location = new Point(0, 130);
            this.dgvTransoms.Name = "dgvTransoms";
            this.dgvTransoms.ReadOnly = true;
            this.dgvTransoms.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.dgvTransoms.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransoms.ScrollBars = ScrollBars.None;
            this.dgvTransoms.Size = new Size(537, 110);
            this.dgvTransoms.TabIndex = 5;
            // 
            // lRafters
            // 
            this.lRafters.Dock = DockStyle.Top;
            this.lRafters.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lRafters.Location = new Point(0, 240);
            this.lRafters.Name = "lRafters";
            this.lRafters.Padding = new Padding(0, 15, 0, 0);
            this.lRafters.Size = new Size(537, 40);
            this.lRafters.TabIndex = 6;
            this.lRafters.Text = "_Rafters";
            // 
            // dgvRafters
            // 
            this.dgvRafters.AllowUserToAddRows = false;
            this.dgvRafters.AllowUserToDeleteRows = false;
            this.dgvRafters.AllowUserToResizeColumns = false;
            this.dgvRafters.AllowUserToResizeRows = false;
            this.dgvRafters.BorderStyle = BorderStyle.None;
            this.dgvRafters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRafters.Dock = DockStyle.Top;
            this.dgvRafters.Location = new Point(0, 280);
            this.dgvRafters.Name = "dgvRafters";
            this.dgvRafters.ReadOnly = true;
            this.dgvRafters.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            this.dgvRafters.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRafters.ScrollBars = ScrollBars.None;
            this.dgvRafters.Size = new Size(537, 65);
            this.dgvRafters.TabIndex = 7;
            // 
            // lTransomsRoof
            // 
            this.lTransomsRoof.Dock = DockStyle.Top;
            this.lTransomsRoof.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lTransomsRoof.Location = new Point(0, 345);
            this.lTransomsRoof.Name = "lTransomsRoof";
            this.lTransomsRoof.Padding = new Padding(0, 15, 0, 0);
            this.lTransomsRoof.Size = new Size(537, 40);
            this.lTransomsRoof.TabIndex = 8;
            this.lTransomsRoof.Text = "_Transoms Roof";
            // 
            // dgvTransomsRoof
            // 
            this.dgvTransomsRoof.AllowUserToAddRows = false;
            this.dgvTransomsRoof.AllowUserToDeleteRows = false;
            this.dgvTransomsRoof.AllowUserToResizeColumns = false;
            this.dgvTransomsRoof.AllowUserToResizeRows = false;
            this.dgvTransomsRoof.BorderStyle = BorderStyle.None;
            this.dgvTransomsRoof.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransomsRoof.Dock = DockStyle.Top;
            this.dgvTransomsRoof.Location = new Point(0, 385);
            this.dgvTransomsRoof.Name = "dgvTransomsRoof";
            this.dgvTransomsRoof.ReadOnly = true;
            this.dgvTransomsRoof.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.dgvTransomsRoof.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTransomsRoof.ScrollBars = ScrollBars.None;
            this.dgvTransomsRoof.Size = new Size(537, 110);
            this.dgvTransomsRoof.TabIndex = 9;
            // 
            // Static3DResultsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvTransomsRoof);
            this.Controls.Add(this.lTransomsRoof);
            this.Controls.Add(this.dgvRafters);
            this.Controls.Add(this.lRafters);
            this.Controls.Add(this.dgvTransoms);
            this.Controls.Add(this.lTransoms);
            this.Controls.Add(this.dgvMullions);
            this.Controls.Add(this.lMullions);
            this.Name = "Static3DResultsForm";
            this.Size = new Size(537, 918);
            ((ISupportInitialize)(this.dgvMullions)).EndInit();
            ((ISupportInitialize)(this.dgvTransoms)).EndInit();
            ((ISupportInitialize)(this.dgvRafters)).EndInit();
            ((ISupportInitialize)(this.dgvTransomsRoof)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
