/*
 * Edits one bar color and six prices for it. The color lives in m_Color and shows as the swatch of
 * Button_RGBColors. It can be set from the Windows color dialog, from a picked surface's finish,
 * or by callers as RGBA floats in 0..1. Each price is held in a double field and mirrored in a
 * text box as an en-US N2 string. Edits in a box only reach its field when the box loses focus or
 * UpdateAllPricesInformations runs; both go through UpdatePrice, which parses the text and
 * rewrites the box from the stored value.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Kernel.dotnet;

using Presentation.Winforms.Translation;

namespace Presentation.Winforms.UserControls
{
    public partial class GeorgianBarColorControl : UserControl
    {

        /// <summary>
        /// Only the CurrentColor setter writes this field, so the button colors always follow it.
        /// </summary>
        private Color m_Color;
        public Color CurrentColor
        {
            get
            {
                return m_Color;
            }

            set
            {
                m_Color = value;
                // ForeColor matters as well as the visible back color, because
                // SelectColorFromWindowsPicker opens the dialog on it.
                this.Button_RGBColors.ForeColor = m_Color;
                this.Button_RGBColors.BackColor = m_Color;
            }
        }

        /// <summary>
        /// The getter returns this raw text without the parentheses the label adds, so "Gold" is
        /// shown as "(Gold)".
        /// </summary>
        private string m_ColorDescription;
        public string CurrentColorDescription
        {
            get
            {
                return m_ColorDescription;
            }
            set
            {
                m_ColorDescription = value;
                this.Label_ColorDescription.Text = "(" + m_ColorDescription + ")";
            }
        }

        /// <summary>
        /// These are the committed prices. They change only through the Set methods and
        /// UpdatePrice, so they can lag behind a box the user is still editing.
        /// </summary>
        private double m_LinearMeterPrice;
        private double m_IntersectedLinearMeterPrice;
        private double m_Cross_JunctionPrice;
        private double m_T_JunctionPrice;
        private double m_TilePrice;
        private double m_IntersectedTilePrice;

        /// <summary>
        /// This fixes both formatting and parsing to '.' decimals and ',' groups, whatever the
        /// user's locale. A string written by N2, such as "1,234.50", therefore parses back to
        /// 1234.5.
        /// </summary>
        private readonly CultureInfo english_culture = new CultureInfo("en-us");

        public GeorgianBarColorControl()
        {
            // This must come first, because the CurrentColor and CurrentColorDescription setters
            // write to designer controls that are null until it runs.
            this.InitializeComponent();

            this.Button_RGBColors.UseVisualStyleBackColor = true;
            this.CurrentColor = Color.Gold;
            // Color.Gold is a known color, so its Name is "Gold" and the label reads "(Gold)".
            this.CurrentColorDescription = CurrentColor.Name;

            Translate();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts of the six price labels and the title with
        /// H_Translate lookups. The color description label is left to CurrentColorDescription.
        /// </summary>
        private void Translate()
        {
            H_Translate Tr = new H_Translate("ARTICLE");
            Label_LinearMeterPrice.Text = Tr.Get(244,"__Linear meter price");
            Label_IntersectedLinearMeterPrice.Text = Tr.Get(245, "__Intersected linear meter price");
            Label_Cross_JunctionPrice.Text = Tr.Get(246, "__Cross junction price");
            Label_T_JunctionPrice.Text = Tr.Get(247, "__T junction price");
            Label_TilePrice.Text = Tr.Get(257, "__Tile price");
            Label_IntersectedTilePrice.Text = Tr.Get(258, "__Intersected Tile price");
            Label_GeorgianBarColor.Text = Tr.Get(271, "__Georgian bar color:");
        }

        /// <summary>
        /// Each component must lie in 0..1, or Color.FromArgb throws ArgumentException. The cast
        /// truncates, so 0.5 becomes 127, not 128.
        /// </summary>
        public void SetColorFromRGBA(float Red, float Green, float Blue, float Alpha)
        {
            CurrentColor = Color.FromArgb((int)(255 * Alpha), (int)(255 * Red), (int)(255 * Green), (int)(255 * Blue));
        }

        /// <summary>
        /// Reverses SetColorFromRGBA by dividing each byte by 255. The round trip is not exact: 0.5
        /// becomes 127 and then about 0.498.
        /// </summary>
        public void GetRGBAColor(out float Red, out float Green, out float Blue, out float Alpha)
        {
            Red = (float)CurrentColor.R / 255;
            Green = (float)CurrentColor.G / 255;
            Blue = (float)CurrentColor.B / 255;
            Alpha = (float)CurrentColor.A / 255;
        }

        /// <summary>
        /// Returns the committed value, so call UpdateAllPricesInformations first if the box may
        /// still hold uncommitted text. The same holds for the other five getters.
        /// </summary>
        public double GetLinearMeterPrice()
        {
            return m_LinearMeterPrice;
        }
        /// <summary>
        /// Stores the value and rewrites the box in N2, so 3.456 shows as "3.46" while the field
        /// keeps 3.456. The other five setters follow the same pattern.
        /// </summary>
        public void SetLinearMeterPrice(double value)
        {
            m_LinearMeterPrice = value;
            this.TextBox_LinearMeterPrice.Text = m_LinearMeterPrice.ToString("N2", english_culture);
        }

        public double GetIntersectedLinearMeterPrice()
        {
            return m_IntersectedLinearMeterPrice;
        }
        public void SetIntersectedLinearMeterPrice(double value)
        {
            m_IntersectedLinearMeterPrice = value;
            this.TextBox_IntersectedLinearMeterPrice.Text = m_IntersectedLinearMeterPrice.ToString("N2", english_culture);
        }

        public double Get_Cross_JunctionPrice()
        {
            return m_Cross_JunctionPrice;
        }
        public void Set_Cross_JunctionPrice(double value)
        {
            m_Cross_JunctionPrice = value;
            this.TextBox_Cross_JunctionPrice.Text = m_Cross_JunctionPrice.ToString("N2", english_culture);
        }

        public double Get_T_JunctionPrice()
        {
            return m_T_JunctionPrice;
        }
        public void Set_T_JunctionPrice(double value)
        {
            m_T_JunctionPrice = value;
            this.TextBox_T_JunctionPrice.Text = m_T_JunctionPrice.ToString("N2", english_culture);
        }

        public double GetTilePrice()
        {
            return m_TilePrice;
        }
        public void SetTilePrice(double value)
        {
            m_TilePrice = value;
            this.TextBox_TilePrice.Text = m_TilePrice.ToString("N2", english_culture);
        }

        public double GetIntersectedTilePrice()
        {
            return m_IntersectedTilePrice;
        }
        public void SetIntersectedTilePrice(double value)
        {
            m_IntersectedTilePrice = value;
            this.TextBox_IntersectedTilePrice.Text = m_IntersectedTilePrice.ToString("N2", english_culture);
        }

        private void Button_RGBColors_Click(object sender, EventArgs e)
        {
            this.SelectColorFromWindowsPicker();
        }
                
        /// <summary>
        /// The swatch button and the picker icon button open the same dialog.
        /// </summary>
        private void Button_RGBColorPicker_Click(object sender, EventArgs e)
        {
            this.SelectColorFromWindowsPicker();
        }

        private void Button_SurfaceFinish_Click(object sender, EventArgs e)
        {
            // Lets the user pick an existing surface, with creation and dual color turned off in
            // the picker. Nothing changes if the picker returns false.
            H_WinFormPickerParametersPtr picker = H_WinFormPickerParametersPtr.Create(ePermanentData.SURFACE);
            picker.SetAllowCreation(false);
            picker.SetShowDualColor(false);

            if (picker.Picker())
            {
                // The color comes from the surface finish as RGBA floats and goes through
                // SetColorFromRGBA, so its byte conversion rules apply. The description is the
                // finish's own text, not a color name.
                var surface_code = picker.GetSelected_Code_Id();
                HP_SurfacePtr surface = HP_SurfacePtr.Get(surface_code);
                HM_SurfaceFinishPtr surface_finish = surface.GetSurfaceFinish();
                H_ColorRGBAPtr surface_color_rgba = surface_finish.CreateColor();
                SetColorFromRGBA(surface_color_rgba.GetRed(), surface_color_rgba.GetGreen(), surface_color_rgba.GetBlue(), surface_color_rgba.GetAlpha());
                CurrentColorDescription = surface_finish.GetDescription();
            }
        }

        /// <summary>
        /// Commits the edited text when focus leaves, and a parse failure puts the last committed
        /// price back in the box. The five handlers below do the same for their own box and field.
        /// </summary>
        private void TextBox_LinearMeterPrice_Leave(object sender, EventArgs e)
        {
            TextBox_LinearMeterPrice.Text = UpdatePrice(TextBox_LinearMeterPrice.Text, ref m_LinearMeterPrice);
        }

        private void TextBox_IntersectedLinearMeterPrice_Leave(object sender, EventArgs e)
        {
            TextBox_IntersectedLinearMeterPrice.Text = UpdatePrice(TextBox_IntersectedLinearMeterPrice.Text, ref m_IntersectedLinearMeterPrice);
        }

        private void TextBox_Cross_JunctionPrice_Leave(object sender, EventArgs e)
        {
            TextBox_Cross_JunctionPrice.Text = UpdatePrice(TextBox_Cross_JunctionPrice.Text, ref m_Cross_JunctionPrice);
        }

        private void TextBox_T_JunctionPrice_Leave(object sender, EventArgs e)
        {
            TextBox_T_JunctionPrice.Text = UpdatePrice(TextBox_T_JunctionPrice.Text, ref m_T_JunctionPrice);
        }

        private void TextBox_TilePrice_Leave(object sender, EventArgs e)
        {
            TextBox_TilePrice.Text = UpdatePrice(TextBox_TilePrice.Text, ref m_TilePrice);
        }

        private void TextBox_IntersectedTilePrice_Leave(object sender, EventArgs e)
        {
            TextBox_IntersectedTilePrice.Text = UpdatePrice(TextBox_IntersectedTilePrice.Text, ref m_IntersectedTilePrice);
        }

        private void SelectColorFromWindowsPicker()
        {
            // A new dialog is created on each call and starts from the current color, read from
            // the button's ForeColor. On Cancel neither the color nor the description changes.
            ColorDialog col_diag = new ColorDialog();
            col_diag.AllowFullOpen = true;
            col_diag.FullOpen = true;
            col_diag.AnyColor = true;
            col_diag.ShowHelp = true;
            col_diag.Color = Button_RGBColors.ForeColor;
            if (col_diag.ShowDialog() == DialogResult.OK)
            {
                CurrentColor = col_diag.Color;
                // Color.Name gives a known name such as "Gold", or the ARGB value in hex for other
                // colors.
                CurrentColorDescription = col_diag.Color.Name;
            }
        }

        /// <summary>
        /// Runs every box through UpdatePrice, as a Leave would, so all six fields match their
        /// boxes before the getters are read. Boxes holding text that cannot be parsed revert.
        /// </summary>
        public void UpdateAllPricesInformations()
        {
            TextBox_LinearMeterPrice.Text = UpdatePrice(TextBox_LinearMeterPrice.Text, ref m_LinearMeterPrice);
            TextBox_IntersectedLinearMeterPrice.Text = UpdatePrice(TextBox_IntersectedLinearMeterPrice.Text, ref m_IntersectedLinearMeterPrice);
            TextBox_Cross_JunctionPrice.Text = UpdatePrice(TextBox_Cross_JunctionPrice.Text, ref m_Cross_JunctionPrice);
            TextBox_T_JunctionPrice.Text = UpdatePrice(TextBox_T_JunctionPrice.Text, ref m_T_JunctionPrice);
            TextBox_TilePrice.Text = UpdatePrice(TextBox_TilePrice.Text, ref m_TilePrice);
            TextBox_IntersectedTilePrice.Text = UpdatePrice(TextBox_IntersectedTilePrice.Text, ref m_IntersectedTilePrice);
        }

        /// <summary>
        /// Without a dot, commas become dots, so "12,5" parses as 12.5. With a dot, commas are group
        /// separators and are dropped, so "1,234.50" parses as 1234.5. With only AllowDecimalPoint, a sign or surrounding
        /// spaces are also rejected. On any failed parse the stored price is kept and the box
        /// reverts to it.
        /// </summary>
        private string UpdatePrice(string Text, ref double Price)
        {
            // This is read only after a successful parse, which overwrites it.
            double value = -1;
            NumberStyles styles = NumberStyles.AllowDecimalPoint;
            // A dot decides the comma's role: "1.234,5" has a dot, so its comma is dropped and it
            // parses as 1.2345. An empty box fails to parse and keeps the stored price.
            if (Double.TryParse(Text.Contains(".") ? Text.Replace(",", "") : Text.Replace(",", "."), styles, english_culture, out value))
            {
                Price = value;
            }
            // Always formats the stored price, so the box ends normalized: "12,5" becomes "12.50",
            // and 1234.5 shows as "1,234.50".
            return Price.ToString("N2", english_culture);
        }

    }
}
