/*
 * Searches the objects of Ccs.Dlg_WF_Main.Manager.CurrentList on a background thread. Run turns
 * the names in From into type ids, builds one regex from Text and the match flags, and walks the
 * objects of those types. For each hit it adds a result and, when DoReplace is set, rewrites the
 * description. The inputs are set through the properties or Initialize before the worker starts.
 * Result and CcsPtTypeNotFound are created once in the constructor and Run adds to them without
 * clearing, so a second run appends to the earlier lists.
 */
using System.Linq;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.BackWorker
{
    public class HN_SearchAndReplaceBKWorker
      : HN_BackgroundWorker
    {
        private string text;
        private string from;
        private string replace;
        private System.Collections.ObjectModel.ObservableCollection<Kernel.dotnet.SearchAndReplace.HN_SearchAndReplaceDataResult> result;
        private bool matchCase;
        private bool matchWholeWord;
        private bool useRegularExpression;
        private bool doReplace;
        private System.Collections.ObjectModel.ObservableCollection<string> ccsPtTypeNotFound;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Replace
        {
            get { return replace; }
            set { replace = value; }
        }

        public string From
        {
            get { return from; }
            set { from = value; }
        }

        public bool MatchCase
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return matchCase; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { matchCase = value; }
        }

        public bool MatchWholeWord
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return matchWholeWord; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { matchWholeWord = value; }
        }

        public bool UseRegularExpressions
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return useRegularExpression; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { useRegularExpression = value; }
        }

        public bool DoReplace
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return doReplace; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { doReplace = value; }
        }


        public System.Collections.ObjectModel.ObservableCollection<Kernel.dotnet.SearchAndReplace.HN_SearchAndReplaceDataResult> Result
        {
            get { return result; }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> CcsPtTypeNotFound
        {
            get { return ccsPtTypeNotFound; }
        }

        public HN_SearchAndReplaceBKWorker()
        {
            try
            {
                result = new System.Collections.ObjectModel.ObservableCollection<Kernel.dotnet.SearchAndReplace.HN_SearchAndReplaceDataResult>();
                ccsPtTypeNotFound = new System.Collections.ObjectModel.ObservableCollection<string>();
                this.replace = "";
                WorkerReportsProgress = true;
                Init();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// The search: the permanent data of the types named in From (their names in the permanent
        /// data list, separated by ';' or ','; a name that names no type is listed in
        /// CcsPtTypeNotFound) whose code or description matches Text, each listed once in Result;
        /// with DoReplace the match in the description is replaced by Replace.
        /// </summary>
        public override void Run(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var types = new System.Collections.Generic.List<CCS_pt_type>();
            HN_PermanentDataListItem typeList = HN_PermanentDataListItem.PermanentDataItemList;
            // From is split on both ';' and ',', each piece is trimmed, and empty pieces are
            // dropped. A null From yields no names, and "A; ;B," yields just A and B.
            foreach (string name in (from ?? "").Split(';', ',').Select(n => n.Trim()).Where(n => n.Length > 0))
            {
                // This finds the index of the first list entry whose text equals the name under
                // the current culture ignoring case, or -1 when none does; for example, "cost"
                // finds an entry "Cost". A name given twice is looked up twice.
                int index = Enumerable.Range(0, typeList.Count).Where(i => string.Equals(typeList.TextByIndex(i), name, System.StringComparison.CurrentCultureIgnoreCase)).DefaultIfEmpty(-1).First();
                if (index < 0)
                    ccsPtTypeNotFound.Add(name);
                else
                    types.Add(typeList.IDByIndex(index));
            }
            // Plain text is escaped so characters such as '.' or '(' match literally. With regular
            // expressions on, Text is used as given, so it must be a valid pattern, or the Regex
            // constructor throws before any object is visited.
            string pattern = useRegularExpression ? text : System.Text.RegularExpressions.Regex.Escape(text ?? "");
            // Whole word wraps the pattern in a non-capturing group between \b anchors so an
            // alternation stays inside them: "a|b" becomes \b(?:a|b)\b rather than \ba|b\b.
            // Without match case, the search ignores case.
            var regex = new System.Text.RegularExpressions.Regex(matchWholeWord ? @"\b(?:" + pattern + @")\b" : pattern,
                matchCase ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Objects are filtered once, before the loop, to those whose TypeObject is among the
            // found types. With no types found, the list is empty and nothing is searched or
            // reported.
            var items = Ccs.Dlg_WF_Main.Manager.CurrentList.Cast<HN_EditedObject>().Where(o => types.Contains(o.TypeObject)).ToList();
            // CancellationPending is checked before each object, so a cancel stops between
            // objects. Objects already handled keep their changes and their results.
            for (int i = 0; i < items.Count && !CancellationPending; i++)
            {
                HN_EditedObject item = items[i];
                // Code is tested first, so when both fields match, found holds the code. Found is
                // the whole field text, not just the matched part.
                string found = regex.IsMatch(item.Code ?? "") ? item.Code : regex.IsMatch(item.Description ?? "") ? item.Description : null;
                if (found != null)
                {
                    // Replacement touches only Description, even when only Code matched. In that
                    // case Regex.Replace finds nothing and leaves the text as it was, except that
                    // a null description becomes an empty string.
                    if (doReplace)
                        item.Description = regex.Replace(item.Description ?? "", replace ?? "");
                    // The result is built after the replacement, so it carries the new
                    // description.
                    result.Add(new Kernel.dotnet.SearchAndReplace.HN_SearchAndReplaceDataResult(item.Code, item.Description, item.TypeObject, found, doReplace));
                }
                // Progress is a percentage computed by integer division: with 3 objects the
                // reports are 33, 66 and 100. The loop body runs only when items is non-empty, so
                // Count is never zero here.
                ReportProgress((i + 1) * 100 / items.Count);
            }
            // This is also reached after a cancel, because the loop simply ends early.
            base.Run(sender, e);
        }

        /// <summary>
        /// Sets all seven inputs at once, writing the same fields the properties do. It does not
        /// clear Result or CcsPtTypeNotFound.
        /// </summary>
        public void Initialize(string _text, string _from, [MarshalAs(UnmanagedType.U1)] bool _matchCase, [MarshalAs(UnmanagedType.U1)] bool _matchWholeWord, [MarshalAs(UnmanagedType.U1)] bool _useRegularExpression, [MarshalAs(UnmanagedType.U1)] bool _doreplace, string _txtReplace)
        {
            text = _text;
            from = _from;
            matchCase = _matchCase;
            matchWholeWord = _matchWholeWord;
            doReplace = _doreplace;
            useRegularExpression = _useRegularExpression;
            replace = _txtReplace;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
