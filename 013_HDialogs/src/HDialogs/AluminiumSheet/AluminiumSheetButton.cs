/*
 * A DotNetBar button whose popup holds labelled text boxes for thickness and bending radius, a
 * hidden maximum-bending-angle label and box, and an action container at the bottom. The
 * constructor first calls Initailize to build the items. It then adds them as sub-items in display
 * order and seeds the defaults "2" and 0.5. Last, it tries to replace the label texts with
 * translated ones. Key press handlers filter what can be typed into two of the boxes, and
 * GetThickness and GetRadius parse the box text, falling back to the defaults. PopupHeight adds up
 * the heights of every sub-item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;

namespace HDialogs.AluminiumSheet
{
    public class AluminiumSheetButton : ButtonItem
    {
        ItemContainer containerActions;
        LabelItem lThickness;
        LabelItem lBending;
        LabelItem lMaximumBendingAngle;
        TextBoxItem textThickness;
        TextBoxItem textBending;
        TextBoxItem textMaximumBendingAngle;

        /// <summary>
        /// Set only if the H_Translate constructor succeeds; it stays null when that constructor
        /// throws.
        /// </summary>
        H_Translate _translate;

        /// <summary>
        /// Must run before the constructor touches any field, since every item is null until here.
        /// The text boxes read PopupWidth once, so they keep the width current at construction.
        /// </summary>
        private void Initailize()
        {
            lThickness = new LabelItem();
            lThickness.BackColor = Color.FromArgb(221, 231, 238);
            lThickness.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            lThickness.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            lThickness.ForeColor = Color.FromArgb(0, 21, 110);
            lThickness.Name = "lThickness";
            lThickness.PaddingBottom = 1;
            lThickness.PaddingLeft = 10;
            lThickness.PaddingTop = 1;
            lThickness.SingleLineColor = Color.FromArgb(197, 197, 197);
            lThickness.Text = "Thickness [mm]";

            lMaximumBendingAngle = new LabelItem();
            lMaximumBendingAngle.BackColor = Color.FromArgb(221, 231, 238);
            lMaximumBendingAngle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            lMaximumBendingAngle.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            lMaximumBendingAngle.ForeColor = Color.FromArgb(0, 21, 110);
            lMaximumBendingAngle.Name = "lMaximumBendingAngle";
            lMaximumBendingAngle.PaddingBottom = 1;
            lMaximumBendingAngle.PaddingLeft = 10;
            lMaximumBendingAngle.PaddingTop = 1;
            lMaximumBendingAngle.SingleLineColor = Color.FromArgb(197, 197, 197);
            lMaximumBendingAngle.Text = "Maximum bending angle";
            // The angle label and its box start hidden but are still counted by PopupHeight.
            lMaximumBendingAngle.Visible = false;

            lBending = new LabelItem();
            lBending.BackColor = Color.FromArgb(221, 231, 238);
            lBending.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            lBending.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            lBending.ForeColor = Color.FromArgb(0, 21, 110);
            lBending.Name = "lBending";
            lBending.PaddingBottom = 1;
            lBending.PaddingLeft = 10;
            lBending.PaddingTop = 1;
            lBending.SingleLineColor = Color.FromArgb(197, 197, 197);
            lBending.Text = "Bending radius[mm]";


            textThickness = new TextBoxItem();
            textThickness.Name = "textThickness";
            textThickness.Size = new Size(PopupWidth, 20);
            // Only the thickness and bending boxes get this filter; the angle box accepts any key.
            textThickness.KeyPress += new KeyPressEventHandler(TextThickness_KeyPress);



            textBending = new TextBoxItem();
            textBending.Name = "textBending";
            textBending.Size = new Size(PopupWidth, 20);
            textBending.KeyPress += new KeyPressEventHandler(TextBending_KeyPress);

            textMaximumBendingAngle = new TextBoxItem();
            textMaximumBendingAngle.Name = "textMaximumBendingAngle";
            textMaximumBendingAngle.Size = new Size(PopupWidth, 20);
            textMaximumBendingAngle.Visible = false;

            containerActions = new ItemContainer();
            containerActions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            containerActions.Name = "containerActions";
            containerActions.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;


        }

        public AluminiumSheetButton() : base()
        {
            Initailize();
            // Array order is popup order, with each label directly above its box and the container
            // last.
            SubItems.AddRange(new BaseItem[]
            {
                lThickness,
                textThickness,
                lBending,
                textBending,
                lMaximumBendingAngle,
                textMaximumBendingAngle,
                containerActions
            });
            // With this false, clicking the button does not open the popup on its own.
            AutoExpandOnClick = false;
           
            // ToString uses the current culture, so this may read "0,5"; GetRadius parses with the
            // same culture.
            textBending.Text = 0.5.ToString();
            textThickness.Text = "2";

            // Any exception from translation is swallowed, leaving the English texts set in
            // Initailize.
            try
            {
                _translate = new H_Translate("CAD_ALUSHEET");
                Translate(_translate);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The parameter shadows the field. Each fallback string equals the text Initailize gave
        /// that label.
        /// </summary>
        private void Translate(H_Translate _translate)
        {
            lThickness.Text = _translate.Get(1, "Thickness [mm]");

            lMaximumBendingAngle.Text = _translate.Get(2, "Maximum bending angle");

            lBending.Text = _translate.Get(3, "Bending radius[mm]");
        }

        public double GetThickness()
        {
            // TryParse leaves value at 0 on failure, so empty or non-numeric text ends in the
            // fallback. For example, "abc" gives 0 and then 2, "-3" gives 2, and "1.5" gives 1.5
            // where '.' is the decimal separator.
            double value = 0;
            double.TryParse(textThickness.Text, out value);
            if (value <= 0)
            {
                value = 2;
            }
            return value;
        }

        public double GetRadius()
        {
            // Same rule as GetThickness with fallback 0.5: "0" gives 0.5.
            double value = 0;
            double.TryParse(textBending.Text, out value);
            if(value <= 0)
            {
                value = 0.5;
            }
            return value;
        }

        private bool ValidateText(char input)
        {
            // (char)Keys.Back is the backspace character, kept so typed text can be deleted. The
            // minus sign is rejected, and char.IsDigit also accepts digits from other scripts.
            if (char.IsDigit(input) || input == '.' || input == ',' || input == (char)Keys.Back)
            {
                return true;
            }
            return false;
        }

        private void TextBending_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateText(e.KeyChar))
            {
                // Marking the event handled stops the character from reaching the box.
                e.Handled = true;
            }
        }
        private void TextThickness_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateText(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public int PopupHeight()
        {
            // Label heights and box heights are added together, with the hidden angle pair
            // included.
            return lBending.Height + lThickness.Height + lMaximumBendingAngle.Height + textThickness.Size.Height + textBending.Size.Height + textMaximumBendingAngle.Size.Height + containerActions.Size.Height;
        }
    }
}
