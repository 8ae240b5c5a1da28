/*
 * A WPF user control that shows and edits one integer variable expression, whose text is either an
 * integer literal or the name of another variable. The bound Reference raises "Expression"
 * changes, and updateText turns them into either plain combo text or a single variable entry whose
 * value is looked up in RootReference's flattened list. Opening the drop-down fills Values with
 * every variable from that list. Losing focus writes the choice back to Reference and, when it
 * changed, notifies same-typed expressions throughout RootReference so that their controls
 * refresh. Double-clicking outside editor mode instead edits a copy in a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using Kernel.dotnet;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Presentation.WPF.VariableExpression
{
    /// <summary>
    /// Logique d'interaction pour UC_VariableInt32Expression.xaml
    /// </summary>
    public partial class UC_VariableInt32Expression : UserControl
    {
        public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register("ModeDataIntegrator", typeof(bool), typeof(UC_VariableInt32Expression));
        public bool ModeDataIntegrator
        {
            get { return (bool)GetValue(ModeDataIntegratorProperty); }
            set { SetValue(ModeDataIntegratorProperty, value); }
        }

        /// <summary>
        /// When true, evLoaded moves focus into the control, and double-click editing through the
        /// dialog is disabled.
        /// </summary>
        public static DependencyProperty ModeEditorProperty = DependencyProperty.Register("ModeEditor", typeof(bool), typeof(UC_VariableInt32Expression));
        public bool ModeEditor
        {
            get { return (bool)GetValue(ModeEditorProperty); }
            set { SetValue(ModeEditorProperty, value); }
        }

        /// <summary>
        /// Référence à l'objet à afficher, fournie via la propriété statique
        /// </summary>
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableInt32ExpressionPtr), typeof(UC_VariableInt32Expression), new PropertyMetadata(null, new PropertyChangedCallback(OnReferenceChanged)));
        /// <summary>
        /// Référence à l'objet à afficher, fournie via la propriété statique
        /// </summary>
        public H_VariableInt32ExpressionPtr Reference
        {
            get { return (H_VariableInt32ExpressionPtr)GetValue(ReferenceProperty); }
            set { SetValue(ReferenceProperty, value); }
        }

        /// <summary>
        /// Source of the variables offered in the combo box and walked by updateAll. When null,
        /// variable values show as "?" and no other expressions are notified.
        /// </summary>
        public static DependencyProperty RootReferenceProperty = DependencyProperty.Register("RootReference", typeof(H_VariableExpressionListPtr), typeof(UC_VariableInt32Expression));
        public H_VariableExpressionListPtr RootReference
        {
            get { return (H_VariableExpressionListPtr)GetValue(RootReferenceProperty); }
            set { SetValue(RootReferenceProperty, value); }
        }

        /// <summary>
        /// Must be true, together with ModeEditor being false, for a double-click to open the edit
        /// dialog.
        /// </summary>
        public static DependencyProperty AllowEditProperty = DependencyProperty.Register("AllowEdit", typeof(bool), typeof(UC_VariableInt32Expression));
        public bool AllowEdit
        {
            get { return (bool)GetValue(AllowEditProperty); }
            set { SetValue(AllowEditProperty, value); }
        }

        /// <summary>
        /// Set to false for literal values and true for variable references by updateText and
        /// cbValue_LostFocus.
        /// </summary>
        public static DependencyProperty IsVariableProperty = DependencyProperty.Register("IsVariable", typeof(bool), typeof(UC_VariableInt32Expression));
        public bool IsVariable
        {
            get { return (bool)GetValue(IsVariableProperty); }
            set { SetValue(IsVariableProperty, value); }
        }

        /// <summary>
        /// Items source for cbValue, using the nested ComboBoxItem type rather than the WPF control
        /// of the same name.
        /// </summary>
        public ObservableCollection<ComboBoxItem> Values { get; set; } = new ObservableCollection<ComboBoxItem>();

        /// <summary>
        /// Constructeur
        /// </summary>
        public UC_VariableInt32Expression()
        {
            InitializeComponent();
        }

        private void translate()
        {
            // Each text comes from the "VARLISTVIEW" table by number, and the second argument is
            // the text used when the entry is missing.
            Kernel.dotnet.Translation.Translation tr = new Kernel.dotnet.Translation.Translation("VARLISTVIEW");
            lName.Text = tr.Get(3, "__Name");
            lValue.Text = tr.Get(4, "__Value");
            lType.Text = tr.Get(34, "__Integer");
            iVariableLinked.ToolTip = tr.Get(58, "__Linked to a variable");
            iValueLinked.ToolTip = tr.Get(59, "__Linked to a value");
        }

        private void evLoaded(object sender, RoutedEventArgs e)
        {
            translate();
            // Runs after translate so that the combo box reflects the current expression before
            // focus is set.
            updateText(Reference);
            if (ModeEditor)
            {
                // A new expression with no name gets focus on its name field first; otherwise
                // focus goes to the value.
                if (string.IsNullOrEmpty(tbName.Text))
                {
                    tbName.Focus();
                }
                else
                {
                    cbValue.Focus();
                }
            }
        }

        private void Reference_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "Expression")
            {
                updateText(sender as H_VariableInt32ExpressionPtr);
            }
        }

        /// <summary>
        /// An integer literal such as "42" is written straight into cbValue.Text. Any other
        /// non-empty text, such as "count", is treated as a variable name: Values is replaced with
        /// one item, "count (7)" when the lookup succeeds or "count (?)" when it fails, and that
        /// item is selected. An empty expression changes nothing.
        /// </summary>
        private void updateText(H_VariableInt32ExpressionPtr reference)
        {
            int value;

            if (int.TryParse(reference.Expression, out value))
            {
                cbValue.Text = reference.Expression;
                IsVariable = false;
            }
            else if(!string.IsNullOrEmpty(reference.Expression))
            {
                var flattenList = RootReference != null ? RootReference.CreateFlattenList(Reference) : null;
                var variable = flattenList != null ? flattenList.FirstOrDefault(r => r.Item1 == reference.Expression) : null;
                Values.Clear();
                Values.Add(createComboBoxItemVariable(reference.Expression, variable));
                cbValue.SelectedIndex = 0;
                IsVariable = true;
                if (flattenList != null)
                {
                    // The flattened list is released here once the lookup is done, so every list
                    // this control creates is also released by it.
                    flattenList.Release();
                }
            }

        }


        private void evMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (AllowEdit && ModeEditor == false && e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed)
            {
                Dlg_WPF_EditVariableExpression dg = new Dlg_WPF_EditVariableExpression();
                dg.Owner = Window.GetWindow(this);
                // The dialog works on a duplicate, so cancelling leaves Reference untouched.
                dg.Reference = Reference.Duplicate();
                dg.RootReference = RootReference;
                var result = dg.ShowDialog();
                if (result == true)
                {
                    Reference.CopyFrom(dg.Reference);
                    if (RootReference != null)
                    {
                        // updateSelf is true so that this control's own expression is also
                        // notified and redrawn through Reference_PropertyChanged.
                        updateAll(RootReference, true);
                    }
                    else
                    {
                        updateText(Reference);
                    }
                }
                // The duplicate is released whether or not the dialog was accepted.
                dg.Reference.Release();
            }
        }


        private ComboBoxItem createComboBoxItemVariable(string expression, Tuple<string, H_ValuePtr> v)
        {
            var itemComboBoxItem = new ComboBoxItem()
            {
                IsVariable = true,
                VariableName = expression,
            };
            // A variable is marked failed when it is missing from the list or its value has type
            // Unknown; the value then shows as "?".
            itemComboBoxItem.HasMakeFailed = v == null || v.Item2.Type == eDataType.Unknown;
            if (itemComboBoxItem.HasMakeFailed)
            {
                itemComboBoxItem.Value = "?";
            }
            else
            {
                itemComboBoxItem.Value = v.Item2.AsInteger().ToString();
            }
            return itemComboBoxItem;
        }

        /// <summary>
        /// insert is true while the previously selected item still sits at the end of Values. New
        /// items go in front of it until the one equal to current appears; that one is skipped and
        /// later ones are appended. With Values = [b] and variables a, b, c: a is inserted giving
        /// [a, b], b is skipped, and c is appended giving [a, b, c], which keeps the list order and
        /// the selected instance.
        /// </summary>
        private void addValueToComboBox(ComboBoxItem cbi, ComboBoxItem current, ref bool insert)
        {          
            if (cbi.Equals(current))
            {
                insert = false;
                return;
            }
         
            if(insert)
            {
                Values.Insert(Values.Count - 1, cbi);
            }
            else
            {
                Values.Add(cbi);
            }
        }

        private void cbValue_DropDownOpened(object sender, EventArgs e)
        {
            ComboBoxItem current = cbValue.SelectedItem as ComboBoxItem;

            // Uses reference inequality, so only the exact selected instance survives and the
            // selection is not lost. With nothing selected, Values is emptied.
            for (int i = Values.Count - 1; i >= 0; i--)
            {
                if (Values[i] != current)
                {
                    Values.RemoveAt(i);
                }
            }

            // With an empty Values, insert starts false and every variable is appended.
            bool insert = Values.Count > 0;

            if (RootReference != null)
            {
                var flattenList = RootReference.CreateFlattenList(Reference);
                foreach (var item in flattenList)
                {
                    addValueToComboBox(createComboBoxItemVariable(item.Item1, item), current, ref insert);
                }
                flattenList.Release();            
            }
        }

        private void cbValue_LostFocus(object sender, RoutedEventArgs e)
        {
            ComboBoxItem object_selected = cbValue.SelectedItem as ComboBoxItem;

            // Kept to decide below whether other expressions need refreshing.
            string old = Reference.Expression;

            // Unsubscribed while writing, so that an "Expression" change raised by this write does
            // not re-run updateText and rebuild the combo box being edited.
            Reference.PropertyChanged -= Reference_PropertyChanged;
            // No selected item means the user typed free text, which is stored as the literal
            // value.
            if (object_selected == null)
            {
                Reference.Expression = cbValue.Text;
                IsVariable = false;
            }
            else
            {
                Reference.Expression = object_selected.VariableName;
                IsVariable = true;
            }
            Reference.PropertyChanged += Reference_PropertyChanged;

            // Other expressions are notified only when the text really changed, and this control
            // is left out because it already shows its new value.
            if (RootReference != null && old != Reference.Expression)
            {
                updateAll(RootReference, false);
            }
        }



        /// <summary>
        /// Recurses into nested lists and raises "Expression" on every expression of the same type
        /// as Reference, so each control bound to one reruns updateText and shows current variable
        /// values. When updateSelf is false, Reference itself is skipped.
        /// </summary>
        private void updateAll(H_VariableExpressionListPtr root, bool updateSelf)
        {
            foreach (H_VariableExpressionPtr item in root)
            {
                if (updateSelf || item != Reference)
                {
                    if (item.Type == eVariableExpressionType.List)
                    {
                        updateAll((item as H_VariableVeListDefinitionPtr).List, updateSelf);
                    }
                    else if (item.Type == Reference.Type)
                    {
                        (item as H_VariableInt32ExpressionPtr).OnPropertyChanged("Expression");
                    }
                   
                }
            }
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old reference to the new one, so the
        /// control only listens to the expression it currently shows.
        /// </summary>
        private static void OnReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_VariableInt32Expression uC_Variable_Int32_Expression = d as UC_VariableInt32Expression;

            H_VariableInt32ExpressionPtr old = e.OldValue as H_VariableInt32ExpressionPtr;
            H_VariableInt32ExpressionPtr target = e.NewValue as H_VariableInt32ExpressionPtr;

            if (old != null)
            {
                old.PropertyChanged -= uC_Variable_Int32_Expression.Reference_PropertyChanged;
            }
            if (target != null)
            {
                target.PropertyChanged += uC_Variable_Int32_Expression.Reference_PropertyChanged;
            }

        }




        /// <summary>
        /// Entry in the value combo box. Equality compares variables by VariableName and literals
        /// by Value, and never treats a variable and a literal as equal; addValueToComboBox relies
        /// on this.
        /// </summary>
        public class ComboBoxItem
        {
            public string Value { get; set; }
            public bool IsVariable { get; set; }
            public bool HasMakeFailed { get; set; }
            public string VariableName { get; set; }

            public override bool Equals(object obj)
            {
                ComboBoxItem cmp = obj as ComboBoxItem;
                if (cmp == null)
                {
                    return false;
                }
                if (IsVariable != cmp.IsVariable)
                {
                    return false;
                }
                if(!IsVariable)
                {
                    return Value == cmp.Value;
                }
                return VariableName == cmp.VariableName;
            }

            /// <summary>
            /// Shows a variable as, for example, "count (7)", or "count (?)" when its value could
            /// not be read.
            /// </summary>
            public override string ToString()
            {
                return $"{VariableName} ({Value})";
            }
        }

    }
}
