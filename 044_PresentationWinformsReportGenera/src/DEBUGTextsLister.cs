/*
 * A debug window that loads the stored language texts in the background and sorts each one into
 * Supervisor, Report Generator, TextControl or RTF. It shows them in a grouped, checkable list
 * with one "X" column per language found. The constructor starts createData, and its worker fills
 * _textItems and _items off the UI thread. The completion handler then adds the language columns
 * and calls updateData, which copies the matching subset of _items into lvMain. Selecting a single
 * non-RG row previews its RTF in any of its languages. Checked rows can be deleted from storage by
 * a second worker, or their codes saved to or loaded from a text file to preset the checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Kernel.dotnet;

using Kernel.dotnet.ReportGenerator;

using Timer = System.Threading.Timer;

namespace Presentation.Winforms.ReportGenerator
{

  public class DEBUGTextsLister : Form
  {

    /// <summary>
    /// One stored text with the code and description it was listed under and the flags set while it
    /// was analysed. Text maps each language found to its RTF, or to an empty string for Report
    /// Generator texts, where only the language is recorded.
    /// </summary>
    public class TextItem
    {

      public string Code = string.Empty;

      public string Description = string.Empty;

      public bool IsRG = false;

      public bool IsSupervisor = false;

      public bool HasTXTTags = false;

      /// <summary>
      /// Its keys decide which language cells get an "X", and their enumeration order is also the
      /// order used by the preview language combobox.
      /// </summary>
      public Dictionary<eLanguageCode, string> Text = new Dictionary<eLanguageCode, string>();

    }

    private IContainer components;

    private Button btnOK;

    private Button btnDelete;

    private ListView lvMain;

    private TextBox tbSearch;

    private Button btnApply;

    private CheckBox cbRGFilter;

    private CheckBox cbTXTFilter;

    private CheckBox cbRTFFilter;

    private CheckBox cbSupervisorFilter;

    private SplitContainer scMain;

    private RichTextBox rtbPreview;

    private ComboBox cbPreviewLanguage;

    private Panel pProgress;
    private ProgressBar pbProgress;

    private Label lProgress;

    private Button btnImport;

    private Button btnExport;

    /// <summary>
    /// A row whose flags are all false stays in the RTF group, because setGroup assigns that group
    /// first.
    /// </summary>
    private ListViewGroup _groupRG = new ListViewGroup("Report Generator");

    private ListViewGroup _groupRTF = new ListViewGroup("RTF");

    private ListViewGroup _groupTXT = new ListViewGroup("TextControl");

    private ListViewGroup _groupSupervisor = new ListViewGroup("Supervisor");

    /// <summary>
    /// The master row list, built once by the load worker and shrunk by deletions; lvMain only ever
    /// shows the subset that updateData lets through.
    /// </summary>
    private List<ListViewItem> _items = new List<ListViewItem>();

    private List<TextItem> _textItems = new List<TextItem>();

    /// <summary>
    /// The order in which groups are added here sets their display order. Code and Description must
    /// be columns 0 and 1, because the language columns are appended after loading from index 2 on.
    /// </summary>
    public DEBUGTextsLister()
    {
      this.InitializeComponent();
      this.lvMain.Groups.Add(this._groupSupervisor);
      this.lvMain.Groups.Add(this._groupRG);
      this.lvMain.Groups.Add(this._groupTXT);
      this.lvMain.Groups.Add(this._groupRTF);
      this.lvMain.Columns.Add("Code");
      this.lvMain.Columns.Add("Description");
      this.createData();
    }

    /// <summary>
    /// Apply and Delete stay disabled until loading completes, so updateData cannot run on a
    /// half-built _items. The worker passes itself as the argument so DoWork can report progress.
    /// </summary>
    private void createData()
    {
      BackgroundWorker bw = new BackgroundWorker();
      bw.DoWork += this.bwCreateDataDoWork;
      bw.ProgressChanged += this.bwCreateDataProgressCanged;
      bw.RunWorkerCompleted += this.bwCreateDataRunWorkerCompleted;
      bw.WorkerReportsProgress = true;
      this.pProgress.Visible = true;
      this.lProgress.Text = "Fetching language texts..";
      this.pbProgress.Value = 0;
      this.btnApply.Enabled = false;
      this.btnDelete.Enabled = false;
      bw.RunWorkerAsync(bw);
    }

    private void bwCreateDataRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The result lists the languages in the order they were first found, which is the order in
      // which DoWork numbered them from column 2. Appending the columns in this same order keeps
      // each header above its "X" cells.
      List<eLanguageCode> codes = e.Result as List<eLanguageCode>;
      this.lProgress.Text = "Adding items into the list..";
      foreach (eLanguageCode code in codes)
      {
        this.lvMain.Columns.Add(code.ToString());
      }
      this.updateData(true);
      this.pProgress.Visible = false;
      this.btnApply.Enabled = true;
      this.btnDelete.Enabled = true;
    }

    private void bwCreateDataProgressCanged(
      object sender,
      ProgressChangedEventArgs e)
    {
      this.pbProgress.Value = e.ProgressPercentage;
      this.lProgress.Text = e.UserState as string;
    }

    private void bwCreateDataDoWork(object sender, DoWorkEventArgs e)
    {

      var allTexts = HN_PermanentDataId.GetAllObjectsByType(ePermanentData.LanguageText);
      Dictionary<eLanguageCode, int> languageIds = new Dictionary<eLanguageCode, int>();
      List<eLanguageCode> codes = new List<eLanguageCode>();

      BackgroundWorker bw = e.Argument as BackgroundWorker;
      int total = allTexts.Count;
      int k = 1;
      // The pattern is read from the REPORT/TextListerRegex setting, falling back to the default
      // shown. Any match in a non-RG text's RTF marks it as TextControl.
      var regex = new System.Text.RegularExpressions.Regex(
        HN_ConfigurationFile.GetINIString("REPORT", "TextListerRegex", "outn|defvar")
        , System.Text.RegularExpressions.RegexOptions.Multiline);
      foreach (var t in allTexts)
      {
        TextItem item = new TextItem();
        var text = HP_FormLanguageTextPtr.Get(t.Item1);
        item.Code = t.Item1;
        item.Description = t.Item2;
        
        // When no text object is returned, the item is still listed, with no flags and no
        // languages.
        if (text != null)
        {
          item.IsSupervisor = t.Item1.StartsWith("K/");
          item.IsRG = text.IsWYSIWYG();

          var txtText = text.GetLanguageText();
          if (item.IsRG)
          {

            M_Error error = new M_Error();
            // For Report Generator texts the languages come from the parsed text structure, and no
            // RTF is kept, which is why the preview skips them.
            Kernel.dotnet.ReportGenerator.TextStructure ts = new Kernel.dotnet.ReportGenerator.TextStructure(txtText.GetWYSIWYGData().GetReportText(), txtText.GetWYSIWYGData().GetGlobalData(), txtText.GetWYSIWYGData().GetReportData(), error);
            foreach (var language in ts.AvailableTranslations)
            {
              if (!codes.Contains(language))
                codes.Add(language);

              item.Text.Add(language, string.Empty);
            }
          }
          else
          {
            // Every enum value is tried, and languages with no RTF are skipped, so only the
            // languages present become keys and columns.
            foreach (eLanguageCode language in Enum.GetValues(typeof(eLanguageCode)))
            {

              var rtfText = txtText.GetRTFText((int)language);
              if (string.IsNullOrEmpty(rtfText))
                continue;

              if (!codes.Contains(language))
                codes.Add(language);
              item.HasTXTTags = item.HasTXTTags || regex.IsMatch(rtfText);

              item.Text.Add(language, rtfText);
            }
          }

          // The text object is released once its data has been copied into the item.
          text.Release();
        }
        _textItems.Add(item);

        // Percent is k*100/total, for example item 50 of 200 gives 25. With no texts the loop
        // never runs, so total is never used as a divisor.
        bw.ReportProgress((k * 100 / total), string.Format("Analysing language texts: {0} / {1} done..", k, total));
        System.Threading.Thread.Sleep(2);
        k++;
      }

      foreach (eLanguageCode code in codes)
      {
        // The column index is assigned in discovery order: the first language found gets 2, the
        // second 3, and so on.
        languageIds.Add(code, 2 + languageIds.Count);
      }

      foreach (TextItem item in _textItems)
      {
        // Cells for languages the item lacks stay null and show as empty.
        string[] texts = new string[2 + codes.Count];
        texts[0] = item.Code;
        texts[1] = item.Description;
        foreach (var kv in item.Text)
        {
          texts[languageIds[kv.Key]] = "X";
        }
        ListViewItem li = new ListViewItem(texts);
        li.Tag = item;
        this._items.Add(li);
      }

      Thread.Sleep(100);

      e.Result = codes;
    }

    /// <summary>
    /// Group precedence is Supervisor, then Report Generator, then TextControl, with RTF as the
    /// fallback.
    /// </summary>
    private void setGroup(ListViewItem lvi)
    {
      TextItem item = lvi.Tag as TextItem;
      lvi.Group = this._groupRTF;
      if (item.IsSupervisor)
      {
        lvi.Group = this._groupSupervisor;
        return;
      }
      if (item.IsRG)
      {
        lvi.Group = this._groupRG;
        return;
      }
      if (item.HasTXTTags)
        lvi.Group = this._groupTXT;
    }

    private void updateData(
      bool resetCheckState,
      string search = null,
      bool showRG = true,
      bool showRTF = true,
      bool showTXT = true,
      bool showSupervisor = true,
      string[] preSelection = null)
    {
      Regex regex;
      try
      {
        // An empty search becomes ".*", and an invalid pattern shows a warning and leaves the list
        // as it was.
        regex = new Regex(string.IsNullOrEmpty(search) ? ".*" : search);
      }
      catch (ArgumentException ex)
      {
        MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      this.lvMain.SuspendLayout();
      this.lvMain.Items.Clear();
      foreach (ListViewItem item in this._items)
      {
        if (resetCheckState == true)
        {
          TextItem ti = item.Tag as TextItem;
          // Each caller shown passes true, so every refresh unchecks all rows except the codes
          // listed in preSelection.
          item.Checked = preSelection != null && preSelection.Contains(ti.Code);
        }
        // Only the Code column is searched, and IsMatch is unanchored, so "ABC" also matches
        // "X/ABC1".
        if (string.IsNullOrEmpty(search) || regex.IsMatch(item.SubItems[0].Text))
        {
          this.setGroup(item);
          // A row is added only if the filter checkbox for its group is on.
          if ((item.Group != this._groupRG || showRG) && ((item.Group != this._groupTXT) || showTXT) && ((item.Group != this._groupRTF) || showRTF) && ((item.Group != this._groupSupervisor) || showSupervisor))
          {
            // LAME: Color rows..
            item.BackColor = Color.Transparent;
            this.lvMain.Items.Add(item);
          }
        }
      }

      // Rows are striped within each group: the second, fourth and later even-positioned rows turn
      // gray. Resetting to Transparent before adding clears stripes left by an earlier pass.
      foreach (ListViewGroup group in this.lvMain.Groups)
      {
        int i = 0;
        foreach (ListViewItem item in group.Items)
        {
          if (i++ % 2 != 0)
            item.BackColor = Color.FromArgb(240, 240, 240);
        }
      }
      this.updateColumnsSize();
      this.lvMain.ResumeLayout();
    }

    /// <summary>
    /// Column 0 fits its content and the language columns fit their headers. Column 1 is skipped in
    /// the loop, and setting its width to -2 has the ListView size it to its heading.
    /// </summary>
    private void updateColumnsSize()
    {
      for (int i = 0; i < this.lvMain.Columns.Count; i++)
      {
        if (i == 0)
          this.lvMain.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
        else if (i > 1)
          this.lvMain.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
      }
      this.lvMain.Columns[1].Width = -2;
    }

    private void evResize(object sender, EventArgs e)
    {
      this.updateColumnsSize();
    }

    private void evKeyUpFilterSearch(object sender, KeyEventArgs e)
    {
      // Only the Enter key applies the search, with the same effect as Apply.
      if (e.KeyCode != Keys.Return)
        return;
      this.updateData(true, this.tbSearch.Text, this.cbRGFilter.Checked, this.cbRTFFilter.Checked, this.cbTXTFilter.Checked, this.cbSupervisorFilter.Checked);
    }

    private void evApplyFilter(object sender, EventArgs e)
    {
      this.updateData(true, this.tbSearch.Text, this.cbRGFilter.Checked, this.cbRTFFilter.Checked, this.cbTXTFilter.Checked, this.cbSupervisorFilter.Checked);
    }

    /// <summary>
    /// The preview works only when exactly one non-RG row is selected. Setting SelectedIndex to 0
    /// raises evLanguageChanged, which fills the preview box.
    /// </summary>
    private void evSelectionChange(object sender, EventArgs e)
    {
      this.rtbPreview.Clear();
      this.cbPreviewLanguage.Items.Clear();
      if (this.lvMain.SelectedItems.Count == 0 || this.lvMain.SelectedItems.Count > 1)
        return;
      ListViewItem lvi = this.lvMain.SelectedItems[0];
      TextItem item = lvi.Tag as TextItem;
      if (item == null || item.IsRG)
        return;
      foreach (var kv in item.Text)
      {
        this.cbPreviewLanguage.Items.Add(kv.Key);
      }
      if (this.cbPreviewLanguage.Items.Count <= 0)
        return;
      this.cbPreviewLanguage.SelectedIndex = 0;
    }

    private void evLanguageChanged(object sender, EventArgs e)
    {
      this.rtbPreview.Clear();
      if (this.lvMain.SelectedItems.Count == 0 || this.lvMain.SelectedItems.Count > 1 || this.cbPreviewLanguage.Items.Count == 0 || this.cbPreviewLanguage.SelectedIndex == -1)
        return;
      ListViewItem lvi = this.lvMain.SelectedItems[0];
      TextItem item = lvi.Tag as TextItem;
      if (item == null || item.IsRG)
        return;
      // The combobox index maps onto Text by position, which works because the combobox items were
      // added from the same dictionary in its enumeration order.
      this.rtbPreview.Rtf = item.Text.ElementAt(this.cbPreviewLanguage.SelectedIndex).Value;
    }

    private void evClickDelete(object sender, EventArgs e)
    {
      this.deleteData();
    }

    private void deleteData()
    {
      var bw = new BackgroundWorker();
      bw.DoWork += this.bwDeleteDataDoWork;
      bw.ProgressChanged += this.bwDeleteDataProgressCanged;
      bw.RunWorkerCompleted += this.bwDeleteDataRunWorkerCompleted;
      bw.WorkerReportsProgress = true;
      this.pProgress.Visible = true;
      this.lProgress.Text = "Fetching items to delete..";
      this.pbProgress.Value = 0;
      this.btnApply.Enabled = false;
      this.btnDelete.Enabled = false;
      this.lvMain.Enabled = false;
      // The checked rows are taken from _items on the UI thread, so rows hidden by the current
      // filter are deleted too. The list is disabled so the selection cannot change during the
      // run.
      bw.RunWorkerAsync(new Tuple<BackgroundWorker, List<ListViewItem>>(bw, this._items.Where((lvi) => lvi.Checked).ToList<ListViewItem>()));
    }

    private void bwDeleteDataRunWorkerCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      this.lProgress.Text = "Refreshing items..";
      // The list is rebuilt from what remains in _items, which clears every check, and only then
      // is any worker error shown.
      this.updateData(true);
      this.pProgress.Visible = false;
      this.btnApply.Enabled = true;
      this.btnDelete.Enabled = true;
      this.lvMain.Enabled = true;
      if (e.Error != null)
        MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void bwDeleteDataProgressCanged(
      object sender,
      ProgressChangedEventArgs e)
    {
      this.pbProgress.Value = e.ProgressPercentage;
      this.lProgress.Text = (e.UserState as string);
    }

    private void bwDeleteDataDoWork(object sender, DoWorkEventArgs e)
    {
      var args = e.Argument as Tuple<BackgroundWorker, List<ListViewItem>>;
      BackgroundWorker bw = args.Item1;
      List<ListViewItem> selection = args.Item2;
      int itemCount = selection.Count;
      // Each code is deleted from storage before its row leaves _items, and progress is
      // (i+1)*100/count: with 3 items it reports 33, 66 and then 100.
      for (int i = 0; i < selection.Count; i++)
      {
        TextItem item = selection[i].Tag as TextItem;
        HN_PermanentDataId.DeletePermanentData(item.Code, ePermanentData.LanguageText);
        this._items.Remove(selection[i]);
        bw.ReportProgress((i + 1) * 100 / itemCount, string.Format("Deleting item n°{0} / {1}: {2}", i + 1, itemCount, item.Code));
        Thread.Sleep(2);
      }
    }

    /// <summary>
    /// The file is read as one code per line. The search and every filter are reset, so all rows
    /// are shown and only the listed codes end up checked.
    /// </summary>
    private void evImport(object sender, EventArgs e)
    {
      OpenFileDialog fbd = new OpenFileDialog();
      fbd.Filter = "Text Files|*.txt";
      fbd.FileName = "selection.txt";
      if (fbd.ShowDialog() != DialogResult.OK)
        return;

      var pre = System.IO.File.ReadAllLines(fbd.FileName);

      this.tbSearch.Text = string.Empty;
      this.cbRGFilter.Checked = true;
      this.cbRTFFilter.Checked = true;
      this.cbSupervisorFilter.Checked = true;
      this.cbTXTFilter.Checked = true;

      this.updateData(true, null, true, true, true, true, pre);

    }

    /// <summary>
    /// Writes, one per line, the code of every checked row in _items, including rows hidden by the
    /// filter, in the format evImport reads back.
    /// </summary>
    private void evExport(object sender, EventArgs e)
    {
      SaveFileDialog fbd = new SaveFileDialog();
      fbd.Filter = "Text Files|*.txt";
      fbd.FileName = "selection.txt";
      if (fbd.ShowDialog() != DialogResult.OK)
        return;

      var checkedItem = this._items.Where(lvi => lvi.Checked);
      int c = checkedItem.Count();
      string[] res = new string[c];
      int i = 0;
      foreach (var lvi in checkedItem)
        res[i++] = ((TextItem)lvi.Tag).Code;

      System.IO.File.WriteAllLines(fbd.FileName, res);

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// btnOK has DialogResult.Cancel and is also the CancelButton, so both clicking OK and pressing
    /// Esc close the form.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnOK = new Button();
      this.btnDelete = new Button();
      this.lvMain = new ListView();
      this.tbSearch = new TextBox();
      this.btnApply = new Button();
      this.cbRGFilter = new CheckBox();
      this.cbTXTFilter = new CheckBox();
      this.cbRTFFilter = new CheckBox();
      this.cbSupervisorFilter = new CheckBox();
      this.scMain = new SplitContainer();
      this.cbPreviewLanguage = new ComboBox();
      this.rtbPreview = new RichTextBox();
      this.pProgress = new Panel();
      this.lProgress = new Label();
      this.pbProgress = new ProgressBar();
      this.btnImport = new Button();
      this.btnExport = new Button();
      ((ISupportInitialize)this.scMain).BeginInit();
      this.scMain.Panel1.SuspendLayout();
      this.scMain.Panel2.SuspendLayout();
      this.scMain.SuspendLayout();
      this.pProgress.SuspendLayout();
      this.SuspendLayout();
      // btnOK
      this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnOK.DialogResult = DialogResult.Cancel;
      this.btnOK.Location = new Point(697, 526);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // btnDelete
      this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnDelete.Location = new Point(697, 497);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new Size(75, 23);
      this.btnDelete.TabIndex = 1;
      this.btnDelete.Text = "Delete";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += this.evClickDelete;
      // lvMain
      this.lvMain.CheckBoxes = true;
      this.lvMain.Dock = DockStyle.Fill;
      this.lvMain.FullRowSelect = true;
      this.lvMain.Location = new Point(0, 0);
      this.lvMain.Name = "lvMain";
      this.lvMain.Size = new Size(760, 266);
      this.lvMain.TabIndex = 2;
      this.lvMain.UseCompatibleStateImageBehavior = false;
      this.lvMain.View = View.Details;
      this.lvMain.SelectedIndexChanged += this.evSelectionChange;
      // tbSearch
      this.tbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.tbSearch.Location = new Point(12, 12);
      this.tbSearch.Name = "tbSearch";
      this.tbSearch.Size = new Size(679, 20);
      this.tbSearch.TabIndex = 3;
      this.tbSearch.KeyUp += this.evKeyUpFilterSearch;
      // btnApply
      this.btnApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnApply.Location = new Point(697, 10);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new Size(75, 23);
      this.btnApply.TabIndex = 4;
      this.btnApply.Text = "Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += this.evApplyFilter;
      // cbRGFilter
      this.cbRGFilter.AutoSize = true;
      this.cbRGFilter.Checked = true;
      this.cbRGFilter.CheckState = CheckState.Checked;
      this.cbRGFilter.Location = new Point(12, 38);
      this.cbRGFilter.Name = "cbRGFilter";
      this.cbRGFilter.Size = new Size(108, 17);
      this.cbRGFilter.TabIndex = 5;
      this.cbRGFilter.Text = "Report Generator";
      this.cbRGFilter.UseVisualStyleBackColor = true;
      // cbTXTFilter
      this.cbTXTFilter.AutoSize = true;
      this.cbTXTFilter.Checked = true;
      this.cbTXTFilter.CheckState = CheckState.Checked;
      this.cbTXTFilter.Location = new Point(126, 38);
      this.cbTXTFilter.Name = "cbTXTFilter";
      this.cbTXTFilter.Size = new Size(80, 17);
      this.cbTXTFilter.TabIndex = 6;
      this.cbTXTFilter.Text = "TextControl";
      this.cbTXTFilter.UseVisualStyleBackColor = true;
      // cbRTFFilter
      this.cbRTFFilter.AutoSize = true;
      this.cbRTFFilter.Checked = true;
      this.cbRTFFilter.CheckState = CheckState.Checked;
      this.cbRTFFilter.Location = new Point(212, 38);
      this.cbRTFFilter.Name = "cbRTFFilter";
      this.cbRTFFilter.Size = new Size(47, 17);
      this.cbRTFFilter.TabIndex = 7;
      this.cbRTFFilter.Text = "RTF";
      this.cbRTFFilter.UseVisualStyleBackColor = true;
      // cbSupervisorFilter
      this.cbSupervisorFilter.AutoSize = true;
      this.cbSupervisorFilter.Checked = true;
      this.cbSupervisorFilter.CheckState = CheckState.Checked;
      this.cbSupervisorFilter.Location = new Point(265, 38);
      this.cbSupervisorFilter.Name = "cbSupervisorFilter";
      this.cbSupervisorFilter.Size = new Size(76, 17);
      this.cbSupervisorFilter.TabIndex = 8;
      this.cbSupervisorFilter.Text = "Supervisor";
      this.cbSupervisorFilter.UseVisualStyleBackColor = true;
      // scMain
      this.scMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.scMain.Location = new Point(12, 61);
      this.scMain.Name = "scMain";
      this.scMain.Orientation = Orientation.Horizontal;
      this.scMain.Panel1.Controls.Add(this.lvMain);
      this.scMain.Panel2.Controls.Add(this.cbPreviewLanguage);
      this.scMain.Panel2.Controls.Add(this.rtbPreview);
      this.scMain.Size = new Size(760, 430);
      this.scMain.SplitterDistance = 266;
      this.scMain.TabIndex = 9;
      // cbPreviewLanguage
      this.cbPreviewLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.cbPreviewLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbPreviewLanguage.FormattingEnabled = true;
      this.cbPreviewLanguage.Location = new Point(3, 136);
      this.cbPreviewLanguage.Name = "cbPreviewLanguage";
      this.cbPreviewLanguage.Size = new Size(754, 21);
      this.cbPreviewLanguage.TabIndex = 1;
      this.cbPreviewLanguage.SelectedIndexChanged += this.evLanguageChanged;
      // rtbPreview
      this.rtbPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.rtbPreview.Location = new Point(0, 0);
      this.rtbPreview.Name = "rtbPreview";
      this.rtbPreview.Size = new Size(760, 130);
      this.rtbPreview.TabIndex = 0;
      this.rtbPreview.Text = "";
      // pProgress
      this.pProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.pProgress.Controls.Add(this.lProgress);
      this.pProgress.Controls.Add(this.pbProgress);
      this.pProgress.Location = new Point(12, 497);
      this.pProgress.Name = "pProgress";
      this.pProgress.Size = new Size(679, 52);
      this.pProgress.TabIndex = 10;
      this.pProgress.Visible = false;
      // lProgress
      this.lProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lProgress.BackColor = Color.Transparent;
      this.lProgress.Location = new Point(3, 0);
      this.lProgress.Name = "lProgress";
      this.lProgress.Size = new Size(673, 23);
      this.lProgress.TabIndex = 1;
      this.lProgress.Text = "@%";
      this.lProgress.TextAlign = ContentAlignment.MiddleLeft;
      // pbProgress
      this.pbProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.pbProgress.Location = new Point(0, 26);
      this.pbProgress.MarqueeAnimationSpeed = 0;
      this.pbProgress.Name = "pbProgress";
      this.pbProgress.Size = new Size(676, 23);
      this.pbProgress.Style = ProgressBarStyle.Continuous;
      this.pbProgress.TabIndex = 0;
      // btnImport
      this.btnImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnImport.Location = new Point(749, 34);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new Size(23, 23);
      this.btnImport.TabIndex = 11;
      this.btnImport.Text = "I";
      this.btnImport.UseVisualStyleBackColor = true;
      this.btnImport.Click += this.evImport;
      // btnExport
      this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnExport.Location = new Point(720, 34);
      this.btnExport.Name = "btnExport";
      this.btnExport.Size = new Size(23, 23);
      this.btnExport.TabIndex = 12;
      this.btnExport.Text = "E";
      this.btnExport.UseVisualStyleBackColor = true;
      this.btnExport.Click += this.evExport;
      // DEBUGTextsLister
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnOK;
      this.ClientSize = new Size(784, 561);
      this.Controls.Add(this.btnExport);
      this.Controls.Add(this.btnImport);
      this.Controls.Add(this.pProgress);
      this.Controls.Add(this.scMain);
      this.Controls.Add(this.cbSupervisorFilter);
      this.Controls.Add(this.cbRTFFilter);
      this.Controls.Add(this.cbTXTFilter);
      this.Controls.Add(this.cbRGFilter);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.tbSearch);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnOK);
      this.Name = "DEBUGReportsDeleter";
      this.Text = "DEBUGReportsDeleter";
      this.Resize += this.evResize;
      this.scMain.Panel1.ResumeLayout(false);
      this.scMain.Panel2.ResumeLayout(false);
      ((ISupportInitialize)this.scMain).EndInit();
      this.scMain.ResumeLayout(false);
      this.pProgress.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
