/*
 * A user control for editing where supports sit on a shape's beams. Edge supports at top and
 * bottom are picked in two combo boxes, which are shown only for REFPITCHEDROOFVERANDA.
 * Intermediate supports for each panel are set by a count text box, which fills a grid of gap/type
 * rows. FromModel turns the model's absolute distances into gaps between neighbouring supports,
 * and ToModel sums the gaps back into distances. The _loadData flag mutes every handler during
 * code-driven updates. User edits end in ResetCalculations, which pushes the change to the main
 * controller and the 3D view.
 */
using DevComponents.DotNetBar.Controls;
using Kernel.dotnet.Translation;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;
using Presentation.StaticConstruction.View3d.Tool;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
	public partial class SupportsFixationForm : UserControl
	{
		#region members

		/// <summary>
		/// Fallback texts. Translate replaces them, and must run before the combo lists and grid
		/// columns read them.
		/// </summary>
		private String _trNone = "__None";
		private String _trMove = "__Move";
		private String _trPinned = "__Pinned";
		private String _trSupportType = "__Support Type";
		private String _trDistances = "__Distances";
		private String _trNaN = "__Not a number";
		private String _trValueTooSmall = "__Value is too small";
		private String _trGreaterThanSize = "__Value greater then beam size";

		private IGeometryForm _owner;
		private ShapeType _shape;
		private StaticConstructionGeometryController _geometryController;
		private List<SupportType> _supportTypes;
		private ErrorProvider errorProvider;
		/// <summary>
		/// Length of each panel's beam. It bounds the cell values and the support count, and sets
		/// the default spacing; a value of zero means no panel data has been loaded yet.
		/// </summary>
		private double _panel1MaxValue;
		private double _panel2MaxValue;
		/// <summary>
		/// True while code fills controls, so change events skip ResetCalculations, highlighting
		/// and the pending-change flags.
		/// </summary>
		private Boolean _loadData;
		/// <summary>
		/// Set only by user typing in the count boxes; the LostFocus handlers rebuild a grid only
		/// when the matching flag is set.
		/// </summary>
		private Boolean _tb1ValueChanged;
		private Boolean _tb2ValueChanged;

		#endregion

		public SupportsFixationForm(IGeometryForm owner, ShapeType shape, StaticConstructionGeometryController geometryController)
		{
			InitializeComponent();

			// ONEPANEL and REFPITCHEDROOFVERANDA hide panel 2, then jump into the shared setup of
			// the two-panel shapes. Any other shape throws. Hiding comes first so that Translate's
			// panel2.Visible check sees it.
			switch (shape)
			{
				case ShapeType.ONEPANEL:
				case ShapeType.REFPITCHEDROOFVERANDA:
					panel2.Hide();
					goto case ShapeType.TWOPANELS;
				default:
					throw new Exception("SupportsFixationForm: Shape \"" + shape.ToString() + "\" not implemented");
				case ShapeType.TWOPANELS:
				case ShapeType.SLOPEDPITCHEDROOFOUTSIDE:
				case ShapeType.SLOPEDPITCHEDROOFVERANDA:
					Translate();

					_owner = owner;
					_shape = shape;
					_geometryController = geometryController;

					// Binding the combos and setting SelectedValue raises SelectedIndexChanged;
					// with the flag set, cb_SelectedIndexChanged does not reset calculations
					// during construction.
					_loadData = true;

					_panel1MaxValue = 0;
					_panel2MaxValue = 0;

					errorProvider = new ErrorProvider();
					errorProvider.BlinkRate = 100;

					GridViewPanel1.Hide();
					GridViewPanel2.Hide();

					_supportTypes = new List<SupportType>();
					_supportTypes.Add(new SupportType(BeamLoadSupportType.None, _trNone));
					_supportTypes.Add(new SupportType(BeamLoadSupportType.BarAxial, _trMove));
					_supportTypes.Add(new SupportType(BeamLoadSupportType.BarVertical, _trPinned));

					// Each combo gets its own list copy. Two ComboBoxes bound to one list instance
					// would share a CurrencyManager and change selection together.
					cbTop.DataSource = new List<SupportType>(_supportTypes);
					cbTop.DisplayMember = "Name";
					cbTop.ValueMember = "Type";

					cbBottom.DataSource = new List<SupportType>(_supportTypes);
					cbBottom.DisplayMember = "Name";
					cbBottom.ValueMember = "Type";

					// Both edges default to pinned (BarVertical) here. For every other shape the
					// group is hidden, and ToModel writes None for both edges.
					if (shape == ShapeType.REFPITCHEDROOFVERANDA)
					{
						cbTop.SelectedValue = BeamLoadSupportType.BarVertical;
						cbBottom.SelectedValue = BeamLoadSupportType.BarVertical;
					}
					else
					{
						gbTopBottom.Hide();
					}

					DataGridViewComboBoxExColumn comboPanel1 = new DataGridViewComboBoxExColumn();
					comboPanel1.HeaderText = _trSupportType;
					comboPanel1.DataSource = new List<SupportType>(_supportTypes);
					comboPanel1.ValueMember = "Type";
					comboPanel1.DisplayMember = "Name";
					comboPanel1.DataPropertyName = "Type";
					comboPanel1.Width = 120;
					comboPanel1.DropDownStyle = ComboBoxStyle.DropDownList;

					// The distance column takes the rest of the grid width, for example 228 - 120
					// - 3 = 105. It is added before the combo column, so distances are cell 0 and
					// types are cell 1, as the rest of the class indexes them.
					DataGridViewColumn editPanel1 = new DataGridViewColumn();
					editPanel1.HeaderText = _trDistances;
					editPanel1.CellTemplate = new DataGridViewTextBoxCell();
					editPanel1.Width = GridViewPanel1.Width - comboPanel1.Width - 3;

					GridViewPanel1.RowHeadersVisible = false;
					GridViewPanel1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
					// No scroll bars. Each grid grows in height by one row per support (see
					// AddGridValues), so every row stays visible.
					GridViewPanel1.ScrollBars = ScrollBars.None;
					GridViewPanel1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

					GridViewPanel1.Columns.Add(editPanel1);
					GridViewPanel1.Columns.Add(comboPanel1);
					GridViewPanel1.EditingControlShowing += GridViewPanel_EditingControlShowing;

					DataGridViewComboBoxExColumn comboPanel2 = new DataGridViewComboBoxExColumn();
					comboPanel2.HeaderText = _trSupportType;
					comboPanel2.DataSource = new List<SupportType>(_supportTypes);
					comboPanel2.ValueMember = "Type";
					comboPanel2.DisplayMember = "Name";
					comboPanel2.DataPropertyName = "Type";
					comboPanel2.Width = 120;
					comboPanel2.DropDownStyle = ComboBoxStyle.DropDownList;

					DataGridViewColumn editPanel2 = new DataGridViewColumn();
					editPanel2.HeaderText = _trDistances;
					editPanel2.CellTemplate = new DataGridViewTextBoxCell();
					editPanel2.Width = GridViewPanel2.Width - comboPanel2.Width - 3;

					GridViewPanel2.RowHeadersVisible = false;
					GridViewPanel2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
					GridViewPanel2.ScrollBars = ScrollBars.None;
					GridViewPanel2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

					GridViewPanel2.Columns.Add(editPanel2);
					GridViewPanel2.Columns.Add(comboPanel2);
					GridViewPanel2.EditingControlShowing += GridViewPanel_EditingControlShowing;

					tbPanel1.LostFocus += TbPanel1_LostFocus;
					tbPanel2.LostFocus += TbPanel2_LostFocus;

					_loadData = false;
					break;
			}
		}

		/// <summary>
		/// Loads translated texts into the labels and the fallback strings.
		/// </summary>
		private void Translate()
		{
			H_Translate t = new H_Translate(TranslationProject.STT_CSR.ToString());

			t.Translate(gbTopBottom, (int)TranslationStaticConstruction.STT_CSR.GROUP_EDGES);
			t.Translate(lTop, (int)TranslationStaticConstruction.STT_CSR.LABEL_TOP);
			t.Translate(lBottom, (int)TranslationStaticConstruction.STT_CSR.LABEL_BOTTOM);
			t.Translate(gbIntermediate, (int)TranslationStaticConstruction.STT_CSR.GROUP_INTERMEDIATE);
			t.Translate(lPanel1, (int)TranslationStaticConstruction.STT_CSR.LABEL_PANEL_NUMBER);
			t.Translate(lPanel2, (int)TranslationStaticConstruction.STT_CSR.LABEL_PANEL_NUMBER);
			// Panel labels share one translated text plus the panel number. With a single panel,
			// lPanel1 is re-translated without the number suffix.
			lPanel1.Text += "1";
			lPanel2.Text += "2";

			if (panel2.Visible == false)
			{
				t.Translate(lPanel1, (int)TranslationStaticConstruction.STT_CSR.LABEL_NUMBER);
			}

			// Get returns the translation, or the current fallback text when none is found.
			_trNone = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_NONE, _trNone);
			_trMove = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_MOBILE, _trMove);
			_trPinned = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_FIXED, _trPinned);
			_trSupportType = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_SUPPORT_TYPE, _trSupportType);
			_trDistances = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_DISTANCES, _trDistances);
			_trNaN = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_NOT_NUMBER, _trNaN);
			_trValueTooSmall = t.Get((int)TranslationGlobal.STT_GLOBAL.LABEL_VALUE_TOO_SMALL, _trValueTooSmall);
			_trGreaterThanSize = t.Get((int)TranslationStaticConstruction.STT_CSR.LABEL_GREATER_THEN_BEAMSIZE, _trGreaterThanSize);
		}

		#region Public

		/// <summary>
		/// Runs CellValidate on every cell of both grids and does not stop at the first failure, so
		/// each bad cell gets its ErrorText. With cellsOnly the count text boxes are not checked;
		/// the grid event handlers use that mode.
		/// </summary>
		public Boolean ModelIsValid(Boolean cellsOnly = false)
		{
			Boolean valid = true;

			foreach (DataGridViewRow row in GridViewPanel1.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (CellValidate(GridViewPanel1, cell, _panel1MaxValue) == false)
					{
						valid = false;
					}
				}
			}

			foreach (DataGridViewRow row in GridViewPanel2.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (CellValidate(GridViewPanel2, cell, _panel2MaxValue) == false)
					{
						valid = false;
					}
				}
			}

			if (cellsOnly)
			{
				return valid;
			}

			// Clears the old marks before both count boxes are checked again for any number of
			// zero or more.
			errorProvider.Clear();

			if (FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbPanel1, 0, double.MaxValue, false) == false)
			{
				valid = false;
			}

			if (FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbPanel2, 0, double.MaxValue, false) == false)
			{
				valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Writes the edge types and the intermediate supports into the model's SupportFixation.
		/// The model must be of the class that matches _shape, because the cast is done with as.
		/// </summary>
		public void ToModel(ShapeModel model)
		{
			StaticSupportsFixations fix = null;

			switch (_shape)
			{
				case ShapeType.ONEPANEL:
					fix = (model as OnePaneModel).SupportFixation;
					break;
				case ShapeType.TWOPANELS:
					fix = (model as TwoPanesModel).SupportFixation;
					break;
				case ShapeType.REFPITCHEDROOFVERANDA:
					fix = (model as FacadeModel).SupportFixation;
					break;
				case ShapeType.SLOPEDPITCHEDROOFOUTSIDE:
					fix = (model as SloppedFacadeModel).SupportFixation;
					break;
				case ShapeType.SLOPEDPITCHEDROOFVERANDA:
					fix = (model as VerandaModel).SupportFixation;
					break;
				default:
					throw new Exception("SupportsFixationForm.ToModel : ShapeType not implemented");
			}

			if (_shape == ShapeType.REFPITCHEDROOFVERANDA)
			{
				fix.TopSupportsType = (BeamLoadSupportType)cbTop.SelectedValue;
				fix.BottomSupportsType = (BeamLoadSupportType)cbBottom.SelectedValue;
			}
			else
			{
				fix.TopSupportsType = BeamLoadSupportType.None;
				fix.BottomSupportsType = BeamLoadSupportType.None;
			}

			// Grid rows hold gaps, so a running sum gives each support's distance from the panel
			// start. For example, gaps 500 and 300 give distances 500 and 800. Double.Parse throws
			// on text that is not a number, so the cells should pass ModelIsValid first.
			List<StaticInternalSupportFixation> panel1Internal = new List<StaticInternalSupportFixation>();
			List<StaticInternalSupportFixation> panel2Internal = new List<StaticInternalSupportFixation>();

			double offset1 = 0;

			for (int i = 0; i < GridViewPanel1.Rows.Count; ++i)
			{
				DataGridViewRow row = GridViewPanel1.Rows[i];
				offset1 += Double.Parse(row.Cells[0].Value as String);
				// Support ids are the row index plus 100 for panel 1 and plus 200 for panel 2; the
				// CellBeginEdit handlers use the same ids to highlight a row in the 3D tool.
				panel1Internal.Add(new StaticInternalSupportFixation((BeamLoadSupportType)row.Cells[1].Value, offset1, row.Index + 100));
			}

			double offset2 = 0;

			for (int i = 0; i < GridViewPanel2.Rows.Count; ++i)
			{
				DataGridViewRow row = GridViewPanel2.Rows[i];
				offset2 += Double.Parse(row.Cells[0].Value as String);
				panel2Internal.Add(new StaticInternalSupportFixation((BeamLoadSupportType)row.Cells[1].Value, offset2, row.Index + 200));
			}

			fix.Panel1InternalSupports = panel1Internal;
			fix.Panel2InternalSupports = panel2Internal;
		}

		/// <summary>
		/// Rebuilds the whole control from the model while _loadData blocks the handlers. Setting
		/// the count boxes' Text therefore does not mark a pending change.
		/// </summary>
		public void FromModel(ShapeModel model)
		{
			_loadData = true;
			SuspendLayout();

			GridViewPanel1.Rows.Clear();
			GridViewPanel2.Rows.Clear();

			// Grids shrink to the header height; AddGridValues then adds one row height per
			// support.
			GridViewPanel1.Height = GridViewPanel1.ColumnHeadersHeight;
			GridViewPanel2.Height = GridViewPanel2.ColumnHeadersHeight;

			StaticSupportsFixations fix = null;

			switch (_shape)
			{
				case ShapeType.ONEPANEL:
					{
						OnePaneModel m = model as OnePaneModel;
						// A sloped panel's length is its diagonal. For example, Height 3000 and B
						// 4000 give sqrt(9,000,000 + 16,000,000) = 5000. Vertical panels use their
						// height alone.
						_panel1MaxValue = Math.Sqrt(m.Height * m.Height + m.B * m.B);
						fix = m.SupportFixation;
					}
					break;
				case ShapeType.TWOPANELS:
					{
						TwoPanesModel m = model as TwoPanesModel;
						_panel1MaxValue = Math.Sqrt(m.H1 * m.H1 + m.B1 * m.B1);
						_panel2MaxValue = Math.Sqrt(m.H2 * m.H2 + m.B2 * m.B2);
						fix = m.SupportFixation;
					}
					break;
				case ShapeType.REFPITCHEDROOFVERANDA:
					{
						FacadeModel m = model as FacadeModel;
						_panel1MaxValue = m.Height;
						fix = m.SupportFixation;
					}
					break;
				case ShapeType.SLOPEDPITCHEDROOFOUTSIDE:
					{
						SloppedFacadeModel m = model as SloppedFacadeModel;
						_panel1MaxValue = Math.Sqrt(m.H1 * m.H1 + m.B * m.B);
						_panel2MaxValue = m.H2;
						fix = m.SupportFixation;
					}
					break;
				case ShapeType.SLOPEDPITCHEDROOFVERANDA:
					{
						VerandaModel m = model as VerandaModel;
						_panel1MaxValue = Math.Sqrt(m.H1 * m.H1 + m.B * m.B);
						_panel2MaxValue = m.H2;
						fix = m.SupportFixation;
					}
					break;
			}

			cbTop.SelectedValue = fix.TopSupportsType;
			cbBottom.SelectedValue = fix.BottomSupportsType;

			List<StaticInternalSupportFixation> panel1List = fix.Panel1InternalSupports;
			List<StaticInternalSupportFixation> panel2List = fix.Panel2InternalSupports;

			tbPanel1.Text = panel1List.Count.ToString();
			tbPanel2.Text = panel2List.Count.ToString();

			if (panel1List.Count == 0)
			{
				GridViewPanel1.Hide();
			}
			else
			{
				GridViewPanel1.Show();
			}

			if (panel2List.Count == 0)
			{
				GridViewPanel2.Hide();
			}
			else
			{
				GridViewPanel2.Show();
			}

			double position = 0;

			// Supports are sorted by distance and stored as gaps from the previous one. For
			// example, distances 800 and 1500 become rows 800 and 700.
			foreach (StaticInternalSupportFixation supp in panel1List.OrderBy(x => x.Distance))
			{
				AddGridValues(GridViewPanel1, supp.Distance - position, supp.Type);
				position = supp.Distance;
			}

			position = 0;

			foreach (StaticInternalSupportFixation supp in panel2List.OrderBy(x => x.Distance))
			{
				AddGridValues(GridViewPanel2, supp.Distance - position, supp.Type);
				position = supp.Distance;
			}

			ResumeLayout();
			_loadData = false;
		}

		/// <summary>
		/// Called with the current dimension text boxes. If any text does not parse as a number,
		/// nothing changes. When a panel's length differs from the stored one by more than 0.00001,
		/// that panel's supports are cleared and its count is set to 0, because the old gaps may no
		/// longer fit the new length.
		/// </summary>
		public void UpdateDimenstons(TextBox panel1Height, TextBox panel1Depth = null, TextBox panel2Height = null, TextBox panel2Depth = null)
		{
			Double height1 = 0;
			Double depth1 = 0;

			Double height2 = 0;
			Double depth2 = 0;

			Double max1Value = 0;
			Double max2Value = 0;

			if (Double.TryParse(panel1Height.Text, out height1) == false || (panel1Depth != null && Double.TryParse(panel1Depth.Text, out depth1) == false) || 
				(panel2Height != null && Double.TryParse(panel2Height.Text, out height2) == false) || (panel2Depth != null && Double.TryParse(panel2Depth.Text, out depth2) == false))
			{
				return;
			}

			// Without a depth box the length is the height. With one, it is the diagonal, for
			// example height 600 and depth 800 give 1000.
			if (panel1Depth == null)
			{
				max1Value = height1;
			}
			else
			{
				max1Value = Math.Sqrt(height1 * height1 + depth1 * depth1);
			}

			if (panel2Height != null)
			{
				if (panel2Depth == null)
				{
					max2Value = height2;
				}
				else
				{
					max2Value = Math.Sqrt(height2 * height2 + depth2 * depth2);
				}
			}

			Boolean maxChanged1 = Math.Abs(_panel1MaxValue - max1Value) > 0.00001;
			// Panel 2 is compared only when its height box is passed; otherwise max2Value stays 0
			// and is never stored.
			Boolean maxChanged2 = panel2Height != null && Math.Abs(_panel2MaxValue - max2Value) > 0.00001;

			if (maxChanged1 == false && maxChanged2 == false)
			{
				return;
			}

			_loadData = true;
			SuspendLayout();

			if (maxChanged1)
			{
				tbPanel1.Text = "0";
				GridViewPanel1.Rows.Clear();
				GridViewPanel1.Height = GridViewPanel1.ColumnHeadersHeight;
				GridViewPanel1.Hide();
				_panel1MaxValue = max1Value;
			}

			if (maxChanged2)
			{
				tbPanel2.Text = "0";
				GridViewPanel2.Rows.Clear();
				GridViewPanel2.Height = GridViewPanel2.ColumnHeadersHeight;
				GridViewPanel2.Hide();
				_panel2MaxValue = max2Value;
			}

			ResumeLayout();
			_loadData = false;
		}

		#endregion

		#region Private

		/// <summary>
		/// Does nothing while _loadData is set. Otherwise, in order, it drops supports off the
		/// circuit from the support edit tool, resets the owner's calculation, pushes the view into
		/// the model, refreshes from native data, commits the framework and redraws.
		/// </summary>
		private void ResetCalculations()
		{
			if (_loadData == false)
			{
				ViewToolsManager toolMngr = _geometryController.MainController.ViewToolsManager;
				SupportEditTool supp = MultiToolHelper.GetSupportEditTool(toolMngr);
				supp?.RemoveAllSupportsNotOnCircuit();

				_owner.ResetCalculation();

				_geometryController.MainController.UpdateToModel();
				_geometryController.MainController.UpdateViewFromNative(true);

				_geometryController.MainController.Model.Framework.CommitChanges();
				_geometryController.MainController.UpdateView();
			}
		}

		/// <summary>
		/// Stores the gap as a string, because ToModel and CellValidate read cell 0 with as String.
		/// The grid height grows by one row, so no scroll bar is needed.
		/// </summary>
		private void AddGridValues(DataGridView gridView, double position, BeamLoadSupportType support)
		{
			gridView.Rows.Add();
			DataGridViewRow row = gridView.Rows[gridView.Rows.Count - 1];
			row.Cells[0].Value = position.ToString();
			row.Cells[1].Value = support;

			gridView.Height += row.Height;
		}

		private void tb_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Drops any key press that FormValidationHelper.IsInteger rejects, so the count boxes
			// only take what it allows.
			if (FormValidationHelper.IsInteger(e) == false)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Debounce for the count boxes. It records the text length, waits 300 ms (the await
		/// resumes on the UI thread), and applies the count only if the length is unchanged. Panel
		/// 1's pending flag is checked before panel 2's, whichever box raised the event.
		/// </summary>
		private async void tb_TextChanged(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;

			Int32 startLength = tb.Text.Length;

			await Task.Delay(300);

			if (startLength == tb.Text.Length)
			{
				if (_tb1ValueChanged)
				{
					TbPanel1_LostFocus(sender, e);
				}
				else if (_tb2ValueChanged)
				{
					TbPanel2_LostFocus(sender, e);
				}
			}
		}

		private void tbPanel1_TextChanged(object sender, EventArgs e)
		{
			if (_loadData == false)
			{
				_tb1ValueChanged = true;
			}
			tb_TextChanged(sender, e);
		}

		private void tbPanel2_TextChanged(object sender, EventArgs e)
		{
			if (_loadData == false)
			{
				_tb2ValueChanged = true;
			}
			tb_TextChanged(sender, e);
		}

		private void TbPanel1_LostFocus(object sender, EventArgs e)
		{
			// Stops unless the user changed the count, no load is running, and the count lies
			// between 0 and a tenth of the panel length. For example, length 5000 allows up to 500
			// supports. An invalid count leaves its mark in errorProvider.
			if (_tb1ValueChanged == false || _loadData || FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbPanel1, 0, _panel1MaxValue / 10, false) == false)
			{
				return;
			}

			// The flag is cleared before rebuilding, so the debounce and a later LostFocus do not
			// apply the same count twice.
			_tb1ValueChanged = false;

			_loadData = true;
			SuspendLayout();
			GridViewPanel1.Rows.Clear();
			GridViewPanel1.Height = 0;
			int count = int.Parse(tbPanel1.Text);
			if (count == 0)
			{
				GridViewPanel1.Hide();
			}
			else
			{
				GridViewPanel1.Show();
			}

			// Supports are spread evenly as rounded equal gaps. For example, length 5000 and count
			// 3 give 5000 / 4 = 1250 per row; length 1000 and count 2 give 333.33, rounded to 333.
			double partialDist = _panel1MaxValue / (count + 1);
			partialDist = Math.Round(partialDist);

			for (int i = 0; i < count; ++i)
			{
				AddGridValues(GridViewPanel1, partialDist, BeamLoadSupportType.BarVertical);
			}

			ResumeLayout();

			_geometryController.MainController.RefreshLayout();

			// The header height is added only after RefreshLayout, on top of the summed row
			// heights that AddGridValues set.
			GridViewPanel1.Height += GridViewPanel1.ColumnHeadersHeight;
			// The flag is cleared before ResetCalculations, which would otherwise do nothing.
			_loadData = false;
			ResetCalculations();
		}

		/// <summary>
		/// Same steps as TbPanel1_LostFocus, for panel 2's count, grid and length.
		/// </summary>
		private void TbPanel2_LostFocus(object sender, EventArgs e)
		{
			if (_tb2ValueChanged == false || _loadData || FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbPanel2, 0, _panel2MaxValue / 10, false) == false)
			{
				return;
			}

			_tb2ValueChanged = false;

			_loadData = true;
			SuspendLayout();
			GridViewPanel2.Rows.Clear();
			GridViewPanel2.Height = 0;
			int count = int.Parse(tbPanel2.Text);
			if (count == 0)
			{
				GridViewPanel2.Hide();
			}
			else
			{
				GridViewPanel2.Show();
			}

			double partialDist = _panel2MaxValue / (count + 1);
			partialDist = Math.Round(partialDist);

			for (int i = 0; i < count; ++i)
			{
				AddGridValues(GridViewPanel2, partialDist, BeamLoadSupportType.BarVertical);
			}

			ResumeLayout();

			_geometryController.MainController.RefreshLayout();

			GridViewPanel2.Height += GridViewPanel2.ColumnHeadersHeight;
			_loadData = false;
			ResetCalculations();
		}

		/// <summary>
		/// Starts editing as soon as a cell is entered; in the support-type column it also opens
		/// the drop-down at once. Header indices of -1 are skipped.
		/// </summary>
		private void GridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1 || e.ColumnIndex == -1 || _loadData)
			{
				return;
			}

			DataGridView gridView = sender as DataGridView;
			gridView.BeginEdit(true);

			if (gridView.Columns[e.ColumnIndex] is DataGridViewComboBoxExColumn)
			{
				((ComboBoxEx)gridView.EditingControl).DroppedDown = true;
			}
		}

		/// <summary>
		/// A change is passed on to ResetCalculations only when every grid cell is valid, so a
		/// half-typed invalid layout is never sent.
		/// </summary>
		private void GridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_loadData == false && ModelIsValid(true))
			{
				ResetCalculations();
			}
		}

		/// <summary>
		/// Only the distance column is checked. The gap must parse, be at least 1.0, and not exceed
		/// the panel length minus the gaps of all later rows; later cells that do not parse are
		/// ignored. For example, length 5000 and rows 1000, 2000, 1500: row 0 may be up to 5000 -
		/// 3500 = 1500, and row 1 up to 3500. When e is given, its pending FormattedValue is
		/// checked instead of the cell's.
		/// </summary>
		private Boolean CellValidate(DataGridView dataGrid, DataGridViewCell cell, double gridMaxValue, DataGridViewCellValidatingEventArgs e = null)
		{
			if (cell.ColumnIndex != 0)
			{
				return true;
			}

			Double cellValue;
			double remainSpace = gridMaxValue;

			for (int i = cell.RowIndex + 1; i < dataGrid.RowCount; ++i)
			{
				if (Double.TryParse(dataGrid.Rows[i].Cells[0].Value as String, out cellValue))
				{
					remainSpace -= cellValue;
				}
			}

			String cellTextValue;

			if (e != null)
			{
				cellTextValue = e.FormattedValue as String;
			}
			else
			{
				cellTextValue = cell.FormattedValue as String;
			}

			if (Double.TryParse(cellTextValue, out cellValue) == false)
			{
				cell.ErrorText = _trNaN;
				return false;
			}

			if (cellValue < 1.0)
			{
				cell.ErrorText = _trValueTooSmall;
				return false;
			}

			if (cellValue > remainSpace)
			{
				cell.ErrorText = _trGreaterThanSize;
				return false;
			}

			cell.ErrorText = String.Empty;
			return true;
		}

		private void GridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Swallows Enter, so it does not move the current cell to the next row.
			if (e.KeyData == Keys.Return)
			{
				e.Handled = true;
			}
		}

		private void GridView_Scroll(object sender, ScrollEventArgs e)
		{
			// Setting NewValue back to OldValue keeps the grid from scrolling.
			e.NewValue = e.OldValue;
		}

		/// <summary>
		/// Both edge combos share this handler; during loads, ResetCalculations ignores it.
		/// </summary>
		private void cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			ResetCalculations();
		}

		/// <summary>
		/// Gives false and a null cell when the row or column is at or beyond the grid's count.
		/// </summary>
		private Boolean TryGetGridCell(DataGridView gridView, Int32 row, Int32 column, out DataGridViewCell cell)
		{
			cell = null;

			if (row >= gridView.RowCount)
			{
				return false;
			}

			DataGridViewRow r = gridView.Rows[row];

			if (column >= r.Cells.Count)
			{
				return false;
			}

			cell = r.Cells[column];

			return true;
		}

		private void GridViewPanel1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Id offset 100 (200 for panel 2) matches the support ids that ToModel writes.
			HighlightSupportsRow(e.RowIndex + 100);
		}

		private void GridViewPanel2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			HighlightSupportsRow(e.RowIndex + 200);
		}

		/// <summary>
		/// Highlights a support only when the geometry edit tool is a MultiTool that holds a
		/// SupportEditTool.
		/// </summary>
		private void HighlightSupportsRow(Int32 rowId)
		{
			if (_loadData)
			{
				return;
			}

			ViewToolsManager toolMngr = _geometryController.MainController.ViewToolsManager;

			if (toolMngr.GetTool(ViewToolType.geometryEdit) is MultiTool multiTool && multiTool.Tools.TryGetValue(MultiToolElementType.SupportsEdit, out MultiToolElement element) &&
				element is SupportEditTool supportTool)
			{
				supportTool.HighlightSupportsRow(rowId);
			}
		}

		/// <summary>
		/// Clears the highlight by passing -1, but only while geometry editing is the active tool.
		/// </summary>
		private void GridViewPanel_Leave(object sender, EventArgs e)
		{
			if (_loadData)
			{
				return;
			}

			ViewToolsManager toolMngr = _geometryController.MainController.ViewToolsManager;

			if (toolMngr.GetActiveToolType() != ViewToolType.geometryEdit)
			{
				return;
			}

			MultiTool multiTool = toolMngr.GetTool(ViewToolType.geometryEdit) as MultiTool;

			if (multiTool == null)
			{
				return;
			}

			if (!multiTool.Tools.TryGetValue(MultiToolElementType.SupportsEdit, out MultiToolElement element))
			{
				return;
			}

			if (element is SupportEditTool supportTool)
			{
				supportTool.HighlightSupportsRow(-1);
			}
		}

		private void GridViewPanel_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			DataGridView box = sender as DataGridView;
			if (box == null)
			{
				return;
			}

			// A combo cell's choice is committed as soon as it is dirty, so CellValueChanged fires
			// at once, not when the cell is left. Editing then resumes.
			if (box.CurrentCell is DataGridViewComboBoxCell && box.IsCurrentCellDirty == true)
			{
				box.CommitEdit(DataGridViewDataErrorContexts.Commit);
				box.BeginEdit(true);
			}
		}

		/// <summary>
		/// The grid reuses its editing controls, so each handler is removed before it is added to
		/// avoid double subscriptions. The combo's Tag keeps the grid and the item selected when
		/// editing began, and the text box's Tag keeps the grid.
		/// </summary>
		private void GridViewPanel_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is ComboBox)
			{
				ComboBox comboBox = e.Control as ComboBox;
				comboBox.Tag = new Tuple<DataGridView, Object>(sender as DataGridView, comboBox.SelectedItem);
				comboBox.SelectionChangeCommitted -= ComboBox_SelectionChangeCommitted;
				comboBox.SelectionChangeCommitted += ComboBox_SelectionChangeCommitted;
			}

			if (e.Control is TextBox)
			{
				TextBox textBox = e.Control as TextBox;
				textBox.Tag = sender;
				textBox.TextChanged -= TextBox_TextChanged;
				textBox.TextChanged += TextBox_TextChanged;
			}
		}

		private async void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;

			if (comboBox == null)
			{
				return;
			}

			Tuple<DataGridView, Object> tag = comboBox.Tag as Tuple<DataGridView, Object>;

			// The short delay lets the selection commit finish. The action runs only if the item
			// differs from the one at edit start, nothing is loading and all cells are valid; it
			// toggles Enabled and restarts editing on the grid.
			await Task.Delay(1);

			if (tag != null && tag.Item2 != comboBox.SelectedItem && _loadData == false && ModelIsValid(true))
			{
				comboBox.Enabled = false;
				comboBox.Enabled = true;
				tag.Item1.BeginEdit(false);
			}
		}

		private async void TextBox_TextChanged(object sender, EventArgs e)
		{
			TextBox tb = sender as TextBox;

			if (tb == null)
			{
				return;
			}

			// Only text that parses as an integer is acted on. Like tb_TextChanged, it waits 300
			// ms and checks whether the length changed before toggling the editor and restarting
			// editing.
			if (int.TryParse(tb.Text, out int vcsValue) == false)
			{
				return;
			}

			Int32 startLength = tb.Text.Length;

			DataGridView gridView = tb.Tag as DataGridView;

			await Task.Delay(300);

			if (startLength == tb.Text.Length)
			{
				tb.Enabled = false;
				tb.Enabled = true;
				gridView.BeginEdit(false);
			}
		}

		/// <summary>
		/// Item shown in the support-type combos. DisplayMember and ValueMember name Name and Type
		/// as strings, so renaming these properties breaks the bindings.
		/// </summary>
		private class SupportType
		{
			public String Name { get; set; }
			public BeamLoadSupportType Type { get; set; }

			public SupportType(BeamLoadSupportType type, String name)
			{
				Name = name;
				Type = type;
			}
		}

		#endregion
	}
}
