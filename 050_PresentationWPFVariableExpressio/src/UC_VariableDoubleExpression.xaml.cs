/*
 * Edits one real-number variable expression whose text is either a literal number or the name of
 * another variable. updateText decides which: text that parses as a number in the invariant
 * culture is shown as typed. Any other non-empty text is looked up in the flattened variable list
 * of RootReference and shown as a single combo entry with its current value. Opening the drop-down
 * rebuilds the entries from that list around the current selection, and leaving the combo box
 * writes the choice back into Reference.Expression. After a change, updateAll raises an Expression
 * notification on the same-typed entries under RootReference, so controls subscribed to them rerun
 * updateText.
 */
namespace Presentation.WPF.VariableExpression
{
    using Kernel.dotnet;
    using Kernel.dotnet.Translation;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using System.Windows.Input;

    using Tuple = System.Tuple<string, Kernel.dotnet.H_ValuePtr>;

    /// <summary>
    /// Logique d'interaction pour UC_VariableDoubleExpression.xaml
    /// </summary>
    public partial class UC_VariableDoubleExpression : UserControl
    {
        public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register("ModeDataIntegrator", typeof(Boolean), typeof(UC_VariableDoubleExpression), new PropertyMetadata());
        public static DependencyProperty ModeEditorProperty = DependencyProperty.Register("ModeEditor", typeof(Boolean), typeof(UC_VariableDoubleExpression), new PropertyMetadata());
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableDoubleExpressionPtr), typeof(UC_VariableDoubleExpression), new PropertyMetadata(null, OnReferenceChanged));
        public static DependencyProperty RootReferenceProperty = DependencyProperty.Register("RootReference", typeof(H_VariableExpressionListPtr), typeof(UC_VariableDoubleExpression), new PropertyMetadata());
        public static DependencyProperty AllowEditProperty = DependencyProperty.Register("AllowEdit", typeof(Boolean), typeof(UC_VariableDoubleExpression), new PropertyMetadata());
        /// <summary>
        /// Set by the code itself: true when the expression currently names a variable, false when
        /// it holds typed or literal text.
        /// </summary>
        public static DependencyProperty IsVariableProperty = DependencyProperty.Register("IsVariable", typeof(Boolean), typeof(UC_VariableDoubleExpression), new PropertyMetadata());

        public Boolean ModeDataIntegrator
        {
            get { return (Boolean)GetValue(ModeDataIntegratorProperty); }
            set { SetValue(ModeDataIntegratorProperty, value); }
        }
        public Boolean ModeEditor { get { return (Boolean)GetValue(ModeEditorProperty); } set { SetValue(ModeEditorProperty, value); } }
        public H_VariableDoubleExpressionPtr Reference { get { return (H_VariableDoubleExpressionPtr)GetValue(ReferenceProperty); } set { SetValue(ReferenceProperty, value); } }
        public H_VariableExpressionListPtr RootReference { get { return (H_VariableExpressionListPtr)GetValue(RootReferenceProperty); } set { SetValue(RootReferenceProperty, value); } }
        public Boolean AllowEdit { get { return (Boolean)GetValue(AllowEditProperty); } set { SetValue(AllowEditProperty, value); } }
        public Boolean IsVariable { get { return (Boolean)GetValue(IsVariableProperty); } set { SetValue(IsVariableProperty, value); } }

        /// <summary>
        /// Entry of the value combo box: either a variable, with VariableName and its value text,
        /// or plain text in Value.
        /// </summary>
        public class ComboBoxItem
        {
            public String Value { get; set; }
            public Boolean IsVariable { get; set; }
            public Boolean HasMakeFailed { get; set; }
            public String VariableName { get; set; }

            /// <summary>
            /// Equality follows the kind of entry: two variable entries match by VariableName
            /// whatever their values, two non-variable entries match by Value, and a variable never
            /// matches a non-variable. addValueToComboBox relies on this to spot the current
            /// selection among freshly built entries.
            /// </summary>
            public override bool Equals(object obj)
            {
                ComboBoxItem other = obj as ComboBoxItem;
                if (other == null)
                    return false;

                if (this.IsVariable != other.IsVariable)
                    return false;

                if (this.IsVariable == false)
                    return this.Value == other.Value;

                return this.VariableName == other.VariableName;
            }

            public override string ToString()
            {
                // Shows name then value, e.g. "x (3.5)", or "x (?)" when the variable could not be
                // resolved.
                return String.Format("{0} ({1})", this.VariableName, this.Value);
            }
        }

        /// <summary>
        /// Items of the value combo box; updateText replaces them with one entry, and
        /// cbValue_DropDownOpened rebuilds them while keeping the selected entry object.
        /// </summary>
        public ObservableCollection<ComboBoxItem> Values { get; set; } = new ObservableCollection<ComboBoxItem>();

        public UC_VariableDoubleExpression()
        {
            InitializeComponent();
        }

        private void translate()
        {
            Translation trans = new Translation("VARLISTVIEW");
            this.lName.Text = trans.Get(3, "__Name");
            this.lValue.Text = trans.Get(4, "__Value");
            this.lType.Text = trans.Get(35, "__Real Number");
            this.iVariableLinked.ToolTip = trans.Get(58, "__Linked to a variable");
            this.iValueLinked.ToolTip = trans.Get(59, "__Linked to a value");
        }

        private void evLoaded(object sender, RoutedEventArgs e)
        {
            this.translate();

            // updateText reads Reference.Expression without a null check, so Reference is expected
            // to be set by the time the control loads.
            this.updateText(this.Reference);

            if (this.ModeEditor == true)
            {
                if (String.IsNullOrEmpty(this.tbName.Text) == true)
                {
                    this.tbName.Focus();
                }
                else
                {
                    this.cbValue.Focus();
                }
            }
        }

        private void Reference_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Expression changes matter; updateAll raises exactly this name to make the
            // control redisplay its value.
            if (e.PropertyName == "Expression")
            {
                this.updateText(sender as H_VariableDoubleExpressionPtr);
            }
        }

        private void updateText(H_VariableDoubleExpressionPtr reference)
        {
            Double value;
            // NumberStyles.Number with the invariant culture accepts forms such as "-1,234.5";
            // such text counts as a literal, only the combo text is set and Values is left as it
            // was. An empty Expression changes nothing at all.
            if (Double.TryParse(reference.Expression, NumberStyles.Number, CultureInfo.InvariantCulture, out value) == true)
            {
                this.cbValue.Text = reference.Expression;
                this.IsVariable = false;
            }
            else if (String.IsNullOrEmpty(reference.Expression) == false)
            {
                // Any other non-empty text is taken as a variable name; without RootReference
                // there is no list to search, so the entry shows "?".
                H_VariableListPtr vList = this.RootReference != null ? this.RootReference.CreateFlattenList(this.Reference) : null;
                Tuple variable = vList != null ? vList.FirstOrDefault(r => r.Item1 == reference.Expression) : null;

                // Values is cut down to this single entry and it is selected, so the combo shows
                // the name with its current value.
                this.Values.Clear();

                this.Values.Add(this.createComboBoxItemVariable(reference.Expression, variable));
                this.cbValue.SelectedIndex = 0;
                this.IsVariable = true;

                if (vList != null)
                {
                    vList.Release();
                }
            }
        }

        private void evMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.AllowEdit && this.ModeEditor == false && e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed)
            {
                Dlg_WPF_EditVariableExpression dlg = new Dlg_WPF_EditVariableExpression();
                dlg.Owner = Window.GetWindow(this);
                // The dialog gets a duplicate, so cancelling leaves Reference unchanged.
                dlg.Reference = this.Reference.Duplicate();
                dlg.RootReference = this.RootReference;

                Boolean? ret = dlg.ShowDialog();
                const Boolean valid = true;
                if (ret == valid)
                {
                    Reference.CopyFrom(dlg.Reference);

                    // With a root, the accepted change is announced to every same-typed expression
                    // including this one, which reruns updateText through the Expression
                    // notification; without a root the text is refreshed directly.
                    if (this.RootReference != null)
                    {
                        this.updateAll(RootReference, true);
                    }
                    else
                    {
                        this.updateText(Reference);
                    }
                }
                // The duplicate is released whether or not the dialog was accepted.
                dlg.Reference.Release();
            }
        }

        private ComboBoxItem createComboBoxItemVariable(string expression, Tuple v)
        {
            ComboBoxItem cbi = new ComboBoxItem() { IsVariable = true, VariableName = expression };

            // A variable counts as failed when it is not in the list or its value is of void type;
            // its value then shows as "?", otherwise as the double in the current culture's
            // format.
            cbi.HasMakeFailed = v == null || v.Item2.Type == eDataType.DataVoid;
            if (cbi.HasMakeFailed == true)
            {
                cbi.Value = "?";
            }
            else
            {
                cbi.Value = v.Item2.AsDouble().ToString();
            }

            return cbi;
        }

        /// <summary>
        /// The insert flag is true while the current selection is still ahead in list order: new
        /// entries go just before it, so it stays last. An entry equal to the current one is not
        /// added, since the current object stands for it, and insert turns false so later entries
        /// are appended after it. Example: list a, b, c with b selected gives a placed before b, b
        /// skipped, c appended: a, b, c.
        /// </summary>
        private void addValueToComboBox(ComboBoxItem cbi, ComboBoxItem current, ref Boolean insert)
        {
            if (cbi.Equals(current))
            {
                insert = false;
            }
            else
            {
                if (insert)
                {
                    this.Values.Insert(this.Values.Count - 1, cbi);
                }
                else
                {
                    this.Values.Add(cbi);
                }
            }
        }

        private void cbValue_DropDownOpened(object sender, EventArgs e)
        {
            // The selected entry object is kept so the combo box holds its selection while the
            // list is rebuilt; if nothing is selected, every entry is removed.
            ComboBoxItem current = this.cbValue.SelectedItem as ComboBoxItem;

            // Remove all but current
            for (int i = this.Values.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps removals from shifting indexes still to be visited.
                if (this.Values[i] != current)
                {
                    this.Values.RemoveAt(i);
                }
            }

            // Insertion before the kept entry happens only when there is one; with an empty list
            // everything is appended in list order.
            Boolean insert = this.Values.Count > 0;

            if (this.RootReference != null)
            {
                // Without RootReference only the kept entry remains.
                H_VariableListPtr vList = this.RootReference.CreateFlattenList(this.Reference);
                foreach (Tuple v in vList)
                {
                    this.addValueToComboBox(this.createComboBoxItemVariable(v.Item1, v), current, ref insert);
                }
                vList.Release();
            }
        }

        private void cbValue_LostFocus(object sender, RoutedEventArgs e)
        {
            ComboBoxItem selected = this.cbValue.SelectedItem as ComboBoxItem;

            // The old text is kept to decide afterwards whether the other expressions need a
            // refresh.
            String old = this.Reference.Expression;

            // The handler is detached during the write so a change notification it raises cannot
            // run updateText, which could rebuild Values while the selection is being stored.
            this.Reference.PropertyChanged -= this.Reference_PropertyChanged;
            // No selected entry means the text was typed in and is stored as is; a selected entry
            // stores its variable name, not its shown value.
            if (selected == null)
            {
                this.Reference.Expression = this.cbValue.Text;
                this.IsVariable = false;
            }
            else
            {
                this.Reference.Expression = selected.VariableName;
                this.IsVariable = true;
            }
            this.Reference.PropertyChanged += this.Reference_PropertyChanged;

            // Other expressions are notified only on a real change, and this one is skipped
            // because it already shows the new text.
            if (this.RootReference != null && old != this.Reference.Expression)
            {
                this.updateAll(RootReference, false);
            }
        }

        /// <summary>
        /// Walks the expression list, descending into each VariableVeListDefinition's nested List,
        /// and raises an Expression change on every entry of the same type as Reference. With
        /// updateSelf false, the entry that is this control's Reference is skipped. Each control
        /// subscribed to a notified entry then reruns updateText and shows fresh variable values.
        /// </summary>
        private void updateAll(H_VariableExpressionListPtr root, Boolean updateSelf)
        {
            foreach (H_VariableExpressionPtr expr in root)
            {
                if (updateSelf || expr != this.Reference)
                {
                    if (expr.Type == eVariableExpressionType.VariableVeListDefinition)
                    {
                        updateAll((expr as H_VariableVeListDefinitionPtr).List, updateSelf);
                    }
                    else if (expr.Type == this.Reference.Type)
                    {
                        (expr as H_VariableDoubleExpressionPtr).OnPropertyChanged("Expression");
                    }
                }
            }
        }

        /// <summary>
        /// Moves the Reference_PropertyChanged subscription from the old object to the new one, so
        /// the control reacts only to the expression it currently shows.
        /// </summary>
        private static void OnReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_VariableDoubleExpression view = d as UC_VariableDoubleExpression;
            H_VariableDoubleExpressionPtr oldV = e.OldValue as H_VariableDoubleExpressionPtr;
            H_VariableDoubleExpressionPtr newV = e.NewValue as H_VariableDoubleExpressionPtr;

            if (oldV != null)
            {
                oldV.PropertyChanged -= view.Reference_PropertyChanged;
            }
            if (newV != null)
            {
                newV.PropertyChanged += view.Reference_PropertyChanged;
            }
        }
    }
}
