using System;
using System.Windows.Forms;
using Kernel.dotnet;
using HDialogsDataModels;
using Presentation.Winforms.Translation;
using System.Collections.Generic;

namespace HDialogs.CommonControls
{
    public partial class Dlg_WF_AlvetecInformation : Form
    {
        H_Translate _translate;
        BRANEREN_GlassTableModel_CommercialPart _glassModel;

        /// <summary>
        /// Dialog form for set informations about Alvetec
        /// </summary>
        /// <param name="glassModel">Glass input model</param>
        /// <param name="showArticle">article flag for activate in cases</param>
        public Dlg_WF_AlvetecInformation(BRANEREN_GlassTableModel_CommercialPart glassModel, bool showArticle)
        {
            this._glassModel = glassModel;

            this._translate = new H_Translate("GLASS_TAB");

            this.InitializeComponent();
            this.Icon = HN_Utils.GetBrandIcon();
            this.Translation(this._translate);

            //Make OrderUnit Enum list for Combobox
            this.MakeOrderUnitList();

            this.Text = this._translate.Get(654, "_Alvetec Information");
            this.txtbBrand.Text = this._glassModel.BrandID.ToString();
            this.txtbArticle.Text = this._glassModel.ArticleID;
            // SelectedValue only resolves after MakeOrderUnitList has set DataSource and
            // ValueMember, so that call must come first.
            this.cbOrderUnit.SelectedValue = this._glassModel.OrderUnit;
            this.checkBoxConfigurable.Checked = this._glassModel.Configurable;
            // Disabling only blocks editing. OK still writes the article text back, unchanged from
            // the model.
            this.lbArticle.Enabled = showArticle;
            this.txtbArticle.Enabled = showArticle;
        }

        private void Translation(H_Translate translate)
        {
            this.lbBrand.Text = translate.Get(this.lbBrand, 650);
            this.lbArticle.Text = translate.Get(this.lbArticle, 651);
            this.lbOrderUnit.Text = translate.Get(this.lbOrderUnit, 652);
            this.lbConfigurable.Text = translate.Get(this.lbConfigurable, 653);
        }

        private void MakeOrderUnitList() 
        {
            H_Translate articleTrans = new H_Translate("ARTICLE");
            Dictionary<int, string> myList = new Dictionary<int, string>();

            //Make list of possible Units
            myList.Add(-1, articleTrans.Get(119, "BOU_NDEF"));
            myList.Add(1, articleTrans.Get(120, "BOU_PCE"));
            myList.Add(2, articleTrans.Get(121, "BOU_MTR"));
            myList.Add(4, articleTrans.Get(230, "BOU_SQMTR"));
            myList.Add(5, articleTrans.Get(183, "BOU_PACK"));

            // The BindingSource lists KeyValuePair<int, string> items, hence "Key" as the value
            // and "Value" as the display member. Keys are written to OrderUnit as they are.
            this.cbOrderUnit.DataSource = new BindingSource(myList, null);
            this.cbOrderUnit.DisplayMember = "Value";
            this.cbOrderUnit.ValueMember = "Key";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The brand text must parse as an Int32; other text, e.g. "", keeps the dialog open on
            // the brand box before any field is written, so the model stays unchanged.
            int brandId;
            if (!int.TryParse(this.txtbBrand.Text, out brandId))
            {
                this.txtbBrand.Focus();
                return;
            }
            // A model order unit that is not among the keys selects no item; likewise the dialog
            // stays open, on the order unit box, until one is chosen.
            if (this.cbOrderUnit.SelectedValue == null)
            {
                this.cbOrderUnit.Focus();
                return;
            }
            this._glassModel.BrandID = brandId;
            this._glassModel.ArticleID = txtbArticle.Text;
            // An item is selected here; SelectedValue is then the int Key.
            this._glassModel.OrderUnit = (int)this.cbOrderUnit.SelectedValue;
            this._glassModel.Configurable = checkBoxConfigurable.Checked;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the model unchanged; fields are written only in btnOK_Click.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns the same instance passed to the constructor, edited in place only on OK.
        /// </summary>
        public BRANEREN_GlassTableModel_CommercialPart GetAlvetecInformation()
        {
            return _glassModel;
        }
    }
}
