/*
 * Shows a tree of drawing picker items with a preview, a filter box, a "With ID" toggle and a type
 * combo, all driven by an HN_DrawingTypesModel that BindToModel must attach before any handler
 * touching _model runs. SetItemsList builds the tree and keeps its root nodes in a cache;
 * filtering, relabelling and type changes rebuild or rename the visible nodes from that cache.
 * Clicking a leaf sets the model's SelectedItem, may pop up a context menu and starts a copy drag
 * of the item. While that menu is open, a 200 ms timer watches the cursor and closes the menu once
 * it leaves both the menu and this control, or once another process's window is in front.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

using HDialogsDataModels;

using Kernel.dotnet.Translation;

using Presentation.Winforms.Translation;

using Timer = System.Timers.Timer;

namespace DrariDor
{
	public partial class Dlg_WU_DrawingTypePicker : UserControl
	{
		private HN_DrawingTypesModel _model;
		private ContextMenuStrip _choosingMenu;

		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		private static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

		/// <summary>
		/// Static, so it is shared by every instance of the picker; each ShowChoosingMenu call
		/// assigns a new timer here.
		/// </summary>
		private static Timer _timer;
		/// <summary>
		/// Holds the original root nodes from SetItemsList; filtering always starts from these, not
		/// from what the tree currently shows.
		/// </summary>
		private List<TreeNode> _fieldsTreeCache;
		public List<Button> buttons;
	}
}

namespace DrariDor
{
	public partial class Dlg_WU_DrawingTypePicker
	{
		public Dlg_WU_DrawingTypePicker()
		{
			InitializeComponent();
			try
			{
				// Any translation failure is swallowed so the control still builds, keeping the
				// designer's default texts.
				Translate();
			}
			catch (Exception)
			{

			}
			// The six view buttons start hidden; SetItemsList resets their text and hides them
			// again on each reload.
			buttons = new List<Button>() { buttonView1, buttonView2, buttonView3, buttonView4, buttonView5, buttonView6 };
			_fieldsTreeCache = new List<TreeNode>();
		}

		public void ShowChoosingMenu(ContextMenuStrip popupMenu)
		{
			_choosingMenu = popupMenu;
			// Stopping the timer on close keeps CStripMenuUpdate from running against a menu that
			// is no longer shown.
			_choosingMenu.Closed += (s, e) =>
			{
				_timer?.Stop();
			};
			_choosingMenu.DropShadowEnabled = false;
			_choosingMenu.Show(Cursor.Position);

			// System.Timers.Timer raises Elapsed on a pool thread, which is why CStripMenuUpdate
			// marshals its work through Invoke.
			_timer = new Timer(200);
			_timer.Elapsed += CStripMenuUpdate;
			_timer.Start();
		}

		static bool ApplicationIsActivated()
		{
			var activatedHandle = GetForegroundWindow();
			if (activatedHandle == IntPtr.Zero)
			{
				return false;
			}

			var procId = Process.GetCurrentProcess().Id;
			int activeProcId;
			GetWindowThreadProcessId(activatedHandle, out activeProcId);

			// True only when the foreground window belongs to this same process.
			return activeProcId == procId;
		}

		private void CStripMenuUpdate(object sender, ElapsedEventArgs e)
		{
			Invoke(new MethodInvoker(() =>
			{
				var p = _choosingMenu.PointToClient(Cursor.Position);

				// Cursor point is relative to the menu, with a 10-pixel margin compared against
				// this control's Width and Height; e.g. p = (-11, 5) counts as outside.
				if (p.X < -10 || p.Y < -10 || p.X + 10 > Width || p.Y + 10 > Height)
				{
					if (!ApplicationIsActivated())
					{
						HideChoosingMenu();
						return;
					}
					// Inside the application, the menu stays open while the cursor is still over
					// this picker.
					p = PointToClient(Cursor.Position);

					if (p.X < 0 || p.Y < 0 || p.X > Width || p.Y > Height)
					{
						HideChoosingMenu();
					}
				}
			}));
		}

		public void HideChoosingMenu()
		{
			if (_choosingMenu != null && _choosingMenu.Visible)
			{
				// Hiding also clears the model's selection, and nulling the menu means tree clicks
				// show no popup until ShowChoosingMenu supplies another.
				_model.SelectedItem = null;
				_choosingMenu?.Hide();
				_timer?.Stop();
				_choosingMenu = null;
			}
		}

		private void Translate()
		{
			var trans = new H_Translate("WU_DRWPICK");
			if (trans != null)
			{
				// Resource keys 0 and 1; the current text is the fallback.
				labelFilter.Text = trans.Get(0, labelFilter.Text);
				withIDCheckBox.Text = trans.Get(1, withIDCheckBox.Text);
			}
		}

		public void MouseAction() { }

		public void BindToModel(HN_DrawingTypesModel model)
		{
			_model = model;
			gvPreview.SetScene(_model.GetScene());

			_model.GetScene().OnMouseClickAction += MouseAction;
			_model.GetScene().OnRightClickAction += MouseAction;
			_model.GetScene().OnMouseButtonUpAction += MouseAction;

			//Fill type combo:
			var dTypes = model.GetDataTypes();
			var types = new BindingSource();

			types.DataSource = dTypes;
			cbTypes.DataSource = types;
			cbTypes.DisplayMember = "Name";
			cbTypes.ValueMember = "Id";

			// Clearing first keeps a repeated BindToModel call from adding a second SelectedValue
			// binding; the binding pushes each combo change into SelectedTypeId at once.
			cbTypes.DataBindings.Clear();
			cbTypes.DataBindings.Add("SelectedValue", model, "SelectedTypeId", true, DataSourceUpdateMode.OnPropertyChanged);
		}
		/// <summary>
		/// Relies on nod having no children beforehand, since nod.Nodes[i] must be the node just
		/// added for list[i].
		/// </summary>
		public void CreateNodes(TreeNode nod, List<HN_DrawingPickerItem> list)
		{
			for (var i = 0; i < list.Count; i++)
			{
				var description = "";
				if (list[i].GetChildren().Count != 0)
				{
					//Enkel Short description gebruiken als ze een node zijn zodaat je er wel door
					//kan movain
					description = list[i].ShortDescription.ToString();
				}
				else
				{
					description = list[i].Description.ToString();
				}
				var n = new TreeNode(description);
				n.Tag = list[i];
				n.ImageIndex = list[i].GetImageNr();
				n.SelectedImageIndex = list[i].GetImageNr();
				nod.Nodes.Add(n);
				if (list[i].GetChildren().Count != 0)
				{
					CreateNodes(nod.Nodes[i], list[i].GetChildren());
				}
			}
		}

		public void SetItemsList(List<HN_DrawingPickerItem> items)
		{
			// The cache is emptied even for null input, so a later filter then shows nothing.
			_fieldsTreeCache.Clear();

			if (items == null)
			{
				dgTreeView.Nodes.Clear();
				return;
			}
			dgTreeView.Nodes.Clear();
			for (var i = 0; i < buttons.Count; i++)
			{
				buttons[i].ResetText();
				buttons[i].Visible = false;
			}
			for (var i = 0; i < items.Count; i++)
			{
				var description = "";
				if (items[i].GetChildren().Count != 0)
				{
					//Enkel Short description gebruiken als ze een node zijn
					description = items[i].ShortDescription.ToString();
				}
				else
				{
					description = items[i].Description.ToString();
				}
				// An item with no description falls back to its Code as label.
				if (description == "")
				{
					description = items[i].Code.ToString();
				}
				var n = new TreeNode(description);
				n.Tag = items[i];
				n.ImageIndex = items[i].GetImageNr();
				n.SelectedImageIndex = items[i].GetImageNr();
				dgTreeView.Nodes.Add(n);
				if (items[i].GetChildren().Count != 0)
				{
					CreateNodes(dgTreeView.Nodes[i], items[i].GetChildren());
				}
			}
			// The cache holds these same root nodes, not copies.
			foreach (TreeNode node in dgTreeView.Nodes)
			{
				_fieldsTreeCache.Add(node);
			}
		}

		public void ZoomAllOnScene()
		{
			gvPreview.LoadTextures(_model.GetScene());
			gvPreview.ZoomAll();
		}

		private void StartDrag()
		{
			if (dgTreeView.SelectedNode != null)
			{
				var selectedPick = (HN_DrawingPickerItem)dgTreeView.SelectedNode.Tag;
				// Group items (with children) are never dragged; only leaves go out as a Copy drag
				// carrying the HN_DrawingPickerItem.
				if (selectedPick.GetChildren().Count > 0)
					return; //als het een groepenpickeritem is mag je het niet slepen
				this.DoDragDrop(selectedPick, DragDropEffects.Copy);
			}
		}

		private void gvPreview_MouseDown(object sender, MouseEventArgs e)
		{
			StartDrag();
		}

		private void dgTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null)
			{
				HideChoosingMenu();
				return;
			}
			dgTreeView.SelectedNode = e.Node;
			var selectedPick = (HN_DrawingPickerItem)e.Node.Tag;
			// Selecting a group clears the model's selection and hides the menu instead of
			// choosing it.
			if (selectedPick.GetChildren().Count > 0)
			{
				_model.SelectedItem = null;
				HideChoosingMenu();
				gvPreview.RefreshScene();
				return;
			}
			_model.SelectedItem = selectedPick;
		}

		private void dgTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			var treenode = dgTreeView.GetNodeAt(e.X, e.Y);
			if (treenode != null)
			{
				dgTreeView.SelectedNode = treenode;

				var pickerItem = (HN_DrawingPickerItem)treenode.Tag;
				if (pickerItem.GetChildren().Count > 0)
				{
					HideChoosingMenu();
					return;
				}

				//Selecting drawing and filling pretty preview
				_model.SelectedItem = pickerItem;

				//Popup drawing
				if (_choosingMenu != null)
				{
					// Right and left buttons both pop up the menu at the cursor; other buttons
					// only select.
					if (e.Button == MouseButtons.Right)
					{
						_choosingMenu.Show(Cursor.Position);
					}
					if (e.Button == MouseButtons.Left)
					{
						_choosingMenu.Show(Cursor.Position);
					}
				}
			}
			// Runs even when no node was hit, dragging whatever node is already selected.
			StartDrag();
		}

		private void panel1_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void childtextFilter(TreeNodeCollection parent, string searchText)
		{
			foreach (TreeNode childNode in parent)
			{
				// Nodes without a Tag are skipped together with their whole subtree.
				if (childNode.Tag != null)
				{
					var drawingPickerItem = (HN_DrawingPickerItem)childNode.Tag;
					// Case-insensitive substring match on Description, leaves only; each hit is
					// added as a top-level clone, so a filtered tree is flat.
					if (drawingPickerItem.Description.ToLower().Contains(searchText.ToLower()) && childNode.Nodes.Count == 0)
					{
						dgTreeView.Nodes.Add(CloneNode(childNode, withIDCheckBox.Checked));
					}
					childtextFilter(childNode.Nodes, searchText);
				}
			}
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			dgTreeView.BeginUpdate();
			dgTreeView.Nodes.Clear();

			if (txtFilter.Text != string.Empty)
			{
				// Only descendants of each cached root are searched, so a root leaf never appears
				// in filtered results.
				foreach (TreeNode childnode in _fieldsTreeCache)
				{
					childtextFilter(childnode.Nodes, txtFilter.Text);
				}
			}
			else
			{
				dgTreeView.Nodes.Clear();
				foreach (TreeNode childnode in _fieldsTreeCache)
				{
					dgTreeView.Nodes.Add(CloneNode(childnode, withIDCheckBox.Checked));
				}
			}

			dgTreeView.EndUpdate();
			// Any rebuild drops the previous selection and redraws the preview.
			_model.SelectedItem = null;
			gvPreview.RefreshScene();
		}

		private void withIDCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			dgTreeView.BeginUpdate();
			DescriptionWithOrWithoutID(dgTreeView.Nodes, withIDCheckBox.Checked);
			dgTreeView.EndUpdate();
		}

		private TreeNode CloneNode(TreeNode nodeToClone, bool displayId)
		{
			var nodeClone = (TreeNode)nodeToClone.Clone();
			var nodeData = (HN_DrawingPickerItem)nodeClone.Tag;

			if (displayId)
			{
				// Leaves show Description when the ID is wanted and ShortDescription otherwise.
				nodeClone.Text = nodeData.Description;
			}
			else
			{
				nodeClone.Text = nodeData.ShortDescription;
			}

			DescriptionWithOrWithoutID(nodeClone.Nodes, displayId);

			return nodeClone;
		}

		public void DescriptionWithOrWithoutID(TreeNodeCollection nodes, bool withID)
		{
			foreach (TreeNode node in nodes)
			{
				var nodeData = (HN_DrawingPickerItem)node.Tag;

				// Group nodes always show ShortDescription regardless of withID; both branches
				// fall back to Code when the text is empty.
				if (node.Nodes.Count != 0)
				{
					node.Text = nodeData.ShortDescription;
					if (node.Text == "")
					{
						node.Text = nodeData.Code;
					}
					DescriptionWithOrWithoutID(node.Nodes, withID);
				}
				else
				{
					if (withID)
					{
						node.Text = nodeData.Description;
					}
					else
					{
						node.Text = nodeData.ShortDescription;
					}
					if (node.Text == "")
					{
						node.Text = nodeData.Code;
					}
					DescriptionWithOrWithoutID(node.Nodes, withID);
				}
			}
		}

		private void dgTreeView_Leave(object sender, EventArgs e)
		{
			HideChoosingMenu();
		}

		private void cbTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing the filter fires txtFilter_TextChanged when it held text, rebuilding the
			// tree from the cache before it is relabelled here.
			txtFilter.Text = "";
			dgTreeView.BeginUpdate();
			DescriptionWithOrWithoutID(dgTreeView.Nodes, withIDCheckBox.Checked);
			dgTreeView.EndUpdate();

			gvPreview.RefreshScene();
		}

		private void cbTypes_Click(object sender, EventArgs e)
		{
			HideChoosingMenu();
		}

		public void ReleaseScene()
		{
			// After this the preview control is disposed and must not be used again.
			gvPreview.Dispose();
		}

		private void cbTypes_VisibleChanged(object sender, EventArgs e)
		{
			//Reset full data on opening
			var cb = (ComboBox)sender;
			if (cb.Visible)
			{
				// Each time the combo becomes visible the model's type is reset to id 5, and the
				// binding moves the combo to match; _model must already be bound.
				_model.SelectedTypeId = 5;
			}
		}
	}
}
