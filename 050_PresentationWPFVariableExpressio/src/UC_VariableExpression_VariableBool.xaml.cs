/*
 * Shows a bool definition from an expression list and sets its translated labels when it is
 * loaded. In editor mode, focus goes to the name box when it is empty, otherwise to the value box.
 * When editing is allowed outside editor mode, a left double-click edits a duplicate in a modal
 * dialog, and the result is copied back only when the dialog returns true.
 */
namespace Presentation.WPF.VariableExpression
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Kernel.dotnet;

    /// <summary>
    /// Interaktionslogik für UC_VariableBoolDefinition.xaml
    /// </summary>
    public partial class UC_VariableBoolDefinition : UserControl
    {
        public static DependencyProperty ModeDataIntegratorProperty = DependencyProperty.Register(
            "ModeDataIntegrator", typeof(bool), typeof(UC_VariableBoolDefinition));
        public static DependencyProperty ModeEditorProperty = DependencyProperty.Register(
            "ModeEditor", typeof(bool), typeof(UC_VariableBoolDefinition));
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register(
            "Reference", typeof(H_VariableBoolDefinitionPtr), typeof(UC_VariableBoolDefinition));
        public static DependencyProperty RootReferenceProperty = DependencyProperty.Register(
            "RootReference", typeof(H_VariableExpressionListPtr), typeof(UC_VariableBoolDefinition));
        public static DependencyProperty AllowEditProperty = DependencyProperty.Register(
            "AllowEdit", typeof(bool), typeof(UC_VariableBoolDefinition));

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
        public H_VariableBoolDefinitionPtr Reference
        {
            get { return ((H_VariableBoolDefinitionPtr)(GetValue(ReferenceProperty))); }
            set { SetValue(ReferenceProperty, value); }
        }
        public H_VariableExpressionListPtr RootReference
        {
            get { return ((H_VariableExpressionListPtr)(GetValue(RootReferenceProperty))); }
            set { SetValue(RootReferenceProperty, value); }
        }
        public bool AllowEdit
        {
            get { return ((bool)(GetValue(AllowEditProperty))); }
            set { SetValue(AllowEditProperty, value); }
        }

        public UC_VariableBoolDefinition()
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

            lName.Text = translation.Get(3, "__Name");
            lValue.Text = translation.Get(4, "__Value");

            lType.Text = translation.Get(36, lType.Text);
        }

        #region Event handlers
        private void evLoaded(object sender, RoutedEventArgs e)
        {
            translate();

            if (ModeEditor == true)
            {
                if (String.IsNullOrEmpty(tbName.Text) == true)
                    tbName.Focus();
                else
                    cbValue.Focus();
            }
        }

        /// <summary>
        /// Editing happens on a duplicate, so cancelling the dialog leaves Reference unchanged.
        /// </summary>
        private void evMouseDown(object sender, MouseButtonEventArgs e)
        {
            if ((AllowEdit == true) && (ModeEditor == false) && (e.ClickCount >= 2) && (e.LeftButton == MouseButtonState.Pressed))
            {
                var dlg = new Dlg_WPF_EditVariableExpression();

                dlg.Owner = Window.GetWindow(this);
                dlg.Reference = Reference.Duplicate();
                dlg.RootReference = RootReference;

                if (dlg.ShowDialog() == true)
                {
                    Reference.CopyFrom(dlg.Reference);
                }

                // The duplicate is released whether or not the dialog was confirmed.
                dlg.Reference.Release();
            }
        }
        #endregion // Event handlers
    }
}
