/*
 * Dialog for editing the vertical and horizontal point loads and distributed loads of one beam
 * segment under one load case. The caller constructs it with a BeamLoadManager and must call
 * SetSelectedSegment and SetSelectedLoadCase before showing it, because the Load handler reads
 * _loadCase.Name. On load it clears every field and refills both tabs from the manager. Add, Edit
 * and Delete change two binding lists that the list boxes display. OK checks the distributed
 * fields, builds one vertical and one horizontal StaticBeamLoad and hands both to the manager.
 * Leaving a tab is refused while its distributed fields are invalid, so every tab is checked
 * before OK.
 */
using Kernel.dotnet;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Utilities;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog {
	/// <summary>
	/// Dialog form used to add or edit the load of 
	/// the selected segment
	/// </summary>
	public partial class BeamLoadForm : Form {
		/// <summary>
		/// Supplies the existing loads when the dialog opens and receives both new loads on OK.
		/// </summary>
		private BeamLoadManager _BeamLoadManager;
		/// <summary>
		/// Point and distributed checks use separate providers, so clearing one set of error
		/// markers leaves the other set in place.
		/// </summary>
		private ErrorProvider pointErrorProvider;
		private ErrorProvider distErrorProvider;
		private int _selectedSegmentId;
		private StaticBeamLoadCase _loadCase;

		/// <summary>
		/// A single counter serves both lists, so IDs are unique across the vertical and horizontal
		/// rows. ResetValues never resets it, so IDs keep rising after Clear or a reload. Edit
		/// finds its row by this ID.
		/// </summary>
		private int _pointLoadId;
		/// <summary>
		/// Each list is the DataSource of its list box. BindingList raises change events, so
		/// inserts, replacements and removals appear without a manual refresh.
		/// </summary>
		private BindingList<F_And_X_Pair_Named> _pointLoadsListH;
		private BindingList<F_And_X_Pair_Named> _pointLoadsListV;

		/// <summary>
		/// An immutable list row whose Name is the displayed text, e.g. F = 5 and x = 0.5 show as
		/// "F = 5 [daN] x = 0.5". Because the fields are readonly, Edit swaps in a new instance
		/// rather than changing one.
		/// </summary>
		private class F_And_X_Pair_Named {
			public readonly int ID;
			public readonly double F;
			public readonly double X;
			public string Name { get; private set; }

			public F_And_X_Pair_Named(double f, double x, int id) {
				ID = id;
				F = f;
				X = x;
				Name = "F = " + F.ToString() + " [daN] x = " + X.ToString();
			}

			public F_And_X_Pair_Named(StaticBeamLoad.F_And_X_Pair pair, int id) {
				ID = id;
				F = pair.F;
				X = pair.X;
				Name = "F = " + F.ToString() + " [daN] x = " + X.ToString();
			}
		}

		/// <summary>
		/// Each list is created before it is bound as a DataSource. Translate runs after
		/// InitializeComponent because it overwrites the designer texts.
		/// </summary>
		public BeamLoadForm(BeamLoadManager manager) {
			InitializeComponent();
			Icon = HN_Utils.GetBrandIcon();
			_BeamLoadManager = manager;
			pointErrorProvider = new ErrorProvider();
			pointErrorProvider.BlinkRate = 100;
			distErrorProvider = new ErrorProvider();
			distErrorProvider.BlinkRate = 100;
			_pointLoadId = 0;

			_pointLoadsListH = new BindingList<F_And_X_Pair_Named>();
			lbHPoint.DataSource = _pointLoadsListH;
			lbHPoint.DisplayMember = "Name";

			_pointLoadsListV = new BindingList<F_And_X_Pair_Named>();
			lbVPoint.DataSource = _pointLoadsListV;
			lbVPoint.DisplayMember = "Name";

			Translate();
		}

		/// <summary>
		/// Error shown on both x boxes when x1 equals x2. Translate replaces it with the text for
		/// key 210.
		/// </summary>
		private string _trErrSameDistance = "__Cannot set same distance";
		private void Translate() {
			H_Translate t = new H_Translate("STT_CSR");

			Text = t.Get(140, Text);
			t.Translate(btnClear, 145);
			t.Translate(btnHPointEdit, 148);
			t.Translate(btnVPointEdit, 148);
			t.Translate(btnHPointDelete, 149);
			t.Translate(btnVPointDelete, 149);

			t.Translate(tabVertical, 146);
			t.Translate(tabHorizontal, 147);

			t.Translate(gbHPointLoads, 141);
			t.Translate(gbVPointLoads, 141);
			t.Translate(gbHDistLoads, 142);
			t.Translate(gbVDistLoads, 142);

			t.Translate(rbHDistPlain, 143);
			t.Translate(rbVDistPlain, 143);
			t.Translate(rbHDistTrapez, 144);
			t.Translate(rbVDistTrapez, 144);

			t.Translate(btnOK, 207);
			t.Translate(btnCancel, 208);
			t.Translate(btnHPointAdd, 209);
			t.Translate(btnVPointAdd, 209);

			_trErrSameDistance = t.Get(210, _trErrSameDistance);
		}

		/// <summary>
		/// Set the id of the selected segment. The load is added 
		/// to this segment id
		/// </summary>
		/// <param name="id">The id of the segment</param>
		public void SetSelectedSegment(int id) {
			_selectedSegmentId = id;
		}

		/// <summary>
		/// Set the selected load case of the load dialog
		/// </summary>
		/// <param name="load"></param>
		public void SetSelectedLoadCase(StaticBeamLoadCase load) {
			_loadCase = load;
		}

		/// <summary>
		/// Checks only the F and x boxes of the tab that is shown. x must lie in [0,1] and F may be
		/// any double. Every check runs even after one fails, so all bad boxes are marked at once.
		/// </summary>
		private bool PointModelValid() {
			bool isValid = true;
			pointErrorProvider.Clear();
			if(tabControl.SelectedTab.Name == "tabVertical") {

				if(!FormValidationHelper.IsNumberTextBoxValid(pointErrorProvider, tbVPointF, double.MinValue, double.MaxValue, false)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(pointErrorProvider, tbVPointX, 0, 1, false)) {
					isValid = false;
				}

			} else {
				if(!FormValidationHelper.IsNumberTextBoxValid(pointErrorProvider, tbHPointF, double.MinValue, double.MaxValue, false)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(pointErrorProvider, tbHPointX, 0, 1, false)) {
					isValid = false;
				}
			}
			return isValid;
		}

		private bool DistributedModelValid() {
			bool isValid = true;
			distErrorProvider.Clear();
			if(tabControl.SelectedTab.Name == "tabVertical") {
				// All boxes empty means the tab has no distributed load, which is valid. PL2 also
				// counts as empty when Plain is chosen, because that box is disabled then.
				if((tbVDistPL1.Text.Count() == 0) &&
				   ((tbVDistPL2.Text.Count() == 0) || rbVDistPlain.Checked) &&
				   (tbVDistX1.Text.Count() == 0) &&
				   (tbVDistX2.Text.Count() == 0)) {
					return true;
				}

				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbVDistPL1, double.MinValue, double.MaxValue, false)) {
					isValid = false;
				}
				// PL2 is the only box whose last flag varies; it follows the Plain choice.
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbVDistPL2, double.MinValue, double.MaxValue, rbVDistPlain.Checked)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbVDistX1, 0, 1, false)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbVDistX2, 0, 1, false)) {
					isValid = false;
				}
				// The isValid guard comes first, so double.Parse runs only on text that has
				// already passed the number check and cannot throw here. For example, x1 = 0.3 and
				// x2 = 0.3 marks both boxes.
				if(isValid && !string.IsNullOrEmpty(tbVDistX1.Text) && !string.IsNullOrEmpty(tbVDistX2.Text) && double.Parse(tbVDistX1.Text) == double.Parse(tbVDistX2.Text)) {
					distErrorProvider.SetError(tbVDistX1, _trErrSameDistance);
					distErrorProvider.SetError(tbVDistX2, _trErrSameDistance);
					isValid = false;
				}
			} else {
				if((tbHDistPL1.Text.Count() == 0) &&
				   ((tbHDistPL2.Text.Count() == 0) || rbHDistPlain.Checked) &&
				   (tbHDistX1.Text.Count() == 0) &&
				   (tbHDistX2.Text.Count() == 0)) {
					return true;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbHDistPL1, double.MinValue, double.MaxValue, false)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbHDistPL2, double.MinValue, double.MaxValue, rbHDistPlain.Checked)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbHDistX1, 0, 1, false)) {
					isValid = false;
				}
				if(!FormValidationHelper.IsNumberTextBoxValid(distErrorProvider, tbHDistX2, 0, 1, false)) {
					isValid = false;
				}
				if(isValid && !string.IsNullOrEmpty(tbHDistX1.Text) && !string.IsNullOrEmpty(tbHDistX2.Text) && double.Parse(tbHDistX1.Text) == double.Parse(tbHDistX2.Text)) {
					distErrorProvider.SetError(tbHDistX1, _trErrSameDistance);
					distErrorProvider.SetError(tbHDistX2, _trErrSameDistance);
					isValid = false;
				}
			}
			return isValid;
		}

		#region Built-in Events
		/// <summary>
		/// ResetValues runs first so that reopening the dialog shows only what the manager holds.
		/// The vertical load is requested with the flags (true, false) and the horizontal one with
		/// (false, true). The distributed boxes are filled only when one of PL1, PL2, X1 or X2 is
		/// nonzero, so an all-zero load stays blank and later passes the empty-tab rule.
		/// </summary>
		private void BeamLoadForm_Load(object sender, EventArgs e) {
			ResetValues();
			tabControl.SelectedTab = tabVertical;

			StaticBeamLoad load;

			// Vertical
			if(_BeamLoadManager.TryGetLoad(_selectedSegmentId, _loadCase.Name, true, false, out load)) {

				foreach(StaticBeamLoad.F_And_X_Pair pair in load.FandX) {
					_pointLoadsListV.Add(new F_And_X_Pair_Named(pair, _pointLoadId++));
				}

				// Setting Trapezoidal fires its CheckedChanged handler, which enables PL2 before
				// its text is set.
				if(load.IsPlain) {
					rbVDistPlain.Checked = true;
				} else {
					rbVDistTrapez.Checked = true;
				}
				if(load.PL1 != 0 || load.PL2 != 0 || load.X1 != 0 || load.X2 != 0) {
					tbVDistPL1.Text = load.PL1.ToString();
					tbVDistPL2.Text = load.PL2.ToString();
					tbVDistX1.Text = load.X1.ToString();
					tbVDistX2.Text = load.X2.ToString();
				}
			}

			// Horizontal
			if(_BeamLoadManager.TryGetLoad(_selectedSegmentId, _loadCase.Name, false, true, out load)) {

				foreach(StaticBeamLoad.F_And_X_Pair pair in load.FandX) {
					_pointLoadsListH.Add(new F_And_X_Pair_Named(pair, _pointLoadId++));
				}

				if(load.IsPlain) {
					rbHDistPlain.Checked = true;
				} else {
					rbHDistTrapez.Checked = true;
				}
				if(load.PL1 != 0 || load.PL2 != 0 || load.X1 != 0 || load.X2 != 0) {
					tbHDistPL1.Text = load.PL1.ToString();
					tbHDistPL2.Text = load.PL2.ToString();
					tbHDistX1.Text = load.X1.ToString();
					tbHDistX2.Text = load.X2.ToString();
				}
			}
		}

		private void ResetValues() {
			pointErrorProvider.Clear();
			distErrorProvider.Clear();

			// Plain is set before the PL2 text is reset. Leaving Trapezoidal fires the handler,
			// which clears and disables PL2.
			_pointLoadsListV.Clear();
			tbVPointF.ResetText();
			tbVPointX.ResetText();

			rbVDistPlain.Checked = true;
			tbVDistPL1.ResetText();
			tbVDistPL2.ResetText();
			tbVDistX1.ResetText();
			tbVDistX2.ResetText();

			_pointLoadsListH.Clear();
			tbHPointF.ResetText();
			tbHPointX.ResetText();

			rbHDistPlain.Checked = true;
			tbHDistPL1.ResetText();
			tbHDistPL2.ResetText();
			tbHDistX1.ResetText();
			tbHDistX2.ResetText();

		}

		/// <summary>
		/// Only the tab that is shown is checked here. The other tab passed the check when the user
		/// left it. Boxes that are empty leave the StaticBeamLoad values unset. Both loads are sent
		/// even when they have no content.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			if(!DistributedModelValid()) {
				return;
			}

			// Vertical
			StaticBeamLoad vlbl = new StaticBeamLoad(_loadCase.Name, _selectedSegmentId);

			// Points are copied in list order, which puts the newest first because Add inserts at
			// index 0.
			List<StaticBeamLoad.F_And_X_Pair> vpairs = new List<StaticBeamLoad.F_And_X_Pair>();
			foreach(F_And_X_Pair_Named pair in _pointLoadsListV) {
				vpairs.Add(new StaticBeamLoad.F_And_X_Pair(pair.F, pair.X));
			}
			vlbl.FandX = vpairs;

			vlbl.IsVertical = true;
			vlbl.IsPlain = rbVDistPlain.Checked;
			if(!string.IsNullOrEmpty(tbVDistPL1.Text)) {
				vlbl.PL1 = double.Parse(tbVDistPL1.Text);
			}
			if(!string.IsNullOrEmpty(tbVDistPL2.Text)) {
				vlbl.PL2 = double.Parse(tbVDistPL2.Text);
			}
			if(!string.IsNullOrEmpty(tbVDistX1.Text)) {
				vlbl.X1 = double.Parse(tbVDistX1.Text);
			}
			if(!string.IsNullOrEmpty(tbVDistX2.Text)) {
				vlbl.X2 = double.Parse(tbVDistX2.Text);
			}

			// Horizontal
			StaticBeamLoad hlbl = new StaticBeamLoad(_loadCase.Name, _selectedSegmentId);

			List<StaticBeamLoad.F_And_X_Pair> hpairs = new List<StaticBeamLoad.F_And_X_Pair>();
			foreach(F_And_X_Pair_Named pair in _pointLoadsListH) {
				hpairs.Add(new StaticBeamLoad.F_And_X_Pair(pair.F, pair.X));
			}
			hlbl.FandX = hpairs;

			hlbl.IsVertical = false;
			hlbl.IsPlain = rbHDistPlain.Checked;
			if(!string.IsNullOrEmpty(tbHDistPL1.Text)) {
				hlbl.PL1 = double.Parse(tbHDistPL1.Text);
			}
			if(!string.IsNullOrEmpty(tbHDistPL2.Text)) {
				hlbl.PL2 = double.Parse(tbHDistPL2.Text);
			}
			if(!string.IsNullOrEmpty(tbHDistX1.Text)) {
				hlbl.X1 = double.Parse(tbHDistX1.Text);
			}
			if(!string.IsNullOrEmpty(tbHDistX2.Text)) {
				hlbl.X2 = double.Parse(tbHDistX2.Text);
			}

			_BeamLoadManager.AddLoad(vlbl, true);
			_BeamLoadManager.AddLoad(hlbl, true);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnClear_Click(object sender, EventArgs e) {
			ResetValues();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Clearing PL2 when Plain is chosen stops OK from saving a leftover end value, since OK
		/// parses PL2 whenever its text is not empty.
		/// </summary>
		private void rbVDistTrapez_CheckedChanged(object sender, EventArgs e) {
			if(rbVDistTrapez.Checked) {
				tbVDistPL2.Enabled = true;
			} else {
				tbVDistPL2.ResetText();
				tbVDistPL2.Enabled = false;
			}
		}

		private void rbHDistTrapez_CheckedChanged(object sender, EventArgs e) {
			if(rbHDistTrapez.Checked) {
				tbHDistPL2.Enabled = true;
			} else {
				tbHDistPL2.ResetText();
				tbHDistPL2.Enabled = false;
			}
		}

		/// <summary>
		/// Nothing is added when either box fails the check. The new row goes to the top and takes
		/// the next shared ID.
		/// </summary>
		private void btnVPointAdd_Click(object sender, EventArgs e) {
			if(PointModelValid()) {
				_pointLoadsListV.Insert(0, new F_And_X_Pair_Named(double.Parse(tbVPointF.Text), double.Parse(tbVPointX.Text), _pointLoadId++));
			}
		}

		private void btnHPointAdd_Click(object sender, EventArgs e) {
			if(PointModelValid()) {
				_pointLoadsListH.Insert(0, new F_And_X_Pair_Named(double.Parse(tbHPointF.Text), double.Parse(tbHPointX.Text), _pointLoadId++));
			}
		}

		/// <summary>
		/// The selected row's ID is used to find it in the list. The whole item is replaced because
		/// its fields are readonly. Without a selection, or when validation fails, nothing changes.
		/// </summary>
		private void btnVPointEdit_Click(object sender, EventArgs e) {
			if(lbVPoint.SelectedItem != null && PointModelValid()) {
				int id = (lbVPoint.SelectedItem as F_And_X_Pair_Named).ID;
				for(int i = 0; i < _pointLoadsListV.Count; i++) {
					if(_pointLoadsListV[i].ID == id) {
						_pointLoadsListV[i] = new F_And_X_Pair_Named(double.Parse(tbVPointF.Text), double.Parse(tbVPointX.Text), id);
					}
				}
			}
		}

		private void btnHPointEdit_Click(object sender, EventArgs e) {
			if(lbHPoint.SelectedItem != null && PointModelValid()) {
				int id = (lbHPoint.SelectedItem as F_And_X_Pair_Named).ID;
				for(int i = 0; i < _pointLoadsListH.Count; i++) {
					if(_pointLoadsListH[i].ID == id) {
						_pointLoadsListH[i] = new F_And_X_Pair_Named(double.Parse(tbHPointF.Text), double.Parse(tbHPointX.Text), id);
					}
				}
			}
		}

		/// <summary>
		/// Remove matches the selected instance; the row class does not override Equals.
		/// </summary>
		private void btnVPointDelete_Click(object sender, EventArgs e) {
			if(lbVPoint.SelectedItem != null) {
				_pointLoadsListV.Remove(lbVPoint.SelectedItem as F_And_X_Pair_Named);
			}
		}

		private void btnHPointDelete_Click(object sender, EventArgs e) {
			if(lbHPoint.SelectedItem != null) {
				_pointLoadsListH.Remove(lbHPoint.SelectedItem as F_And_X_Pair_Named);
			}
		}

		/// <summary>
		/// Leaving the tab is refused while its distributed fields are invalid, which is how OK's
		/// single-tab check ends up covering both tabs. Point boxes are not checked here, since
		/// their values count only when Add or Edit is pressed.
		/// </summary>
		private void tabControl_SelectedTabChanging(object sender, DevComponents.DotNetBar.TabStripTabChangingEventArgs e) {
			if(!DistributedModelValid()) {
				e.Cancel = true;
			}
		}
		#endregion
	}
}
