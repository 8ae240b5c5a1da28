/*
 * Shows a modal dialog that creates or edits the hypertext link at the current position of a TX
 * Text Control editor. The static ShowDialog builds the form, copies the owner's layout direction
 * and icon, and stores the owner for localized text before showing it. On load, an existing link
 * fills the two text fields. OK checks that the target is an absolute URI and stores a file target
 * inside the working directory relative to that directory. It then writes the text, the target and
 * a name whose suffix after '%' marks a file (0) or a web link (1), and the load step reads that
 * suffix back to decide whether to rebuild a full file path.
 */
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator;

public class HyperlinkForm : Form
{
    /// <summary>
    /// Private so that callers go through the static ShowDialog, which assigns MainWindow before
    /// anything reads Loc.
    /// </summary>
    private HyperlinkForm(TXTextControl.TextControl textControl)
    {
        _textControl = textControl;
        InitializeComponent();
    }
    
    internal Label _linkTextLabel;
    
    internal TextBox _linkTargetTextBox;
    
    internal Button _chooseFileButton;
    
    internal Label _linksTargetLabel;
    
    internal TextBox _linkedTextTextBox;
    
    internal Button _cancelButton;
    
    internal Button _okButton;
    
    private FlowLayoutPanel _buttonsPanel;
    /// <summary>
    /// Editor whose HypertextLinks collection is read on load and written on OK.
    /// </summary>
    private TXTextControl.TextControl _textControl {get; set;}
    
    private System.ComponentModel.Container _components;

    /// <summary>
    /// Assigned by ShowDialog before Translate or any handler runs; its Loc supplies every
    /// localized string in this form.
    /// </summary>
    private MainForm MainWindow { get; set; } = null!;

