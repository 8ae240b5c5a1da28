/*
 * Parameter whose int value is the ID picked from a choice list identified by ChoiceCode.
 * SetChoice loads the list's texts for a language through HP_ChoicePtr into Items, a collection of
 * ComboChoice entries sorted by ID that a combo box can bind to. It then sets Value and
 * InvalidChoice. The stored form is a Parameter.ChoiceValue holding the list code (DbId) and the
 * selected ID, which the read and write overrides unpack and rebuild.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementChoice : ParameterElement<int>
    {
        private string _choiceCode = String.Empty;
        public string ChoiceCode
        {
            get
            {
                return _choiceCode;
            }

            set
            {
                _choiceCode = value;
                evPropertyChanged("ChoiceCode");
            }
        }
        public class ComboChoice : INotifyPropertyChanged
        {
            private string _textPrinted;
            public string TextPrinted
            {
                get
                {
                    return _textPrinted;
                }

                set
                {
                    _textPrinted = value;
                    evPropertyChanged("TextPrinted");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void evPropertyChanged(string name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            public string Description { get; set; }
            public int ID { get; set; }
        }
        public ObservableCollection<ComboChoice> Items { get; set; } = new ObservableCollection<ComboChoice>();
        private bool _invalidChoice;
        /// <summary>
        /// Null until the first rebuild, so the first SetChoice call always loads the list.
        /// </summary>
        private eLanguageCode? _itemsLanguage;

        public bool InvalidChoice
        {
            get { return _invalidChoice; }
            set { _invalidChoice = value; evPropertyChanged("InvalidChoice"); }
        }
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Choice;
        }

        protected override void initializeValue()
        {
            // -1 means no selection; SetChoice then selects the first valid entry.
            _value = -1;
        }

        public override void SetViewerModeAndLanguage(eDisplayMode viewerMode, eLanguageCode language)
        {
            base.SetViewerModeAndLanguage(viewerMode, language);            
            // Refreshes the combo with the current code and value. Because the code is unchanged,
            // it rebuilds only if the language changed or no items are loaded.
            SetChoice(ChoiceCode, Value, language, viewerMode);
        }

        /// <summary>
        /// Accepts either a ChoiceValue or a plain int; any other type throws InvalidCastException.
        /// </summary>
        public override bool IsValueEqualToBasedValue(object value)
        {
            if (value is Parameter.ChoiceValue)
            {
                return _basedValue == ((Parameter.ChoiceValue)value).SelectedID;
            }
            return _basedValue == (int)value;
        }

        public override void OverrideValue(Parameter parameter, bool applyProtection, bool isBasedValue = true)
        {
            if (isBasedValue)
            {
                BasedValue = ((Parameter.ChoiceValue)parameter.Value).SelectedID;
            }
            setValue(((Parameter.ChoiceValue)parameter.Value).SelectedID);
            if (applyProtection) this.IsProtected = parameter.IsProtected;
        }
        
        /// <summary>
        /// Unlike the base version this also reads the list code from DbId.
        /// </summary>
        public override void ReadValueFromParameter(Parameter parameter)
        {
            BasedValue = ((Parameter.ChoiceValue)parameter.Value).SelectedID;
            setValue(((Parameter.ChoiceValue)parameter.Value).SelectedID);
            ChoiceCode = ((Parameter.ChoiceValue)parameter.Value).DbId;
        }
        
        public override void WriteValueToParameter(Parameter parameter)
        {
            parameter.Value = new Parameter.ChoiceValue() { DbId = ChoiceCode, SelectedID = Value };
        }
        
        public void SetChoice(string choiceCode, int selectedId, eLanguageCode language, eDisplayMode viewerMode)
        {
            Kernel.dotnet.HP_ChoicePtr choicePtr = Kernel.dotnet.HP_ChoicePtr.Get(choiceCode);
            int choiceItemID = selectedId;
            // The list is rebuilt only when the code or language changes or the list is empty;
            // otherwise only the texts and selection are updated.
            if ( ChoiceCode != choiceCode || Items.Count == 0 || _itemsLanguage != language)
            {
                ChoiceCode = choiceCode;
                _itemsLanguage = language;
                // Items is cleared even when the code cannot be resolved, leaving an empty list.
                Items.Clear();
                if (choicePtr != null)
                {
                    List<ComboChoice> choices = new List<ComboChoice>();
                    List<Tuple<string, string, int>> languageChoice = choicePtr.GetLanguageText().GetChoices((int)language);
                    foreach (Tuple<string, string, int> iterChoice in languageChoice)
                    {
                        // Entries whose ID is -1 are skipped.
                        if (iterChoice.Item3 != -1)
                        {
                            ComboChoice cc = new ComboChoice() { ID = iterChoice.Item3, Description = iterChoice.Item1, TextPrinted = iterChoice.Item1 };
                            // With selectedId -1, the first entry in source order wins: IDs 3 then
                            // 1 select 3, even though sorting later lists 1 first. A selectedId
                            // missing from the list, such as 7, is kept unchanged.
                            if (cc.ID == selectedId || (selectedId == -1 && choiceItemID == -1))
                            {
                                choiceItemID = cc.ID;
                            }
                            choices.Add(cc);
                        }                         
                    }
                    foreach (ComboChoice c in choices.OrderBy(c => c.ID))
                    {
                        Items.Add(c);
                    }                    
                    choicePtr.Release();
                }
            }
            foreach(ComboChoice c in Items)
            {
                // Only the texts change here. Editor mode shows "2 - Red" for ID 2 with
                // description Red; viewer mode shows just "Red".
                c.TextPrinted = (viewerMode == eDisplayMode.Editor) ? string.Format("{0} - {1}", c.ID, c.Description) : c.Description;
            }
            Value = choiceItemID;
            // A list code that HP_ChoicePtr cannot resolve marks the choice invalid, and Value is
            // still set to selectedId.
            InvalidChoice = choicePtr == null;
        }
    }    
}
