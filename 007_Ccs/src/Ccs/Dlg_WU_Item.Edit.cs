using System;
using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// The edit side of the job item form that the edited item and the main window call: filling
	/// the controls from the item, writing them back, enabling them, and taking over the description
	/// when the user leaves its box. The pieces are the form's own (description, completion lists,
	/// view label, VAT, the state of the expandable panels' buttons).
	/// </summary>
	public partial class Dlg_WU_Item
	{
		public virtual void InitControlsFromObject()
		{
			if (CurrentItem != null)
			{
				InitDescription();
				InitItemValues();
				refreshLabelConstructionView();
				UpdateFaArticleACostBtnStatus();
				UpdateFaAddArticleBtnStatus();
				UpdateFaRemarksBtnStatus();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The values that the form's boxes write into the item, shown again: its numbers, quantity
		/// and price, the construction's width and height, its surface finish, glass and VAT.
		/// </summary>
		private unsafe void InitItemValues()
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item != null)
			{
				textBox1.Text = item.JobNumber;
				textBox2.Text = item.ItemNumber;
				textBox3.Text = item.Quantity;
				TXT_Price.Text = item.PricePricingDisplay;
				Module1.SelectComboBoxItemByID(CBX_VAT, (int)item.JobItem->GetVatType());
			}
			if (CurrentItem.Construction != null)
			{
				textBoxWidth.Text = ProperFormatDimension(Module1.GetConstructionDimension(CurrentItem.Construction, 0).ToString());
				textBoxHeight.Text = ProperFormatDimension(Module1.GetConstructionDimension(CurrentItem.Construction, 1).ToString());
			}
			if (CurrentItem.SurfaceFinish != null)
				cb_SurfaceFinish.SetSelectedItem(Module1.GetConstructionDbTypeIdCode(CurrentItem.SurfaceFinish));
			if (CurrentItem.Glass != null)
				cb_Glass.SetSelectedItem(Module1.GetConstructionGlassId(CurrentItem.Glass));
		}

		public virtual void SaveControlsToObjects()
		{
			if (CurrentItem != null)
			{
				SaveDescription();
				SetVat();
			}
			GC.KeepAlive(this);
		}

		public virtual void EnabledDisabledControls(bool aEnabled)
		{
			Module1.EnabledDisabledControlsForm(Controls, aEnabled);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The box shows the item code as a placeholder while the item has no description; that
		/// placeholder is not taken as a description.
		/// </summary>
		private void SaveDescription()
		{
			string text = textBoxDescription.Text;
			if (text != CurrentItem.Description && !(string.IsNullOrEmpty(CurrentItem.Description) && text == CurrentItem.Code))
				CurrentItem.Description = text;
		}

		private void textBoxDescription_TextChanged(object sender, EventArgs e)
		{
			if (CurrentItem != null)
			{
				SaveDescription();
				SetDescription(CurrentItem.Description);
			}
			GC.KeepAlive(this);
		}
	}
}