    public static DialogResult ShowDialog(TXTextControl.TextControl textControl, MainForm owner)
    {
        var _linkForm = new HyperlinkForm(textControl);
        _linkForm.RightToLeft = owner.RightToLeft;
        _linkForm.Icon = owner.Icon;
        _linkForm.MainWindow = owner;
        // Must follow the MainWindow assignment, since Translate reads MainWindow.Loc.
        _linkForm.Translate();
        return _linkForm.ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (_components != null))
        {
            _components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(HyperlinkForm));
        _chooseFileButton = new System.Windows.Forms.Button();
        _linkTargetTextBox = new System.Windows.Forms.TextBox();
        _linksTargetLabel = new System.Windows.Forms.Label();
        _linkedTextTextBox = new System.Windows.Forms.TextBox();
        _linkTextLabel = new System.Windows.Forms.Label();
        _cancelButton = new System.Windows.Forms.Button();
        _okButton = new System.Windows.Forms.Button();
        _buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
        _buttonsPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _chooseFileButton
        // 
        _chooseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        _chooseFileButton.Location = new System.Drawing.Point(498, 66);
        _chooseFileButton.Name = "_chooseFileButton";
        _chooseFileButton.Size = new System.Drawing.Size(24, 24);
        _chooseFileButton.TabIndex = 3;
        _chooseFileButton.Text = "...";
        _chooseFileButton.Click += new System.EventHandler(OnChooseFileButtonClick);
        // 
        // _linkTargetTextBox
        // 
        _linkTargetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
        _linkTargetTextBox.Location = new System.Drawing.Point(12, 69);
        _linkTargetTextBox.Name = "_linkTargetTextBox";
        _linkTargetTextBox.Size = new System.Drawing.Size(480, 20);
        _linkTargetTextBox.TabIndex = 2;
        _linkTargetTextBox.TextChanged += new System.EventHandler(OnRequiredFieldsTextChanged);
        // 
        // _linksTargetLabel
        // 
        _linksTargetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
        _linksTargetLabel.Location = new System.Drawing.Point(12, 50);
        _linksTargetLabel.Name = "_linksTargetLabel";
        _linksTargetLabel.Size = new System.Drawing.Size(510, 16);
        _linksTargetLabel.TabIndex = 7;
        _linksTargetLabel.Text = "__Link to page location or local file:";
        // 
        // _linkedTextTextBox
        // 
        _linkedTextTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
        _linkedTextTextBox.Location = new System.Drawing.Point(12, 27);
        _linkedTextTextBox.Name = "_linkedTextTextBox";
        _linkedTextTextBox.Size = new System.Drawing.Size(510, 20);
        _linkedTextTextBox.TabIndex = 1;
        _linkedTextTextBox.TextChanged += new System.EventHandler(OnRequiredFieldsTextChanged);
        // 
        // _linkTextLabel
        // 
        _linkTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
        _linkTextLabel.Location = new System.Drawing.Point(12, 8);
        _linkTextLabel.Name = "_linkTextLabel";
        _linkTextLabel.Size = new System.Drawing.Size(510, 16);
        _linkTextLabel.TabIndex = 99;
        _linkTextLabel.Text = "__Linked text:";
        // 
        // _cancelButton
        // 
        _cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        _cancelButton.Location = new System.Drawing.Point(441, 8);
        _cancelButton.Name = "_cancelButton";
        _cancelButton.Size = new System.Drawing.Size(80, 24);
        _cancelButton.TabIndex = 0;
        _cancelButton.TabStop = false;
        _cancelButton.Text = "__Cancel";
        // 
        // _okButton
        // 
        _okButton.Location = new System.Drawing.Point(355, 8);
        _okButton.Name = "_okButton";
        _okButton.Size = new System.Drawing.Size(80, 24);
        _okButton.TabIndex = 5;
        _okButton.Text = "__Ok";
        _okButton.Click += new System.EventHandler(OnOkButtonClick);
        // 
        // _buttonsPanel
        // 
        _buttonsPanel.BackColor = System.Drawing.SystemColors.Control;
        _buttonsPanel.Controls.Add(_cancelButton);
        _buttonsPanel.Controls.Add(_okButton);
        _buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        _buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        _buttonsPanel.Location = new System.Drawing.Point(0, 99);
        _buttonsPanel.Name = "_buttonsPanel";
        _buttonsPanel.Padding = new System.Windows.Forms.Padding(0, 5, 10, 0);
        _buttonsPanel.Size = new System.Drawing.Size(534, 42);
        _buttonsPanel.TabIndex = 100;
        // 
        // HyperlinkForm
        // 
        AcceptButton = _okButton;
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        BackColor = System.Drawing.SystemColors.Window;
        CancelButton = _cancelButton;
        ClientSize = new System.Drawing.Size(534, 141);
        Controls.Add(_buttonsPanel);
        Controls.Add(_linkedTextTextBox);
        Controls.Add(_chooseFileButton);
        Controls.Add(_linkTextLabel);
        Controls.Add(_linkTargetTextBox);
        Controls.Add(_linksTargetLabel);
        Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new System.Drawing.Size(550, 180);
        Name = "HyperlinkForm";
        RightToLeftLayout = true;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Hyperlinks";
        Load += new System.EventHandler(OnHyperlinkFormLoad);
        _buttonsPanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private void OnOkButtonClick(object sender, System.EventArgs e)
    {
        // check if the target is an absolute uri
        // Relative input is rejected here because only an absolute URI can be classified as a file
        // or a web address below.
        if (!System.Uri.TryCreate(_linkTargetTextBox.Text, System.UriKind.RelativeOrAbsolute, out System.Uri linkUri)
            || !linkUri.IsAbsoluteUri)
        {
            System.Windows.Forms.MessageBox.Show(this.MainWindow.Loc.Translate(409,
                "__Only absolute file paths and links are supported"));
            return;
        }
        TXTextControl.HypertextLink existingLink = null;
        try
        {
            // A null result is treated as no link, so a new one is added below; an exception shows
            // its message and leaves the dialog open.
            existingLink = _textControl.HypertextLinks.GetItem();
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        string path = linkUri.OriginalString;
        if (linkUri.IsFile)
        {
            // Example: with working directory C:\Work, C:\Work\docs\a.pdf is stored as
            // \docs\a.pdf, which GetFilePath later turns back into the full path; the prefix test
            // ignores case.
            if (path.StartsWith(System.Environment.CurrentDirectory, System.StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(System.Environment.CurrentDirectory.Length);
            }
        }
        if (existingLink == null)
        {
            existingLink = new TXTextControl.HypertextLink(_linkedTextTextBox.Text, path);
            _textControl.HypertextLinks.Add(existingLink);
        }
        else
        {
            existingLink.Text = _linkedTextTextBox.Text;
            existingLink.Target = path;
        }
        // now, as we got one, we need to set a shortcut to browse to according 
        // wanted file
        if (linkUri.IsFile)
        {
            // Gives Hyperlink%0; OnHyperlinkFormLoad splits on '%' and reads the second part, so
            // the name must keep exactly one '%'.
            existingLink.Name = string.Format("{0}{1}0", "Hyperlink", "%");
        }
        else
        {
            existingLink.Name = string.Format("{0}{1}1", "Hyperlink", "%");
        }
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();

    }

    private void OnChooseFileButtonClick(object sender, System.EventArgs e)
    {
        var scanForFileDialog = new OpenFileDialog();
        scanForFileDialog.CheckPathExists = true;
        scanForFileDialog.RestoreDirectory = true;
        // A chosen file fills the target box only when its name contains the working directory,
        // with case mattering; otherwise a localized message shows that directory and the box
        // keeps its text.
        if (scanForFileDialog.ShowDialog() == DialogResult.OK)
        {
            // Check if the user has selected a file in valid location
            if (!scanForFileDialog.FileName.Contains(System.Environment.CurrentDirectory))
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format(this.MainWindow.Loc.Localization.Translate(410,
                        "File must be located in current folder or its " + "subfolders: {0}",
                        System.Environment.CurrentDirectory))
                );
                return;
            }
            _linkTargetTextBox.Text = scanForFileDialog.FileName;
        }
    }

