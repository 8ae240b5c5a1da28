/*
 * View-model state for the search and replace dialog: the current search text, replace text and
 * source location, each paired with a history list for its drop-down, plus the option flags, tab
 * names, results and replace mode. The constructor fills the histories from the caller's lists and
 * preselects the first entry of each. Every property setter raises PropertyChanged through the
 * inherited NotifyPropertyChanged, whose caller-name default passes the property's own name, such
 * as "Text".
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Kernel.dotnet;
using Kernel.dotnet.SearchAndReplace;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;

namespace Presentation.WPF.SearchAndReplace
{
    /// <summary>
    /// Must be an observable object
    /// </summary>
    public class SearchAndReplaceData : PropertyNotifier
    {
        private string text;
        private ObservableCollection<string> texts = new ObservableCollection<string>();
        /// <summary>
        /// Starts as an empty string rather than null, so with no replace history Replace reads as
        /// "" while Text and From stay null.
        /// </summary>
        private string replace = "";
        private ObservableCollection<string> replaces = new ObservableCollection<string>();
        private string from;
        private ObservableCollection<string> froms = new ObservableCollection<string>();
        private string tab;
        private ObservableCollection<string> tabs = new ObservableCollection<string>();
        /// <summary>
        /// The constructor never touches tabs or results; they start empty and are set or added to
        /// from outside.
        /// </summary>
        private ObservableCollection<HN_SearchAndReplaceDataResult> results = new ObservableCollection<HN_SearchAndReplaceDataResult>();
        /// <summary>
        /// These true initializers are always overwritten by the constructor's arguments.
        /// </summary>
        private bool matchCase = true;
        private bool matchWholeWord = true;
        private bool useRegularExpressions = true;
        private bool doReplace;

        public SearchAndReplaceData(bool _matchCase, bool _matchWholeWord, bool _useRegularExpression, List<string> textsSearchHistory, List<string> fromsSearchHistory, List<string> textsReplaceHistory)
        {
            matchCase = _matchCase;
            matchWholeWord = _matchWholeWord;
            useRegularExpressions = _useRegularExpression;
            doReplace = false;
            // The three lists must not be null; each is copied item by item into a new collection,
            // so later changes to the caller's list do not reach it.
            textsSearchHistory.ForEach(t => texts.Add(t));
            fromsSearchHistory.ForEach(t => froms.Add(t));
            textsReplaceHistory.ForEach(t => replaces.Add(t));
            // The first history entry becomes the current value; for example, a search history of
            // ["foo", "bar"] makes Text "foo" with both entries in Texts.
            if (textsSearchHistory.Count > 0)
                text = textsSearchHistory[0];
            if (fromsSearchHistory.Count > 0)
                from = fromsSearchHistory[0];
            if (textsReplaceHistory.Count > 0)
                replace = textsReplaceHistory[0];
        }

        public string Text
        {
            get { return text; }
            set
            {
                // Strings compare by value, so assigning equal text raises no notification.
                if (value != text)
                {
                    text = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public ObservableCollection<string> Texts
        {
            get { return texts; }
            set
            {
                // Collections compare by reference: only swapping in a different collection object
                // notifies here, while adding or removing items is reported by the
                // ObservableCollection itself.
                if (value != texts)
                {
                    texts = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public string Replace
        {
            get { return replace; }
            set
            {
                if (value != replace)
                {
                    replace = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public ObservableCollection<string> Replaces
        {
            get { return replaces; }
            set
            {
                if (value != replaces)
                {
                    replaces = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public string From
        {
            get { return from; }
            set
            {
                if (value != from)
                {
                    from = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public ObservableCollection<string> Froms
        {
            get { return froms; }
            set
            {
                if (value != froms)
                {
                    froms = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public string Tab
        {
            get { return tab; }
            set
            {
                if (value != tab)
                {
                    tab = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public ObservableCollection<string> Tabs
        {
            get { return tabs; }
            set
            {
                if (value != tabs)
                {
                    tabs = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public ObservableCollection<HN_SearchAndReplaceDataResult> Results
        {
            get { return results; }
            set
            {
                if (value != results)
                {
                    results = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Unlike the string and collection properties, the flag setters notify on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public bool MatchCase
        {
            get { return matchCase; }
            set
            {
                matchCase = value;
                this.NotifyPropertyChanged();
            }
        }
        public bool MatchWholeWord
        {
            get { return matchWholeWord; }
            set
            {
                matchWholeWord = value;
                this.NotifyPropertyChanged();
            }
        }
        public bool UseRegularExpressions
        {
            get { return useRegularExpressions; }
            set
            {
                useRegularExpressions = value;
                this.NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Set to false in the constructor; nothing else in this class changes it.
        /// </summary>
        public bool DoReplace
        {
            get { return doReplace; }
            set
            {
                doReplace = value;
                this.NotifyPropertyChanged();
            }
        }
    }
}
