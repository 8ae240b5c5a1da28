/*
 * Three WPF dialogs that work on kernel variable-expression handles. The custom-choice dialog
 * flattens the variables reachable from RootReference relative to a choice expression. It turns
 * each one into a combo box item labelled with its current choice text, and keeps the flattened
 * list until the window closes, when it releases it. The edit dialog will not close with OK while
 * the edited expression's name is empty. The list dialog turns on its search bar and every
 * permission flag before loading its markup, and on load picks a translated title from the list's
 * type. The Loaded and Closing handlers read the Reference properties without null checks, so
 * callers set them before showing a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Controls;

using Kernel.dotnet;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Translation;

using xRoutedEventArgs = System.Windows.RoutedEventArgs;
using xCancelEventArgs = System.ComponentModel.CancelEventArgs;

using Presentation.WPF.VariableExpression.Extensions;

namespace Presentation.WPF.VariableExpression
{
	public partial class Dlg_WPF_CustomChoiceVariable : System.Windows.Window
	{
		/// <summary>
		/// Holds the flattened list that Window_Loaded creates and Window_Closed releases; the
		/// window owns it between those two events.
		/// </summary>
		H_VariableListPtr _flattenVariables = null;
		/// <summary>
		/// Filled once on load with one item per flattened variable, in the order the flattened
		/// list yields them.
		/// </summary>
		public ObservableCollection<ComboBoxItem> Values { get; set; } = new ObservableCollection<ComboBoxItem>();
		public class ComboBoxItem
		{
			public string Value { get; set; }
			public bool HasMakeFailed { get; set; }
			public string VariableName { get; set; }
			/// <summary>
			/// Equality compares only VariableName, so Contains or IndexOf on Values matches an
			/// item by its expression even if its label differs.
			/// </summary>
			public override bool Equals(object obj)
			{
				ComboBoxItem cbi = obj as ComboBoxItem;
				if (cbi == null) return false;
				return VariableName == cbi.VariableName;
			}
			/// <summary>
			/// Returns the label, so a control that shows the item without a template displays
			/// Value.
			/// </summary>
			public override string ToString()
			{
				return Value;
			}
		}
		/// <summary>
		/// When true, labels show the raw expression; when false, they show the name translated by
		/// H_VariableExpressionPtr.GetTranslatedName.
		/// </summary>
		public bool ModeDataIntegrator
		{
			get { return (bool)GetValue(ModeDataIntegratorProperty); }
			set { SetValue(ModeDataIntegratorProperty, value); }
		}
		public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register("ModeDataIntegrator", typeof(bool), typeof(Dlg_WPF_CustomChoiceVariable));

		public H_VariableChoice8ExpressionPtr Reference
		{
			get { return (H_VariableChoice8ExpressionPtr)GetValue(ReferenceProperty); }
			set { SetValue(ReferenceProperty, value); }
		}
		public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableChoice8ExpressionPtr), typeof(Dlg_WPF_CustomChoiceVariable));

		public H_VariableExpressionListPtr RootReference
		{
			get { return (H_VariableExpressionListPtr)GetValue(RootReferenceProperty); }
			set { SetValue(RootReferenceProperty, value); }
		}
		public static DependencyProperty RootReferenceProperty = DependencyProperty.Register("RootReference", typeof(H_VariableExpressionListPtr), typeof(Dlg_WPF_CustomChoiceVariable));
		/// <summary>
		/// Returns an empty string when nothing in cbValues is selected, otherwise the expression
		/// of the chosen item.
		/// </summary>
		public string SelectedVariableName
		{
			get
			{
				if (cbValues.SelectedItem == null) return String.Empty;
				return (cbValues.SelectedItem as ComboBoxItem).VariableName;
			}
		}
		public Dlg_WPF_CustomChoiceVariable()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Setting DialogResult on a window shown with ShowDialog closes it and hands this value
		/// back to the caller.
		/// </summary>
		void btnOK_Click(object sender, xRoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		void btnCancel_Click(object sender, xRoutedEventArgs e)
		{
			this.DialogResult = false;
		}
		/// <summary>
		/// Builds the label in one of two ways: "name (?)" when the value is missing or untyped,
		/// otherwise "name (text)", where text is the choice entry whose index equals CurrentIndex.
		/// For example, entries (0,…,"Red") and (1,…,"Blue") with CurrentIndex 1 give "name
		/// (Blue)".
		/// </summary>
		ComboBoxItem createComboBoxItemVariable(string expression, Tuple<string, H_ValuePtr> v)
		{
			ComboBoxItem cbi = new ComboBoxItem()
			{
				VariableName = expression
			};
			// The null test comes first, so the || short-circuits before v.Item2 is dereferenced.
			cbi.HasMakeFailed = v == null || v.Item2.Type == eDataType.eT_Anything;
			if (cbi.HasMakeFailed)
			{
				cbi.Value = String.Format("{0} (?)", ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(expression));
			}
			else
			{
				H_Choice8Ptr c = v.Item2.GetChoice();
				// If no entry's Item1 equals CurrentIndex, result is null and the label ends in
				// empty parentheses "()".
				var result = c.Values.FirstOrDefault(va => va.Item1 == c.CurrentIndex);
				string s = result?.Item3 ?? string.Empty;
				// Window_Loaded passes v.Item1 as the expression, so both branches translate the
				// same string.
				cbi.Value = String.Format("{0} ({1})", ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(v.Item1), s);
			}
			return cbi;
		}
		/// <summary>
		/// Each Translation.Get call takes a section, a numeric id and the fallback text.
		/// </summary>
		void translate()
		{
			Title = Translation.Get("VARLISTVIEW", 55, "__Custom choice variable");
			btnOK.Content = Translation.Get("VARLISTVIEW", 1, "__OK");
			btnCancel.Content = Translation.Get("VARLISTVIEW", 24, "__Cancel");
			lListOfChoices.Content = Translation.Get("VARLISTVIEW", 56, "__List of all accessible choices");
		}
		/// <summary>
		/// Translates the captions first, then asks the root list for the variables reachable from
		/// Reference and adds one combo box item for each. Focus goes to the combo box last, once
		/// it has items.
		/// </summary>
		void Window_Loaded(object sender, xRoutedEventArgs e)
		{
			translate();
			_flattenVariables = RootReference.CreateFlattenList(Reference, false);
			foreach (Tuple<string, H_ValuePtr> v in _flattenVariables)
			{
				Values.Add(createComboBoxItemVariable(v.Item1, v));
			}
			cbValues.Focus();
		}

		/// <summary>
		/// Releases the kernel list created on load; the items in Values keep only strings, so they
		/// do not depend on it afterwards.
		/// </summary>
		private void Window_Closed(object sender, System.EventArgs e)
		{
			_flattenVariables.Release();
		}
	}

	public partial class Dlg_WPF_EditVariableExpression : System.Windows.Window
	{
		public H_VariableExpressionPtr Reference
		{
			get { return (H_VariableExpressionPtr)GetValue(ReferenceProperty); }
			set { SetValue(ReferenceProperty, value); }
		}
		public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableExpressionPtr), typeof(Dlg_WPF_EditVariableExpression));

		public H_VariableExpressionListPtr RootReference
		{
			get { return (H_VariableExpressionListPtr)GetValue(RootReferenceProperty); }
			set { SetValue(RootReferenceProperty, value); }
		}
		public static DependencyProperty RootReferenceProperty = DependencyProperty.Register("RootReference", typeof(H_VariableExpressionListPtr), typeof(Dlg_WPF_EditVariableExpression));

		public Dlg_WPF_EditVariableExpression()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Uses a Translation bound to the VARLISTVIEW section, with the same ids (1 and 24) as the
		/// other dialogs' OK and Cancel captions.
		/// </summary>
		void translate()
		{
			Translation t = new Translation("VARLISTVIEW");

			btnOK.Content = t.Get(1, "__OK");
			btnCancel.Content = t.Get(24, "__Cancel");
		}
		private void evOK(object sender, System.Windows.RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void evCancel(object sender, System.Windows.RoutedEventArgs e)
		{
			DialogResult = false;
		}
		/// <summary>
		/// SourceInitialized fires once the native window exists, which is when the extension can
		/// change the title bar buttons.
		/// </summary>
		private void evSourceInitialized(object sender, EventArgs e)
		{
			this.HideMinimizeAndMaximizeButtons();
		}


		/// <summary>
		/// Sets the button captions and replaces the window icon with the brand image on every
		/// load.
		/// </summary>
		private void wEditVariableExpression_Loaded(object sender, RoutedEventArgs e)
		{
			translate();
			Icon = Kernel.dotnet.HN_Utils.GetBrandIconAsImageSource();
		}

		/// <summary>
		/// Only an OK close is checked: with DialogResult true and an empty Reference.Name, the
		/// user sees a message and the window stays open. Cancel and the title bar close pass
		/// through unchecked.
		/// </summary>
		private void wEditVariableExpression_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Nullable<bool> res = DialogResult;
			if (res == true && String.IsNullOrEmpty(Reference.Name))
			{
				MessageBox.Show(HN_Localization.Translate("VARLISTVIEW", 53, "__'Name' can not be empty"));
				e.Cancel = true;
			}
		}
	}

	public partial class Dlg_WPF_VariableExpression : Window
	{
		public H_VariableExpressionListPtr Reference
		{
			get { return (H_VariableExpressionListPtr)GetValue(ReferenceProperty); }
			set { SetValue(ReferenceProperty, value); }
		}
		public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableExpressionListPtr), typeof(Dlg_WPF_VariableExpression));

		/// <summary>
		/// These flags are registered without metadata, so they default to false until the
		/// constructor sets them to true.
		/// </summary>
		public bool EnableSearchBar
		{
			get { return (bool)GetValue(EnableSearchBarProperty); }
			set { SetValue(EnableSearchBarProperty, value); }
		}
		public static DependencyProperty EnableSearchBarProperty = DependencyProperty.Register("EnableSearchBar", typeof(bool), typeof(Dlg_WPF_VariableExpression));

		#region AllowEdit
		public bool AllowEdit
		{
			get { return (bool)GetValue(AllowEditProperty); }
			set { SetValue(AllowEditProperty, value); }

		}
		public static DependencyProperty AllowEditProperty = DependencyProperty.Register("AllowEdit", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowDelete
		public bool AllowDelete
		{
			get { return (bool)GetValue(AllowDeleteProperty); }
			set { SetValue(AllowDeleteProperty, value); }

		}
		public static DependencyProperty AllowDeleteProperty = DependencyProperty.Register("AllowDelete", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNew
		public bool AllowNew
		{
			get { return (bool)GetValue(AllowNewProperty); }
			set { SetValue(AllowNewProperty, value); }

		}
		public static DependencyProperty AllowNewProperty = DependencyProperty.Register("AllowNew", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewRealNumber
		public bool AllowNewRealNumber
		{
			get { return (bool)GetValue(AllowNewRealNumberProperty); }
			set { SetValue(AllowNewRealNumberProperty, value); }

		}
		public static DependencyProperty AllowNewRealNumberProperty = DependencyProperty.Register("AllowNewRealNumber", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewYesNo
		public bool AllowNewYesNo
		{
			get { return (bool)GetValue(AllowNewYesNoProperty); }
			set { SetValue(AllowNewYesNoProperty, value); }

		}
		public static DependencyProperty AllowNewYesNoProperty = DependencyProperty.Register("AllowNewYesNo", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewChoice
		public bool AllowNewChoice
		{
			get { return (bool)GetValue(AllowNewChoiceProperty); }
			set { SetValue(AllowNewChoiceProperty, value); }

		}
		public static DependencyProperty AllowNewChoiceProperty = DependencyProperty.Register("AllowNewChoice", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewDatabaseCode
		public bool AllowNewDatabaseCode
		{
			get { return (bool)GetValue(AllowNewDatabaseCodeProperty); }
			set { SetValue(AllowNewDatabaseCodeProperty, value); }

		}
		public static DependencyProperty AllowNewDatabaseCodeProperty = DependencyProperty.Register("AllowNewDatabaseCode", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewListRealNumbers
		public bool AllowNewListRealNumbers
		{
			get { return (bool)GetValue(AllowNewListRealNumbersProperty); }
			set { SetValue(AllowNewListRealNumbersProperty, value); }

		}
		public static DependencyProperty AllowNewListRealNumbersProperty = DependencyProperty.Register("AllowNewListRealNumbers", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewListRealVariables
		public bool AllowNewListRealVariables
		{
			get { return (bool)GetValue(AllowNewListRealVariablesProperty); }
			set { SetValue(AllowNewListRealVariablesProperty, value); }

		}
		public static DependencyProperty AllowNewListRealVariablesProperty = DependencyProperty.Register("AllowNewListRealVariables", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewArticle
		public bool AllowNewArticle
		{
			get { return (bool)GetValue(AllowNewArticleProperty); }
			set { SetValue(AllowNewArticleProperty, value); }

		}
		public static DependencyProperty AllowNewArticleProperty = DependencyProperty.Register("AllowNewArticle", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewFixedGlazing
		public bool AllowNewFixedGlazing
		{
			get { return (bool)GetValue(AllowNewFixedGlazingProperty); }
			set { SetValue(AllowNewFixedGlazingProperty, value); }

		}
		public static DependencyProperty AllowNewFixedGlazingProperty = DependencyProperty.Register("AllowNewFixedGlazing", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion
		#region AllowNewInteger
		public bool AllowNewInteger
		{
			get { return (bool)GetValue(AllowNewIntegerProperty); }
			set { SetValue(AllowNewIntegerProperty, value); }

		}
		public static DependencyProperty AllowNewIntegerProperty = DependencyProperty.Register("AllowNewInteger", typeof(bool), typeof(Dlg_WPF_VariableExpression));
		#endregion

		/// <summary>
		/// The defaults are assigned before InitializeComponent, so any value the window's markup
		/// gives these properties replaces them. A caller can still change them after construction.
		/// </summary>
		public Dlg_WPF_VariableExpression()
		{
			EnableSearchBar = true;
			AllowEdit = AllowDelete = AllowNew = true;
			AllowNewRealNumber = AllowNewYesNo = AllowNewChoice = AllowNewDatabaseCode = true;
			AllowNewListRealNumbers = AllowNewListRealVariables = true;
			AllowNewArticle = AllowNewFixedGlazing = true;
			AllowNewInteger = true;
			InitializeComponent();
		}

		/// <summary>
		/// The title depends on Reference.ListType: three list types get their own entries from the
		/// COMMANDS section, and every other type falls back to the generic "Variables List" text
		/// from VARLISTVIEW.
		/// </summary>
		void translate()
		{
			Translation t = new Translation("VARLISTVIEW");
			Translation t2 = new Translation("COMMANDS");
			switch (Reference.ListType)
			{
				case eVariableExpressionListType.eDefaultJobVariableList:
					Title = t2.Get(302, "__Default job variables");
					break;
				case eVariableExpressionListType.eDefaultJobItemVariableList:
					Title = t2.Get(321, "__Default job item variables");
					break;
				case eVariableExpressionListType.eLORRETORVariableList:
					Title = t2.Get(367, "__LORRETOR variables");
					break;
				default:
					Title = t.Get(5, "__Variables List");
					break;
			}

			btnOK.Content = t.Get(1, "__OK");
			btnCancel.Content = t.Get(24, "__Cancel");
		}

		/// <summary>
		/// Runs translate, which reads Reference.ListType, so Reference has to be assigned before
		/// the window loads.
		/// </summary>
		private void wVariableExpression_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			translate();
			Icon = Kernel.dotnet.HN_Utils.GetBrandIconAsImageSource();
		}

		/// <summary>
		/// As in the other dialogs, setting DialogResult closes the modal window and returns the
		/// result to the code that called ShowDialog.
		/// </summary>
		private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			DialogResult = true;
		}
		private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
