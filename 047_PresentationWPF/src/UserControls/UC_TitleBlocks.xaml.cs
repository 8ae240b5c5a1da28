/*
 * Edits a title-block configuration model through two combo boxes (title blocks and frames), four
 * corner radio buttons and an avoid checkbox. InitializeControlsFromUserConfig must run first,
 * because it creates the logic object and both lists that every other member uses. It then fills
 * the lists through the logic object, appends a "-" entry to each and selects the entries whose
 * ids match the model. Importing a DWG/DXF file registers it with the logic object and adds it to
 * a list, and the Delete key removes the item the mouse last moved over. Corner changes reach the
 * model at once, but the combo selections and the checkbox are copied only in
 * SaveToUserConfiguration, which then has the logic object save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HDialogControllers;
using Kernel.dotnet;
using Microsoft.Win32;
using Presentation.Winforms.Translation;

namespace Presentation.WPF.UserControls
{
	/// <summary>
	/// Interaction logic for UC_TitleBlocks.xaml
	/// </summary>
	public partial class UC_TitleBlocks
	{
		private H_Translate _translate;
		/// <summary>
		/// Each entry pairs the id shown in the combo and saved to the model (Item1) with a file
		/// name (Item2). Item2 is null for the "-" entry.
		/// </summary>
		private List<Tuple<string, string>> titleBlocksList;
		private List<Tuple<string, string>> titleBlockFrameList;

		private HN_TitleBlocksLogic _titleBlockLogic;

		private H_TitleBlockConfigurationPtr _model;
		/// <summary>
		/// The combo item the mouse last moved over, set by the PreviewMouseMove handler; the
		/// Delete-key removal acts on this item, not on the selection.
		/// </summary>
		private ComboBoxItem titleBlockItem;
		private ComboBoxItem frameItem;

		public UC_TitleBlocks()
		{
			InitializeComponent();
		}

		public void InitializeControlsFromUserConfig(H_TitleBlockConfigurationPtr model)
		{
			//Translation
			_translate = new H_Translate("TITLE_BLOCKS");
			Translation(_translate);

			_titleBlockLogic = new HN_TitleBlocksLogic(model);
			_model = model;
			// There is no default case, so a corner value not listed here leaves every radio
			// button unchecked.
			switch (_model.TitleBlockCorner)
			{
				case eTitleCorner.LEFT_UPPER_CORNER:
					rb_leftUpperCorner.IsChecked = true;
					break;
				case eTitleCorner.RIGHT_UPPER_CORNER:
					rb_rightUpperCorner.IsChecked = true;
					break;
				case eTitleCorner.BOTTOM_LEFT_CORNER:
					rb_bottomLeftCorner.IsChecked = true;
					break;
				case eTitleCorner.BOTTOM_RIGHT_CORNER:
					rb_bottomRightCorner.IsChecked = true;
					break;
			}

			titleBlocksList = new List<Tuple<string, string>>();
			titleBlockFrameList = new List<Tuple<string, string>>();
			// The logic object fills both empty lists, which are passed by ref.
			_titleBlockLogic.InitializeTitleBlocksAndTitleBlocksFramesComboLists(ref titleBlocksList, ref titleBlockFrameList);

			cb_titleBlocks.ItemsSource = titleBlocksList;
			cb_titleBlocks.DisplayMemberPath = "Item1";
			cb_titleBlocksFrames.ItemsSource = titleBlockFrameList;
			cb_titleBlocksFrames.DisplayMemberPath = "Item1";

			// The "-" entry is appended last, so it is the fallback that
			// GetSelectedItemIndexTitleBlock and GetSelectedItemIndexTitleBlockFrame return when
			// no id matches.
			titleBlocksList.Add(new Tuple<string, string>("-", null));
			titleBlockFrameList.Add(new Tuple<string, string>("-", null));
			cb_titleBlocks.SelectedIndex = GetSelectedItemIndexTitleBlock();
			cb_titleBlocksFrames.SelectedIndex = GetSelectedItemIndexTitleBlockFrame();
			cb_avoidTitleBlockAndFrame.IsChecked = _model.AvoidTitleBlockAndFrame;
		}

		/// <summary>
		/// Walks the combo items and compares each Item1 with the model's TitleBlockId, returning
		/// the position of the first match.
		/// </summary>
		private int GetSelectedItemIndexTitleBlock()
		{
			var index = 0;
			var titleBlockId = _model.TitleBlockId;
			foreach (Tuple<string, string> item in cb_titleBlocks.Items)
			{
				var itemStr = item.Item1.ToString();
				if (itemStr == titleBlockId)
				{
					return index;
				}

				index++;
			}

			// With no match the index equals the item count, so count-1 selects the last entry,
			// the "-". For example, three loaded blocks plus "-" give 4 items, so it returns 3.
			// With no items it returns -1, which means no selection.
			return index - 1;
		}

		private int GetSelectedItemIndexTitleBlockFrame()
		{
			var index = 0;
			// Same search as for title blocks, but against the frame id and the frame combo.
			var titleBlockId = _model.TitleBlockFrameId;
			foreach (Tuple<string, string> item in cb_titleBlocksFrames.Items)
			{
				var itemStr = item.Item1.ToString();
				if (itemStr == titleBlockId)
				{
					return index;
				}

				index++;
			}

			return index - 1;
		}

		private void Translation(H_Translate translate)
		{
			lb_TitleBlock.Content = translate.Get(1, "Title Block");
			lb_TitleBlockFrame.Content = translate.Get(10, "Frame");
			lb_TitleBlockPosition.Content = translate.Get(3, "Title block position");
			cb_avoidTitleBlockAndFrame.Content = translate.Get(12, "Avoid title blocks");
		}

		private void btn_titleBlocks_Click(object sender, RoutedEventArgs e)
		{
			var openFileDialog = new OpenFileDialog
			{
				Filter = "Dxf and Dwg files (*.dwg, *.dxf)|*.dwg; *.dxf|" +
						 "Dxf files (*.dxf)|*.dxf|" +
						 "Dwg files (*.dwg)|*.dwg"
			};
			var result = openFileDialog.ShowDialog();

			if (result == true)
			{
				var filePath = openFileDialog.FileName;
				var dxfFileName = Path.GetFileNameWithoutExtension(filePath);
				// The id drops the folder and extension. For example, C:\d\A3.dxf gives
				// ("K/TitleBlock_A3", "A3"), so A3.dwg or A3.dxf from any folder gives the same
				// id.
				var item = new Tuple<string, string>("K/TitleBlock_" + dxfFileName, dxfFileName);
				// If the id already exists, answering No leaves everything unchanged. Yes removes
				// the old entry, and the break is needed because the list must not be enumerated
				// further after it changes.
				foreach (var i in titleBlocksList)
				{
					if (i.Item1 == item.Item1)
					{
						var dialog = MessageBox.Show(item.Item1 + " is already on the list. Do you want to rewrite it?",
							"Information", MessageBoxButton.YesNo);

						if (dialog == MessageBoxResult.No)
						{
							return;
						}

						titleBlocksList.Remove(i);
						break;
					}
				}

				// The full path goes to the logic object, with true for a title block. The new
				// entry joins the list only if that call reports success.
				var isDrawingListUpdated = UpdateDrawingList(openFileDialog.FileName, item.Item1, true);

				if (isDrawingListUpdated)
				{
					// The item is appended after "-", so it ends up last and
					// UpdateDataSourceTitleBlocks selects it.
					titleBlocksList.Add(item);
					UpdateDataSourceTitleBlocks(titleBlocksList);
				}
			}
		}

		private void btn_titleBlocksFrame_Click(object sender, RoutedEventArgs e)
		{
			var openFileDialog = new OpenFileDialog
			{
				Filter = "Dxf and Dwg files (*.dwg, *.dxf)|*.dwg; *.dxf|" +
						 "Dxf files (*.dxf)|*.dxf|" +
						 "Dwg files (*.dwg)|*.dwg"
			};
			var result = openFileDialog.ShowDialog();
			if (result == true)
			{
				var filePath = openFileDialog.FileName;
				var dxfFileName = Path.GetFileNameWithoutExtension(filePath);
				// Frames follow the title-block import step by step, with the "K/Frame_" prefix
				// and false passed to UpdateDrawingList.
				var item = new Tuple<string, string>("K/Frame_" + dxfFileName, dxfFileName);

				foreach (var i in titleBlockFrameList)
				{
					if (i.Item1 == item.Item1)
					{
						var dialog = MessageBox.Show(item.Item1 + " is already on the list. Do you want to rewrite it?",
							"Information", MessageBoxButton.YesNo);

						if (dialog == MessageBoxResult.No)
						{
							return;
						}

						titleBlockFrameList.Remove(i);
						break;
					}
				}

				var isDrawingListUpdated = UpdateDrawingList(openFileDialog.FileName, item.Item1, false);

				if (isDrawingListUpdated)
				{
					titleBlockFrameList.Add(item);
					UpdateDataSourceTitleBlocksFrames(titleBlockFrameList);
				}
			}
		}

		/// <summary>
		/// The plain List sends no change notifications, so ItemsSource is cleared and set again to
		/// make the combo rebuild its items. The last item is then selected, which after an add is
		/// the new entry.
		/// </summary>
		public void UpdateDataSourceTitleBlocks(List<Tuple<string, string>> titleBlocksList)
		{
			cb_titleBlocks.ItemsSource = null;
			cb_titleBlocks.ItemsSource = titleBlocksList;
			cb_titleBlocks.DisplayMemberPath = "Item1";
			cb_titleBlocks.SelectedIndex = cb_titleBlocks.Items.Count - 1;
		}

		public void UpdateDataSourceTitleBlocksFrames(List<Tuple<string, string>> titleBlocksFramesList)
		{
			cb_titleBlocksFrames.ItemsSource = null;
			cb_titleBlocksFrames.ItemsSource = titleBlocksFramesList;
			cb_titleBlocksFrames.DisplayMemberPath = "Item1";
			cb_titleBlocksFrames.SelectedIndex = cb_titleBlocksFrames.Items.Count - 1;
		}

		/// <summary>
		/// Callers pass true for title blocks and false for frames.
		/// </summary>
		public bool UpdateDrawingList(string dxfPath, string aId, bool isTitleBlock)
		{
			return _titleBlockLogic.UpdateDrawingsList(dxfPath, aId, isTitleBlock);
		}

		public bool RemoveFromDrawingList(string aId, bool isTitleBlock)
		{
			return _titleBlockLogic.RemoveFromDrawingsList(aId, isTitleBlock);
		}

		/// <summary>
		/// The corner handlers write to the model at once, unlike the combos and the checkbox,
		/// which wait for SaveToUserConfiguration.
		/// </summary>
		private void rb_leftUpperCorner_CheckedChanged(object sender, RoutedEventArgs e)
		{
			_model.TitleBlockCorner = eTitleCorner.LEFT_UPPER_CORNER;
		}

		private void rb_rightUpperCorner_CheckedChanged(object sender, RoutedEventArgs e)
		{
			_model.TitleBlockCorner = eTitleCorner.RIGHT_UPPER_CORNER;
		}

		private void rb_bottomLeftCorner_CheckedChanged(object sender, RoutedEventArgs e)
		{
			_model.TitleBlockCorner = eTitleCorner.BOTTOM_LEFT_CORNER;
		}

		private void rb_bottomRightCorner_CheckedChanged(object sender, RoutedEventArgs e)
		{
			_model.TitleBlockCorner = eTitleCorner.BOTTOM_RIGHT_CORNER;
		}

		/// <summary>
		/// Only Item1 is stored, so a selected "-" saves the id "-". A combo with no selection
		/// leaves its model id unchanged.
		/// </summary>
		public void SaveToUserConfiguration()
		{
			if (cb_titleBlocks.SelectedItem != null)
			{
				var selectedTitleBlock = (Tuple<string, string>)cb_titleBlocks.SelectedItem;

				if (selectedTitleBlock != null)
				{
					_model.TitleBlockId = selectedTitleBlock.Item1.ToString();
				}
			}

			if (cb_titleBlocksFrames.SelectedItem != null)
			{
				var selectedTitleBlockFrame = (Tuple<string, string>)cb_titleBlocksFrames.SelectedItem;

				if (selectedTitleBlockFrame != null)
				{
					_model.TitleBlockFrameId = selectedTitleBlockFrame.Item1.ToString();
				}
			}

			_model.AvoidTitleBlockAndFrame = cb_avoidTitleBlockAndFrame.IsChecked.Value;
			// The logic object saves only after all the control values are copied into the shared
			// model.
			_titleBlockLogic.SaveToUserConfiguration();
		}

		/// <summary>
		/// Removes the frame entry the mouse last moved over. sender and e are not used, which lets
		/// the key handler pass nulls.
		/// </summary>
		private void cb_titleBlocksFrames_RemoveFrameItem(object sender, RoutedEventArgs e)
		{
			if (frameItem == null)
			{
				return;
			}

			var itemToRemove = (Tuple<string, string>)frameItem.Content;
			if (cb_titleBlocksFrames.Items.Count == 0 || itemToRemove == null)
			{
				return;
			}

			foreach (var item in cb_titleBlocksFrames.Items)
			{
				var itm = (Tuple<string, string>)item;
				// == on Tuple compares references, so only that exact entry matches. It leaves the
				// list only if the logic object reports a successful removal.
				if (itm == itemToRemove && RemoveFromDrawingList(itm.Item1, false))
				{
					titleBlockFrameList.Remove(itm);
					UpdateDataSourceTitleBlocksFrames(titleBlockFrameList);
					// Returning right after the list changes keeps the foreach from going on over
					// a changed collection.
					return;
				}
			}
		}

		/// <summary>
		/// Title-block version of the frame removal: it uses titleBlockItem and passes true to the
		/// logic object.
		/// </summary>
		private void cb_titleBlocks_RemoveTitleBlockItem(object sender, RoutedEventArgs e)
		{
			if (titleBlockItem == null)
			{
				return;
			}

			var itemToRemove = (Tuple<string, string>)titleBlockItem.Content;
			if (cb_titleBlocks.Items.Count == 0 || itemToRemove == null)
			{
				return;
			}

			foreach (var item in cb_titleBlocks.Items)
			{
				var itm = (Tuple<string, string>)item;
				if (itm == itemToRemove && RemoveFromDrawingList(itm.Item1, true))
				{
					titleBlocksList.Remove(itm);
					UpdateDataSourceTitleBlocks(titleBlocksList);
					return;
				}
			}
		}

		private void cb_titleBlocksFrames_PreviewMouseMove(object sender, RoutedEventArgs e)
		{
			// If sender is not a ComboBoxItem, this becomes null and a later Delete does nothing.
			frameItem = sender as ComboBoxItem;
		}

		private void cb_titleBlocks_PreviewMouseMove(object sender, MouseEventArgs e)
		{
			titleBlockItem = sender as ComboBoxItem;
		}

		private void cb_titleBlocks_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				// Delete removes the item under the mouse, not the selected one.
				cb_titleBlocks_RemoveTitleBlockItem(null, null);
			}
		}

		private void cb_titleBlocksFrames_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				cb_titleBlocksFrames_RemoveFrameItem(null, null);
			}
		}

		/// <summary>
		/// Passes the selected entry's id (Item1), not its file name, to the logic object for
		/// editing.
		/// </summary>
		private void btn_editTitleBlocks_Click(object sender, RoutedEventArgs e)
		{
			var selectedTitleBlock = (Tuple<string, string>)cb_titleBlocks.SelectedItem;

			_titleBlockLogic.EditDxfInsideTitleBlock(selectedTitleBlock.Item1);
		}
	}
}
