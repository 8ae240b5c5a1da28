/*
 * A WPF control's code-behind that edits one choice expression (Reference): the expression holds
 * either a fixed value from the value list of a code, a customer article, or the name of another
 * variable from the root expression list (RootReference). OnReferenceChanged moves the
 * PropertyChanged subscription to each new Reference, so any "Expression" change re-renders the
 * combo through updateText. Outside the drop-down, Values holds one item, which describes the
 * current state. Opening the drop-down rebuilds the full grouped list around that item. A
 * selection writes back into Reference, then updateAll makes sibling choice expressions in the
 * root list re-render.
 */
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Presentation.WPF.VariableExpression
{
    using ComboBoxItems = System.Collections.ObjectModel.ObservableCollection<UC_VariableChoice8Expression.ComboBoxItem>;

    public partial class UC_VariableChoice8Expression
    {
        /// <summary>
        /// When true, combo texts show raw numbers and expression names instead of translated
        /// names. The flag is also passed on to the custom-variable dialog.
        /// </summary>
        public static DependencyProperty ModeDataIntegratorProperty =
            DependencyProperty.Register(name: "ModeDataIntegrator",
                                        propertyType: typeof(bool),
                                        ownerType: typeof(UC_VariableChoice8Expression));

        /// <summary>
        /// When true, evLoaded moves the focus, double-click editing is off, and updateCode does
        /// not refresh sibling expressions.
        /// </summary>
        public static DependencyProperty ModeEditorProperty = DependencyProperty.Register(name: "ModeEditor",
                                                                                          propertyType: typeof(bool),
                                                                                          ownerType: typeof(UC_VariableChoice8Expression));

        /// <summary>
        /// The change callback moves the PropertyChanged subscription from the old reference to the
        /// new one.
        /// </summary>
        public static DependencyProperty ReferenceProperty =
            DependencyProperty.Register(name: "Reference",
                                        propertyType: typeof(H_VariableChoice8ExpressionPtr),
                                        ownerType: typeof(UC_VariableChoice8Expression),
                                        typeMetadata: new PropertyMetadata(new PropertyChangedCallback(OnReferenceChanged)));

        /// <summary>
        /// The list that supplies candidate variables and that updateAll walks. The drop-down skips
        /// variable items when it is null.
        /// </summary>
        public static DependencyProperty RootReferenceProperty =
            DependencyProperty.Register(name: "RootReference",
                                        propertyType: typeof(H_VariableExpressionListPtr),
                                        ownerType: typeof(UC_VariableChoice8Expression));

        /// <summary>
        /// The only gate, besides ModeEditor being false, for opening the edit dialog on
        /// double-click.
        /// </summary>
        public static DependencyProperty AllowEditProperty = DependencyProperty.Register(name: "AllowEdit",
                                                                                         propertyType: typeof(bool),
                                                                                         ownerType: typeof(UC_VariableChoice8Expression));

        public bool ModeDataIntegrator
        {
            get => (bool)GetValue(dp: ModeDataIntegratorProperty);
            set => SetValue(dp: ModeDataIntegratorProperty,
                            value: value);
        }

        public bool ModeEditor
        {
            get => (bool)GetValue(dp: ModeEditorProperty);
            set => SetValue(dp: ModeEditorProperty,
                            value: value);
        }

        public H_VariableChoice8ExpressionPtr Reference
        {
            get => (H_VariableChoice8ExpressionPtr)GetValue(dp: ReferenceProperty);
            set => SetValue(dp: ReferenceProperty,
                            value: value);
        }

        public H_VariableExpressionListPtr RootReference
        {
            get => (H_VariableExpressionListPtr)GetValue(dp: RootReferenceProperty);
            set => SetValue(dp: RootReferenceProperty,
                            value: value);
        }

        public bool AllowEdit
        {
            get => (bool)GetValue(dp: AllowEditProperty);
            set => SetValue(dp: AllowEditProperty,
                            value: value);
        }

        /// <summary>
        /// Bound items of cbValue. This is a single entry for the current state, except while the
        /// drop-down list has been rebuilt.
        /// </summary>
        public ComboBoxItems Values { get; set; } = new ComboBoxItems();


        public UC_VariableChoice8Expression()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Each text is looked up by number in the VARLISTVIEW table, with the given string as the
        /// fallback. lType falls back to its own current text.
        /// </summary>
        private void translate()
        {
            var t = new Translation("VARLISTVIEW");

            lName.Text = t.Get(3,
                               "__Name");
            lValue.Text = t.Get(4,
                                "__Value");
            lCode.Text = t.Get(20,
                               "__Code");
            btnSearch.ToolTip = t.Get(46,
                                      "__Select code");
            btnSearchValue.ToolTip = t.Get(47,
                                           "__Select value");
            btnAllowInsert.ToolTip = t.Get(62,
                                           "__Edit K articles");

            lType.Text = t.Get(37,
                               lType.Text);

            iVariableLinked.ToolTip = t.Get(58,
                                            "__Linked to a variable");
            iValueLinked.ToolTip = t.Get(59,
                                         "__Linked to a value");
        }


        /// <summary>
        /// Order matters: the labels are translated and tbCode is filled before updateText builds
        /// the single combo entry. Focus goes to the name box when it is empty, otherwise to the
        /// value combo.
        /// </summary>
        private void evLoaded(object sender,
                              RoutedEventArgs e)
        {
            btnAllowInsert.Visibility = Reference.GetAllowInsert
                                            ? Visibility.Visible
                                            : Visibility.Collapsed;

            translate();

            tbCode.Text = Reference.Value.DbId.AsText();

            updateText(reference: Reference);

            if (ModeEditor)
            {
                if (string.IsNullOrEmpty(value: tbName.Text))
                {
                    tbName.Focus();
                }
                else
                {
                    cbValue.Focus();
                }
            }
        }

        /// <summary>
        /// Only "Expression" changes re-render. The sender is the subscribed reference, since
        /// OnReferenceChanged attaches this handler to each new Reference.
        /// </summary>
        private void Reference_PropertyChanged(object sender,
                                               PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Expression")
            {
                updateText(reference: sender as H_VariableChoice8ExpressionPtr);
            }
        }


        /// <summary>
        /// Rebuilds Values as one item describing the reference and selects it. If the reference
        /// neither takes a value with a valid DbId nor has an expression, Values is left unchanged.
        /// </summary>
        private void updateText(H_VariableChoice8ExpressionPtr reference)
        {
            // Unhooked so that setting SelectedIndex here does not run cbValue_SelectionChanged,
            // which would write back into Reference and call updateAll. The handler is re-attached
            // at the end.
            cbValue.SelectionChanged -= cbValue_SelectionChanged;

            if (reference.IsTakeValue && reference.Value.DbId.IsValid())
            {
                Values.Clear();

                // CurrentIndex -1 marks a customer article. Its text is packed as "specific;
                // description", for example SpecificValue "A12" with description "Red" gives "A12;
                // Red". cbValue_SelectionChanged splits this text on ';' again.
                if (reference.Value.CurrentIndex == -1)
                {
                    Values.Add(item: createComboBoxItemCustom(v: new Tuple<int, string, string>(item1: -1,
                                                                                                item2: string.Empty,
                                                                                                item3: $"{reference.Value.SpecificValue}; {reference.Value.CurrentValueDescription}")));
                }
                else
                {
                    // Finds the description of the current index in the value list, or uses an
                    // empty text when no entry has that index.
                    var value = reference.Value.Values.FirstOrDefault(v => v.Item1 == reference.Value.CurrentIndex)?.Item3 ??
                                string.Empty;

                    Values.Add(item: createComboBoxItemValue(v: new Tuple<int, string, string>(item1: reference.Value.CurrentIndex,
                                                                                               item2: string.Empty,
                                                                                               item3: value)));
                }

                cbValue.SelectedIndex = 0;
            }
            else if (string.IsNullOrEmpty(value: reference.Expression) == false)
            {
                Values.Clear();

                var list = RootReference.CreateFlattenList(stop: Reference,
                                                           false);
                // Matches by variable name. v may be null, and createComboBoxItemVariable then
                // shows the name with "(?)".
                var v = list.FirstOrDefault(r => r.Item1 == reference.Expression);

                Values.Add(item: createComboBoxItemVariable(expression: reference.Expression,
                                                            v: v));

                list.Release();

                cbValue.SelectedIndex = 0;
            }

            cbValue.SelectionChanged += cbValue_SelectionChanged;
        }

        /// <summary>
        /// A left double-click opens the edit dialog on a duplicate of Reference, so a cancelled
        /// dialog leaves Reference untouched.
        /// </summary>
        private void evMouseDown(object sender,
                                 MouseButtonEventArgs e)
        {
            if (AllowEdit && ModeEditor == false && e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed)
            {
                var dlg = new Dlg_WPF_EditVariableExpression();

                dlg.Owner = Window.GetWindow(dependencyObject: this);
                dlg.Reference = Reference.Duplicate();
                dlg.RootReference = RootReference;

                if (dlg.ShowDialog() == true)
                {
                    // The edited copy is copied back, then siblings and this control are
                    // refreshed, and the insert button follows the new GetAllowInsert.
                    Reference.CopyFrom(from: dlg.Reference);

                    updateAll(root: RootReference);
                    updateText(Reference);

                    btnAllowInsert.Visibility = Reference.GetAllowInsert
                                                    ? Visibility.Visible
                                                    : Visibility.Collapsed;
                }

                // The duplicate is released whether the dialog was accepted or not.
                dlg.Reference.Release();
            }
        }


        /// <summary>
        /// Text formats for a value tuple (id, extra, description). For example, (5, "", "Oak")
        /// gives "5 - Oak" with ModeDataIntegrator on and "Oak" with it off. With extra "x" it
        /// gives "5 - Oak (x)" or "Oak (x)".
        /// </summary>
        private ComboBoxItem createComboBoxItemValue(Tuple<int, string, string> v)
        {
            var cbi = new ComboBoxItem();

            if (string.IsNullOrEmpty(value: v.Item2))
            {
                cbi = new ComboBoxItem { Value = ModeDataIntegrator ? $"{v.Item1} - {v.Item3}" : v.Item3 };
            }
            else
            {
                cbi = new ComboBoxItem
                      {
                          Value = ModeDataIntegrator ? $"{v.Item1} - {v.Item3} ({v.Item2})" : $"{v.Item3} ({v.Item2})"
                      };
            }

            // Tag keeps the tuple so that a later selection can write the id and description into
            // Reference.Value.
            cbi.VariableType = ComboBoxItem.eVariableType.Value;
            cbi.Tag = v;

            return cbi;
        }

        /// <summary>
        /// The display text is the packed "specific; description" text. Equals compares it, and the
        /// selection handler splits it.
        /// </summary>
        private ComboBoxItem createComboBoxItemCustom(Tuple<int, string, string> v)
        {
            return new ComboBoxItem
                   {
                       Value = v.Item3,
                       VariableType = ComboBoxItem.eVariableType.CustomerArticle,
                       Tag = v,
                   };
        }

        /// <summary>
        /// Builds the entry for a variable named expression. v pairs a name with its value and may
        /// be null when no variable matched.
        /// </summary>
        private ComboBoxItem createComboBoxItemVariable(string expression,
                                                        Tuple<string, H_ValuePtr> v)
        {
            var cbi = new ComboBoxItem
                      {
                          VariableType = ComboBoxItem.eVariableType.Variable,
                          VariableName = expression,
                          Tag = v,
                      };

            // Failed when no variable matched or when the value's type is Undefined. The name then
            // gets a "(?)" suffix.
            cbi.HasMakeFailed = v == null || v.Item2.Type == eDataType.Undefined;

            if (cbi.HasMakeFailed)
            {
                cbi.Value = $"{(ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(name: expression))} (?)";
            }
            else
            {
                // For a resolved variable, the current choice description of its value is shown in
                // brackets, for example "Colour (Red)".
                var choice = v.Item2.GetChoice();
                var value = choice.Values.FirstOrDefault(va => va.Item1 == choice.CurrentIndex)?.Item3 ?? string.Empty;

                cbi.Value = $"{(ModeDataIntegrator ? expression : H_VariableExpressionPtr.GetTranslatedName(name: v.Item1))} ({value})";
            }

            return cbi;
        }

        /// <summary>
        /// Sentinel entry that opens the custom-variable dialog when selected. It is always
        /// appended last to the drop-down list.
        /// </summary>
        private ComboBoxItem createComboBoxItemCustomVariable()
        {
            return new ComboBoxItem
                   {
                       VariableType = ComboBoxItem.eVariableType.CustomVariable,
                       Value =
                           Translation.Get("VARLISTVIEW", 54, "__Select a different choice variable.."),
                   };
        }

        /// <summary>
        /// While insert is true, each new item goes just before the last element, which is the kept
        /// current item. When an item equal to current arrives, it is skipped and later items are
        /// appended. Example: current B, candidates A, B, C give Values [A], then [A, B], then [A,
        /// B, C], so the same selected object ends in its natural place.
        /// </summary>
        private void addValueToComboBox(ComboBoxItem cbi,
                                        ComboBoxItem current,
                                        ref bool insert)
        {
            if (cbi.Equals(obj: current))
            {
                insert = false;
                return;
            }

            if (insert)
            {
                Values.Insert(index: Values.Count - 1,
                              item: cbi);
            }
            else
            {
                Values.Add(item: cbi);
            }
        }


        /// <summary>
        /// Rebuilds the full list when the drop-down opens, in this order: values, customer
        /// articles, variables, then the sentinel, with separators between groups.
        /// </summary>
        private void cbValue_DropDownOpened(object sender,
                                            EventArgs e)
        {
            var current = cbValue.SelectedItem as ComboBoxItem;
            // With no selected item there is nothing to insert before, so every candidate is
            // appended.
            var insert = current != null;

            // Walks backwards so that RemoveAt does not shift indices still to be visited. Only
            // the selected object survives, which keeps the selection.
            for (var i = Values.Count - 1; i >= 0; i--)
            {
                if (Values[index: i] != current)
                {
                    Values.RemoveAt(index: i);
                }
            }

            foreach (var v in Reference.Value.Values)
            {
                addValueToComboBox(cbi: createComboBoxItemValue(v: v),
                                   current: current,
                                   insert: ref insert);
            }

            // Customer articles are only offered when the reference allows inserting them.
            if (Reference.GetAllowInsert)
            {
                foreach (var v in Reference.GetCustomerArticles())
                {
                    addValueToComboBox(cbi: createComboBoxItemCustom(v: v),
                                       current: current,
                                       insert: ref insert);
                }
            }

            if (RootReference != null)
            {
                // Candidate variables come from the root list flattened with Reference as the
                // stop. The list is released after the items are built.
                var list = RootReference.CreateFlattenList(stop: Reference);

                foreach (var v in list)
                {
                    addValueToComboBox(cbi: createComboBoxItemVariable(expression: v.Item1,
                                                                       v: v),
                                       current: current,
                                       insert: ref insert);
                }

                list.Release();
            }

            Values.Add(item: createComboBoxItemCustomVariable());

            createSeparators();
        }

        /// <summary>
        /// Inserts a separator between neighbours whose VariableType differs. i++ steps past the
        /// new separator, so prev becomes the real item after it. Example: [V1, V2, Var, Sentinel]
        /// becomes [V1, V2, sep, Var, sep, Sentinel].
        /// </summary>
        private void createSeparators()
        {
            if (Values.Count > 1)
            {
                var prev = Values[index: 0];

                for (var i = 1; i < Values.Count; i++)
                {
                    if (prev.VariableType != Values[index: i].VariableType)
                    {
                        Values.Insert(index: i++,
                                      item: new ComboBoxItem
                                            {
                                                IsSeparator = true,
                                            });
                    }

                    prev = Values[index: i];
                }
            }
        }


        /// <summary>
        /// Walks the root list recursively, descending into List entries. For every other
        /// expression of the same type that refers to a variable, it raises "Expression"
        /// PropertyChanged, so the controls bound to them re-render their text with the changed
        /// value. Reference itself is skipped.
        /// </summary>
        private void updateAll(H_VariableExpressionListPtr root)
        {
            foreach (H_VariableExpressionPtr expression in root)
            {
                if (expression != Reference)
                {
                    if (expression.Type == eVariableExpressionType.List)
                    {
                        updateAll(root: (expression as H_VariableVeListDefinitionPtr).List);
                    }
                    else if (expression.Type == Reference.Type)
                    {
                        if ((expression as H_VariableChoice8ExpressionPtr).IsTakeValue == false)
                        {
                            (expression as H_VariableChoice8ExpressionPtr).OnPropertyChanged(propertyName: "Expression");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a code that differs from the current DbId text is stored and reloaded, so leaving
        /// the box unchanged does not reset the chosen value.
        /// </summary>
        private void tbCode_LostFocus(object sender,
                                      RoutedEventArgs e)
        {
            if (Reference.Value.DbId.AsText() != tbCode.Text)
            {
                Reference.Value.DbId.Code = tbCode.Text;

                updateCode();
            }
        }

        /// <summary>
        /// After a successful pick, the values are reloaded first and then the code box shows the
        /// newly picked code.
        /// </summary>
        private void evSearchCode(object sender,
                                  RoutedEventArgs e)
        {
            var code = string.Empty;

            if (Reference.Value.DbId
                         .OpenPicker(type: ePermanentData.ChoiceValuesRef,
                                     groupName: null,
                                     error: ref code))
            {
                updateCode();

                tbCode.Text = Reference.Value.DbId.AsText();
            }
        }

        /// <summary>
        /// Reloads the values for the current code and, if any exist, makes the first one the
        /// chosen value and the single selected entry. With an empty list, Values stays empty and
        /// Reference keeps its previous state.
        /// </summary>
        private void updateCode()
        {
            Values.Clear();

            Reference.Value.UpdateValues();

            if (Reference.Value.Values.Count > 0)
            {
                var v = Reference.Value.Values[index: 0];

                Reference.IsTakeValue = true;
                Reference.Value.SetValue(value: v.Item1,
                                         channel: v.Item3);

                Values.Add(item: createComboBoxItemValue(v: v));

                // Unhooked so that the programmatic selection does not run the selection handler a
                // second time.
                cbValue.SelectionChanged -= cbValue_SelectionChanged;
                cbValue.SelectedIndex = 0;

                cbValue.SelectionChanged += cbValue_SelectionChanged;
            }

            if (ModeEditor == false)
            {
                updateAll(root: RootReference);
            }

            btnAllowInsert.Visibility = Reference.GetAllowInsert
                                            ? Visibility.Visible
                                            : Visibility.Collapsed;
        }

        /// <summary>
        /// The viewer gets its own DbId created from the code, with the current index preselected.
        /// On OK the chosen article becomes the value. The DbId is released in both cases.
        /// </summary>
        private void evSearchValue(object sender,
                                   RoutedEventArgs e)
        {
            var state = H_DbIdPtr.Create(code: Reference.Value.DbId.Code);
            var dlg = new Dlg_WPF_ChoiceViewer(dbId: state);

            dlg.SelectChoiceID(index: Reference.Value.CurrentIndex);

            if (dlg.ShowDialog() == true)
            {
                Values.Clear();

                Reference.IsTakeValue = true;
                Reference.Value.SetValue(value: dlg.SelectedArticle.ChoiceID,
                                         channel: dlg.SelectedArticle.Description);

                Values.Add(item: createComboBoxItemValue(v: new Tuple<int, string, string>(item1: dlg.SelectedArticle.ChoiceID,
                                                                                           item2: string.Empty,
                                                                                           item3: dlg.SelectedArticle.Description)));

                cbValue.SelectionChanged -= cbValue_SelectionChanged;
                cbValue.SelectedIndex = 0;

                cbValue.SelectionChanged += cbValue_SelectionChanged;

                updateAll(root: RootReference);
            }

            state.Release();
        }

        /// <summary>
        /// Opens the piece-article picker for the current code, and on success calls
        /// GetCustomerArticles on the reference.
        /// </summary>
        private void evOpenPieceArticles(object sender,
                                         RoutedEventArgs e)
        {
            if (Reference.Value.DbId.OpenPickerPieceArticleAllowedWithChoiceDbId())
            {
                Reference.GetCustomerArticles();
            }
        }


        /// <summary>
        /// Detaches the handler from the previous reference and attaches it to the new one, so only
        /// the current Reference drives updateText.
        /// </summary>
        private static void OnReferenceChanged(DependencyObject d,
                                               DependencyPropertyChangedEventArgs e)
        {
            var ucE = d as UC_VariableChoice8Expression;
            var old = (H_VariableChoice8ExpressionPtr)e.OldValue;
            var @new = (H_VariableChoice8ExpressionPtr)e.NewValue;

            if (old != null)
            {
                old.PropertyChanged -= ucE.Reference_PropertyChanged;
            }

            if (@new != null)
            {
                @new.PropertyChanged += ucE.Reference_PropertyChanged;
            }
        }

        /// <summary>
        /// Writes the selected entry into Reference according to its type, then refreshes sibling
        /// expressions. A null selection, such as after Values.Clear, does nothing.
        /// </summary>
        private void cbValue_SelectionChanged(object sender,
                                              SelectionChangedEventArgs e)
        {
            var item = cbValue.SelectedItem as ComboBoxItem;

            if (item != null)
            {
                // The sentinel opens the custom-variable dialog. If it is cancelled or returns no
                // name, updateText rebuilds the single entry so the sentinel does not stay
                // selected.
                if (item.VariableType == ComboBoxItem.eVariableType.CustomVariable)
                {
                    var dlg = new Dlg_WPF_CustomChoiceVariable();

                    dlg.ModeDataIntegrator = ModeDataIntegrator;
                    dlg.Reference = Reference;
                    dlg.RootReference = RootReference;
                    dlg.Owner = Window.GetWindow(dependencyObject: this);

                    if (dlg.ShowDialog() == true && string.IsNullOrEmpty(value: dlg.SelectedVariableName) == false)
                    {
                        Reference.IsTakeValue = false;
                        Reference.Expression = dlg.SelectedVariableName;
                    }
                    else
                    {
                        updateText(Reference);
                    }
                }
                else if (item.VariableType == ComboBoxItem.eVariableType.Value)
                {
                    var v = item.Tag as Tuple<int, string, string>;

                    Reference.IsTakeValue = true;

                    Reference.Value.SetValue(value: v.Item1,
                                             channel: v.Item3);
                }
                else if (item.VariableType == ComboBoxItem.eVariableType.CustomerArticle)
                {
                    // Unpacks the "specific; description" text. For example, "A12; Red" stores
                    // index -1 with channel "Red" and SpecificValue "A12", which matches the -1
                    // case in updateText.
                    var v = item.Tag as Tuple<int, string, string>;
                    var splitted = v.Item3.Split(';');

                    Reference.IsTakeValue = true;

                    Reference.Value.SetValue(value: -1,
                                             channel: splitted[1].Trim());

                    Reference.Value.SpecificValue = splitted[0].Trim();
                }
                else
                {
                    // Any other type is treated as a variable entry. Its Tag pairs the variable
                    // name with its value, and the name becomes the expression.
                    var v = item.Tag as Tuple<string, H_ValuePtr>;

                    Reference.IsTakeValue = false;
                    Reference.Expression = v.Item1;
                }

                updateAll(root: RootReference);
            }
        }


        /// <summary>
        /// Display model for cbValue. Value is the shown text and VariableType decides grouping,
        /// separators and the selection action. Tag keeps the source tuple.
        /// </summary>
        public class ComboBoxItem
        {
            public enum eVariableType
            {
                Value = 0,
                Variable = 1,
                CustomerArticle = 2,
                CustomVariable = 3,
            }

            public string Value { get; set; }

            public eVariableType VariableType { get; set; }

            public bool HasMakeFailed { get; set; }

            public string VariableName { get; set; }

            public bool IsSeparator { get; set; }

            public object Tag { get; set; }

            /// <summary>
            /// Equality used by addValueToComboBox to find the current item. Types must match, and
            /// all sentinels are equal to each other. Value and customer-article entries compare
            /// their display text, and variable entries compare VariableName.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as ComboBoxItem;

                if (other == null)
                {
                    return false;
                }

                if (VariableType != other.VariableType)
                {
                    return false;
                }

                if (VariableType == eVariableType.CustomVariable)
                {
                    return true;
                }

                if (VariableType == eVariableType.Value)
                {
                    return Value == other.Value;
                }

                if (VariableType == eVariableType.CustomerArticle)
                {
                    return Value == other.Value;
                }

                return VariableName == other.VariableName;
            }

            /// <summary>
            /// Returns the display text, so the combo shows Value wherever the item is rendered
            /// through ToString.
            /// </summary>
            public override string ToString()
            {
                return Value;
            }
        }
    }
}
