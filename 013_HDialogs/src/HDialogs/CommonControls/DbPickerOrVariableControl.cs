/*
 * Shows either a database object picker or a free-text variable box in one row, with a toggle
 * button in front that swaps between them. The chosen mode is kept in _isDbPickerActive and also
 * written to the bound expression model's UseExpression. The table's column widths are switched so
 * that only one editor has width. Events raised by the inner picker are passed on through this
 * control's own events.
 */
using System.Collections.Generic;
using HDialogsDataModels;

namespace HDialogs.CommonControls
{
    public partial class DbPickerOrVariableControl : System.Windows.Forms.UserControl
    {
        public DbPickerOrVariableControl()
        {
            this.InitializeComponent();

            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot null it. With no subscribers the dbId is dropped.
            this.dbPicker.OnEditObject += (dbId) => {var handler = this.OnEditObject; if (handler != null) handler(dbId);};
            this.dbPicker.OnOpenObjectPicker += (dbId) => {var handler = this.OnOpenObjectPicker; if (handler != null) handler(dbId);};

            // Only the flag is set here; the designer leaves columns 1 and 2 at 50% each, so both
            // editors are visible until BindData applies the layout.
            this._isDbPickerActive = true;
        }

        public event ObjectDbId OnOpenObjectPicker;

        public event ObjectDbId OnEditObject;

        private bool _isDbPickerActive;

        private HN_DbIdExpressionModel _currentDbIdExpression;

        /// <summary>
        /// Whichever column is active takes 100% of the width left after the fixed 28px toggle
        /// column, and the other drops to 0px. At a width of 450 the active editor gets 422px.
        /// </summary>
        private void SwitchPicker(bool activePicker)
        {
            if (this._currentDbIdExpression != null)
            {
                this._currentDbIdExpression.UseExpression = activePicker;
            }

            if (activePicker)
            {
                this.tlMain.ColumnStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                this.tlMain.ColumnStyles[1].Width = 100;

                this.tlMain.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Absolute;
                this.tlMain.ColumnStyles[2].Width = 0;
            }
            else
            {
                this.tlMain.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Percent;
                this.tlMain.ColumnStyles[2].Width = 100;

                this.tlMain.ColumnStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                this.tlMain.ColumnStyles[1].Width = 0;
            }
        }

        /// <summary>
        /// A null dbIdExpression throws at the UseExpression read, after the inner picker has
        /// already been bound.
        /// </summary>
        public void BindData(List<HN_DbIdFabricator> fabricatorList, HN_DbIdExpressionModel dbIdExpression)
        {
            this._currentDbIdExpression = dbIdExpression;

            this.dbPicker.BindData(fabricatorList, dbIdExpression);
            
            this.DbPickerActive = dbIdExpression.UseExpression;
            // Called explicitly because the setter does nothing when the value is unchanged. The
            // layout would then stay at the designer's 50/50 split.
            this.SwitchPicker(this.DbPickerActive);

            this.tbVariable.DataBindings.Add("text", this._currentDbIdExpression, "Expression", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        public bool DbPickerActive
        {
            get
            {
                return this._isDbPickerActive;
            }
            set
            {
                if (this._isDbPickerActive != value)
                {
                    this.SwitchPicker(value);
                    this._isDbPickerActive = value;
                }
            }
        }

        private void bToggle_Click(object sender, System.EventArgs e)
        {
            this.DbPickerActive = !this.DbPickerActive;
        }
    }
}
