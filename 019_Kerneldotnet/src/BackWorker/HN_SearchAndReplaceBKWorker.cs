using System.Linq;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.BackWorker
{
    /// <summary>
    /// Holds the search options and collects results and not-found type names in observable
    /// collections that bound views can watch.
    /// </summary>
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

        /// <summary>
        /// The collections are created before Init, so Result and CcsPtTypeNotFound are never null
        /// once construction succeeds; the replacement defaults to an empty string rather than
        /// null.
        /// </summary>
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
        /// Sets every search option in one call and overwrites all earlier values; it does not
        /// clear the existing Result or CcsPtTypeNotFound entries.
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