    private void OnRequiredFieldsTextChanged(object sender, System.EventArgs e)
    {
        // OK stays disabled until both fields are non-empty; whitespace alone counts as content.
        _okButton.Enabled = ((_linkedTextTextBox.Text != string.Empty) && (_linkTargetTextBox.Text != string.Empty));
    }

    private void OnHyperlinkFormLoad(object sender, System.EventArgs e)
    {
        // if the _textControls contains a HypertextLink, then we should fill the
        // fields with it.
        TXTextControl.HypertextLink existingLink = null;
        try
        {
            // Any exception is swallowed, so a failed lookup opens the dialog with empty fields.
            existingLink = _textControl.HypertextLinks.GetItem();
        }
        catch
        {
        }
        if (existingLink != null)
        {
            // determine wheter it is a web or a file based url
            var splitname = existingLink.Name.Split('%');
            // A name that does not split into exactly two parts gives a warning and leaves both
            // fields empty.
            if (splitname.Length != 2)
            {
                MessageBox.Show(this.MainWindow.Loc.Translate(411,
                    "__Link is broken and must re-created"));
            }
            else
            {
                // Only a suffix of 0 means a file; any other suffix, including 1, shows the stored
                // target unchanged.
                bool isFilePath = (splitname[1] == "0");
                _linkedTextTextBox.Text = existingLink.Text;
                if (isFilePath)
                {
                    _linkTargetTextBox.Text = GetFilePath(existingLink.Target);
                }
                else
                {
                    _linkTargetTextBox.Text = existingLink.Target;
                }
            }
        }
        // Set here as well because the TextChanged handlers do not run when no existing link fills
        // the fields.
        _okButton.Enabled = ((_linkedTextTextBox.Text != string.Empty) && (_linkTargetTextBox.Text != string.Empty));
    }
    
    /// <summary>
    /// A file target inside the working folder is stored without the folder ("\docs\a.pdf") and
    /// gets it back here; one outside it is stored whole ("D:\Other\a.pdf", "\\server\share\a.pdf").
    /// </summary>
    internal static string GetFilePath(string target)
    {
        // \docs\a.pdf has neither a leading double backslash nor a drive letter, colon and
        // separator, so the working directory is prepended: C:\Work plus \docs\a.pdf gives
        // C:\Work\docs\a.pdf.
        bool fullyQualified = target.StartsWith(@"\\")
            || (target.Length > 2 && target[1] == ':' && (target[2] == '\\' || target[2] == '/'));
        return fullyQualified ? target : System.Environment.CurrentDirectory + target;
    }

    //-------------- LOCALIZATION -------
    private void Translate()
    {
        // Each caption passes its designer text to Loc.Translate alongside a numeric key.
        _linkTextLabel.Text = MainWindow.Loc.Translate(175, _linkTextLabel.Text);
        _linksTargetLabel.Text = MainWindow.Loc.Translate(174, _linksTargetLabel.Text);
        _cancelButton.Text = MainWindow.Loc.Translate(112, _cancelButton.Text);
        _okButton.Text = MainWindow.Loc.Translate(111, _okButton.Text);
        Text = MainWindow.Loc.Translate(178, Text);
    }
}
