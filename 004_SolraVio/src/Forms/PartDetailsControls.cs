using System;
using System.Drawing;
using System.Windows.Forms;

using Presentation.Winforms.Translation;
using Kernel.dotnet;
using Kernel.dotnet.PartList;

namespace SolraVio.Forms
{
  /// <summary>
  /// The details of the selected part under the parts list, one row a value: the part's line,
  /// then its sizes, quantity and price, as the piece part's details show them.
  /// </summary>
  public class PartDetailsControl : UserControl
  {
    private int rows;

    protected PartDetailsControl(PartPtr part)
    {
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = GetType().Name;
      this.Size = new Size(415, 110);
      AddRow(null, part.Text.Replace("\t", "    "));
    }

    protected void AddRow(string label, string value)
    {
      int top = 6 + 19 * rows++;
      if (label != null)
        this.Controls.Add(new Label { AutoSize = true, Location = new Point(3, top), Text = label });
      this.Controls.Add(new Label { AutoSize = true, Location = new Point(label == null ? 3 : 104, top), Text = value });
    }

    /// <summary>The price as the piece part shows it: rounded to the currency's decimals, with its symbol.</summary>
    protected static string Price(double price, CurrencyPtr currency)
    {
      if (currency != null)
        return Math.Round(price, currency.NumbersAfterDecimal).ToString("0.00") + " " + currency.Symbol;
      return Math.Round(price, 2).ToString("0.00") + " _currency";
    }

    protected static string Millimetres(double value)
    {
      return Math.Round(value, 1).ToString() + " mm";
    }
  }

  public class LengthPartDetailsControl : PartDetailsControl
  {
    /// <summary>In concise mode only the bar's line is shown; the LORRETOR front view is redrawn for the bar.</summary>
    public LengthPartDetailsControl(LengthPartPtr part, CurrencyPtr currency, bool conciseMode,
                                    Presentation.Winforms.GraphicPanel.Panel_3D frontPanel, Kernel.dotnet.SceneGraph.Camera frontCamera)
      : base(part)
    {
      if (!conciseMode)
      {
        H_Translate translation = new H_Translate("PARTS_LIST");
        AddRow("L", Millimetres(part.Length));
        AddRow(translation.Get(25, "Quantity"), part.TypeRelativeQuantity.ToString());
        AddRow(translation.Get(69, "Price"), Price(part.CumulativeGrossPrice, currency));
      }
      frontPanel?.Invalidate();
    }
  }

  public class FramePartDetailsControl : PartDetailsControl
  {
    public FramePartDetailsControl(FramePartPtr part) : base(part)
    {
      H_Translate translation = new H_Translate("PARTS_LIST");
      AddRow("L x H", Millimetres(part.Width) + " x " + Millimetres(part.Height));
      AddRow(translation.Get(25, "Quantity"), part.FrameQuantity.ToString());
    }
  }

  public class PanePartDetailsControl : PartDetailsControl
  {
    public PanePartDetailsControl(PanePartPtr part, CurrencyPtr currency) : base(part)
    {
      H_Translate translation = new H_Translate("PARTS_LIST");
      AddRow("L x H", Millimetres(part.Width) + " x " + Millimetres(part.Height));
      AddRow(translation.Get(69, "Price"), Price(part.GrossPrice, currency));
    }
  }

  public class InfillPartDetailsControl : PartDetailsControl
  {
    public InfillPartDetailsControl(InfillPartPtr part) : base(part)
    {
      H_Translate translation = new H_Translate("PARTS_LIST");
      AddRow(translation.Get(25, "Quantity"), part.Quantity.ToString());
    }
  }
}
