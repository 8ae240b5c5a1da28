/*
 * Shows one piece part's order number with description, surface finish, quantity, pack price and
 * image. The constructor stores the part, then sets translated captions, fills the value labels
 * and draws the image. The fill and draw steps read _part, so they must run after it is assigned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Presentation.Winforms.Translation;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Kernel.dotnet.PartList;

namespace SolraVio.Forms
{
  public partial class PiecePartDetailsControl : UserControl
  {
    private PiecePartPtr _part;

    public PiecePartDetailsControl(PiecePartPtr part, CurrencyPtr currency)
    {
        // Must run first, because every later step writes to the labels and picture box created
        // here.
        InitializeComponent();

        _part = part;

        H_Translate translation = new H_Translate("PARTS_LIST");
        Translate(translation);
        FillDetailsFromPartList(translation, currency);
        DrawPiecePartImage();
    }

    private void Translate(H_Translate aTranslation)
    {
      this.lb_surface_finish.Text = aTranslation.Get(this.lb_surface_finish, 45);  //45 - _Surface_finish_
      this.lb_quantity.Text = aTranslation.Get(this.lb_quantity, 25);              //25 - _Quantity_
    }

    public void FillDetailsFromPartList(H_Translate aTranslation, CurrencyPtr currency)
    {
        lb_filled_code_descr.Text = _part.OrderNumber + " - " + _part.Description;


        lb_filled_surface_finish.Text = _part.SurfaceFinishOutputText;
        lb_filled_quantity.Text = _part.PieceQuantity.ToString();
        // QtyPerPack fills the @(1) placeholder, so with the default text a pack of 10 reads
        // "Price (for 10 units):".
        lb_price.Text = aTranslation.Get(69, "Price (for @(1) units):", new string[] { (_part.QtyPerPack).ToString() });


        // The price is rounded to the currency's NumbersAfterDecimal places, then formatted with
        // the "0.00" pattern and the currency symbol. With no currency it rounds to 2 places and
        // appends a fixed suffix.
        if(currency!=null)
            lb_filled_price.Text = Math.Round(_part.CumulativeGrossPrice, currency.NumbersAfterDecimal).ToString("0.00") + " " + currency.Symbol;
        else
            lb_filled_price.Text = Math.Round(_part.CumulativeGrossPrice, 2).ToString("0.00") + " _currency";
    }

    public void DrawPiecePartImage()
    {
        H_ImagePtr hp = _part.GetHImagePtr();
        pictureBox1.Image = hp.BitmapImage;
        // The bitmap is taken from the handle before Release is called on it.
        hp.Release();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
  }
}
