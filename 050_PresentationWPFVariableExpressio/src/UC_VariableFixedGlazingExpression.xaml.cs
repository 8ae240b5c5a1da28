/*
 * A WPF user control that edits one fixed-glazing variable expression inside a list of variable
 * expressions. On Loaded it translates its labels, fills the type combo and shows the current
 * expression. Changes from the type combo, the variable combo, the code box or the edit dialog are
 * written into Reference. updateAll then makes every other variable-typed fixed-glazing expression
 * in RootReference, including those in nested lists, raise an "Expression" change so their
 * controls refresh. Handlers are detached while the code itself sets combos or Reference, so those
 * changes do not re-enter them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Kernel.dotnet;
using Kernel.dotnet.Translation;

namespace Presentation.WPF.VariableExpression
{
	/// <summary>
	/// Logique d'interaction pour UC_VariableFixedGlazingExpression.xaml
	/// </summary>
	public partial class UC_VariableFixedGlazingExpression : UserControl
	{

		public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register("ModeDataIntegrator", typeof(bool), typeof(UC_VariableFixedGlazingExpression));

		public static DependencyProperty ModeEditorProperty = DependencyProperty.Register("ModeEditor", typeof(bool), typeof(UC_VariableFixedGlazingExpression));

		/// <summary>
		/// Registered with OnReferenceChanged so that the control's PropertyChanged subscription
		/// follows whichever object is current.
		/// </summary>
		public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableFixedGlazingExpressionPtr), typeof(UC_VariableFixedGlazingExpression), new PropertyMetadata(OnReferenceChanged));

		public static DependencyProperty RootReferenceProperty = DependencyProperty.Register("RootReference", typeof(H_VariableExpressionListPtr), typeof(UC_VariableFixedGlazingExpression));

		/// <summary>
		/// Registered under the name "DialogReference". It is set only while the double-click edit
		/// dialog is open, and serves as the owner window for native edit calls.
		/// </summary>
		public static DependencyProperty DialogProperty = DependencyProperty.Register("DialogReference", typeof(Dlg_WPF_EditVariableExpression), typeof(UC_VariableFixedGlazingExpression));

		/// <summary>
		/// Gates the double-click edit dialog in evMouseDown.
		/// </summary>
		public static DependencyProperty AllowEditProperty = DependencyProperty.Register("AllowEdit", typeof(bool), typeof(UC_VariableFixedGlazingExpression));


		public bool ModeDataIntegrator
		{
			get
			{
				return (bool)GetValue(ModeDataIntegratorProperty);
			}
			set
			{
				SetValue(ModeDataIntegratorProperty, value);
			}
		}

		public bool ModeEditor
		{
			get
			{
				return (bool)GetValue(ModeEditorProperty);
			}
			set
			{
				SetValue(ModeEditorProperty, value);
			}
		}

		public H_VariableFixedGlazingExpressionPtr Reference
		{
			get
			{
				return GetValue(ReferenceProperty) as H_VariableFixedGlazingExpressionPtr;
			}
			set
			{
				SetValue(ReferenceProperty, value);
			}
		}

		public H_VariableExpressionListPtr RootReference
		{
			get
			{
				return GetValue(RootReferenceProperty) as H_VariableExpressionListPtr;
			}
			set
			{
				SetValue(RootReferenceProperty, value);
			}
		}

		public Dlg_WPF_EditVariableExpression DialogReference
		{
			get
			{
				return GetValue(DialogProperty) as Dlg_WPF_EditVariableExpression;
			}
			set
			{
				SetValue(DialogProperty, value);
			}
		}

		public bool AllowEdit
		{
			get
			{
				return (bool)GetValue(AllowEditProperty);
			}
			set
			{
				SetValue(AllowEditProperty, value);
			}
		}


		/// <summary>
		/// Items for cbType, added by fillGlazingTypes in the order None, Custom, Variable,
		/// Calculated.
		/// </summary>
		public ObservableCollection<ComboItemFixedGlazingType> FixedGlazingTypes { get; set; } = new ObservableCollection<ComboItemFixedGlazingType>();

		/// <summary>
		/// Items for cbExpression. updateText fills it with the single current variable, and
		/// cbExpression_DropDownOpened fills it with every memory-buffer variable.
		/// </summary>
		public ObservableCollection<ComboBoxItem> Values { get; set; } = new ObservableCollection<ComboBoxItem>();

		/// <summary>
		/// One entry of cbExpression. Tag holds the (name, value) tuple from the flattened variable
		/// list, or null when no variable matched.
		/// </summary>
		public class ComboBoxItem
		{
			public string Value { get; set; }

			/// <summary>
			/// True when no variable matched or its value has type none; Value then ends in "(?)"
			/// instead of the value text.
			/// </summary>
			public bool HasMakeFailed { get; set; }

			public string VariableName { get; set; }

			public object Tag { get; set; }
		}

		public class ComboItemFixedGlazingType
		{
			public ComboItemFixedGlazingType(string text, eFixedGlazingType type)
			{
				Text = text;
				DataType = type;
			}

			public string Text { get; set; }

			public eFixedGlazingType DataType { get; set; }
		}


		public UC_VariableFixedGlazingExpression()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Reads label texts from the "VARLISTVIEW" table by numeric id, falling back to
		/// "__"-prefixed text; lType falls back to its current text.
		/// </summary>
		private void translate()
		{
			Translation t = new Translation("VARLISTVIEW");
			lName.Text = t.Get(3, "__Name");
			lValue.Text = t.Get(4, "__Value");
			tbThickness2.Text = t.Get(8, "__Thickness");
			tbUg2.Text = t.Get(9, "__Ug");
			tbAlpha.Text = t.Get(10, "__Alpha");
			tbPsi.Text = t.Get(11, "__Psi");
			tbFassadePsi.Text = t.Get(12, "__Fassade Psi");
			tbCustomPsi.Text = t.Get(13, "__Custom Psi");
			tbG.Text = t.Get(14, "__G");
			tbSg1.Text = t.Get(15, "__Sg1");
			tbSg2C.Text = t.Get(16, "__Sg2C");
			tbSg2E.Text = t.Get(17, "__Sg2E");
			tbTL.Text = t.Get(18, "__TL");
			lType.Text = t.Get(42, lType.Text);
			iVariableLinked.ToolTip = t.Get(58, "__Linked to a variable");
			iValueLinked.ToolTip = t.Get(59, "__Linked to a value");
		}

		/// <summary>
		/// Types are filled before updateText runs. In editor mode the description is hidden, and
		/// focus goes to the name box when it is empty, otherwise to the type combo.
		/// </summary>
		private void evLoaded(object sender, RoutedEventArgs e)
		{
			translate();
			fillGlazingTypes();
			updateText(Reference);
			if (ModeEditor)
			{
				tbDesc.Visibility = Visibility.Collapsed;
				if (string.IsNullOrEmpty(tbName.Text))
				{
					tbName.Focus();
				}
				else
				{
					cbType.Focus();
				}
			}
		}

		/// <summary>
		/// Responds only to "Expression" while this control's Reference is variable-typed. This is
		/// how updateAll's notifications from other controls reach this one.
		/// </summary>
		private void Reference_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Expression" && Reference.DataType == eFixedGlazingType.eFGT_Variable)
			{
				updateText(sender as H_VariableFixedGlazingExpressionPtr);
			}
		}

		/// <summary>
		/// The selection handler is detached so that setting SelectedIndex does not write back into
		/// Reference and trigger updateAll. An empty expression leaves Values untouched. tbCode.Tag
		/// stores the current text as the baseline for ApplyDbId.
		/// </summary>
		private void updateText(H_VariableFixedGlazingExpressionPtr reference)
		{
			cbExpression.SelectionChanged -= cbExpression_SelectionChanged;
			if (!string.IsNullOrEmpty(reference.Expression))
			{
				Values.Clear();
				// The flattened list is built relative to Reference and released once the lookup
				// is done.
				H_VariableListPtr flattenVariables = RootReference.CreateFlattenList(Reference);
				// Matches by exact name; no match gives null, which createComboBoxItemVariable
				// turns into a "(?)" entry.
				Tuple<string, H_ValuePtr> tuple = flattenVariables.FirstOrDefault((Tuple<string, H_ValuePtr> r) => r.Item1 == reference.Expression);
				Values.Add(createComboBoxItemVariable(reference.Expression, tuple));
				flattenVariables.Release();
				cbExpression.SelectedIndex = 0;
				reference.UpdateColor();
			}
			tbCode.Tag = tbCode.Text;
			cbExpression.SelectionChanged += cbExpression_SelectionChanged;
		}

		/// <summary>
		/// The handler is detached while items are added, so filling the combo cannot start a type
		/// change and edit.
		/// </summary>
		private void fillGlazingTypes()
		{
			Translation t = new Translation("FFE_TYPE");
			cbType.SelectionChanged -= evFixedGlazingTypeChanged;
			FixedGlazingTypes.Add(new ComboItemFixedGlazingType(t.Get(100, "__" + eFixedGlazingType.eFGT_None.ToString()), eFixedGlazingType.eFGT_None));
			FixedGlazingTypes.Add(new ComboItemFixedGlazingType(t.Get(4, "__" + eFixedGlazingType.eFGT_Custom.ToString()), eFixedGlazingType.eFGT_Custom));
			FixedGlazingTypes.Add(new ComboItemFixedGlazingType(t.Get(3, "__" + eFixedGlazingType.eFGT_Variable.ToString()), eFixedGlazingType.eFGT_Variable));
			FixedGlazingTypes.Add(new ComboItemFixedGlazingType(t.Get(5, "__" + eFixedGlazingType.eFGT_Calculated.ToString()), eFixedGlazingType.eFGT_Calculated));
			cbType.SelectionChanged += evFixedGlazingTypeChanged;
		}

		/// <summary>
		/// Reads the new type from Reference.DataType, not from the combo. Non-variable types call
		/// ChangeTypeAndEdit with a native window handle, taken from the dialog or else the host
		/// window; EnsureHandle creates the handle if needed, and null is passed when there is no
		/// window. The variable type only changes the type. Outside editor mode, the other variable
		/// expressions are then refreshed.
		/// </summary>
		private void evFixedGlazingTypeChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Reference.DataType != eFixedGlazingType.eFGT_Variable)
			{
				Window reference = ((DialogReference != null) ? DialogReference : Window.GetWindow(this));
				if (reference != null)
				{
					IntPtr value = new WindowInteropHelper(reference).EnsureHandle();
					Reference.ChangeTypeAndEdit(Reference.DataType, value);
				}
				else
				{
					Reference.ChangeTypeAndEdit(Reference.DataType, null);
				}
			}
			else
			{
				Reference.ChangeType(Reference.DataType);
			}
			if (!ModeEditor)
			{
				updateAll(RootReference);
			}
		}

		/// <summary>
		/// Passes the dialog's existing Handle when a dialog is open, otherwise null, and then
		/// refreshes the others outside editor mode.
		/// </summary>
		private void evEditFixedGlazing(object sender, RoutedEventArgs e)
		{
			if (DialogReference != null)
			{
				Reference.Edit(new WindowInteropHelper(DialogReference).Handle);
			}
			else
			{
				Reference.Edit(null);
			}
			if (!ModeEditor)
			{
				updateAll(RootReference);
			}
		}

		/// <summary>
		/// On a left double-click, a modal dialog edits a Duplicate so that cancelling leaves
		/// Reference unchanged. On OK, CopyFrom runs with the type handler detached so the copied
		/// type does not start ChangeTypeAndEdit. The duplicate is released in both cases.
		/// </summary>
		private void evMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (AllowEdit && !ModeEditor && e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed)
			{
				Dlg_WPF_EditVariableExpression dlg_WPF_EditVariableExpression = new Dlg_WPF_EditVariableExpression();
				dlg_WPF_EditVariableExpression.Owner = Window.GetWindow(this);
				dlg_WPF_EditVariableExpression.Reference = Reference.Duplicate();
				dlg_WPF_EditVariableExpression.RootReference = RootReference;
				DialogReference = dlg_WPF_EditVariableExpression;
				if (dlg_WPF_EditVariableExpression.ShowDialog() == true)
				{
					cbType.SelectionChanged -= evFixedGlazingTypeChanged;
					Reference.CopyFrom(dlg_WPF_EditVariableExpression.Reference);
					cbType.SelectionChanged += evFixedGlazingTypeChanged;
					updateAll(RootReference);
					updateText(Reference);
				}
				DialogReference = null;
				dlg_WPF_EditVariableExpression.Reference.Release();
			}
		}

		/// <summary>
		/// In data-integrator mode the raw expression is shown instead of the translated name.
		/// Example: a name with no match gives "name (?)"; a match gives "name (value)" using
		/// AsString(0).
		/// </summary>
		private ComboBoxItem createComboBoxItemVariable(string expression, Tuple<string, H_ValuePtr> v)
		{
			ComboBoxItem comboBoxItem = new ComboBoxItem
			{
				VariableName = expression,
				Tag = v
			};
			comboBoxItem.HasMakeFailed = v == null || v.Item2.Type == eDataType.eDT_None;
			if (comboBoxItem.HasMakeFailed)
			{
				comboBoxItem.Value = $"{((!ModeDataIntegrator) ? H_VariableExpressionPtr.GetTranslatedName(expression) : expression)} (?)";
			}
			else
			{
				comboBoxItem.Value = $"{((!ModeDataIntegrator) ? H_VariableExpressionPtr.GetTranslatedName(v.Item1) : expression)} ({v.Item2.AsString(0)})";
			}
			return comboBoxItem;
		}

		/// <summary>
		/// Recurses into nested expression lists and skips Reference itself. Each variable-typed
		/// expression of the same type gets an "Expression" notification, which runs its control's
		/// Reference_PropertyChanged.
		/// </summary>
		private void updateAll(H_VariableExpressionListPtr root)
		{
			foreach (H_VariableExpressionPtr item in root)
			{
				if (item != Reference)
				{
					if (item.Type == eVariableExpressionType.eVET_VariableVariableExpressionsList)
					{
						updateAll((item as H_VariableVeListDefinitionPtr).List);
					}
					else if (item.Type == Reference.Type && (item as H_VariableFixedGlazingExpressionPtr).DataType == eFixedGlazingType.eFGT_Variable)
					{
						(item as H_VariableFixedGlazingExpressionPtr).OnPropertyChanged("Expression");
					}
				}
			}
		}

		/// <summary>
		/// Moves the handler from the old object to the new one, so only the current reference
		/// drives this control.
		/// </summary>
		private static void OnReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			UC_VariableFixedGlazingExpression uC_VariableFixedGlazingExpression = d as UC_VariableFixedGlazingExpression;
			H_VariableFixedGlazingExpressionPtr h_VariableFixedGlazingExpressionPtr = (H_VariableFixedGlazingExpressionPtr)e.OldValue;
			H_VariableFixedGlazingExpressionPtr h_VariableFixedGlazingExpressionPtr2 = (H_VariableFixedGlazingExpressionPtr)e.NewValue;
			if (h_VariableFixedGlazingExpressionPtr != null)
			{
				h_VariableFixedGlazingExpressionPtr.PropertyChanged -= uC_VariableFixedGlazingExpression.Reference_PropertyChanged;
			}
			if (h_VariableFixedGlazingExpressionPtr2 != null)
			{
				h_VariableFixedGlazingExpressionPtr2.PropertyChanged += uC_VariableFixedGlazingExpression.Reference_PropertyChanged;
			}
		}

		/// <summary>
		/// Rebuilds the list on each opening with only memory-buffer variables. If RootReference is
		/// null, the list stays empty.
		/// </summary>
		private void cbExpression_DropDownOpened(object sender, EventArgs e)
		{
			Values.Clear();
			if (RootReference != null)
			{
				H_VariableListPtr flattenVariables = RootReference.CreateFlattenList(Reference);
				foreach (Tuple<string, H_ValuePtr> item in flattenVariables.Where((Tuple<string, H_ValuePtr> v) => v.Item2.Type == eDataType.eDT_MemoryBuffer))
				{
					Values.Add(createComboBoxItemVariable(item.Item1, item));
				}
				flattenVariables.Release();
			}
		}

		/// <summary>
		/// A null selection, as when Values is cleared, is skipped by the type pattern. Otherwise
		/// the chosen variable's name becomes Reference.Expression.
		/// </summary>
		private void cbExpression_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (cbExpression.SelectedItem is ComboBoxItem comboBoxItem)
			{
				Tuple<string, H_ValuePtr> tuple = comboBoxItem.Tag as Tuple<string, H_ValuePtr>;
				Reference.Expression = tuple.Item1;
				updateAll(RootReference);
			}
		}

		private void tbCode_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				ApplyDbId();
			}
		}

		private void tbCode_LostFocus(object sender, RoutedEventArgs e)
		{
			ApplyDbId();
		}

		/// <summary>
		/// Compares the text with the Tag baseline, so Enter followed by losing focus applies only
		/// once. Example: with Tag "A" and text "B", Code becomes "B", the glass table and the
		/// others are updated, and Tag becomes "B", which makes the next call do nothing.
		/// </summary>
		private void ApplyDbId()
		{
			if (!(tbCode.Tag as string == tbCode.Text))
			{
				string tag = tbCode.Text;
				Reference.Code = tbCode.Text;
				Reference.UpdateGlassTable();
				updateAll(RootReference);
				tbCode.Tag = tag;
			}
		}
	}
}
