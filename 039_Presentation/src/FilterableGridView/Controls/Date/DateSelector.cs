/*
 * Shows the DateFilter's items as a year, month and day tree with tri-state check boxes that the
 * control draws itself. The tree is built once from FilterItems, and day nodes carry their
 * FilterItem in Tag. A click on a box sets the whole subtree, copies the value into IsSelected on
 * each day item, recomputes every parent's state and raises SelectionsChanged. Images are indexed
 * by CheckedState, plus 3 while the mouse is over a box.
 */
using FilterableGridView.Filters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace FilterableGridView.Controls.Date
{
	internal class DateSelector : TreeView
	{
		public event SelectionsChangedHandler SelectionsChanged;

		/// <summary>
		/// These values double as StateImageList indices, so their order must match the order
		/// BuildStateImageList adds images.
		/// </summary>
		public enum CheckedState
		{
			UnChecked,
			Checked,
			Mixed,
		}

		private readonly List<TreeNode> treeNodes;
		private readonly DateFilter dateFilter;

		public DateSelector(DateFilter dateFilter)
		{
			Dock = DockStyle.Fill;
			// The built-in check boxes are off. node.Checked still stores each day's value, and
			// the drawn box comes from StateImageIndex.
			CheckBoxes = false;
			BuildStateImageList();

			this.dateFilter = dateFilter;
			treeNodes = BuildTreeNodes();
			Nodes.AddRange(treeNodes.ToArray());
			UpdateTreeState();
		}

		/// <summary>
		/// Adds six images: indices 0 to 2 for unchecked, checked and mixed, then 3 to 5 for the
		/// same states hot.
		/// </summary>
		private void BuildStateImageList()
		{
			StateImageList = new ImageList();

			var bitmapUnChecked = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(bitmapUnChecked), new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
			StateImageList.Images.Add(bitmapUnChecked);

			var bitmapChecked = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(bitmapChecked), new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
			StateImageList.Images.Add(bitmapChecked);

			var bitmapMixed = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(bitmapMixed), new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal);
			StateImageList.Images.Add(bitmapMixed);

			var bitmapUnCheckedHot = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(bitmapUnCheckedHot), new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedHot);
			StateImageList.Images.Add(bitmapUnCheckedHot);

			var bitmapCheckedHot = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(bitmapCheckedHot), new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot);
			StateImageList.Images.Add(bitmapCheckedHot);

			var bitmapMixedHot = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(bitmapMixedHot), new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.MixedHot);
			StateImageList.Images.Add(bitmapMixedHot);
		}

		public List<TreeNode> BuildTreeNodes()
		{
			var treeNodes = new List<TreeNode>();
			foreach (var filterItem in dateFilter.FilterItems)
			{
				AddDayToTree(filterItem, treeNodes);
			}

			return treeNodes;
		}

		/// <summary>
		/// Finds or creates the year node (four-digit text) and the month node (full month name in
		/// the current culture). It then adds a day node unless one already holds this same
		/// FilterItem. Nodes keep FilterItems order; for example, 5 and 7 March 2021 give one 2021
		/// node, one March node and two day nodes.
		/// </summary>
		private void AddDayToTree(FilterItem<DateTime> filterItem, List<TreeNode> nodes)
		{
			string year = filterItem.Item.ToString("yyyy");
			string month = filterItem.Item.ToString("MMMM");

			TreeNode yearNode = null;
			yearNode = nodes.SingleOrDefault(n => n.Text == year);
			if (yearNode == null)
			{
				yearNode = new TreeNode(year);
				nodes.Add(yearNode);
			}

			TreeNode monthNode = null;
			monthNode = yearNode.Nodes.Cast<TreeNode>().SingleOrDefault(n => n.Text == month);
			if (monthNode == null)
			{
				monthNode = new TreeNode(month);
				yearNode.Nodes.Add(monthNode);
			}

			TreeNode dayNode = null;
			dayNode = monthNode.Nodes.Cast<TreeNode>().SingleOrDefault(n => n.Tag == filterItem);
			if (dayNode == null)
			{
				dayNode = new TreeNode(filterItem.Item.ToString("d"));
				dayNode.Checked = filterItem.IsSelected;
				dayNode.Tag = filterItem;
				monthNode.Nodes.Add(dayNode);
			}
		}

		private void UpdateTreeState()
		{
			UpdateNodesState(Nodes);
		}

		/// <summary>
		/// A leaf takes its state from Checked, and a parent takes the combined state of its
		/// children, so one pass from the roots refreshes the tree bottom up.
		/// </summary>
		private CheckedState UpdateNodeState(TreeNode node)
		{
			CheckedState state;

			if (node.Nodes.Count > 0)
			{
				state = UpdateNodesState(node.Nodes);
			}
			else
			{
				state = node.Checked ? CheckedState.Checked : CheckedState.UnChecked;
			}

			node.StateImageIndex = (int)state;
			return state;
		}

		private CheckedState UpdateNodesState(TreeNodeCollection Nodes)
		{
			List<CheckedState> states = new List<CheckedState>();
			foreach (TreeNode n in Nodes)
			{
				states.Add(UpdateNodeState(n));
			}

			// If every child is checked the result is Checked, if every child is unchecked it is
			// UnChecked, and otherwise it is Mixed; for example, a checked and an unchecked child
			// give Mixed.
			if (states.All(s => s == CheckedState.Checked))
				return CheckedState.Checked;

			if (states.All(s => s == CheckedState.UnChecked))
				return CheckedState.UnChecked;

			return CheckedState.Mixed;
		}

		private void SetNodeState(TreeNode node, bool @checked)
		{
			node.Checked = @checked;
			// Only day nodes carry a FilterItem; year and month nodes just pass the value down.
			if (node.Tag is FilterItem<DateTime>)
			{
				(node.Tag as FilterItem<DateTime>).IsSelected = @checked;
			}

			foreach (TreeNode n in node.Nodes)
			{
				SetNodeState(n, @checked);
			}
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			var info = HitTest(e.X, e.Y);
			if (info != null && info.Location == TreeViewHitTestLocations.StateImage)
			{
				// The new value inverts the node's drawn state, ignoring the hot offset. A mixed
				// node becomes checked.
				SetNodeState(e.Node, e.Node.StateImageIndex % 3 != (int)CheckedState.Checked);
				// Recomputing also drops any hot offset, since each index is reset to its plain
				// state.
				UpdateTreeState();
				SelectionsChanged?.Invoke(this);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var info = HitTest(e.X, e.Y);
			if (info != null && info.Location == TreeViewHitTestLocations.StateImage)
			{
				HighlightNode(Nodes, info.Node);
			}
			else
			{
				HighlightNode(Nodes, null);
			}
		}

		/// <summary>
		/// Walks the whole tree so that only the target shows a hot image, moving any other node at
		/// index 3 or above back by 3. Passing null clears all highlights.
		/// </summary>
		private void HighlightNode(TreeNodeCollection nodes, TreeNode targetNode)
		{
			foreach (TreeNode n in nodes)
			{
				if (n == targetNode && n.StateImageIndex < 3)
				{
					n.StateImageIndex += 3;
				}
				else if (n != targetNode && n.StateImageIndex >= 3)
				{
					n.StateImageIndex -= 3;
				}

				HighlightNode(n.Nodes, targetNode);
			}
		}
	}
}
