/*
 * Shows and edits a list of real numbers held by the H_VariableDoubleArrayExpressionPtr set in
 * Reference. When Reference changes, the PropertyChanged subscription moves to the new object. The
 * value label is rebuilt from the list on load, after each insert, append or delete menu action,
 * and on a change notification with no property name. Insert and Append ask for a number through
 * an input box and place it in Reference.Value relative to the selected list entry. Outside editor
 * mode, a left double click with AllowEdit opens the edit dialog on a duplicate and copies it back
 * only when the dialog is accepted.
 */
namespace Presentation.WPF.VariableExpression
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Kernel.dotnet;
    using Kernel.dotnet.Translation;

    /// <summary>
    /// Logique d'interaction pour UC_VariableDoubleArrayExpression.xaml
    /// </summary>
    public partial class UC_VariableDoubleArrayExpression : UserControl
    {
        public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register("ModeDataIntegrator", typeof(Boolean), typeof(UC_VariableDoubleArrayExpression), new PropertyMetadata());
        public static DependencyProperty ModeEditorProperty = DependencyProperty.Register("ModeEditor", typeof(Boolean), typeof(UC_VariableDoubleArrayExpression), new PropertyMetadata());
        /// <summary>
        /// Only Reference has a change callback; it keeps the control subscribed to the
        /// PropertyChanged event of whichever object is currently set.
        /// </summary>
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableDoubleArrayExpressionPtr), typeof(UC_VariableDoubleArrayExpression), new PropertyMetadata(new PropertyChangedCallback(OnReferenceChanged)));
        public static DependencyProperty RootReferenceProperty = DependencyProperty.Register("RootReference", typeof(H_VariableExpressionListPtr), typeof(UC_VariableDoubleArrayExpression), new PropertyMetadata());
        public static DependencyProperty AllowEditProperty = DependencyProperty.Register("AllowEdit", typeof(Boolean), typeof(UC_VariableDoubleArrayExpression), new PropertyMetadata());

        public Boolean ModeDataIntegrator { get { return (Boolean)GetValue(ModeDataIntegratorProperty); } set { SetValue(ModeDataIntegratorProperty, value); } }
        public Boolean ModeEditor { get { return (Boolean)GetValue(ModeEditorProperty); } set { SetValue(ModeEditorProperty, value); } }
        public H_VariableDoubleArrayExpressionPtr Reference { get { return (H_VariableDoubleArrayExpressionPtr)GetValue(ReferenceProperty); } set { SetValue(ReferenceProperty, value); } }
        public H_VariableExpressionListPtr RootReference { get { return (H_VariableExpressionListPtr)GetValue(RootReferenceProperty); } set { SetValue(RootReferenceProperty, value); } }
        public Boolean AllowEdit { get { return (Boolean)GetValue(AllowEditProperty); } set { SetValue(AllowEditProperty, value); } }

        public UC_VariableDoubleArrayExpression()
        {
            InitializeComponent();
        }

        private void translate()
        {
            // Texts come from the VARLISTVIEW table by numeric key, with the given text as
            // fallback; the type label falls back to its own current text, so the markup text
            // remains when no entry exists.
            Translation trans = new Translation("VARLISTVIEW");
            this.lName.Text = trans.Get(3, "__Name");
            this.lValue.Text = trans.Get(4, "__Value");
            this.miInsert.Header = trans.Get(30, "__Insert");
            this.miAppend.Header = trans.Get(31, "__Append");
            this.miDelete.Header = trans.Get(33, "__Delete");
            this.lType.Text = trans.Get(39, this.lType.Text);
        }

        private void evLoaded(object sender, RoutedEventArgs e)
        {
            // Labels are translated on each Loaded, before the value label is filled.
            this.translate();

            if (this.ModeEditor == true)
            {
                this.tbName.Focus();
            }

            this.updateLabelValue();
        }

        private void evMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Editing needs all four conditions: AllowEdit set, not already in editor mode, at
            // least a double click, and the left button held.
            if (this.AllowEdit && this.ModeEditor == false && e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed)
            {
                Dlg_WPF_EditVariableExpression dlg = new Dlg_WPF_EditVariableExpression();
                dlg.Owner = Window.GetWindow(this);
                // The dialog works on a duplicate, so cancelling leaves Reference untouched.
                dlg.Reference = this.Reference.Duplicate();

                Boolean? ret = dlg.ShowDialog();
                const Boolean valid = true;
                // ShowDialog returns a nullable bool; only an explicit true counts as accepted,
                // while false or null skip the copy.
                if (ret == valid)
                {
                    this.Reference.CopyFrom(dlg.Reference);
                }
                // The duplicate is released in both cases, after CopyFrom has read from it when
                // the dialog was accepted.
                dlg.Reference.Release();
            }
        }

        private H_DblExpressionPtr createValue()
        {
            Translation trans = new Translation("VARLISTVIEW");

            // The answer is parsed with the current culture; text that does not parse, for example
            // "abc", shows an error box naming it and yields null, which both callers treat as
            // nothing to insert.
            string result = Microsoft.VisualBasic.Interaction.InputBox(trans.Get(4, "__Value"), trans.Get(25, "__Please, enter a value"), "", -1, -1);

            Double vd = 0.0;
            if (Double.TryParse(result, out vd) == false)
            {
                MessageBox.Show(trans.Get(43, "__Value '@(1)' is not a correct value", new string[] { result }), trans.Get(4, "__Value"), MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return H_DblExpressionPtr.Create(vd);
        }

        private void miInsert_Click(object sender, RoutedEventArgs e)
        {
            H_DblExpressionPtr dblExpr = this.lbValues.SelectedItem as H_DblExpressionPtr;
            // With no selection the new value goes in front of the first entry; with a selection
            // it takes the selected entry's index, pushing that entry one place down.
            int index = dblExpr != null ? Reference.Value.IndexOf(dblExpr) : 0;

            H_DblExpressionPtr value = createValue();
            if (value != null)
            {
                Reference.Value.Insert(index, value);
                this.updateLabelValue();
            }
        }

        private void miAppend_Click(object sender, RoutedEventArgs e)
        {
            H_DblExpressionPtr dblExpr = this.lbValues.SelectedItem as H_DblExpressionPtr;
            // With nothing selected the index is the last position, so Append puts the new value
            // at the end of the list (at 0 when the list is empty).
            int index = dblExpr != null ? Reference.Value.IndexOf(dblExpr) : Reference.Value.Count - 1;

            H_DblExpressionPtr value = createValue();
            if (value != null)
            {
                // Example: with entries 1, 2, 3 and the 2 selected, index is 1 and the new value
                // lands at position 2, between 2 and 3.
                Reference.Value.Insert(index + 1, value);
                this.updateLabelValue();
            }
        }

        private void miDelete_Click(object sender, RoutedEventArgs e)
        {
            this.updateLabelValue();
        }

        private void updateLabelValue()
        {
            // Reads each entry's Value and joins them with " ; ", so entries 1.5 and 2 display as
            // "1.5 ; 2" in the current culture's number format; a null Reference or an empty list
            // shows the translated None text instead.
            List<double> list = new List<double>();
            if (Reference != null)
            {
                foreach (H_DblExpressionPtr expr in Reference.Value)
                {
                    list.Add(expr.Value);
                }
            }
            this.lValueValue.Content = list.Count > 0 ? String.Join(" ; ", list) : Translation.Get("VARLISTVIEW", 6, "__None");
        }

        static void OnReferenceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_VariableDoubleArrayExpression view = sender as UC_VariableDoubleArrayExpression;
            if (view != null)
            {
                // Unsubscribing from the old object keeps it from refreshing this control after it
                // has been replaced.
                if (e.OldValue != null)
                {
                    (e.OldValue as H_VariableDoubleArrayExpressionPtr).PropertyChanged -= view.UC_VariableDoubleArrayExpression_PropertyChanged;
                }
                if (e.NewValue != null)
                {
                    (e.NewValue as H_VariableDoubleArrayExpressionPtr).PropertyChanged += view.UC_VariableDoubleArrayExpression_PropertyChanged;
                }
            }
        }

        private void UC_VariableDoubleArrayExpression_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a notification with a null or empty property name, which by the PropertyChanged
            // convention means the whole object changed, triggers a refresh; named property
            // changes are ignored.
            if (String.IsNullOrEmpty(e.PropertyName))
            {
                this.updateLabelValue();
            }
        }
    }
}
