/*
 * Wraps a ComboBox (Base) with a text box (tbValue) and a suggestion popup, so a value can be
 * picked from the list or typed. Opening the drop-down makes the combobox editable, clears its
 * selection and keeps the old item in _selItemBeforeEdit. Closing, losing focus or validating puts
 * that item back through RestoreSelected. A key press with the list open, or a click, swaps Base
 * for the text box. Suggestions come from variable items in Values plus database codes for the
 * table chosen by GetDataType, ranked by prefix match. ValidateValue accepts only empty text or a
 * listed suggestion, then raises ValueChanged.
 */
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace Presentation.WPF.VariableExpression
{
	public partial class UC_DbIdCombobox
	{
		public static DependencyProperty ReferenceProperty = DependencyProperty.Register(nameof(Base), typeof(ComboBox), typeof(UC_DbIdCombobox));
		public static DependencyProperty FocusSinkProperty = DependencyProperty.Register(nameof(FocusSink), typeof(Control), typeof(UC_DbIdCombobox));

		public ComboBox Base
		{
			get => (ComboBox)GetValue(ReferenceProperty);
			set => SetValue(ReferenceProperty, value);
		}

		public Control FocusSink
		{
			get => (Control)GetValue(FocusSinkProperty);
			set => SetValue(FocusSinkProperty, value);
		}

		public bool UpdatingSelection { get; private set; }

		public delegate void ValueChangedHandle(string nValueName, IDbIdComboboxItem item);
		public event ValueChangedHandle ValueChanged;
		public event Action DropDownUpdate;

		public IEnumerable<IDbIdComboboxItem> Values
		{
			get;
			set;
		}

		public Func<ePermanentData> GetDataType = null;

		public System.Collections.ObjectModel.ObservableCollection<string> InputValuePopupList { get; set; } = new System.Collections.ObjectModel.ObservableCollection<string>();

		public UC_DbIdCombobox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs on Loaded, so Base must already be set by then.
		/// </summary>
		private void evLoaded(object sender, RoutedEventArgs e)
		{
			Base.LostFocus += Base_LostFocus;
			Base.SelectionChanged += Base_SelectionChanged;
			Base.DropDownOpened += Base_DropDownOpened;
			Base.DropDownClosed += Base_DropDownClosed;
			Base.PreviewKeyDown += Base_PreviewKeyDown;
		}

		/// <summary>
		/// With the list open, any key closes it and switches to the text box, seeded with that
		/// key. D7 or NumPad7 gives "7". A gives "a", or "A" when exactly one of Caps Lock and
		/// Shift is on. Keys named by more than one character, like Space, leave the box empty.
		/// </summary>
		private void Base_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (Base.IsDropDownOpen)
			{
				e.Handled = true;
				Base.IsDropDownOpen = false;
				Base.Visibility = Visibility.Hidden;
				spValue.Visibility = Visibility.Visible;
				tbValue.Focus();
				string s;
				if (e.Key >= Key.D0 && e.Key <= Key.D9)
					s = (e.Key - Key.D0).ToString();
				else if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
					s = (e.Key - Key.NumPad0).ToString();
				else
					s = e.Key.ToString();
				if (s.Length == 1)
				{
					bool isUpper = e.KeyboardDevice.IsKeyToggled(Key.CapsLock);
					if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
						isUpper = !isUpper;
					if (isUpper)
						tbValue.Text = s.ToUpper();
					else
						tbValue.Text = s.ToLower();
					// Puts the caret after the seeded character so further typing appends to it.
					tbValue.SelectionStart = 1;
				}
				else
				{
					tbValue.Text = "";
				}
			}
		}

		/// <summary>
		/// A null selection while a snapshot exists is undone. A pick on the focused, closed
		/// combobox ends editing and hands focus to FocusSink. UpdatingSelection suppresses this
		/// during the clearing in Base_DropDownOpened.
		/// </summary>
		private void Base_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Base.SelectedItem == null && _selItemBeforeEdit != null)
			{
				RestoreSelected();
			}
			else if (!UpdatingSelection && Base.IsFocused && !Base.IsDropDownOpen)
			{
				Base.IsEditable = false;
				FocusSink.Focus();
			}
		}

		private void Base_DropDownClosed(object sender, EventArgs e)
		{
			// Skipped when Base_PreviewKeyDown has already hidden Base, so text entry carries on.
			if (Base.IsEditable && Base.Visibility == Visibility.Visible)
			{
				Base.IsEditable = false;
				RestoreSelected();
			}
		}

		private void Base_DropDownOpened(object sender, EventArgs e)
		{
			Base.IsEditable = true;
			var selItem = Base.SelectedItem as IDbIdComboboxItem;
			if (selItem != null)
			{
				// Clearing SelectedItem raises Base_SelectionChanged. The snapshot is stored only
				// afterwards, so that handler does not restore it straight away.
				UpdatingSelection = true;
				Base.SelectedItem = null;
				// Variable items start from empty text; other items show their raw value.
				Base.Text = selItem.IsVariable ? "" : selItem.Value;
				DropDownUpdate?.Invoke();

				_selItemBeforeEdit = selItem;
				UpdatingSelection = false;
			}
		}

		private void Base_LostFocus(object sender, RoutedEventArgs e)
		{
			Base.IsEditable = false;
			RestoreSelected();
			// Only when focus leaves Base itself while it is closed and under the mouse: build the
			// full suggestion list now and switch to the text box.
			if (e.OriginalSource == Base && !Base.IsDropDownOpen && Base.IsMouseOver)
			{
				DropDownUpdate?.Invoke();
				PopupUpdateAndSort(true);
				tbValue.Text = "";
				Base.Visibility = Visibility.Hidden;
				spValue.Visibility = Visibility.Visible;
				tbValue.Focus();
			}
		}

		private void tbValue_PreviewKeyUp(object sender, KeyEventArgs e)
		{
			// The popup shows only while there is text.
			pValuePopup.IsOpen = !string.IsNullOrEmpty(tbValue.Text);
			switch (e.Key)
			{
				case Key.Return:
					ValidateValue();
					pValuePopup.IsOpen = false;
					break;
				case Key.Escape:
					// Empty text passes ValidateValue, so Escape returns to the combobox without
					// raising ValueChanged.
					tbValue.Text = "";
					ValidateValue();
					pValuePopup.IsOpen = false;
					break;
				case Key.Down:
					if (lbValuePopup.SelectedIndex < InputValuePopupList.Count - 1)
						lbValuePopup.SelectedIndex++;
					break;
				case Key.Up:
					if (lbValuePopup.SelectedIndex > 0)
						lbValuePopup.SelectedIndex--;
					break;
			}
			if (tbValue.ToolTip != null)
			{
				tbValue.ToolTip = null;
				DropDownUpdate?.Invoke();
			}
			// Debounced: only the last call within 250 ms rebuilds the list.
			PopupUpdateAndSort(false);
		}

		/// <summary>
		/// Each call takes a new number. After the delay, a call that is no longer the newest gives
		/// up.
		/// </summary>
		private uint _popupUpdateIndex = 0;
		/// <summary>
		/// Set while the list is rebuilt; a waiting call polls every 250 ms.
		/// </summary>
		private bool _popupUpdating = false;
		private async void PopupUpdateAndSort(bool now)
		{
			uint index = ++_popupUpdateIndex;
			if (!now)
				await Task.Delay(250);
			if (index != _popupUpdateIndex)
				return;
			while (_popupUpdating)
				await Task.Delay(250);

			if (Values == null)
				return;

			_popupUpdating = true;

			// Candidates are the non-empty values of items flagged IsVariable, plus database codes
			// matching the typed text.
			var list = Values.Where(x => !string.IsNullOrEmpty(x.Value) && x.IsVariable).Select(x => x.Value).Concat(GetMatchingDbIds(tbValue.Text)).ToList();

			// Candidates are grouped by the length of their case-insensitive common prefix with
			// the typed text, and a null candidate scores 0. Example: typing "ab" gives "Abc" 2,
			// "axe" 1 and "b" 0, so the order is Abc, axe, b. Within a group, entries are
			// alphabetical.
			var pairs = new List<Tuple<int, List<string>>>();
			foreach (var sIt in list)
			{
				int match = 0;
				for (int i = 0; i < tbValue.Text.Length; i++)
				{
					if (sIt == null || sIt.Length <= i || char.ToLower(sIt[i]) != char.ToLower(tbValue.Text[i]))
						break;
					match++;
				}
				var pair = pairs.FirstOrDefault(x => x.Item1 == match);
				if (pair == null)
				{
					pair = new Tuple<int, List<string>>(match, new List<string>());
					pairs.Add(pair);
				}
				pair.Item2.Add(sIt);
			}

			var result = pairs.OrderByDescending(x => x.Item1).SelectMany(x => x.Item2.OrderBy(y => y));
			InputValuePopupList.Clear();
			foreach (var item in result)
				InputValuePopupList.Add(item);

			if (InputValuePopupList.Count > 0)
				lbValuePopup.ScrollIntoView(InputValuePopupList[0]);

			_popupUpdating = false;
		}

		private void tbValue_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			pValuePopup.Width = tbValue.ActualWidth;
		}

		private void lbValuePopup_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var sSelected = lbValuePopup.SelectedItem as string;
			if (String.IsNullOrEmpty(sSelected))
				return;

			// Resetting to -1 lets the same entry be picked again. The re-raised event sees null
			// and returns early.
			lbValuePopup.SelectedIndex = -1;
			tbValue.Text = sSelected;
			if (tbValue.ToolTip != null)
			{
				tbValue.BorderBrush = SystemColors.ControlBrush;
				tbValue.ToolTip = null;
			}
			ValidateValue();
			pValuePopup.IsOpen = false;
		}

		/// <summary>
		/// Clicking the list takes focus from tbValue. This flag skips that validation, and the
		/// list's own handler validates the picked value instead.
		/// </summary>
		private bool lbValuePopupClick = false;
		private void lbValuePopup_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			lbValuePopupClick = true;
		}

		private void tbValue_LostFocus(object sender, RoutedEventArgs e)
		{
			if (lbValuePopupClick)
			{
				lbValuePopupClick = false;
				return;
			}
			ValidateValue();
		}

		private void ValidateValue()
		{
			// Accepts empty text, or text found exactly (case-sensitive) in the current
			// suggestions. On success it returns to the combobox and raises ValueChanged with a
			// null item, only for non-empty text. Otherwise the box stays, with a red border and a
			// tooltip.
			if (string.IsNullOrEmpty(tbValue.Text) || InputValuePopupList.Contains(tbValue.Text))
			{
				Base.IsEditable = false;
				RestoreSelected();
				spValue.Visibility = Visibility.Hidden;
				Base.Visibility = Visibility.Visible;
				tbValue.BorderBrush = SystemColors.ControlBrush;
				tbValue.ToolTip = null;
				if(!string.IsNullOrEmpty(tbValue.Text))
					ValueChanged?.Invoke(tbValue.Text, null);
			}
			else
			{
				tbValue.BorderBrush = Brushes.Red;
				Translation transl = new Translation("VARLISTVIEW");
				tbValue.ToolTip = transl.Get(69, "__Incorrect entry");
			}
		}

		IEnumerable<string> GetMatchingDbIds(string phrase)
		{
			var p = phrase?.ToLower();
			// Returns no codes for empty text, a missing GetDataType, or any other data type.
			if (string.IsNullOrEmpty(p) || GetDataType == null)
				return new List<string>();
			// Doubles single quotes so they stay inside the LIKE literal.
			p = p.Replace("'", "''");

			var sb = new StringBuilder();
			sb.Append("SELECT code FROM ");
			switch (GetDataType())
			{
				case ePermanentData.HP_Glasstable:
					sb.Append("HP_Glasstable");
					break;
				case ePermanentData.HP_Surface:
					sb.Append("HP_Surface");
					break;
				case ePermanentData.HP_LengthArticle:
					sb.Append("HP_LengthArticle");
					break;
				case ePermanentData.HP_PieceArticle:
					sb.Append("HP_PieceArticle");
					break;
				default:
					return new List<string>();
			}

			sb.Append(" WHERE LOWER(code) LIKE '");
			// A slash stands for space padding: the part before it is padded to four characters,
			// and the rest follows. Example: "ab/12", slash at index 2, gets two spaces, giving
			// LIKE 'ab  12%'. A slash at index 4 or later adds no spaces and is simply dropped.
			int index = p.IndexOf('/');
			if (index != -1)
			{
				sb.Append(p.Substring(0, index));
				for (int i = index; i < 4; i++)
					sb.Append(' ');
				if (index < p.Length - 1)
					sb.Append(p.Substring(index + 1, p.Length - 1 - index));
			}
			else
			{
				sb.Append(p);
			}
			sb.Append("%'");
			// Results are turned back into the slash form for display.
			return HN_Utils.ExecuteQueryStrList(sb.ToString()).Select(x => ReplaceDbIdDivider(x));
		}

		/// <summary>
		/// Replaces the first space with '/' and drops every other space. "ab  12" and "ab 1 2"
		/// both give "ab/12".
		/// </summary>
		string ReplaceDbIdDivider(string dbid)
		{
			var sb = new StringBuilder();
			bool first = false;
			for (int i = 0; i < dbid.Length; i++)
			{
				if (dbid[i] == ' ')
				{
					if (!first)
					{
						first = true;
						sb.Append('/');
					}
				}
				else
				{
					sb.Append(dbid[i]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Setting Base.SelectedItem raises Base_SelectionChanged, which could call back into
		/// RestoreSelected.
		/// </summary>
		bool _restoringSelectedItem = false;

		IDbIdComboboxItem _selItemBeforeEdit = null;
		void RestoreSelected()
		{
			// Acts only when nothing is selected and a snapshot exists.
			if (Base.SelectedItem != null || _selItemBeforeEdit == null || _restoringSelectedItem)
				return;
			_restoringSelectedItem = true;
			var cbi = _selItemBeforeEdit;
			if (cbi.IsVariable)
			{
				// DropDownUpdate runs first, then the variable item is looked up again by Value.
				// If it is gone, the snapshot is dropped and ValueChanged reports the old value
				// and item.
				DropDownUpdate?.Invoke();
				var newCbi = Values.FirstOrDefault(x => x.Value == cbi.Value);
				if (newCbi == null)
				{
					_selItemBeforeEdit = null;
					ValueChanged?.Invoke(cbi.Value, cbi);
					_restoringSelectedItem = false;
					return;
				}
				else
				{
					cbi = newCbi;
				}
			}
			_selItemBeforeEdit = null;
			Base.SelectedItem = cbi;
			DropDownUpdate?.Invoke();
			_restoringSelectedItem = false;
		}

		/// <summary>
		/// Drops the snapshot, so a later null selection is not undone.
		/// </summary>
		public void ClearSelected()
		{
			_selItemBeforeEdit = null;
		}

		/// <summary>
		/// IsVariable items show empty text while editing, are looked up again by Value on restore,
		/// and feed the suggestion list.
		/// </summary>
		public interface IDbIdComboboxItem
		{
			bool IsVariable { get; set; }
			string Value { get; set; }
		}
	}
}
