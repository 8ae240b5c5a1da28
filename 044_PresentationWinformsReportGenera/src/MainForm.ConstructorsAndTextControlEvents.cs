/*
 * Builds the report generator's main window, either for a stored text looked up by its database id
 * or for WYSIWYG data handed in directly, and wires the text editor, error panel and ribbon to the
 * report structure. Both data constructors run initializeForm after InitializeComponent, and
 * initializeData then copies the source data into a working copy, resolves the starting location
 * and fills the context tree. Errors gathered in one shared M_Error reach the error panel through
 * setErrors, and choosing an error jumps to its field or code line. In viewer mode a
 * BackgroundWorker re-runs the report, and its completion handlers write back the text and errors.
 * The remaining handlers mirror text-control formatting and selection changes onto ribbon buttons
 * and route double-clicks to script tabs, translation dialogs or the context tree.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Metro.ColorTables;
using Kernel.dotnet;
using Kernel.dotnet.CLI;
using Kernel.dotnet.DbTable;
using Kernel.dotnet.Email;
using Kernel.dotnet.Error;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.ReportGenerator.ContextTree;
using Kernel.dotnet.Verb;
using Kernel.dotnet.Verb.Context;
using Kernel.dotnet.Verb.Params;
using Kernel.dotnet.Verb.Report;
using Kernel.dotnet.Verb.Result;
using Kernel.dotnet.Verb.Structure;
using Kernel.dotnet.Verb.Translation;
using Kernel.dotnet.wrapper;
using Presentation.Winforms.ReportGenerator.Dialogs;
using Presentation.Winforms.ReportGenerator.Execution;
using Presentation.Winforms.ReportGenerator.IO;
using Presentation.Winforms.ReportGenerator.Localization;
using TXTextControl;
using TXTextControl.DataVisualization;

#endregion

namespace Presentation.Winforms.ReportGenerator
{
	public partial class MainForm : Office2007RibbonForm, IDisposable
	{
		#region Enums

		/// <summary>
		/// Chooses where initializeData takes the report from: a stored text fetched by SourceID,
		/// or the WYSIWYG data given to the constructor.
		/// </summary>
		public enum eSource
		{
			PermanentDataID,
			DirectData
		}

		#endregion

		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// SourceMode, SourceID and the working data are set before InitializeComponent and
		/// initializeForm run, because initializeData reads them later. Without special rights the
		/// description button, the debug tab and the TX and RTF exports are off or hidden; the
		/// description button also stays off for client ids.
		/// </summary>
		public MainForm(H_DbIdPtr dbId)
		{
			SourceMode = eSource.PermanentDataID;
			SourceID   = dbId;

			_workingWYSIWYGData = WYSIWYGDataPtr.Create();

			InitializeComponent();

			Text = dbId.AsText();

			_descriptionButton.Enabled = !dbId.IsClient() && HN_UserConfiguration.GetInstance().HasSpecialRights();

			initializeForm();

			if (!HN_UserConfiguration.GetInstance().HasSpecialRights())
			{
				rbDEBUG.Visible                     = false;
				_exportTxTextControl.Visible       = false;
				_exportRTF.Visible                 = false;
			}
		}

		/// <summary>
		/// Uses the caller's data as the database copy and hides the description panel, because
		/// this mode has no stored text to describe.
		/// </summary>
		public MainForm(WYSIWYGDataPtr WYSIWYGData, String title)
		{
			SourceMode          = eSource.DirectData;
			_databaseWYSIWYGData = WYSIWYGData;
			_workingWYSIWYGData = WYSIWYGDataPtr.Create();

			InitializeComponent();

			Text = title;

			pDescription.Visible = false;

			initializeForm();
		}

		#region Properties

		public MyTextControl           TextControl { get { return _textControl; } }

		public Localization.LocalizationManager Loc { get; set; }
		public eSource SourceMode           { get; private set; }
		/// <summary>
		/// Only set by the id constructor, so it stays null in DirectData mode.
		/// </summary>
		public H_DbIdPtr SourceID           { get; private set; }
		public TextStructure Structure      { get; private set; }

		#endregion

		#region Fields

		/// <summary>
		/// Entry points keyed by name; Dispose calls ReleaseComponents on each value and skips null
		/// ones.
		/// </summary>
		private Dictionary<string, IEntryPoint>	_objects		= new Dictionary<string, IEntryPoint>();
		/// <summary>
		/// One error collection shared with the text control and the compiler; its Changed event
		/// refreshes the error panel through setErrors.
		/// </summary>
		private M_Error							_errors			= new M_Error();

		#endregion

		#region Init

		/// <summary>
		/// Order matters here: Loc must exist before Translate, and both managers must exist before
		/// the context menu that takes them. ClearUndo runs after all setup, so the user cannot
		/// undo the setup steps. The error pane starts collapsed and opens only once setErrors
		/// finds errors.
		/// </summary>
		private void initializeForm()
		{
            var currentLanguage = HN_UserConfiguration.GetInstance().GetDataLanguage();

            Loc                  = new Localization.LocalizationManager("REPORT_GEN");

			_fieldManager        = new FieldManager(_textControl);
			_eventManager        = new EventManager(this);
			_contextMenuReport   = new ContextMenuReport(_textControl, _eventManager, _fieldManager);

			Translate();

			UpdateTranslationButtonIcon(currentLanguage);

			InitContextTreeEvents();
			InitTextControlEvents();
			InitSymbolGalleryButtons();

			LoadAppSettings();

			errorPanel.ShowFilterList	= false;
			errorPanel.HideClose		= false;
			errorPanel.OnErrorSelected += onErrorSelected;
			errorPanel.OnCloseCalled	+= onErrorClosed;

			_errors.Changed += onErrorChanged;

			scTextControlAndErrors.Panel2Collapsed = true;

			_textControl.ClearUndo();

			_styleManager.MetroColorParameters = new MetroColorGeneratorParameters(Color.FromArgb(255, 255, 255), HN_Utils.GetBrandColor());

			Icon = HN_Utils.GetBrandIcon();

            _fontColorPickerDropDown      .SelectedColor = Color.Black;
            _fontBackgroundPickerDropDown.SelectedColor = Color.White;

            _bordersButton.Tag = EventManager.BorderButton.All;

			_homeTab.Select();

            btnEditName.Visible = HN_UserConfiguration.GetInstance().HasSpecialRights();

            _ribbonControl.UseCustomizeDialog = false;
		}

        #endregion

        /// <summary>
        /// Sets the read-only flag and, without special rights, also hides the DOC export.
        /// </summary>
        public void SetReadOnly()
		{
			_isReadOnly = true;

			if (!HN_UserConfiguration.GetInstance().HasSpecialRights())
			{
				_exportDOC.Visible		= false;
			}
		}

		/// <summary>
		/// Returns false, usually after a message box, when the text cannot be opened; the caller
		/// must check it before using Structure. Edits always go to _workingWYSIWYGData, while
		/// _databaseWYSIWYGData keeps the loaded state.
		/// </summary>
		private Boolean initializeData(Boolean isNew)
		{
			if (SourceMode == eSource.PermanentDataID)
			{
				if (!SourceID.IsValid())
				{
					MessageBox.Show(Loc.Translate(652, "__Code '{0}' is not valid", SourceID.AsText()));
					return false;
				}

				_permenantData = HP_FormLanguageTextPtr.Get(SourceID.AsText());

				if (_permenantData == null)
				{
					MessageBox.Show(Loc.Translate(653, "__Text could not be found"));
					return false;
				}

				if (!_permenantData.IsWYSIWYG())
				{
					MessageBox.Show(Loc.Translate(668, "__Text is not intented to be opened with the Report Generator"));
					return false;
				}

				_databaseWYSIWYGData = _permenantData.GetLanguageText().GetWYSIWYGData();
			}

			// The working copy is filled from the loaded data, and everything below reads from the
			// copy.
			_databaseWYSIWYGData.CopyTo(_workingWYSIWYGData);

			eLanguageCode currentLanguage = HN_UserConfiguration.GetInstance().GetDataLanguage();
            String startingLocation   = _workingWYSIWYGData.GetStartingLocation();
			
			Byte[] structureData      = _workingWYSIWYGData.GetReportData();
			
			_textControl.Initialize(_workingWYSIWYGData.GetGlobalData(), structureData, _errors);

			if (isNew)
			{
				// New texts get a fixed page size; existing texts keep the size stored in their
				// data.
				_textControl.PageSize.Width = 826.771653543307;
				_textControl.PageSize.Height = 1169.291338582677;
			}

			Structure = _textControl.Structure;

			Structure.SetCurrentLanguage(currentLanguage);

			// The stored starting location is matched by name. Outside EDIT mode a missing match
			// is fatal. In EDIT mode the user picks one, and if that dialog also returns null the
			// method fails, showing a message only when a name had been stored.
			var location = Structure.GetStartingLocations().FirstOrDefault(l => l.Name == startingLocation);

			if (location == null)
			{
				if (_openMode != eOpenMode.EDIT)
				{
					MessageBox.Show(Loc.Translate(654, "__Starting Location '{0}' could not be found", startingLocation));
					return false;
				}

				location = StartingLocationSelector.ShowForm(Structure);
			}

			if (location == null)
			{
				if (!String.IsNullOrEmpty(startingLocation))
				{
					MessageBox.Show(Loc.Translate(654, "__Starting Location '{0}' could not be found", startingLocation));
				}

				return false;
			}

			// The chosen name is written back, so a location picked in the dialog is kept with the
			// working data.
			_workingWYSIWYGData.SetStartingLocation(location.Name);

			Structure.InitializeEntryPoint(location.Name);

			// Only a new text with no stored structure gets a fresh structure.
			if (structureData == null)
			{
				if (isNew)
				{
					Structure.InitializeOnNewText();
				}
			}

			_contextTreeControl.Init(this, Structure, _openMode == eOpenMode.EDIT ? eDisplayMode.Editor : eDisplayMode.Viewer);

			// For a new text built from existing structure data, the default user's saved
			// parameters for this starting location replace the tree's values; no saved data
			// leaves the defaults as they are.
			if (structureData != null && isNew)     // Load default value of parameters
			{
				HN_UserConfiguration userConfig = HN_UserConfiguration.GetDefaultUser();
				if (userConfig == null)
				{
					MessageBox.Show(Loc.Translate(824, "Default user could not be retrieved"), Loc.Translate(669, "__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				Byte[] defaultParamData = userConfig.GetLocationParameter(Structure.CurrentStartingLocation.Name);
				SortedDictionary<String, Parameter> parameters = new SortedDictionary<string, Parameter>();
				if (defaultParamData != null) _contextTreeControl.SubstituteParameters(Parameter.ReadUserParameters(defaultParamData), true);
			}

            InitCulturesButtons();

            InitStartingLocationButtons();

			InitContextLanguagesButtons();

			// The handler is detached while the stored description is loaded, so loading does not
			// count as a user edit. In DirectData mode _permenantData is null and the box ends up
			// empty.
			_descriptionTextBox.TextChanged -= OnDescriptionTextBoxTextChanged;
			_descriptionTextBox.Text        = _permenantData?.GetDescription();
			_descriptionTextBox.TextChanged += OnDescriptionTextBoxTextChanged;

            btnLabelsReport.Checked = Structure.IsLabelsReport;
            btnRemoveLabelsReport.Enabled = Structure.IsLabelsReport;

			return true;
		}

		private void onErrorSelected(Object sender, ErrorSelectedEventArgs e)
		{
			if (e.Error == null || _currentView == eDisplayMode.Viewer) return;

			ObjectId objId = e.Error.OId;
			
			if (objId.Size == 1)
			{
				var field = Structure.GetErrorFieldByID(objId.Id[0]);
				if (field != null)
				{
					field.SelectField();
					TextControl.Select();
				}
			}
			else if (objId.Size == 2 && objId.Id[0] == 1)
			{
				int line = objId.Id[1];
				int countLines = lineCountInReportCode(line);
				if (line >= countLines)
				{
					openScriptHeader(line - countLines);
				}
				else openSourceCode(line);
			}
		}

		/// <summary>
		/// Counts newline sequences by how much the text shrinks when they are removed, then
		/// subtracts one. Example: "a\r\nb\r\nc\r\n" is 9 characters, 3 without newlines, (9-3)/2 =
		/// 3, so the result is 2.
		/// </summary>
		private int lineCountInReportCode(int line)
		{
			ReportCodeGenerator reportCodeGenerator = new ReportCodeGenerator();
			string sourceCode = reportCodeGenerator.GenerateSourceCode(Structure, false);

			int lineCount = (sourceCode.Length - sourceCode.Replace(Environment.NewLine, string.Empty).Length) / Environment.NewLine.Length;

			return lineCount - 1;
		}

		private void onErrorChanged(Object sender, Kernel.dotnet.Error.Error arg)
		{
			setErrors(sender as M_Error);
		}

		private void onErrorClosed(Object sender, EventArgs e)
		{
			scTextControlAndErrors.Panel2Collapsed = true;
		}

		private void setErrors(M_Error errors)
		{
			// Duplicates are removed before display. The pane is collapsed when no errors remain
			// and reopened when any exist.
			errors.RemoveDuplicateError();
			
			errorPanel.SetErrors(errors.GetErrors());

			scTextControlAndErrors.Panel2Collapsed = errorPanel.Errors.Count() == 0;
		}

		/// <summary>
		/// The context tree is saved first so parsing sees its pending edits; navigation is rebuilt
		/// only when ParseAll succeeds.
		/// </summary>
		private void evParseReport(Object sender, EventArgs e)
		{
			_contextTreeControl.SaveData();

			if (Structure.ParseAll(false))
			{
				_contextTreeControl.BuildNavigation();
			}
		}

		/// <summary>
		/// Compiler errors go into _errors, whose Changed event is wired to update the error panel.
		/// </summary>
		private void evCompileReport(Object sender, EventArgs e)
		{
			_contextTreeControl.SaveData();

			CodeCompiler.CompileStructure(Structure, _errors);
		}

		#region Action

		/// <summary>
		/// Hides Form.Dispose. Because MainForm lists IDisposable again, calls through an
		/// IDisposable reference reach this method, which releases the data pointers, entry points
		/// and errors before disposing the form.
		/// </summary>
		public new void Dispose()
		{
			_permenantData?.Release();
			_workingWYSIWYGData.Release();

			foreach (var entry in _objects)
			{
				entry.Value?.ReleaseComponents();
			}

			_errors.Release();

			base.Dispose();
		}

		private void LoadAppSettings()
		{
			Size			= Properties.Settings.Default.LastWindowSize;
			Location		= Properties.Settings.Default.LastWindowPos;
			WindowState		= Properties.Settings.Default.LastWindowState;
		}

		/// <summary>
		/// When the window is maximized or minimized, RestoreBounds supplies the normal-state
		/// position and size, so the next LoadAppSettings does not restore a maximized size as the
		/// normal one.
		/// </summary>
		private void SaveAppSettings()
		{
			if (WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.LastWindowPos	= Location;
				Properties.Settings.Default.LastWindowSize	= Size;
			}
			else
			{
				Properties.Settings.Default.LastWindowPos	= RestoreBounds.Location;
				Properties.Settings.Default.LastWindowSize	= RestoreBounds.Size;
			}

			Properties.Settings.Default.LastWindowState	= WindowState;
			Properties.Settings.Default.Save();
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Ignored while the code editor is current. The text control is selected before the field,
		/// so the field selection lands in the focused editor.
		/// </summary>
		private void evNavigateTo(Object sender, Object tag)
		{
			if (IsCurrentCodeEditor()) return;

			ReportField field = tag as ReportField;
			
			_textControl.Select();
			field.SelectField();
		}

		/// <summary>
		/// Runs only in viewer mode, and the form stays disabled until the worker finishes. DoWork
		/// handlers run in subscription order on the worker thread: setup first, then execution.
		/// Completion handlers run in order too: text and errors are applied first, then the form
		/// is restored. The run gets its own new M_Error, separate from _errors.
		/// </summary>
		private void evRefreshParameters(Object sender, EventArgs tag)
		{
			if (_currentView == eDisplayMode.Viewer)
			{
				Enabled = false;

				BackgroundWorker worker = new BackgroundWorker();
				worker.DoWork   += setupMainFormForExecution;
				worker.DoWork   += executeReportDoWork;
				worker.RunWorkerCompleted += setTextAndAddErrors;
				worker.RunWorkerCompleted += setupMainFormAfterExecution;

				worker.RunWorkerAsync(new BackgroundExecuteWorkerArguments(_workingWYSIWYGData.GetReportText(), new M_Error(), refreshParameters: true));
			}
		}

		/// <summary>
		/// Runs on the worker thread before executeReportDoWork. It sets the executing flag and
		/// shows the wait form, naming the current language through its translation entry.
		/// </summary>
		private void setupMainFormForExecution(Object sender, DoWorkEventArgs work)
		{
			_isExecutingReport = true;

			var translation = TranslationList.GetData((Int32)Structure.CurrentLanguage);

			var textToWait = Loc.Translate(349, "__Parsing and executing document in '{0}'", Loc.Translate(translation.LanguageTextID, Structure.CurrentLanguage.ToString()));
			WaitForm.ShowForm(Loc.Translate(347, "__Processing document"), Loc.Translate(348, "__Please wait"), textToWait);
		}

		private void executeReportDoWork(Object sender, DoWorkEventArgs work)
		{
			BackgroundExecuteWorkerArguments args = work.Argument as BackgroundExecuteWorkerArguments;

			// Worker threads do not take the culture of the thread that started them, so the
			// cultures carried in the arguments are applied before the report runs.
			Thread.CurrentThread.CurrentCulture   = args.culture;
			Thread.CurrentThread.CurrentUICulture = args.cultureUI;

			work.Result = executeReport(args.text, args.errors, args.refreshParameters);
		}

		private void setTextAndAddErrors(Object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed run has no result; returning lets the next completion handler restore the form.
			if (e.Error != null || e.Cancelled) return;

			BackgroundExecuteWorkerResult args = (BackgroundExecuteWorkerResult)e.Result;

			// The run's errors are shown through setErrors and then released, because they are not
			// kept after display.
			setErrors(args.errors);
			args.errors.Release();

			SetText(args.text, false);
		}
		#endregion

		#region Internal Event Handler

		#region TextControl

		/// <summary>
		/// Each shortcut fires only with its exact modifiers. For example, Ctrl+Shift+B is ignored,
		/// and Insert toggles insert and overwrite only when no modifier is held.
		/// </summary>
		private void OnTextControlKeyDown(Object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Insert:
					if (e.Control || e.Alt || e.Shift) break;
					_textControl.InsertionMode = _textControl.InsertionMode == InsertionMode.Insert ? InsertionMode.Overwrite : InsertionMode.Insert;
					break;

				case Keys.F:
					if (!e.Control || e.Alt || e.Shift) break;
					_textControl.Find();
					break;

				case Keys.A:
					if (!e.Control || e.Alt || e.Shift) break;
					_textControl.SelectAll();
					break;

				case Keys.B:
					if (!e.Control || e.Alt || e.Shift) break;
					_textControl.Selection.Bold = !_textControl.Selection.Bold;
					break;

				case Keys.I:
					if (!e.Control || e.Alt || e.Shift) break;
					_textControl.Selection.Italic = !_textControl.Selection.Italic;
					break;

				case Keys.U:
					if (!e.Control || e.Alt || e.Shift) break;

					// Ctrl+U alternates between two underline combinations: it switches to the
					// second only when the selection holds exactly the first, and otherwise sets
					// the first.
					if (_textControl.Selection.Underline == (FontUnderlineStyle.Italic | FontUnderlineStyle.Solid | FontUnderlineStyle.Thick))
					{
						_textControl.Selection.Underline = (FontUnderlineStyle.Italic | FontUnderlineStyle.Double | FontUnderlineStyle.Medium);
					}
					else
					{
						_textControl.Selection.Underline = (FontUnderlineStyle.Italic | FontUnderlineStyle.Solid | FontUnderlineStyle.Thick);
					}
					break;
				// When a text field other than a translation field is selected, Delete removes the
				// whole field, and Handled stops the control from also deleting a character.
				case Keys.Delete:
					if (_fieldManager.TextFieldSelected != null && _fieldManager.TranslationFieldSelected == null)
					{
						DeleteTextField(_fieldManager.TextFieldSelected);
						e.Handled = true;
					}
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// The InputFormat handlers from here mirror the formatting at the caret onto the ribbon
		/// buttons.
		/// </summary>
		private void OnInputFormatBoxFrameChanged(Object sender, EventArgs e)
		{
			_outsideBordersButton.Checked = _textControl.InputFormat.BoxFrame;
		}

		private void OnInputFormatBottomFrameLineChanged(Object sender, EventArgs e)
		{
			_bottomBorderButton.Checked = _textControl.InputFormat.BottomFrameLine;
		}

		private void OnInputFormatAllFrameLinesChanged(Object sender, EventArgs e)
		{
			_allBordersButton.Checked = _textControl.InputFormat.AllFrameLines;
		}

		private void OnInputFormatTopFrameLineChanged(Object sender, EventArgs e)
		{
			_topBorderButton.Checked = _textControl.InputFormat.TopFrameLine;
		}

		private void OnInputFormatInnerHorizontalFrameLinesChanged(Object sender, EventArgs e)
		{
			_insideHorizontalBorderButton.Checked = _textControl.InputFormat.InnerHorizontalFrameLines;
		}

		private void OnInputFormatInnerVerticalFrameLinesChanged(Object sender, EventArgs e)
		{
			_insideVerticalBorderButton.Checked = _textControl.InputFormat.InnerVerticalFrameLines;
		}

		private void OnInputFormatLeftFrameLineChanged(Object sender, EventArgs e)
		{
			_leftBorderButton.Checked = _textControl.InputFormat.LeftFrameLine;
		}

		private void OnInputFormatRightFrameLineChanged(Object sender, EventArgs e)
		{
			_rightBorderButton.Checked = _textControl.InputFormat.RightFrameLine;
		}

		/// <summary>
		/// The value is null when the selection mixes alignments; null and false both leave the
		/// button unchecked.
		/// </summary>
		private void OnInputFormatLeftAlignedChanged(Object sender, EventArgs e)
		{
            var value = _textControl.InputFormat.LeftAligned;
			if (!value.HasValue) _leftAlignButton.Checked = false;
			else                 _leftAlignButton.Checked = (value == true);
		}

		private void OnInputFormatRightAlignedChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.RightAligned;
			if (!value.HasValue) _rightAlignButton.Checked = false;
			else                 _rightAlignButton.Checked = (value == true);
		}

		private void OnInputFormatCenteredChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.Centered;
			if (!value.HasValue) _centerAlignButton.Checked = false;
			else                 _centerAlignButton.Checked = (value == true);
		}

		private void OnInputFormatJustifiedChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.Justified;
			if (!value.HasValue) _justifyAlignButton.Checked = false;
			else                 _justifyAlignButton.Checked = (value == true);
		}

		private void OnInputFormatUnderlineChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.Underline;
			_underlinedButton.Checked = (value == true);
		}

		private void OnInputFormatSuperscriptChanged(Object sender, EventArgs e)
		{
			_superIndexButton.Checked = _textControl.InputFormat.Superscript == true;
		}

		private void OnInputFormatSubscriptChanged(Object sender, EventArgs e)
		{
			_subIndexButton.Checked = _textControl.InputFormat.Subscript == true;
		}

		private void OnInputFormatStrikeoutChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.Strikeout;
			_strikeThroughButton.Checked = (value == true);
		}

		private void OnInputFormatItalicChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.Italic;
			_italicButton.Checked = (value == true);
		}

		/// <summary>
		/// The TextChanged handler is detached so setting the combo here does not apply a font size
		/// back to the text. Size is divided by 20 to match the combo entries: 240 becomes "12". A
		/// mixed selection, or a size not in the list, leaves no entry selected (-1).
		/// </summary>
		private void OnInputFormatFontSizeChanged(Object sender, EventArgs e)
		{
			_fontSizeComboBox.TextChanged -= OnFontSizeComboBoxTextChanged;
			if (_textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontSize))
			{
				Int32 fontSize = _textControl.Selection.FontSize / 20;
				_fontSizeComboBox.SelectedIndex = _fontSizeComboBox.ComboBoxEx.FindString(fontSize.ToString());
			}
			else
			{
				_fontSizeComboBox.SelectedIndex = -1;
			}
			_fontSizeComboBox.TextChanged += OnFontSizeComboBoxTextChanged;
		}

		/// <summary>
		/// Detaches the handler for the same reason as the size combo; a mixed or unlisted font
		/// clears the selection.
		/// </summary>
		private void OnInputFormatFontFamilyChanged(Object sender, EventArgs e)
		{
			_fontNameComboBox.SelectedIndexChanged -= OnFontNameComboBoxSelectedIndexChanged;
			if (_textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontName))
			{
				_fontNameComboBox.SelectedIndex = _fontNameComboBox.ComboBoxEx.FindString(_textControl.Selection.FontName);
			}
			else
			{
				_fontNameComboBox.SelectedIndex = -1;
			}
			_fontNameComboBox.SelectedIndexChanged += OnFontNameComboBoxSelectedIndexChanged;
		}

		private void OnInputFormatBoldChanged(Object sender, EventArgs e)
		{
			var value = _textControl.InputFormat.Bold;
			_boldButton.Checked = (value == true);
		}

		/// <summary>
		/// Acts only in the editor. The displayed size is the native size times the scaling
		/// percent: 200 wide at 150 percent gives 300. Context, parameter and script images are
		/// rebuilt at that size, and context images also get their label translated, falling back
		/// to "__" plus the variable name.
		/// </summary>
		private void OnTextControlImageSized(Object sender, ImageEventArgs e)
		{
			if (_currentView == eDisplayMode.Editor)
			{
				Double width  = e.Image.Size.Width * e.Image.HorizontalScaling / 100.0d;
				Double height = e.Image.Size.Height * e.Image.VerticalScaling / 100.0d;

				if (ContextField.IsContext(e.Image.Name))
				{
					ContextImageField field = Structure.GetFieldByID(e.Image.ID, ReportField.eFieldType.Context) as ContextImageField;
					if (field != null)
					{
						HN_Localization L = new HN_Localization("CONTEXT_RG", Structure.CurrentLanguage, true);

						field.Regenerate(L.Translate(field.TranslateID, $"__{field.Info.Variable}"), (Int32)width, (Int32)height);
					}
				}
				else if (ParameterField.IsParameter(e.Image.Name) != null) 
				{
					ParameterField field = Structure.GetFieldByID(e.Image.ID, ReportField.eFieldType.Parameter) as ParameterField;
					if (field != null)
					{
						field.Regenerate((Int32)width, (Int32)height);
					}
				}
				else if (ScriptField.IsScript(e.Image.Name) != null)
				{
					ScriptField field = Structure.GetFieldByID(e.Image.ID, ReportField.eFieldType.Script) as ScriptField;
					if (field != null)
					{
						field.Regenerate((Int32)width, (Int32)height);
					}
				}
			}
		}

		private void OnTextControlTextFrameActivated(Object sender, TextFrameEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlTextFrameDeactivated(Object sender, TextFrameEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlTextFrameDeselected(Object sender, TextFrameEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlTextFrameSelected(Object sender, TextFrameEventArgs e)
		{
			UpdateRibbonControl();
		}

		/// <summary>
		/// The shared context menu is refreshed for the current view and replaces the control's
		/// default menu.
		/// </summary>
		private void OnTextControlTextContextMenuOpening(Object sender, TextContextMenuEventArgs e)
		{
			_contextMenuReport.updateContextMenu(e, _currentView);
			e.TextContextMenu = _contextMenuReport;
		}

		/// <summary>
		/// The link name must split on '%' into exactly two parts; otherwise the click is ignored.
		/// For "x%0" the second part is "0", so OpenHyperlink receives true.
		/// </summary>
		private void OnTextControlHypertextLinkClicked(Object sender, HypertextLinkEventArgs e)
		{
			String[] linkPart = e.HypertextLink.Name.Split('%');
			if (linkPart.Length != 2) return;

			OpenHyperlink(e.HypertextLink.Target, linkPart[1] == "0");
		}

		private void OnTextControlZoomed(Object sender, EventArgs e)
		{
			UpdateDocumentViewsRibbonBar();
		}

		private void OnInputFormatBulletCharacterChanged(Object sender, EventArgs e)
		{
			UpdateUnorderedListButtons();
		}

		private void OnInputFormatNumberedListFormatChanged(Object sender, EventArgs e)
		{
			UpdateOrderedListButtons();
		}

		private void OnInputFormatStructuredListFormatChanged(Object sender, EventArgs e)
		{
			UpdateStructuredListButtons();
		}

		private void OnInputFormatBulletedListChanged(Object sender, EventArgs e)
		{
			_unorderedListButton.Checked = _textControl.InputFormat.BulletedList == true;
		}

		private void OnInputFormatNumberedListChanged(Object sender, EventArgs e)
		{
			_orderedListButton.Checked = _textControl.InputFormat.NumberedList == true;
		}

		private void OnInputFormatStructuredListChanged(Object sender, EventArgs e)
		{
			_structuredListButton.Checked = _textControl.InputFormat.StructuredList == true;
		}

		/// <summary>
		/// A linked script field opens its script tab, and an unlinked one does nothing. A
		/// translation field opens the label dialog, and on OK only non-empty entries are written
		/// back, so cleared entries keep their old text. Any other field selects its node in the
		/// tree.
		/// </summary>
		private void OnTextControlTextFieldDoubleClicked(Object sender, TextFieldEventArgs e)
		{
			String header = ScriptField.IsScript(e.TextField.Name);
			if (!String.IsNullOrEmpty(header))
			{
				ScriptField field = Structure.GetFieldByID(e.TextField.ID, ReportField.eFieldType.Script) as ScriptField;
				if (field != null && field.IsLinked)
				{
					AddTabPage(TabPageReportGenerator.ePageType.Script, header, -1);
				}
			}
			else if (TranslationField.IsTranslation(e.TextField.Name))
			{
				TranslationField field = Structure.GetFieldByID(e.TextField.ID, ReportField.eFieldType.Translation) as TranslationField;
				if (field != null)
				{
					field.UpdateCurrent();
					
					TranslationLabelViewer tt = new TranslationLabelViewer(field.Translations, Structure.CurrentLanguage);
					tt.Owner = this;
					
					if (tt.ShowDialog() == DialogResult.OK)
					{
						foreach (var translation in tt.Translations)
						{
							if (!String.IsNullOrEmpty(translation.Value))
							{
								field.SetLanguage(translation.Key, translation.Value);
							}
						}
					}
				}
			}
			else
			{
				SelectNodeInTreeView();
			}
		}

		/// <summary>
		/// Unlike text fields, script images open their tab without checking whether they are
		/// linked.
		/// </summary>
		private void OnTextControlImageDoubleClicked(Object sender, ImageEventArgs e)
		{
			String header = ScriptField.IsScript(e.Image.Name);
			if (!String.IsNullOrEmpty(header))
			{
				AddTabPage(TabPageReportGenerator.ePageType.Script, header, -1);
			}
			else
			{
				SelectNodeInTreeView();
			}
		}

		private void OnTextControlTextFieldChanged(Object sender, TextFieldEventArgs e)
		{
		}

		private void OnTextControlTextFieldLeft(Object sender, TextFieldEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlTextFieldEntered(Object sender, TextFieldEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextFrameActivate(Object sender, TextFrameEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlImageSelected(Object sender, ImageEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlImageDeselected(Object sender, ImageEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlBarcodeSelected(Object sender, BarcodeEventArgs e)
		{
			UpdateRibbonControl();
		}

		private void OnTextControlBarcodeDeselected(Object sender, BarcodeEventArgs e)
		{
			UpdateRibbonControl();
		}

		/// <summary>
		/// Table tools are refreshed after a click only while a table field is selected.
		/// </summary>
		private void OnTextControlMouseUp(Object sender, MouseEventArgs e)
		{
			if (_fieldManager.TableFieldSelected != null)
			{
				UpdateTableToolsGroup();
			}
		}

		/// <summary>
		/// Copies the new frame size into the selected frame field, so the stored field matches
		/// what the user dragged.
		/// </summary>
		private void OnTextControlTextFrameSized(Object sender, TextFrameEventArgs e)
		{
			if (_fieldManager.TextFrameFieldSelected != null)
			{
				_fieldManager.TextFrameFieldSelected.Field.Size = e.TextFrame.Size;
			}
		}

		#endregion

		#endregion
	}
}
