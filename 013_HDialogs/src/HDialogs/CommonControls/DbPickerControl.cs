/*
 * A picker row for a database id: a prefix combo, a code box and a disabled description box, all
 * bound to one HN_DbIDModel, plus choose and edit buttons that raise events carrying that model.
 * BindData must run first, or the events pass null. The edit button is enabled only while the code
 * text is non-empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using HDialogsDataModels;
using Presentation.Winforms.Translation;

namespace HDialogs.CommonControls
{
    public partial class DbPickerControl : UserControl
    {

        /// <summary>
        /// Set by BindData; the controls are bound to it, and both events hand subscribers this
        /// same instance.
        /// </summary>
        private HN_DbIDModel _currentDbId;

        private H_Translate _translate;

        public event ObjectDbId OnOpenObjectPicker;

        public event ObjectDbId OnEditObject;

        public DbPickerControl()
        {
            InitializeComponent();
            this._translate = new H_Translate("DB_PICKER");
            this.Translation(_translate);
            this._editable = true;
        }

        private bool _editable;

        [DefaultValue(true)]
        public bool ShowEditButton
        {
            get
            {
                return _editable;
            }

            // Shows or hides bEdit and sets column 4, which holds it, to width 27 or 0. The
            // constructor sets only the field, so the layout is untouched until this setter runs.
            set 
            {
                if (value)
                {
                    this.mainPickerLayout.ColumnStyles[4].Width = 27;
                    this.bEdit.Visible = true;
                }
                else
                {
                    this.bEdit.Visible = false;
                    this.mainPickerLayout.ColumnStyles[4].Width = 0;
                }
                _editable = value;
            }
        }

        public void BindData(System.Collections.Generic.List<HN_DbIdFabricator> fabricatorList, HN_DbIDModel dbId)
        {
            this._currentDbId = dbId;

            // ToList binds a copy, so later changes to the caller's list do not reach the combo.
            cbPrefix.DataSource = fabricatorList.ToList();
            cbPrefix.DisplayMember = "Name";
            cbPrefix.ValueMember = "Name";

            // OnPropertyChanged writes each edit into the model at once rather than on validation.
            // Calling BindData again adds a second binding to the same control property, which
            // WinForms rejects.
            cbPrefix.DataBindings.Add("SelectedValue", _currentDbId.Prefix, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            tbCode.DataBindings.Add("text", _currentDbId, "Code", true, DataSourceUpdateMode.OnPropertyChanged);
            this.bEdit.Enabled = !string.IsNullOrEmpty(this.tbCode.Text);
            tbDescription.DataBindings.Add("text", _currentDbId, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        private void Translation(H_Translate translate)
        {
            // If a text lookup fails, the exception is swallowed and the buttons get no tooltip.
            try
            {
                this.ttToolTip.SetToolTip(bChoose, translate.Get(0, "Choose"));
                this.ttToolTip.SetToolTip(bEdit, translate.Get(1, "Edit"));
            }
            catch
            {
            }
        }

        private void bChoose_Click(object sender, EventArgs e)
        {
            OnOpenObjectPicker?.Invoke(this._currentDbId);
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            this.OnEditObject?.Invoke(this._currentDbId);
        }

        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            this.bEdit.Enabled = !string.IsNullOrEmpty(this.tbCode.Text);
        }
    }
}
