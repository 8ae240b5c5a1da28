/*
 * Edits one article expression (Reference) that belongs to an expression list (RootReference). The
 * expression is either a literal article code or "$" followed by the name of another variable in
 * the list. The value combo box draws its items from Values: normally only the current value, and
 * on drop-down the full set of choices. Edits are written back to Reference.Expression. Outside
 * editor mode, updateAll then raises PropertyChanged("Expression") on the other article
 * expressions, so their controls, subscribed through OnReferenceChanged, re-run updateText.
 * Selection and radio-button handlers are detached around programmatic changes so those changes do
 * not feed back as user edits.
 */
namespace Presentation.WPF.VariableExpression
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;
    using Kernel.dotnet;

    /// <summary>
    /// Interaktionslogik für UC_VariableArticleExpression.xaml
    /// </summary>
    public partial class UC_VariableArticleExpression : UserControl
    {
        public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register(
            "ModeDataIntegrator", typeof(bool), typeof(UC_VariableArticleExpression));
        public static DependencyProperty ModeEditorProperty = DependencyProperty.Register(
            "ModeEditor", typeof(bool), typeof(UC_VariableArticleExpression));
        /// <summary>
        /// The change callback moves this control's PropertyChanged subscription from the old
        /// expression object to the new one.
        /// </summary>
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register(
            "Reference", typeof(H_VariableArticleExpressionPtr), typeof(UC_VariableArticleExpression),
            new PropertyMetadata(OnReferenceChanged));
        public static DependencyProperty RootReferenceProperty = DependencyProperty.Register(
            "RootReference", typeof(H_VariableExpressionListPtr), typeof(UC_VariableArticleExpression));
        /// <summary>
        /// Holds the edit dialog only while evMouseDown shows it; evShowHelp uses its window handle
        /// as the help owner when it is set.
        /// </summary>
        public static DependencyProperty DialogProperty = DependencyProperty.Register(
            "DialogReference", typeof(Dlg_WPF_EditVariableExpression), typeof(UC_VariableArticleExpression));
        public static DependencyProperty AllowEditProperty = DependencyProperty.Register(
            "AllowEdit", typeof(bool), typeof(UC_VariableArticleExpression));
        public static DependencyProperty IsVariableProperty = DependencyProperty.Register(
            "IsVariable", typeof(bool), typeof(UC_VariableArticleExpression));

        public bool ModeDataIntegrator
        {
            get { return ((bool)(GetValue(ModeDataIntegratorProperty))); }
            set { SetValue(ModeDataIntegratorProperty, value); }
        }
        public bool ModeEditor
        {
            get { return ((bool)(GetValue(ModeEditorProperty))); }
            set { SetValue(ModeEditorProperty, value); }
        }
        public H_VariableArticleExpressionPtr Reference
        {
            get { return ((H_VariableArticleExpressionPtr)(GetValue(ReferenceProperty))); }
            set { SetValue(ReferenceProperty, value); }
        }
        public H_VariableExpressionListPtr RootReference
        {
            get { return ((H_VariableExpressionListPtr)(GetValue(RootReferenceProperty))); }
            set { SetValue(RootReferenceProperty, value); }
        }
        public Dlg_WPF_EditVariableExpression DialogReference
        {
            get { return ((Dlg_WPF_EditVariableExpression)(GetValue(DialogProperty))); }
            set { SetValue(DialogProperty, value); }
        }
        public bool AllowEdit
        {
            get { return ((bool)(GetValue(AllowEditProperty))); }
            set { SetValue(AllowEditProperty, value); }
        }
        public bool IsVariable
        {
            get { return ((bool)(GetValue(IsVariableProperty))); }
            set { SetValue(IsVariableProperty, value); }
        }

        /// <summary>
        /// Shared item list: evLoaded hands this same instance to ucValue, and updateText and
        /// DropDownUpdate rebuild it in place.
        /// </summary>
        public ObservableCollection<ComboBoxItem> Values { get; set; } = new ObservableCollection<ComboBoxItem>();

        public UC_VariableArticleExpression()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Texts come from the "VARLISTVIEW" table by number with a fallback string; lType falls
        /// back to its own current text.
        /// </summary>
        private void translate()
        {
            Kernel.dotnet.Translation.Translation translation = new Kernel.dotnet.Translation.Translation("VARLISTVIEW");

            lName.Text = translation.Get(3, "__Name"); // Name
            lValue.Text = translation.Get(4, "__Value"); // Value

            btnSearch.ToolTip = translation.Get(19, "__Search"); // Search
            btnHelp.ToolTip = translation.Get(21, "__Help"); // Help

            rbLengthArticle.ToolTip = translation.Get(22, "__Length Article");
            rbPieceArticle.ToolTip = translation.Get(23, "__Piece Article");
            lType.Text = translation.Get(41, lType.Text);

            iVariableLinked.ToolTip = translation.Get(58, "__Linked to a variable"); // Linked
            iValueLinked.ToolTip = translation.Get(59, "__Linked to a value");
        }

        #region Event handlers
        /// <summary>
        /// Evaluates Reference against the flattened variable list so the picker opens on the
        /// currently resolved code. If evaluation fails, the picker starts with an empty code. On
        /// confirm, the picked code becomes a literal expression, replacing any "$" reference, and
        /// the filter is saved.
        /// </summary>
        private void evSearchCode(object sender, RoutedEventArgs e)
        {
            string filter = Reference.Value.Filter;
            string code = "";

            // Calculate value for filtering to show relevant data sets
            using (H_VariableListPtr list = RootReference.CreateFlattenList(Reference))
            {
                if (Reference.MakeValue(list) == true)
                {
                    code = Reference.Value.Value;
                }
            }

            if (H_DbIdPtr.PickerWithFilter(Reference.Value.DataType, ref code, ref filter, true) == true)
            {
                Reference.Expression = code;
                Reference.Value.Filter = filter;

                // In editor mode the change stays local and other expressions are not refreshed.
                if (ModeEditor == false)
                    updateAll(RootReference);
            }
        }

        /// <summary>
        /// MakeValue runs first so the help shows the current evaluated value; its success result
        /// is ignored here.
        /// </summary>
        private void evShowHelp(object sender, RoutedEventArgs e)
        {
            using (H_VariableListPtr list = RootReference.CreateFlattenList(Reference))
            {
                Reference.MakeValue(list);
            }

            if (DialogReference != null)
                Reference.ShowHelp(new WindowInteropHelper(DialogReference).Handle);
            else
                Reference.ShowHelp(null);
        }

        /// <summary>
        /// The radio handlers are detached while the initial check state is set; otherwise setting
        /// IsChecked would fire evTypeChanged and open a picker during loading.
        /// </summary>
        private void evLoaded(object sender, RoutedEventArgs e)
        {
            translate();

            this.ucValue.Values = Values;
            // The lambda reads Reference on every call, so a later data-type change is seen by
            // ucValue.
            this.ucValue.GetDataType = () => { return Reference.Value.DataType; };

            rbLengthArticle.Checked -= evTypeChanged;
            rbPieceArticle.Checked -= evTypeChanged;

            rbLengthArticle.IsChecked = (Reference.Value.DataType == ePermanentData.LengthArticle);
            rbPieceArticle.IsChecked = (Reference.Value.DataType == ePermanentData.PiecesArticle);

            updateText(Reference);

            rbLengthArticle.Checked += evTypeChanged;
            rbPieceArticle.Checked += evTypeChanged;

            if (ModeEditor == true)
            {
                tbName.Focus();
            }
        }

        private void Reference_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Expression")
                updateText(sender as H_VariableArticleExpressionPtr);
        }
        
        /// <summary>
        /// Switching between length and piece article requires picking an article of the new kind.
        /// If the picker is cancelled, the other radio button is re-checked to restore the previous
        /// kind.
        /// </summary>
        private void evTypeChanged(object sender, RoutedEventArgs e)
        {
            // There are only two kinds: if the length button is not checked, the pieces kind is
            // assumed.
            var article = this.rbLengthArticle.IsChecked == true ? ePermanentData.LengthArticle : ePermanentData.PiecesArticle;

            using (H_DbIdPtr selection = H_DbIdPtr.Create(Reference.Expression))
            {
                var filter = String.Empty;

                // Handlers stay detached until the end so the revert below does not re-enter this
                // method.
                rbLengthArticle.Checked -= evTypeChanged;
                rbPieceArticle.Checked -= evTypeChanged;

                if (selection.OpenPicker(article, null, ref filter))
                {
                    Reference.Expression = selection.Code;
                    Reference.Value.DataType = article;

                    if (ModeEditor == false)
                        updateAll(RootReference);
                }
                else
                {
                    if (article == ePermanentData.LengthArticle)
                        this.rbPieceArticle.IsChecked = true;
                    else
                        this.rbLengthArticle.IsChecked = true;
                }

                rbLengthArticle.Checked += evTypeChanged;
                rbPieceArticle.Checked += evTypeChanged;
            }
        }

        /// <summary>
        /// Double-click edits a duplicate in a modal dialog, so the original changes only when the
        /// dialog returns true. The duplicate is released on both outcomes.
        /// </summary>
        private void evMouseDown(object sender, MouseButtonEventArgs e)
        {
            if ((AllowEdit == true) && (ModeEditor == false) && (e.ClickCount >= 2) && (e.LeftButton == MouseButtonState.Pressed))
            {
                var dlg = new Dlg_WPF_EditVariableExpression();

                dlg.Owner = Window.GetWindow(this);
                dlg.Reference = Reference.Duplicate();
                dlg.RootReference = RootReference;
                DialogReference = dlg;

                if (dlg.ShowDialog() == true)
                {
                    Reference.CopyFrom(dlg.Reference);

                    // All other expressions are refreshed first, then this control's own text.
                    updateAll(RootReference);
                    updateText(Reference);
                }

                dlg.Reference.Release();
                DialogReference = null;
            }
        }
        #endregion // Event handlers

        #region Property control
        /// <summary>
        /// Rebuilds Values to hold exactly the item for the current expression and selects it.
        /// Skipped while ucValue is changing its selection or the drop-down is open, because
        /// clearing Values then would disturb the list the user is picking from.
        /// </summary>
        private void updateText(H_VariableArticleExpressionPtr reference)
        {
            if (this.ucValue.UpdatingSelection || this.cbValue.IsDropDownOpen)
                return;

            // Detached so that selecting index 0 below does not write back to Reference through
            // cbValue_SelectionChanged.
            this.cbValue.SelectionChanged -= this.cbValue_SelectionChanged;

            IsVariable = reference.Expression.StartsWith("$");

            if (IsVariable == false)
            {
                Values.Clear();
                Values.Add(this.createComboBoxItemValue(reference.Expression));

                cbValue.SelectedIndex = 0;
            }
            else // If variable
            {
                Values.Clear();

                // Strips the "$" marker, e.g. "$Len" gives "Len", which is then matched exactly
                // against the names in the flattened list.
                var expression = reference.Expression.Substring(1);

                using (H_VariableListPtr list = RootReference.CreateFlattenList(Reference))
                {
                    var expressionData = list.FirstOrDefault(x => x.Item1 == expression);

                    // If no entry matches, expressionData is null and the item is marked as
                    // failed.
                    Values.Add(this.createComboBoxItemVariable(expression, expressionData));
                }

                cbValue.SelectedIndex = 0;
            }
            
            this.cbValue.SelectionChanged += this.cbValue_SelectionChanged;
        }

        private ComboBoxItem createComboBoxItemValue(string code)
        {
            var item = new ComboBoxItem();

            item.Value = code;
            item.IsVariable = false;

            return item;
        }

        /// <summary>
        /// HasMakeFailed is set when the variable was not found or its value type is invalid.
        /// Display text is "name (?)" in that case, otherwise "name (value)". The name is raw in
        /// data-integrator mode and translated otherwise.
        /// </summary>
        private ComboBoxItem createComboBoxItemVariable(string expression, Tuple<string, H_ValuePtr> v)
        {
            var item = new ComboBoxItem();

            item.IsVariable = true;
            item.VariableName = expression;
            item.Tag = v;
            item.HasMakeFailed = v == null || v.Item2.Type == eDataType.Invaild;

            if (item.HasMakeFailed == true)
                item.Value = String.Format("{0} (?)", (ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(expression))); // '?' marks evaluation failed
            else
                item.Value = String.Format("{0} ({1})", (ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(v.Item1)), v.Item2.AsString(0));

            return item;
        }

        /// <summary>
        /// Keeps the kept current item at its natural position. While insert is true, new items go
        /// before the last element, which is the current item. The item equal to current is skipped
        /// and turns insert off, and later items are appended. Example: with [Len] kept and input
        /// "-", code, A, Len, B, the result is "-", code, A, Len, B. With no current item, Values
        /// is empty and items are simply added.
        /// </summary>
        private void addValueToComboBox(ComboBoxItem cbi, ComboBoxItem current, ref bool insert)
        {
            if (cbi.Equals(current))
                insert = false;
            else if (insert && Values.Count > 0)
                Values.Insert(Values.Count - 1, cbi);
            else
                Values.Add(cbi);
        }

        /// <summary>
        /// Rebuilds the full choice list around the selected object instance, so the combo box
        /// keeps that selection.
        /// </summary>
        private void DropDownUpdate()
        {
            var current = cbValue.SelectedItem as ComboBoxItem;
            var insert = true;

            if (current == null)
                Values.Clear();
            else
            {
                // Remove all but current select         
                for (int i = Values.Count - 1; i >= 0; --i)
                {
                    if (Values[i] != current)
                        Values.RemoveAt(i);
                }
            }

            this.addValueToComboBox(createComboBoxItemValue("-"), current, ref insert);

            // The literal code is offered only when the expression is not a variable reference.
            if (Reference.Expression.StartsWith("$") == false)
                this.addValueToComboBox(createComboBoxItemValue(Reference.Expression), current, ref insert);

            if (this.RootReference != null)
            {
                using (H_VariableListPtr list = RootReference.CreateFlattenList(Reference))
                {
                    foreach (var v in list)
                        addValueToComboBox(this.createComboBoxItemVariable(v.Item1, v), current, ref insert);
                }
            }

            this.createSeparators();
        }

        /// <summary>
        /// Inserts a separator wherever the kind changes between neighbours. The i++ steps past the
        /// inserted separator so that last becomes the item after it. Example: [-, code, A, B] with
        /// A and B as variables becomes [-, code, separator, A, B].
        /// </summary>
        private void createSeparators()
        {           
            if (Values.Count > 1)
            {
                var last = Values[0];
                
                for (int i = 1; i < Values.Count; ++i)
                {
                    if (last.IsVariable != Values[i].IsVariable)
                        Values.Insert(i++, new ComboBoxItem { IsSeparator = true });

                    last = Values[i];
                }
            }
        }

        /// <summary>
        /// Walks the list recursively into nested list definitions and skips this control's own
        /// Reference. Other article expressions that are not in take-value mode get
        /// PropertyChanged("Expression"), so their controls recompute the displayed variable
        /// values. The whole walk is skipped while ucValue is changing its selection.
        /// </summary>
        private void updateAll(H_VariableExpressionListPtr root)
        {
            if (this.ucValue.UpdatingSelection == true)
                return;

            foreach (H_VariableExpressionPtr reference in root)
            {
                if (reference != Reference)
                {
                    if (reference.Type == eVariableExpressionType.VariableVeListDefinition)
                        updateAll(((H_VariableVeListDefinitionPtr)(reference)).List);
                    else if ((reference.Type == Reference.Type) && ((H_VariableArticleExpressionPtr)(reference)).IsTakeValue == false)
                        ((H_VariableArticleExpressionPtr)(reference)).OnPropertyChanged("Expression");
                }
            }
        }

        private static void OnReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as UC_VariableArticleExpression;
            var oldValue = e.OldValue as H_VariableArticleExpressionPtr;
            var newValue = e.NewValue as H_VariableArticleExpressionPtr;

            if (oldValue != null)
                oldValue.PropertyChanged -= control.Reference_PropertyChanged;

            if (newValue != null)
                newValue.PropertyChanged += control.Reference_PropertyChanged;
        }

        /// <summary>
        /// Writes the chosen item back: a literal value as is, a variable as "$" plus its name.
        /// updateText then collapses Values to that single item.
        /// </summary>
        private void cbValue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ucValue.ClearSelected();

            var selected = cbValue.SelectedItem as ComboBoxItem;

            if (selected != null)
            {
                IsVariable = selected.IsVariable;

                if (selected.IsVariable == false)
                    Reference.Expression = selected.Value;
                else
                {
                    // Tag is the name/value tuple stored by createComboBoxItemVariable.
                    var v = selected.Tag as Tuple<string, H_ValuePtr>;
                    Reference.Expression = String.Format("${0}", v.Item1);
                }

                updateText(Reference);

                if (ModeEditor == false)
                    updateAll(RootReference);
            }
        }

        /// <summary>
        /// Uses the given item, or else looks one up by display text. If neither exists, the typed
        /// text is stored unchanged as the expression.
        /// </summary>
        private void ucValue_ValueChanged(string nValueName, UC_DbIdCombobox.IDbIdComboboxItem item)
        {
            ComboBoxItem cbItem;

            if (item != null)
                cbItem = item as ComboBoxItem;
            else
                cbItem = this.Values.FirstOrDefault(x => x.Value == nValueName);

            if (cbItem != null)
            {
                IsVariable = cbItem.IsVariable;

                if (cbItem.IsVariable == false)
                    Reference.Expression = cbItem.Value;
                else
                {
                    if (cbItem.Tag is Tuple<string, H_ValuePtr> v)
                        Reference.Expression = String.Format("${0}", v.Item1);
                }
            }
            else
            {
                IsVariable = true;
                this.Reference.Expression = nValueName;
            }

            updateText(Reference);

            if (ModeEditor == false)
                updateAll(RootReference);
        }
        #endregion // Property control

        /// <summary>
        /// Equality depends on kind: literal items compare by Value, variable items by
        /// VariableName. A variable item whose evaluated display text changed therefore still
        /// equals the old one, which addValueToComboBox relies on.
        /// </summary>
        public class ComboBoxItem : UC_DbIdCombobox.IDbIdComboboxItem
        {
            public string Value { get; set; }
            public bool IsVariable { get; set; }
            public bool HasMakeFailed { get; set; }
            public string VariableName { get; set; }
            public bool IsSeparator { get; set; }
            public object Tag { get; set; }

            public override bool Equals(object obj)
            {
                var cmp = obj as ComboBoxItem;

                if (cmp == null) return false;

                if (this.IsVariable != cmp.IsVariable)
                    return false;
                else
                {
                    if (this.IsVariable == false)
                        return this.Value == cmp.Value;
                    else
                        return this.VariableName == cmp.VariableName;
                }
            }

            public override string ToString()
            {
                if (this.IsVariable == false)
                    return Value;
                else
                    return VariableName;
            }
        }
    }
}
