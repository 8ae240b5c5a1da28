using System;
using System.Drawing;
using System.Windows.Forms;
using HDialogsDataModels;

namespace HDialogs.GlassPanelTable
{
	public class ColoredColumn : DataGridViewColumn
	{
		public ColoredColumn() : base(new ColoredCell())
		{
		}

		public event EventHandler<DataGridViewCellEventArgs>? ButtonContentClick;

		public override DataGridViewCell? CellTemplate
		{
			get => base.CellTemplate;
			set
			{
				// Ensure that the cell used for the template is a ColoredCell.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(ColoredCell)))
					throw new InvalidCastException("Must be a ColoredCell");
				base.CellTemplate = value;
			}
		}

		public string? ExternalColorMessage { get; set; }

		public Bitmap? ButtonIcon { get; set; }

		/// <summary>
		/// The sender is the grid, not this column.
		/// </summary>
		public void RaiseButtonContentClick(DataGridViewCellEventArgs e) => ButtonContentClick?.Invoke(DataGridView, e);

		public class ColoredCell : DataGridViewButtonCell
		{
			#region Private Properties

			private bool _mouseOverButton;

			#endregion

			#region Public Constructors

			public ColoredCell()
			{
			}

			#endregion

			#region Protected Methods

			protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
			{
				// This is the only place the flag changes, so a click uses the position from the
				// last mouse move. Base hover handling runs only while over the button area.
				_mouseOverButton = IsMouseOnButton(e.X);
				if (_mouseOverButton)
				{
					_mouseOverButton = true;
					base.OnMouseMove(e);
				}
			}

			protected override void Paint(Graphics? graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object? formattedValue, string? errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
			{
				// The offsets below use the padding from before cellStyle.Padding is overwritten.
				var originalPadding = cellStyle.Padding;
				var innerBounds = cellBounds;
				// If the rowIndex is before 0, we are dealing with the row of the selection drawing and therefore just need the base function
				if (rowIndex >= 0 && DataGridView!.Rows[rowIndex].DataBoundItem is BRANEREN_GlassTableModel_Component dataItem)
				{
					// The first and last row entry for all components is a special case to draw the color of the component as a line segment (including the label) instead of an individual boxes
					if (rowIndex == 0 || rowIndex == DataGridView.RowCount - 1)
					{
						// the right inset the text by the width of the cell so that the text appears immediately to the left of the button
						cellStyle.Padding = new Padding(cellBounds.Width, originalPadding.Top, originalPadding.Right, originalPadding.Bottom);
						base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
						// draw the color line segment
						var content = (OwningColumn as ColoredColumn)!.ExternalColorMessage;
						innerBounds.Inflate(-8, -4);
						TextRenderer.DrawText(graphics, content, cellStyle.Font, innerBounds, cellStyle.ForeColor, Color.Transparent, TextFormatFlags.VerticalCenter);
						graphics!.DrawLine(new Pen(dataItem.Color, 2), innerBounds.Left, innerBounds.Bottom, innerBounds.Right, innerBounds.Bottom);
						return;
					}
					// The second column entry for all components is a square button box filled with its color, which is followed by the button
					// shorten the bounding box for the drawing of the square and remove padding around it on the left, top, and bottom
					var cBorderWidths = cellBounds.Height - originalPadding.Top - originalPadding.Bottom;
					// This leaves the button square and horizontal padding out of the colour
					// square. For example, width 120 gives 120 - 26 - 4 = 90, and the inflate
					// below makes it 74.
					innerBounds.Width -= cBorderWidths + originalPadding.Right + originalPadding.Left;
					innerBounds.Inflate(-8, -8);
					// increase the left inset of the content by the square and padding amount so that the input field appears to be to the left of the square
					cellStyle.Padding = new Padding(cellBounds.Width - cBorderWidths - originalPadding.Bottom, originalPadding.Top, originalPadding.Right, originalPadding.Bottom);
					base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
					// draw the selection button in the cell
					var buttonIcon = (OwningColumn as ColoredColumn)!.ButtonIcon;
					if (buttonIcon != null)
					{
						var buttonRect = new Rectangle(cellBounds.Right - (cBorderWidths + originalPadding.Right), cellBounds.Top + originalPadding.Top, cBorderWidths, cBorderWidths);
						buttonRect.Inflate(-4, -4);
						graphics!.DrawImage(buttonIcon, buttonRect);
					}
					// draw the square
					graphics!.FillRectangle(new SolidBrush(dataItem.Color), innerBounds);

					return;
				}
				// Rows without a component model paint every part, whatever paintParts asked for.
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, DataGridViewPaintParts.All);
			}

			/// <summary>
			/// The button area is the rightmost square whose side is the cell height. For example,
			/// a 120×30 cell counts x &gt; 90 as on the button. The header row (-1) never counts.
			/// </summary>
			private bool IsMouseOnButton(int x) => RowIndex == -1
				? false
				: x > Size.Width - Size.Height;

			protected override void OnClick(DataGridViewCellEventArgs e)
			{
				// ButtonContentClick is raised only for clicks over the button area, but base
				// click handling always runs.
				if (_mouseOverButton)
				{

					var column = OwningColumn as ColoredColumn;
					column?.RaiseButtonContentClick(e);
				}
				base.OnClick(e);
			}

			#endregion
		}
	}
}
