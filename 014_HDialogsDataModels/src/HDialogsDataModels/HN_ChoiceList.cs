/*
 * Builds a list of choice items from the kernel's choice table for one code. The constructor asks
 * NativeApi for the number of entries and then, for each index, for that entry's value and
 * description, wrapping each one in an HN_ChoiceItem. The kernel is read only once, at
 * construction. Later kernel changes appear only in a newly built list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace HDialogsDataModels
{
    public class HN_ChoiceList : BRANEREN_ChoiceList
    {
        private List<BRANEREN_ChoiceItem> _choices = null;

        /// <summary>
        /// Reads the kernel's choice list of the given code; with the flag set, each description starts with
        /// its value ("4 - Float glass").
        /// </summary>
        public unsafe HN_ChoiceList(string choiceCode, bool withDescriptionContaindedValue)
        {
            this._choices = new List<BRANEREN_ChoiceItem>();
            // The count is fetched again on every pass. A count of zero leaves Choices as an empty
            // list rather than null.
            for (int i = 0; i < NativeApi.GetChoiceCount(choiceCode); i++)
            {
                string value = NativeApi.GetChoiceValue(choiceCode, i);
                string description = NativeApi.GetChoiceDescription(choiceCode, i);
                // Each item's ChoiceIndex is its kernel index, so list position and index stay
                // equal unless Choices is replaced.
                this._choices.Add(new HN_ChoiceItem { ChoiceIndex = i, Value = value, Description = withDescriptionContaindedValue ? value + " - " + description : description });
            }
        }
        /// <summary>
        /// The getter returns the live list, so callers that add or remove items change this
        /// object. The setter raises no event.
        /// </summary>
        public List<BRANEREN_ChoiceItem> Choices
        {
            get { return this._choices; }
            set
            {
                this._choices = value;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
