// A rich text box that prints its content (the rtf viewer's print button), page after page, in
// its own font on the default printer.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Presentation.Winforms.CustomControls
{
    public class RichTextBoxPrint : RichTextBox
    {
        public void Print()
        {
            int printed = 0;
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += (sender, e) =>
                {
                    string rest = Text.Substring(printed);
                    SizeF area = e.MarginBounds.Size;
                    e.Graphics.MeasureString(rest, Font, area, StringFormat.GenericTypographic, out int fitted, out int lines);
                    e.Graphics.DrawString(rest.Substring(0, fitted), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                    printed += fitted;
                    e.HasMorePages = fitted > 0 && printed < Text.Length;
                };
                document.Print();
            }
        }
    }
}
