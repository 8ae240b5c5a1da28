/*
 * Collects error reports from background work into a list window that runs on its own STA thread
 * and appears only once the first error arrives. StartPreview builds the window on that thread and
 * returns it. The thread then blocks on _showDialog until AddError or Detach sets it, and shows
 * the dialog only if Detach was not the cause. Each AddError runs the caller's producer on the
 * thread pool, groups subtypes that share messages, and posts the result to the window's
 * dispatcher, where entries are created or replaced by ID. Once the window is closed, producers
 * still run but their results are dropped.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Presentation.WPF
{
    /// <summary>
    /// Interaction logic for Dlg_WPF_ErrorPreview.xaml
    /// </summary>
    public partial class Dlg_WPF_ErrorPreview : Window
    {
        /// <summary>
        /// Set only when the user confirms Stop. Nothing in this class halts any work; the flag is
        /// only exposed for callers to read.
        /// </summary>
        public bool StopExecuteCalled { get; private set; }
        public BindingList<Item> Items = new BindingList<Item>();

        /// <summary>
        /// Released once, by the first AddError or by Detach, so the window thread can go on from
        /// its wait and either show the dialog or skip it.
        /// </summary>
        private ManualResetEventSlim _showDialog = new ManualResetEventSlim(false);
        private bool _closed = false;

        private string _msgStop = "__Do You want to stop attend data? If You select Yes, then after finishing current edge type, attend data will stop.";
        private string _tsSubtupe = "__Subtype: ";

        public class Item : INotifyPropertyChanged
        {
            public string Index { get; set; }
            public string ID { get; set; }

            public List<string> Details { get; set; }

            public string Errors { get; set; }
            public string RTF { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            public void NotifyPropertyChanged()
            {
                // An empty property name tells WPF bindings that any property of the item may have
                // changed, so the rebuilt Errors and RTF are read again.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
            }
        }

        private Dlg_WPF_ErrorPreview()
        {
            InitializeComponent();
            Translate();

            DataContext = Items;
        }

        private void Translate()
        {
            HN_Localization localization = new HN_Localization("ERR_PANEL");
            lErrors.Content = localization.Translate(0, lErrors.Content as string);
            localization = new HN_Localization("BUTT_TXT");
            btnStop.Content = localization.Translate(28, btnStop.Content as string);
            btnExport.Content = localization.Translate(94, btnExport.Content as string);
            localization = new HN_Localization("WF_ATTE_PD");
            _msgStop = localization.Translate(65, _msgStop);
            localization = new HN_Localization("COMMANDS");
            _tsSubtupe = localization.Translate(226, _tsSubtupe);
        }

        public void Detach()
        {
            // This runs only while the dialog has not yet been released. Marking the window closed
            // first makes the window thread skip ShowDialog and end, so a preview that never
            // received an error never appears.
            if (!_showDialog.IsSet)
            {
                _closed = true;
                _showDialog.Set();
            }
        }

        public static Dlg_WPF_ErrorPreview StartPreview()
        {
            Dlg_WPF_ErrorPreview wnd = null;
            var wndCreated = new ManualResetEventSlim(false);

            Thread newWindowThread = new Thread(new ThreadStart(() =>
            {
                wnd = new Dlg_WPF_ErrorPreview();

                wndCreated.Set();
                wnd._showDialog.Wait();
                if (!wnd._closed)
                {
                    wnd.ShowDialog();
                }
            }));

            newWindowThread.SetApartmentState(ApartmentState.STA);
            newWindowThread.Start();

            // Blocks the caller until the window thread has assigned wnd, so the reference
            // returned is the constructed window.
            wndCreated.Wait();

            return wnd;
        }

        public void AddError(Func<Tuple<string, List<Tuple<int, List<string>>>>> func)
        {
            if (!_showDialog.IsSet)
            {
                _showDialog.Set();
            }

            if (_closed)
            {
                // After the window has closed, the producer still runs, but its result is
                // discarded rather than posted.
                Task.Factory.StartNew(() => func());
                return;
            }

#pragma warning disable CS4014
            Task.Factory.StartNew(() =>
            {
                var context = func();
                var merged = MergeSameMessageSubtypes(context.Item2);

#pragma warning disable VSTHRD001
                // Items and the labels belong to the window thread, so the merged result is
                // applied there through BeginInvoke. Idle priority lets pending input and
                // rendering go first.
                Dispatcher.BeginInvoke(() => AddError(context.Item1, merged), DispatcherPriority.ApplicationIdle);
#pragma warning restore VSTHRD001
            });
        }

        /// <summary>
        /// Runs on the window thread. An existing entry with the same ID keeps its Index and has
        /// its details rebuilt in place. Otherwise a new entry is numbered from the current count,
        /// so the third new ID gets [3].
        /// </summary>
        private void AddError(string id, List<Tuple<List<int>, List<string>>> context)
        {
            var file = Items.FirstOrDefault(x => x.ID == id);
            bool isNew = file == null;

            if (isNew)
            {
                file = new Item() { ID = id, Index = $"[{Items.Count + 1}]" };
            }

            file.Details = new List<string>();
            foreach (var c in context)
            {
                // A subtype header line is added only when the group's first subtype is positive.
                // For subtypes [1, 2] it reads the translated prefix, a space, then 1, 2. A group
                // led by 0 adds only its messages.
                if (c.Item1.Count > 0 && c.Item1[0] > 0)
                {
                    var str = new StringBuilder();
                    str.Append(_tsSubtupe);
                    str.Append(' ');
                    str.Append(c.Item1[0]);
                    for (int i = 1; i < c.Item1.Count; i++)
                    {
                        str.Append(", ");
                        str.Append(c.Item1[i]);
                    }
                    file.Details.Add(str.ToString());
                }
                file.Details.AddRange(c.Item2);
            }

            var message = new StringBuilder();
            var richText = new StringBuilder();
            bool isRichText = false;
            foreach (var item in file.Details)
            {
                if (!isRichText)
                {
                    // A line opening with "{\rtf" starts rich text; it and the following lines go
                    // to RTF until one ends with ">}".
                    if (item.StartsWith("{\\rtf", StringComparison.Ordinal))
                    {
                        isRichText = true;
                        richText.Append(item);
                    }
                    else
                    {
                        message.AppendLine(item.Trim('\r', '\n'));
                    }
                }
                else
                {
                    // The line ending with >} is still appended to the rich text before the block
                    // ends. Lines after it go back to the plain message.
                    if (item.EndsWith(">}", StringComparison.Ordinal))
                    {
                        isRichText = false;
                    }

                    richText.Append(item);
                }
            }

            file.Errors = message.ToString();
            file.RTF = richText.ToString();

            if (isNew)
            {
                Items.Add(file);
                lErrorCount.Content = $"({Items.Count})";
            }
            else
            {
                file.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Groups subtypes whose message lists match. A group takes an item when both lists have
        /// the same count and every message in the group occurs in the item's list, in any order. A
        /// group started by subtype 0 takes no further items. For (1,[a,b]), (2,[b,a]), (0,[a]),
        /// (3,[a]) the result is ([1,2],[a,b]), ([0],[a]), ([3],[a]).
        /// </summary>
        private static List<Tuple<List<int>, List<string>>> MergeSameMessageSubtypes(List<Tuple<int, List<string>>> context)
        {
            List<Tuple<List<int>, List<string>>> ret = new List<Tuple<List<int>, List<string>>>();
            foreach (var item in context)
            {
                var sameGroup = ret.FirstOrDefault(x =>
                {
                    return x.Item1[0] != 0 && x.Item2.Count == item.Item2.Count && !x.Item2.Any(y => !item.Item2.Contains(y));
                });

                if (sameGroup == null) //create new group
                {
                    sameGroup = new Tuple<List<int>, List<string>>(new List<int>(), new List<string>(item.Item2));
                    ret.Add(sameGroup);
                }

                sameGroup.Item1.Add(item.Item1);
            }
            return ret;
        }

        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.FileName = "AttendDataErrors";
            saveFileDialog.DefaultExt = ".txt";

            if (saveFileDialog.ShowDialog() != true)
                return;

            // Each entry is written as its ID followed by its detail lines, indented by four
            // spaces, with a blank line between entries.
            using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
            {
                foreach (var item in Items)
                {
                    sw.WriteLine(item.ID);

                    foreach (var i in item.Details)
                    {
                        sw.Write("    ");
                        sw.WriteLine(i.Trim('\r', '\n'));
                    }
                    sw.WriteLine();
                }
            }
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(_msgStop, "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                StopExecuteCalled = true;
                btnStop.IsEnabled = false;
            }
        }

        private void RichTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var richTextBox = sender as RichTextBox;
            if (richTextBox == null || richTextBox.Tag == null)
            {
                return;
            }

            // Tag carries the item whose RTF is loaded. Clearing it makes a later Loaded event on
            // the same box return at once instead of loading the text again.
            var input = ((Item)richTextBox.Tag).RTF;
            richTextBox.Tag = null;

            if (string.IsNullOrEmpty(input))
            {
                richTextBox.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            // A wide page width keeps long rich-text lines from wrapping at the box's width.
            richTextBox.Document.PageWidth = 2000;
            using (MemoryStream stream = new MemoryStream(Encoding.Default.GetBytes(input)))
            {
                // The RTF string is turned into bytes with the system default code page and loaded
                // as RTF into the selection of the empty document.
                richTextBox.Selection.Load(stream, System.Windows.DataFormats.Rtf);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // From here on, AddError only runs producers and drops their results.
            _closed = true;
        }
    }
}
