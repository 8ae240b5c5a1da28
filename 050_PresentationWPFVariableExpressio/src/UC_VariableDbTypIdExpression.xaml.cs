/*
 * A WPF user control edits one expression that either holds a fixed database code or points to a
 * variable by name, showing it in a value combo and a data type combo. On load it translates its
 * labels, fills the data type list and renders the current state of `Reference`. Choices made in
 * the value combo, the embedded `ucValue` control, the data type combo, the search button or the
 * double-click edit dialog are written back into `Reference`. The control then re-renders itself
 * and, outside editor mode, asks sibling expressions of the same type under `RootReference` to
 * re-render. The `Values` collection is shared with `ucValue`, and handlers are detached while
 * items are rewritten so that changes made by code are not read as user choices.
 */
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.WPF;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Presentation.WPF.VariableExpression
{
    /// <summary>
    /// Lógica de interacción para UC_VariableDbTypIdExpression.xaml
    /// </summary>
    public partial class UC_VariableDbTypIdExpression : UserControl
    {
        public UC_VariableDbTypIdExpression()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pairs a translated label with the data type it selects in `cbDataType`.
        /// </summary>
        public class ComboBoxItemDataType
        {
            public string Text { get; set; }
            public ePermanentData DataType { get; set; }
            public ComboBoxItemDataType(string text, ePermanentData type)
            {
                Text = text;
                DataType = type;
            }
        }

        /// <summary>
        /// An entry of the value combo, either a fixed code (`IsVariable` false) or a variable
        /// reference. `Tag` carries the raw code or the resolved variable tuple when the display
        /// text in `Value` has been decorated.
        /// </summary>
        public class ComboBoxItem : UC_DbIdCombobox.IDbIdComboboxItem
        {
            public string Value { get; set; }
            public bool IsVariable { get; set; }
            public bool HasMakeFailed { get; set; }
            public string VariableName { get; set; }
            public bool IsSeparator { get; set; }
            public object Tag { get; set; }
            public System.Drawing.Color ColorExternal { get; set; }
            public System.Drawing.Color ColorInternal { get; set; }

            /// <summary>
            /// Items of different kinds are never equal. Fixed values compare by `Value` and
            /// variables by `VariableName`, so two entries for the same variable with different
            /// display text or colors count as equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                ComboBoxItem p = obj as ComboBoxItem;
                if (p == null)
                    return false;
                if (IsVariable != p.IsVariable)
                    return false;
                if (!IsVariable)
                    return Value == p.Value;
                else
                    return VariableName == p.VariableName;
            }
            /// <summary>
            /// Variables show their name and fixed values show their display text.
            /// </summary>
            public override string ToString()
            {
                if (IsVariable)
                    return VariableName;
                else
                    return Value;
            }

        }

        public static DependencyProperty ModeDataIntegratorProperty
            = DependencyProperty.Register("ModeDataIntegrator",
                typeof(bool), typeof(UC_VariableDbTypIdExpression));

        public bool ModeDataIntegrator
        {
            get { return (bool)GetValue(ModeDataIntegratorProperty); }
            set { SetValue(ModeDataIntegratorProperty, value); }
        }

        public static DependencyProperty ModeEditorProperty
            = DependencyProperty.Register("ModeEditor",
                typeof(bool), typeof(UC_VariableDbTypIdExpression));

        public bool ModeEditor
        {
            get { return (bool)GetValue(ModeEditorProperty); }
            set { SetValue(ModeEditorProperty, value); }
        }

        public static DependencyProperty ReferenceProperty
            = DependencyProperty.Register("Reference",
                typeof(H_VariableDbTypIdExpressionPtr), typeof(UC_VariableDbTypIdExpression),
                new PropertyMetadata(OnReferenceChanged));
        /// <summary>
        /// Assigning a new expression moves the `PropertyChanged` subscription to it through
        /// `OnReferenceChanged`.
        /// </summary>
        public H_VariableDbTypIdExpressionPtr Reference
        {
            get { return (H_VariableDbTypIdExpressionPtr)GetValue(ReferenceProperty); }
            set { SetValue(ReferenceProperty, value); }
        }

        public static DependencyProperty RootReferenceProperty
            = DependencyProperty.Register("RootReference",
                typeof(H_VariableExpressionListPtr), typeof(UC_VariableDbTypIdExpression));
        public H_VariableExpressionListPtr RootReference
        {
            get { return (H_VariableExpressionListPtr)GetValue(RootReferenceProperty); }
            set { SetValue(RootReferenceProperty, value); }
        }

        public static DependencyProperty AllowEditProperty
            = DependencyProperty.Register("AllowEdit",
                typeof(bool), typeof(UC_VariableDbTypIdExpression));
        public bool AllowEdit
        {
            get { return (bool)GetValue(AllowEditProperty); }
            set { SetValue(AllowEditProperty, value); }
        }
        /// <summary>
        /// Items of `cbValue`; `evLoaded` hands this same collection to `ucValue`.
        /// </summary>
        public ObservableCollection<ComboBoxItem> Values { get; set; } = new ObservableCollection<ComboBoxItem>();
        public ObservableCollection<ComboBoxItemDataType> DataTypes { get; set; } = new ObservableCollection<ComboBoxItemDataType>();

        /// <summary>
        /// Texts come from the "VARLISTVIEW" table. `lType` passes its current text as the fallback
        /// instead of a fixed default.
        /// </summary>
        private void translate()
        {
            Translation tl = new Translation("VARLISTVIEW");
            lName.Text = tl.Get(3, "__Name");
            lValue.Text = tl.Get(4, "__Value"); ;
            btnSearch.ToolTip = tl.Get(19, "__Search");
            lType.Text = tl.Get(38, lType.Text);
            iVariableLinked.ToolTip = tl.Get(58, "__Linked to a variable");
            iValueLinked.ToolTip = tl.Get(59, "__Linked to a value");
        }

        /// <summary>
        /// Order matters here: `ucValue` must receive `Values`, and the data types must be listed,
        /// before `updateText` fills the items. The `GetDataType` lambda reads `Reference` on each
        /// call, so it follows later changes of `Reference`.
        /// </summary>
        private void evLoaded(object sender, RoutedEventArgs e)
        {
            translate();
            ucValue.Values = Values;
            ucValue.GetDataType = () => { return Reference.Value.DataType; };
            fillDataTypes();
            updateText(Reference);
            if (ModeEditor)
                tbName.Focus();
        }

        /// <summary>
        /// Only "Expression" changes cause a re-render. This is the notification `updateAll` raises
        /// on sibling expressions.
        /// </summary>
        private void Reference_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Expression")
                updateText(sender as H_VariableDbTypIdExpressionPtr);
        }

        private void fillDataTypes()
        {
            Translation tl = new Translation("COMMANDS");
            // Detached so that setting `SelectedItem` below does not reach `evDataTypeChanged` and
            // open the picker. `SingleOrDefault` leaves the selection null when the current type
            // is none of the three listed.
            cbDataType.SelectionChanged -= evDataTypeChanged;
            DataTypes.Clear();
            DataTypes.Add(new ComboBoxItemDataType(tl.Get(242, $"__{ePermanentData.eePdToken.ToString()}"), ePermanentData.eePdToken));
            DataTypes.Add(new ComboBoxItemDataType(tl.Get(243, $"__{ePermanentData.eePdInteger.ToString()}"), ePermanentData.eePdInteger));
            DataTypes.Add(new ComboBoxItemDataType(tl.Get(244, $"__{ePermanentData.eePdDataId.ToString()}"), ePermanentData.eePdDataId));
            cbDataType.SelectedItem = DataTypes.SingleOrDefault(dt => dt.DataType == Reference.Value.DataType);
            cbDataType.SelectionChanged += evDataTypeChanged;
        }

        private void evDataTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            var cbi = cbDataType.SelectedItem as ComboBoxItemDataType;
            // A selection equal to the current type is ignored. This also stops the revert on the
            // following lines from triggering the picker again when the re-attached handler fires.
            if (cbi != null && cbi.DataType != Reference.Value.DataType)
            {
                // When the picker is cancelled, the combo is set back to the type `Reference`
                // still has.
                if (!picker(cbi.DataType))
                {
                    cbDataType.SelectedItem = DataTypes.SingleOrDefault(dt => dt.DataType == Reference.Value.DataType);
                }
            }
        }

        /// <summary>
        /// Returns whether `Reference.OpenPicker` accepted a choice, and refreshes this control
        /// and, outside editor mode, its siblings only in that case.
        /// </summary>
        private bool picker(ePermanentData dataType)
        {
            if (Reference.OpenPicker(dataType))
            {
                updateText(Reference);
                if (!ModeEditor)
                    updateAll(RootReference);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Editing by double-click is offered only when `AllowEdit` is set and the control is not
        /// itself inside the editor.
        /// </summary>
        private void evMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (AllowEdit && !ModeEditor)
            {
                if (e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed)
                {
                    Dlg_WPF_EditVariableExpression dlg = new Dlg_WPF_EditVariableExpression();
                    dlg.Owner = Window.GetWindow(this);
                    // The dialog works on a duplicate, so cancelling leaves `Reference` untouched.
                    // On OK the result is copied back, and the duplicate is released on both
                    // paths.
                    dlg.Reference = Reference.Duplicate();
                    dlg.RootReference = RootReference;
                    if (dlg.ShowDialog() == true)
                    {
                        Reference.CopyFrom(dlg.Reference);
                        updateAll(RootReference);
                        updateText(Reference);
                    }
                    dlg.Reference.Release();
                }
            }
        }

        /// <summary>
        /// Rebuilds `Values` as a single item describing `Reference`. It does nothing while
        /// `ucValue` is changing its selection or the drop-down is open, so the list the user is
        /// browsing is not replaced. If neither branch applies (no valid value and an empty
        /// expression), `Values` keeps its old items.
        /// </summary>
        private void updateText(H_VariableDbTypIdExpressionPtr reference)
        {
            if (ucValue.UpdatingSelection || cbValue.IsDropDownOpen)
                return;
            // Detached so the programmatic change of selection below is not written back into
            // `Reference`.
            cbValue.SelectionChanged -= cbValue_SelectionChanged;
            if (reference.IsTakeValue && reference.Value.IsValid())
            {
                Values.Clear();
                Values.Add(createComboBoxItemValue(reference.Value.Code));
                cbValue.SelectedIndex = 0;
            }
            else if (!string.IsNullOrEmpty(reference.Expression))
            {
                Values.Clear();
                // The variable is looked up by name in the flattened variable list. If it is not
                // found, `find` is null and the item is marked as failed with a "(?)" suffix.
                H_VariableListPtr list = RootReference.CreateFlattenList(Reference);
                var find = list.FirstOrDefault(r => r.Item1 == reference.Expression);
                Values.Add(createComboBoxItemVariable(reference.Expression, find));
                list.Release();
                // The index is only set when nothing is selected, so an existing selection is left
                // as it is.
                if (cbValue.SelectedIndex < 0)
                    cbValue.SelectedIndex = 0;
                reference.UpdateColors();
            }
            cbValue.SelectionChanged += cbValue_SelectionChanged;
        }

        /// <summary>
        /// Looks up the surface for `code` and copies its color into the item, using both external
        /// and internal colors for dual-color finishes and the single color for both otherwise.
        /// Components are scaled by 255 and truncated, so 0.5 becomes 127. The surface is returned
        /// for the caller to use and release. When it is null the colors keep their defaults.
        /// </summary>
        private HP_SurfacePtr updateColorItem(ComboBoxItem ci, string code)
        {
            HP_SurfacePtr srf = HP_SurfacePtr.Get(code);
            if (srf != null)
            {
                if (srf.GetSurfaceFinish().GetIsDualColor())
                {
                    H_ColorRGBAPtr c1 = srf.GetSurfaceFinish().GetExternal().CreateColor();
                    H_ColorRGBAPtr c2 = srf.GetSurfaceFinish().GetInternal().CreateColor();
                    ci.ColorExternal = System.Drawing.Color.FromArgb((int)(c1.GetRed() * 255f), (int)(c1.GetGreen() * 255f), (int)(c1.GetBlue() * 255f));
                    ci.ColorInternal = System.Drawing.Color.FromArgb((int)(c2.GetRed() * 255f), (int)(c2.GetGreen() * 255f), (int)(c2.GetBlue() * 255f));
                }
                else
                {
                    H_ColorRGBAPtr c = srf.GetSurfaceFinish().CreateColor();
                    ci.ColorExternal = System.Drawing.Color.FromArgb((int)(c.GetRed() * 255f), (int)(c.GetGreen() * 255f), (int)(c.GetBlue() * 255f));
                    ci.ColorInternal = ci.ColorExternal;
                }
            }
            return srf;
        }
        private ComboBoxItem createComboBoxItemValue(string code)
        {
            ComboBoxItem cbi = new ComboBoxItem();
            cbi = new ComboBoxItem { Value = code, IsVariable = false };
            HP_SurfacePtr srf = updateColorItem(cbi, code);
            // When a surface is found, `Tag` keeps the raw code and `Value` becomes "code -
            // description". Selection handlers read `Tag` first to get the code back.
            if (srf != null)
            {
                cbi.Tag = cbi.Value;
                cbi.Value = $"{cbi.Value} - {srf.GetSurfaceFinish().GetDescription()}";
                srf.Release();
            }
            return cbi;
        }

        /// <summary>
        /// Builds the display text of a variable item. When the lookup failed or the type is 0, the
        /// text is "name (?)". For a database type id with a known surface it is "name (value -
        /// description)", and otherwise it falls back to "name (value)". In data integrator mode
        /// the raw expression replaces the translated name.
        /// </summary>
        private ComboBoxItem createComboBoxItemVariable(string expression, Tuple<string, H_ValuePtr> v)
        {
            ComboBoxItem cbi = new ComboBoxItem { IsVariable = true, VariableName = expression, Tag = v };
            cbi.HasMakeFailed = v == null || v.Item2.Type == 0;
            if (cbi.HasMakeFailed)
                cbi.Value = $"{(ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(expression))} (?)";
            if (v != null && v.Item2.Type == eDataType.eMDBTypeId)
            {
                HP_SurfacePtr srf = updateColorItem(cbi, v.Item2.GetDbTypeId().Code);
                if (srf != null)
                {
                    cbi.Value = $"{(ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(v.Item1))} ({v.Item2.AsString()} - {srf.GetSurfaceFinish().GetDescription()})";
                    srf.Release();
                }
            }
            if (string.IsNullOrEmpty(cbi.Value))
                cbi.Value = $"{(ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(v.Item1))} ({v.Item2.AsString()})";
            return cbi;
        }

        /// <summary>
        /// An item equal to the kept selection is not added again, since that selection already
        /// stays in `Values`. Other items are appended.
        /// </summary>
        private void addValueToComboBox(ComboBoxItem cbi, ComboBoxItem current, ref bool insert)
        {
            if (cbi.Equals(current))
            {
                insert = false;
                return;
            }
            if (insert)
                Values.Insert(Values.Count - 1, cbi);
            else
                Values.Add(cbi);
        }

        /// <summary>
        /// Repopulates the list around the current selection. Every item except the selected one is
        /// removed, and the selected one is kept so the combo does not lose its selection. The list
        /// is then refilled with the fixed value and each variable from the flattened list, leaving
        /// out names ending in "_ART", and separators are added last.
        /// </summary>
        private void DropDownUpdate()
        {
            // Borrar elementos añadidos previamente
            ComboBoxItem current = cbValue.SelectedItem as ComboBoxItem;
            bool insert = false;
            if (current == null)
                Values.Clear();
            else
                for (int i = Values.Count - 1; i >= 0; i--)
                {
                    // This is a reference comparison, so only the very object that is selected
                    // survives, not other items that are equal to it.
                    if (Values[i] != current)
                        Values.RemoveAt(i);
                }

            // Volver a añadir elementos
            if (Reference.IsTakeValue && Reference.Value.IsValid())
            {
                addValueToComboBox(createComboBoxItemValue(Reference.Value.Code), current, ref insert);
            }
            if (RootReference != null)
            {
                H_VariableListPtr list = RootReference.CreateFlattenList(Reference);
                foreach (var v in list.Where(v => !v.Item1.EndsWith("_ART")))
                {
                    addValueToComboBox(createComboBoxItemVariable(v.Item1, v), current, ref insert);
                }
                list.Release();
            }
            createSeparators();
        }
        /// <summary>
        /// Inserts a separator wherever neighbouring items differ in `IsVariable`. For example
        /// [value, varA, varB] becomes [value, separator, varA, varB]: at i = 1 the separator goes
        /// in at index 1 and `i++` moves to 2, so `current` becomes varA rather than the separator.
        /// </summary>
        private void createSeparators()
        {
            if (Values.Count > 1)
            {
                ComboBoxItem current = Values[0];
                for (int i = 1; i < Values.Count; i++)
                {
                    if (current.IsVariable != Values[i].IsVariable)
                        Values.Insert(i++, new ComboBoxItem { IsSeparator = true });
                    current = Values[i];
                }
            }
        }

        /// <summary>
        /// Walks the expression tree, skipping this control's own `Reference` and descending into
        /// list definitions. Each sibling of the same type that holds a variable expression gets an
        /// "Expression" notification, so its control resolves the variable's value again. This is
        /// skipped while `ucValue` is changing its selection.
        /// </summary>
        private void updateAll(H_VariableExpressionListPtr root)
        {
            if (ucValue.UpdatingSelection)
                return;
            foreach (H_VariableExpressionPtr var in root)
            {
                if (var != this.Reference)
                {
                    if (var.Type == eVariableExpressionType.eVeListDefinition)
                    {
                        updateAll((var as H_VariableVeListDefinitionPtr).List);
                    }
                    else if (var.Type == Reference.Type)
                    {
                        if (!(var as H_VariableDbTypIdExpressionPtr).IsTakeValue)
                            (var as H_VariableDbTypIdExpressionPtr).OnPropertyChanged("Expression");
                    }
                }
            }
        }

        private void evSearchCode(object sender, RoutedEventArgs e)
        {
            picker(Reference.Value.DataType);
        }

        /// <summary>
        /// Moves the `PropertyChanged` subscription from the old expression to the new one, so only
        /// the current `Reference` drives `updateText`.
        /// </summary>
        private static void OnReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_VariableDbTypIdExpression uc = d as UC_VariableDbTypIdExpression;
            H_VariableDbTypIdExpressionPtr oldRef = e.OldValue as H_VariableDbTypIdExpressionPtr;
            H_VariableDbTypIdExpressionPtr newRef = e.NewValue as H_VariableDbTypIdExpressionPtr;
            if (oldRef != null)
                oldRef.PropertyChanged -= uc.Reference_PropertyChanged;
            if (newRef != null)
                newRef.PropertyChanged += uc.Reference_PropertyChanged;
        }

        /// <summary>
        /// Clears `ucValue`'s selection first and writes the chosen item into `Reference`. A fixed
        /// value uses the raw code in `Tag` when present and the display text otherwise. A variable
        /// uses the name from the resolved tuple, falling back to `VariableName`.
        /// </summary>
        private void cbValue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ucValue.ClearSelected();
            ComboBoxItem cbi = cbValue.SelectedItem as ComboBoxItem;
            if (cbi != null)
            {
                if (!cbi.IsVariable)
                {
                    Reference.IsTakeValue = true;
                    Reference.Value.Code = (cbi.Tag as string) ?? cbi.Value;
                }
                else
                {
                    var tuple = cbi.Tag as Tuple<string, H_ValuePtr>;
                    Reference.IsTakeValue = false;
                    Reference.Expression = tuple?.Item1 ?? cbi.VariableName;
                }
                updateText(Reference);
                if (!ModeEditor)
                    updateAll(RootReference);
            }
        }

        /// <summary>
        /// The item comes from `ucValue`, or else is looked up by display text. Anything that is
        /// not a known variable is stored as a fixed code, using `nValueName` when no raw code sits
        /// in `Tag`.
        /// </summary>
        private void ucValue_ValueChanged(string nValueName, UC_DbIdCombobox.IDbIdComboboxItem item)
        {
            ComboBoxItem cbi;
            if (item != null)
                cbi = item as ComboBoxItem;
            else
                cbi = Values.FirstOrDefault(x => x.Value == nValueName);
            if (cbi != null && cbi.IsVariable)
            {
                Reference.IsTakeValue = false;
                Reference.Expression = cbi.VariableName;
            }
            else
            {
                Reference.IsTakeValue = true;
                Reference.Value.Code = (cbi?.Tag as string) ?? nValueName;
            }
            updateText(Reference);
            if (!ModeEditor)
                updateAll(RootReference);
        }

    }
}
