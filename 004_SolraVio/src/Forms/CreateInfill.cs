using System.Windows.Forms;
using Framework3D.VirtualDatabase;

namespace SolraVio
{
    /// <summary>
    /// A new framework as a grid of infills: its overall width and height (mm), its rows and
    /// columns, and whether the width and height stay locked when the grid is edited.
    /// </summary>
    public class CreateInfill : NumberFieldsForm
    {
        private readonly NumericUpDown width, height, rows, columns;
        private readonly CheckBox widthLocked, heightLocked;

        public CreateInfill(FrameworkScene scene, Presentation.Winforms.GraphicPanel.Panel_3D panel) : base("Infill grid")
        {
            width = AddField("Width", 100, 100000, 2000);
            height = AddField("Height", 100, 100000, 2000);
            rows = AddField("Rows", 1, 50, 1);
            columns = AddField("Columns", 1, 50, 1);
            widthLocked = AddCheck("Width locked");
            heightLocked = AddCheck("Height locked");
        }

        public decimal DimensionWidth => width.Value;
        public decimal DimensionHeight => height.Value;
        public int Row => (int)rows.Value;
        public int Column => (int)columns.Value;
        public bool IsWidthLocked => widthLocked.Checked;
        public bool IsHeightLocked => heightLocked.Checked;
    }
}
