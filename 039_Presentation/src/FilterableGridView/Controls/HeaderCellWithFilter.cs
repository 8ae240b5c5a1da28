/*
 * Column header cell that draws a sort triangle and places a small filter icon over its right
 * edge. The icon is a PictureBox added to the grid's own controls on the first paint, and every
 * paint moves it to follow the cell. Clicking it opens a FilterPanel under the icon, shifted left
 * when it would run past the screen's right edge. The cell listens to the shared FilterRepository
 * and swaps the icon image whenever any filter changes, so the icon shows whether this column's
 * filter is active.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FilterableGridView.Filters;
using Presentation.Winforms.Properties;

namespace FilterableGridView.Controls
{
    internal class HeaderCellWithFilter : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Setup waits for the first Paint because DataGridView is null until the cell belongs to a
        /// grid.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Created in Initialize; null until the cell has been painted once.
        /// </summary>
        PictureBox filterButton;

        private readonly DataGridViewColumn dataGridViewColumn;
        private readonly FilterRepository filterRepository;

        public HeaderCellWithFilter(FilterRepository filterRepository, DataGridViewColumn dataGridViewColumn)
        {
            this.filterRepository = filterRepository;
            this.dataGridViewColumn = dataGridViewColumn;

            this.isInitialized = false;
        }

        /// <summary>
        /// The clone gets the same repository and column but its own uninitialized state, so it
        /// creates its own icon when first painted.
        /// </summary>
        public override object Clone()
        {
            return new HeaderCellWithFilter(filterRepository, dataGridViewColumn);
        }

        #region Private Members

        /// <summary>
        /// The column's DataPropertyName is the key the repository uses for both the filter and the
        /// table column.
        /// </summary>
        private string GetPropertyName() => dataGridViewColumn.DataPropertyName;

        private void OnFilterChanged(object source)
        {
            UpdateFilterButtonState();
        }

        private void Initialize()
        {
            // Add filter button 
            filterButton = new PictureBox();
            filterButton.Image = Resources.Filter;
            // Handlers run in subscription order, so the grid takes focus before the panel is
            // opened.
            filterButton.Click += (sender, e) => this.DataGridView.Focus();
            filterButton.Click += OnFilterButtonClick; ;
            filterButton.BackColor = Color.Transparent;
            filterButton.Size = new Size(16, 16);
            this.DataGridView.Controls.Add(filterButton);

            // The event fires after a change to any column's filter, so every header re-checks its
            // own state.
            filterRepository.FilterChanged += OnFilterChanged;

            this.isInitialized = true;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Masking out SelectionBackground keeps the header from painting a highlight when its
            // column is selected.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle,
                paintParts & ~DataGridViewPaintParts.SelectionBackground);

            // Drawn after the base paint so the triangle sits on top of the header background.
            DrawSortGlyph(graphics, cellBounds);

            if (!isInitialized)
            {
                Initialize();
            }

            // Repositioned on every paint so the icon follows column resizing and horizontal
            // scrolling.
            filterButton.Location = CalculateFilterButtonPosition(cellBounds);
        }

        private Point CalculateFilterButtonPosition(Rectangle cellBounds)
        {
            // With a cell at Left 100 and Width 150, x is 230, which leaves 4 pixels to the right
            // of the 16-pixel icon.
            int x = cellBounds.Left + cellBounds.Width - 20;
            int y = cellBounds.Top + 2;
            return new Point(x, y);
        }

        private void OnFilterButtonClick(object sender, EventArgs e)
        {
            // A new form is created on every click and gets its filter from the repository.
            var panel = CreateFilterPanel();
            if (panel == null)
            {
                return;
            }

            // Adjust panel location
            panel.Location = CalculatePanelPosition(sender as Control, panel);
            // Manual start position is needed, otherwise Show ignores the Location set above.
            panel.StartPosition = FormStartPosition.Manual;
            panel.Show();

            UpdateFilterButtonState();
        }

        private Form CreateFilterPanel()
        {
            return new FilterPanel(filterRepository, GetPropertyName());
        }

        /// <summary>
        /// Places the panel just below the icon. For example, on a screen at X 0 with a working
        /// width of 1920, an icon at X 1850 and a panel 220 wide give panelRight 2070. That exceeds
        /// 1920, so x becomes 1850 - 220 + 16 = 1646, and the panel's right edge lines up with the
        /// icon's right edge.
        /// </summary>
        private Point CalculatePanelPosition(Control sender, Form panel)
        {
            var screen = Screen.FromControl(sender);
            var screenPosition = new Point(screen.Bounds.X, screen.Bounds.Y);
            var currentPositionOnScreen = sender.PointToScreen(Point.Empty);

            // adjust horizontal position
            int panelRight = currentPositionOnScreen.X + panel.Width;
            int maxRight = screen.WorkingArea.Width + screenPosition.X;
            int x = panelRight > maxRight
                ? currentPositionOnScreen.X - panel.Width + sender.Width
                : currentPositionOnScreen.X;

            // Adjust vertical position
            int y = currentPositionOnScreen.Y + sender.Height;

            return new Point(x, y);
        }

        private void UpdateFilterButtonState()
        {
            // The lookup creates the column's filter on first use, so calling it here can also
            // build the filter.
            if (filterRepository.GetFilterByPropertyName(GetPropertyName()) == null)
            {
                return;
            }

            filterButton.Image = filterRepository.GetFilterByPropertyName(GetPropertyName()).IsActive
                ? Resources.FilterFull
                : Resources.Filter;
        }

        /// <summary>
        /// Draws a triangle 10 pixels wide and 5 high, 32 pixels from the cell's right edge so it
        /// stays clear of the filter icon.
        /// </summary>
        private void DrawSortGlyph(Graphics graphics, Rectangle cellBounds)
        {
            var sortDirection = SortGlyphDirection;
            if (sortDirection == SortOrder.None)
            {
                return;
            }

            int x = cellBounds.Left + cellBounds.Width - 32;
            int y = cellBounds.Top + 8;
            var brush = new SolidBrush(Color.FromArgb(41, 128, 185));
            Point[] points;

            // Half-pixel offset changes how the polygon edges are rasterized; it is reset
            // afterwards so later drawing on the same Graphics is unaffected.
            graphics.PixelOffsetMode = PixelOffsetMode.Half;

            if (sortDirection == SortOrder.Descending)
            {
                // Descending points down: the flat edge is on top and the tip is 5 pixels below
                // it.
                points = new Point[] { new Point(x, y), new Point(x + 10, y), new Point(x + 5, y + 5) };
                graphics.FillPolygon(brush, points);
            }
            if (sortDirection == SortOrder.Ascending)
            {
                points = new Point[] { new Point(x, y + 5), new Point(x + 10, y + 5), new Point(x + 5, y) };
                graphics.FillPolygon(brush, points);
            }

            graphics.PixelOffsetMode = PixelOffsetMode.Default;
        }

        #endregion
    }
}
