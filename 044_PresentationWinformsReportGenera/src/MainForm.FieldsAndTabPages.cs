/*
 * Runs report generation for the viewer, switches report languages, adds and removes context
 * fields, barcodes and images in the TX Text Control document, and keeps Structure in step with
 * the document objects the user creates or deletes. The insert methods set
 * TextControl.DisableEvents around their Structure calls. The OnTextControl handlers below return
 * early while that flag is set or while the view is Viewer, so only editing in the editor view
 * reaches the explorer helpers. Report execution runs on a BackgroundWorker: the form is disabled
 * first, and the completion handlers apply the text and errors. The code also manages the
 * code-editor tabs in tcMain, keyboard shortcuts, the asterisk marking unsaved changes in the
 * title, and a tool that assigns TranslateID values in the source files of one folder.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Microsoft.Win32;
using Presentation.Winforms.ReportGenerator.ContextTree;
using Presentation.Winforms.ReportGenerator.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TXTextControl;
using TXTextControl.Barcode;
using TXTextControl.DataVisualization;

namespace Presentation.Winforms.ReportGenerator
{
	public partial class MainForm : Office2007RibbonForm, IDisposable
	{
		/// <summary>
		/// With init set, the report text comes from _workingWYSIWYGData; otherwise it comes from
		/// Structure.ExtractBinary. The text is then run in the background and shown read-only when
		/// _isReadOnly is set.
		/// </summary>
		private void SetReportViewerDisplayMode(bool init)
		{
			this._viewReportButton.Visible = false;
			// Editing is offered for direct-data sources, client sources or special licenses. The
			// test on the save button below is the exact negation, so Save is hidden in exactly
			// the cases where Edit is hidden.
			this._editReportButton.Visible = (this.SourceMode == MainForm.eSource.DirectData || this.SourceID.IsClient() || HN_UserConfiguration.GetInstance().HasSpecialLicenses());
			// Save sub-items are cleared on every call, so they do not pile up when the mode is
			// entered more than once.
			this._saveDocument.SubItems.Clear();
			if (this.SourceMode != MainForm.eSource.DirectData && !this.SourceID.IsClient() && !HN_UserConfiguration.GetInstance().HasSpecialLicenses())
			{
				this._saveDocument.Visible = false;
				this._exportTxTextControl.BeginGroup = false;
				this._exportDOC.BeginGroup = false;
			}
			if (this._isReadOnly)
			{
				this._textControl.EditMode = EditMode.ReadOnly;
			}
			this.pDescription.Visible = false;
			this._textControl.Tables.GridLines = false;
			byte[] array = (init ? this._workingWYSIWYGData.GetReportText() : this.Structure.ExtractBinary());
			M_Error merr = new M_Error();
			// When no text exists for the current language, the error names that language through
			// its translated label. The text is cleared and the method returns before the form is
			// disabled and before any worker starts.
			if (array == null)
			{
				Translation translation = TranslationList.GetData((int)this.Structure.CurrentLanguage);
				merr.AppendError(this.Loc.Translate(564, "__Text not found for the language '{0}'", new object[] { this.Loc.Translate(translation.LanguageTextID, this.Structure.CurrentLanguage.ToString(), new object[0]) }));
				this.SetText(null, false);
				this.setErrors(merr);
				merr.Release();
				return;
			}
			// DoWork handlers run in the order they are attached, so the form is prepared before
			// the report executes. The completion handlers also run in order: text and errors are
			// applied first, then the form is set up after execution. The same merr instance
			// travels in the worker arguments.
			base.Enabled = false;
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += new DoWorkEventHandler(this.setupMainFormForExecution);
			backgroundWorker.DoWork += new DoWorkEventHandler(this.executeReportDoWork);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.setTextAndAddErrors);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.setupMainFormAfterExecution);
			backgroundWorker.RunWorkerAsync(new MainForm.BackgroundExecuteWorkerArguments(array, merr, false));
			// This runs right after RunWorkerAsync and does not wait for the worker to finish.
			if (this.Structure.ParametersDefinitions.Count == 0)
			{
				this.HideContextTree();
			}
			// Only the initial entry clears the modified state; a refresh from Structure leaves it
			// as it was.
			if (init)
			{
				this.SetDocumentModified(false);
			}
		}

		/// <summary>
		/// The dialog edits translations in the editor view and only lists them in the viewer. The
		/// return value is true only when the user confirmed with OK.
		/// </summary>
		private bool showTranslationDialog()
		{
			TranslationsForm translationsForm = new TranslationsForm(this.Structure.AvailableTranslations.Select((eLanguageCode t) => (int)t).ToList<int>(), this.Structure.CurrentLanguage, (this._currentView == eDisplayMode.Editor) ? eTranslationDisplayMode.EDIT_EXISTING : eTranslationDisplayMode.VIEW_EXISTING, this);
			DialogResult dialogResult = translationsForm.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				// In the viewer, a new language re-runs the report from the working data on the
				// same worker pipeline, with a fresh M_Error.
				if (this._currentView == eDisplayMode.Viewer)
				{
					base.Enabled = false;
					this.Structure.SetCurrentLanguage(translationsForm.SelectedTranslation.LanguageCode);
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += new DoWorkEventHandler(this.setupMainFormForExecution);
					backgroundWorker.DoWork += new DoWorkEventHandler(this.executeReportDoWork);
					backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.setTextAndAddErrors);
					backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.setupMainFormAfterExecution);
					backgroundWorker.RunWorkerAsync(new MainForm.BackgroundExecuteWorkerArguments(this._workingWYSIWYGData.GetReportText(), new M_Error(), true));
				}
				else
				{
					// In the editor, the new language is set, then every language the user dropped
					// in the dialog is removed from Structure.
					WaitForm.ShowForm(this.Loc.Translate(347, "__Processing document", new object[0]), this.Loc.Translate(348, "__Please wait", new object[0]), this.Loc.Translate(863, "__Swithing language..", new object[0]));
					this.Structure.SetCurrentLanguage(translationsForm.SelectedTranslation.LanguageCode);
					// The loop walks from the end because RemoveLanguage shrinks
					// AvailableTranslations. Indexes below the current one stay valid after a
					// removal. Each removal marks the document modified.
					for (int i = this.Structure.AvailableTranslations.Count<eLanguageCode>() - 1; i >= 0; i--)
					{
						eLanguageCode eLanguageCode = this.Structure.AvailableTranslations.ElementAt(i);
						if (!translationsForm.Translations.Has(eLanguageCode))
						{
							this.Structure.RemoveLanguage(eLanguageCode);
							this.SetDocumentModified(true);
						}
					}
					WaitForm.CloseForm();
				}
				// Both branches end here: the icon reflects the new language, and parameter labels
				// are translated only when parameters are defined.
				this.UpdateTranslationButtonIcon(this.Structure.CurrentLanguage);
				if (this.Structure.ParametersDefinitions.Count > 0)
				{
					this._contextTreeControl.translateParameters(this.Structure.CurrentLanguage);
				}
			}
			return dialogResult == DialogResult.OK;
		}

		/// <summary>
		/// Does nothing until a text part is selected. DisableEvents is raised while Structure
		/// creates the field, so the TextFieldCreated handler skips it, and focus returns to the
		/// control afterwards.
		/// </summary>
		private void InsertTextField(ContextElement ce)
		{
			if (this._fieldManager.TextPartSelected == null)
			{
				return;
			}
			this.TextControl.DisableEvents = true;
			// The ContextInfo pairs the element's name path with its type path. The insert methods
			// and the tree navigation below rely on these paths.
			ContextInfo contextInfo = new ContextInfo(ce.GetFullNamePath(), ce.GetFullTypePath());
			this.Structure.CreateContextTextField(this._fieldManager.TextPartSelected, contextInfo, ce.GetTranslation());
			this.TextControl.DisableEvents = false;
			this.TextControl.Select();
		}

		/// <summary>
		/// The field is removed from Structure before it is removed from the control. Any exception
		/// is shown in a message box and not rethrown, so the caller never sees the failure.
		/// </summary>
		public void DeleteTextField(TextField textField)
		{
			if (textField == null)
			{
				return;
			}
			try
			{
				this.explorerRemoveTextField(textField);
				this._textControl.TextFields.Remove(textField);
				this._contextTreeControl.ClearReportingItemPropertiesPanel();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		public void InsertBarcode(ContextElement ce)
		{
			if (this._fieldManager.TextPartSelected == null)
			{
				return;
			}
			this.TextControl.DisableEvents = true;
			ContextInfo contextInfo = new ContextInfo(ce.GetFullNamePath(), ce.GetFullTypePath());
			// The barcode is created with a fixed type and a sample text so that the frame has
			// something to draw. The frame can be resized after insertion.
			TXBarcodeControl txbarcodeControl = new TXBarcodeControl();
			BarcodeFrame barcodeFrame = new BarcodeFrame(txbarcodeControl);
			txbarcodeControl.BarcodeType = BarcodeType.EAN128B;
			txbarcodeControl.UpperTextLength = 3;
			txbarcodeControl.Text = "123";
			barcodeFrame.Sizeable = true;
			this.Structure.CreateBarcodeField(this._fieldManager.TextPartSelected, barcodeFrame, contextInfo, ce.GetTranslation());
			this.TextControl.DisableEvents = false;
			this.TextControl.Select();
		}

		public void InsertPlaceholderImage(ContextElement ce)
		{
			if (this._fieldManager.TextPartSelected == null)
			{
				return;
			}
			// The placeholder width is capped at 150. Inside a table cell it also shrinks to the
			// cell width: cell widths are in twips (1440 per inch), and the divisor is twips per
			// pixel. Example: DpiX 96 gives 1440/96 = 15, so a 3000-twip cell gives 200, capped to
			// 150. A 1500-twip cell gives 100.
			int imageWidth = 150;
			if (this._fieldManager.CellSelected != null)
			{
				// The cast truncates the divisor. At DpiX 144, 1440/144 = 10 exactly, but at DpiX
				// 97 the divisor becomes 14 instead of about 14.8.
				imageWidth = Math.Min(150, this._fieldManager.CellSelected.Width / (int)(1440f / this._textControl.CreateGraphics().DpiX));
			}
			this.TextControl.DisableEvents = true;
			ContextInfo contextInfo = new ContextInfo(ce.GetFullNamePath(), ce.GetFullTypePath());
			this.Structure.CreateContextImageField(this._fieldManager.TextPartSelected, imageWidth, contextInfo, ce.GetTranslation());
			this.TextControl.DisableEvents = false;
			this.TextControl.Select();
		}

		/// <summary>
		/// The properties panel is cleared only when the image is a context or parameter image,
		/// since only those can be shown there. Plain images are removed without touching the
		/// panel.
		/// </summary>
		public void DeleteImageField(Image imageField)
		{
			if (imageField == null)
			{
				return;
			}
			try
			{
				this.explorerRemoveImage(imageField);
				this._textControl.Images.Remove(imageField);
				if (ContextField.IsContext(imageField.Name) || ParameterField.IsParameter(imageField.Name) != null)
				{
					this._contextTreeControl.ClearReportingItemPropertiesPanel();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Parameter fields are checked first and only switch to the Parameters page. Context text
		/// and image fields are looked up in Structure by control ID. The tree moves to their
		/// variable path only when the lookup returns a field of the expected class.
		/// </summary>
		public void SelectNodeInTreeView()
		{
			if (this._fieldManager.TextFieldSelected != null)
			{
				if (this._fieldManager.ParameterFieldSelected != null)
				{
					this._contextTreeControl.SelectTabPage(ReportTreeControl.ePage.Parameters);
				}
				else if (ContextField.IsContext(this._fieldManager.TextFieldSelected.Name))
				{
					ContextTextField contextTextField = this.Structure.GetFieldByID(this._fieldManager.TextFieldSelected.ID, ReportField.eFieldType.Context) as ContextTextField;
					if (contextTextField != null)
					{
						this._contextTreeControl.ContextTreeGoTo(contextTextField.Info.VariablePath, true);
						this._contextTreeControl.SelectTabPage(ReportTreeControl.ePage.ContextHelp);
					}
				}
			}
			else if (this._fieldManager.ImageFieldSelected != null && ContextField.IsContext(this._fieldManager.ImageFieldSelected.Name))
			{
				ContextImageField contextImageField = this.Structure.GetFieldByID(this._fieldManager.ImageFieldSelected.ID, ReportField.eFieldType.Context) as ContextImageField;
				if (contextImageField != null)
				{
					this._contextTreeControl.ContextTreeGoTo(contextImageField.Info.VariablePath, true);
					this._contextTreeControl.SelectTabPage(ReportTreeControl.ePage.ContextHelp);
				}
			}
		}

		/// <summary>
		/// The explorer helpers register document objects with the text part that is selected at
		/// the time of the event. Text fields, tables and text frames are always registered, but
		/// images and barcodes only when their name marks them as context fields.
		/// </summary>
		private void explorerAddTextField(TextField textField)
		{
			this.Structure.AddTextField(textField, this._fieldManager.TextPartSelected, -1);
		}

		private void explorerAddImage(Image imageField)
		{
			if (ContextField.IsContext(imageField.Name))
			{
				this.Structure.AddImageField(imageField, this._fieldManager.TextPartSelected, -1);
			}
		}

		private void explorerAddBarcode(BarcodeFrame frame)
		{
			if (ContextField.IsContext(frame.Name))
			{
				this.Structure.AddBarcodeField(frame, this._fieldManager.TextPartSelected, -1);
			}
		}

		private void explorerAddTable(Table table)
		{
			this.Structure.AddTable(table, this._fieldManager.TextPartSelected, -1);
		}

		private void explorerAddTextFrame(TextFrame textFrame)
		{
			this.Structure.AddTextFrame(textFrame, this._fieldManager.TextPartSelected, -1);
		}

		private void explorerRemoveTextField(TextField textField)
		{
			this.Structure.RemoveTextField(textField);
		}

		private void explorerRemoveImage(Image imageField)
		{
			this.Structure.RemoveImageField(imageField);
		}

		private void explorerRemoveBarcode(BarcodeFrame frame)
		{
			this.Structure.RemoveBarcodeField(frame);
		}

		private void explorerRemoveTable(Table table)
		{
			this.Structure.RemoveTableSimple(table);
		}

		/// <summary>
		/// Removing a frame can change whether the report is a labels report, so both label buttons
		/// are refreshed from Structure afterwards.
		/// </summary>
		private void explorerRemoveTextFrame(TextFrame textFrame)
		{
			this.Structure.RemoveTextFrame(textFrame);
			this.btnLabelsReport.Checked = this.Structure.IsLabelsReport;
			this.btnRemoveLabelsReport.Enabled = this.Structure.IsLabelsReport;
		}

		/// <summary>
		/// Every OnTextControl handler has the same guard. Events raised while DisableEvents is
		/// set, or while the viewer shows a generated report, never reach Structure.
		/// </summary>
		private void OnTextControlTableCreated(object sender, TableEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerAddTable(e.Table);
		}

		private void OnTextControlTableDeleted(object sender, TableEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerRemoveTable(e.Table);
		}

		private void OnTextControlTextFrameDeleted(object sender, TextFrameEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerRemoveTextFrame(e.TextFrame);
		}

		private void OnTextControlTextFrameCreated(object sender, TextFrameEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerAddTextFrame(e.TextFrame);
		}

		private void OnTextControlTextFieldCreated(object sender, TextFieldEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerAddTextField(e.TextField);
		}

		private void OnTextControlTextFieldDeleted(object sender, TextFieldEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerRemoveTextField(e.TextField);
		}

		private void OnTextControlImageCreated(object sender, ImageEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerAddImage(e.Image);
		}

		private void OnTextControlImageDeleted(object sender, ImageEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerRemoveImage(e.Image);
		}

		private void OnTextControlBarcodeCreated(object sender, BarcodeEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerAddBarcode(e.BarcodeFrame);
		}

		private void OnTextControlBarcodeDeleted(object sender, BarcodeEventArgs e)
		{
			if (this.TextControl.DisableEvents || this._currentView == eDisplayMode.Viewer)
			{
				return;
			}
			this.explorerRemoveBarcode(e.BarcodeFrame);
		}

		/// <summary>
		/// Removes one trailing asterisk and does nothing when none is present, so repeated calls
		/// are harmless.
		/// </summary>
		private void RemoveAsteriskFromWindowTitle()
		{
			if (base.Text.EndsWith("*"))
			{
				base.Text = base.Text.Remove(base.Text.Length - 1, 1);
			}
		}

		/// <summary>
		/// Appends the asterisk only once, however often the document is marked dirty.
		/// </summary>
		private void AddAsteriskToWindowTitle()
		{
			if (!base.Text.EndsWith("*"))
			{
				base.Text += "*";
			}
		}

		/// <summary>
		/// The Report page can never be closed by this handler. A dirty page asks Yes/No/Cancel.
		/// Yes saves through the page's code editor when there is one, No closes without saving,
		/// and Cancel keeps the tab open.
		/// </summary>
		private void evCloseTabPage(object sender, CloseEventArgs e)
		{
			TabPageReportGenerator tabPageReportGenerator = this.tcMain.TabPages[e.SelectedIndex] as TabPageReportGenerator;
			if (tabPageReportGenerator.PageType != TabPageReportGenerator.ePageType.Report)
			{
				if (tabPageReportGenerator.IsDirty)
				{
					DialogResult dialogResult = MessageBox.Show(this.Loc.Translate(667, "__Do you want to save changes made on '{0}' ?", new object[] { tabPageReportGenerator.Text }), this.Loc.Translate(533, "__Script", new object[0]), MessageBoxButtons.YesNoCancel);
					if (dialogResult == DialogResult.Yes)
					{
						CodeEditor codeEditor = tabPageReportGenerator.GetCodeEditor();
						if (codeEditor != null)
						{
							codeEditor.Save();
						}
					}
					else if (dialogResult == DialogResult.Cancel)
					{
						return;
					}
				}
				this.tcMain.TabPages.Remove(tabPageReportGenerator);
			}
		}

		/// <summary>
		/// OldIndex -1 means there was no previous tab, so the ribbon is always refreshed.
		/// Otherwise it is refreshed only when the switch enters or leaves the Report page.
		/// Example: moving between two Script tabs leaves the ribbon alone.
		/// </summary>
		private void evTabSwitch(object sender, TabSwitchEventArgs e)
		{
			TabPageReportGenerator.ePageType pageType = ((TabPageReportGenerator)this.tcMain.TabPages[e.NewIndex]).PageType;
			if (e.OldIndex == -1)
			{
				this.UpdateRibbonControl();
				return;
			}
			TabPageReportGenerator.ePageType pageType2 = ((TabPageReportGenerator)this.tcMain.TabPages[e.OldIndex]).PageType;
			if (pageType2 == TabPageReportGenerator.ePageType.Report || pageType == TabPageReportGenerator.ePageType.Report)
			{
				this.UpdateRibbonControl();
			}
		}

		/// <summary>
		/// Reuses an open tab when one matches. Single-instance types match on type alone, while
		/// other types also need the same DataName and ID. The Report check comes after the search,
		/// so asking for Report throws even though that tab exists.
		/// </summary>
		private TabPageReportGenerator AddTabPage(TabPageReportGenerator.ePageType type, string name = null, int id = -1)
		{
			TabPageReportGenerator result = null;
			foreach (object obj in this.tcMain.TabPages)
			{
				TabPageReportGenerator tabPageReportGenerator = (TabPageReportGenerator)obj;
				if (tabPageReportGenerator.PageType == type && (this.pageCannotBeOpenedMoreThanOnce(type) || (tabPageReportGenerator.DataName == name && tabPageReportGenerator.ID == id)))
				{
					result = tabPageReportGenerator;
					break;
				}
			}
			if (type == TabPageReportGenerator.ePageType.Report)
			{
				throw new ArgumentException("Adding TabPage 'Report' should not be possible!");
			}
			if (result == null)
			{
				result = new TabPageReportGenerator();
				result.PageType = type;
				TabPageReportGenerator tabPageReportGenerator2 = result;
				string dataName;
				// SourceCode and ScriptReport pages store no name or ID. Their captions still come
				// from name.
				if (type != TabPageReportGenerator.ePageType.SourceCode && type != TabPageReportGenerator.ePageType.ScriptReport)
				{
					dataName = name;
				}
				else
				{
					dataName = null;
				}
				tabPageReportGenerator2.DataName = dataName;
				TabPageReportGenerator tabPageReportGenerator3 = result;
				int id2;
				if (type != TabPageReportGenerator.ePageType.SourceCode && type != TabPageReportGenerator.ePageType.ScriptReport)
				{
					id2 = id;
				}
				else
				{
					id2 = -1;
				}
				tabPageReportGenerator3.ID = id2;
				result.Controls.Add(new CodeEditor(this.Structure, result));
				// Captions depend on the type. Script, ScriptReport and SourceCode show the name,
				// ScriptHeader shows a fixed text, and every other type shows the ID and name.
				// Example: id 7 and name "Total" give "n°7 - Total".
				if (type == TabPageReportGenerator.ePageType.Script || type == TabPageReportGenerator.ePageType.ScriptReport || type == TabPageReportGenerator.ePageType.SourceCode)
				{
					result.Text = name;
				}
				else if (type == TabPageReportGenerator.ePageType.ScriptHeader)
				{
					result.Text = "Script Header";
				}
				else
				{
					result.Text = string.Format("n°{0} - {1}", id, name);
				}
				this.tcMain.TabPages.Add(result);
			}
			// Reused and new tabs alike refresh their editor with the requested id and become the
			// selected tab.
			CodeEditor codeEditor = result.GetCodeEditor();
			if (codeEditor != null)
			{
				codeEditor.RefreshCodeTab(id);
			}
			this.tcMain.SelectedTab = result;
			return result;
		}

		/// <summary>
		/// Report, SourceCode, ScriptReport and ScriptHeader may each have only one tab. AddTabPage
		/// matches these on type alone.
		/// </summary>
		private bool pageCannotBeOpenedMoreThanOnce(TabPageReportGenerator.ePageType type)
		{
			return type == TabPageReportGenerator.ePageType.Report || type == TabPageReportGenerator.ePageType.SourceCode || type == TabPageReportGenerator.ePageType.ScriptReport || type == TabPageReportGenerator.ePageType.ScriptHeader;
		}

		/// <summary>
		/// Casts the selected tab, so every tab in tcMain must be a TabPageReportGenerator.
		/// </summary>
		public bool IsCurrentCodeEditor()
		{
			return ((TabPageReportGenerator)this.tcMain.SelectedTab).GetCodeEditor() != null;
		}

		private CodeEditor GetCurrentCodeEditor()
		{
			return ((TabPageReportGenerator)this.tcMain.SelectedTab).GetCodeEditor();
		}

		/// <summary>
		/// The file counts as locked when an exclusive read open fails with an IOException. A
		/// missing file raises FileNotFoundException, which derives from IOException, so it also
		/// returns true.
		/// </summary>
		public bool IsFileLocked(string filePath)
		{
			FileInfo fileInfo = new FileInfo(filePath);
			try
			{
				using (FileStream fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None))
				{
					fileStream.Close();
				}
			}
			catch (IOException)
			{
				return true;
			}
			return false;
		}

		private void OnMainFormKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.F2:
				// F2 saves the tree data, pushes the current parameters into Structure and buffers
				// the data. Navigation is rebuilt and the code compiled only when parsing
				// succeeds; errors go to _errors, which is cleared first.
				this._errors.Clear();
				WaitForm.ShowForm(this.Loc.Translate(347, "__Processing document", new object[0]), this.Loc.Translate(348, "__Please wait", new object[0]), this.Loc.Translate(858, "__Parsing and Compiling report..", new object[0]));
				this._contextTreeControl.SaveData();
				this.Structure.UpdateDefinitions(this._contextTreeControl.GetCurrentParameters());
				this.Structure.DataToBuffer();
				if (this.Structure.ParseAll(false))
				{
					this._contextTreeControl.BuildNavigation();
					CodeCompiler.CompileStructure(this.Structure, this._errors);
				}
				WaitForm.CloseForm();
				return;
			case Keys.F5:
				// F5 toggles between viewer and editor on the Report tab, but only when one of the
				// toggle buttons is visible.
				if (this._editReportButton.Visible || this._viewReportButton.Visible)
				{
					this.tcMain.SelectedTab = this.tpReport;
					if (this._currentView == eDisplayMode.Editor)
					{
						this._eventManager.evViewReport();
						return;
					}
					this._eventManager.evEditReport();
					return;
				}
				return;
			// F6 to F8 are consumed with no action.
			case Keys.F6:
			case Keys.F7:
			case Keys.F8:
				return;
			default:
				if (e.KeyCode != Keys.P)
				{
					// Ctrl+S, without Alt, saves the report unless a code editor tab is active or
					// the save permission check fails. The check matches the one in
					// SetReportViewerDisplayMode. With Shift it also moves to the Report tab and
					// parses and compiles without clearing _errors.
					if (e.KeyCode == Keys.S)
					{
						if (!e.Control || e.Alt)
						{
							return;
						}
						if (this.GetCurrentCodeEditor() != null)
						{
							return;
						}
						if (this.SourceMode != MainForm.eSource.DirectData && !this.SourceID.IsClient() && !HN_UserConfiguration.GetInstance().HasSpecialLicenses())
						{
							return;
						}
						this.Save(true);
						if (e.Shift)
						{
							this.tcMain.SelectedTab = this.tpReport;
							if (this.Structure.ParseAll(false))
							{
								this._contextTreeControl.BuildNavigation();
								CodeCompiler.CompileStructure(this.Structure, this._errors);
							}
						}
					}
					return;
				}
				// Ctrl+P prints the report and then moves to the Report tab; it is ignored when
				// Alt or Shift is held.
				if (!e.Control || e.Alt || e.Shift)
				{
					return;
				}
				this.tcMain.SelectedTab = this.tpReport;
				this.Print();
				return;
			}
		}

		private void evApplyTranslationIDs(object sender, EventArgs e)
		{
			string text = "";
			if (!HN_Utils.OpenBrowseFolderDialog(ref text, base.Handle))
			{
				return;
			}
			// The groups are: 1 the text before the attribute, 2 the attribute kind, 3 the
			// TranslateID, 4 the DefaultLabel. Only the first match on each line is used.
			// Directory.GetFiles lists the top folder only, without subfolders.
			Regex regex = new Regex("(.*?)\\[(ContextProperty|ContextClass)\\(TranslateID = (\\d+), DefaultLabel = \\\"(.+?)\\\"\\)\\]");
			string[] files = Directory.GetFiles(text);
			// Maps each DefaultLabel to one ID. For a label that appears with several nonzero IDs,
			// the first one read is kept.
			Dictionary<string, int> dictionary = new Dictionary<string, int>();
			// The first pass records the ID already in use for each label and moves nextId one past
			// the highest. Example: with IDs 5 and 12 in the files, nextId ends at 13 and new IDs
			// start there. Files with a TranslateID of 0 are only queued here and are rewritten in
			// the second pass.
			int nextId = 1;
			// Holds each file that has at least one attribute with ID 0, listed once.
			List<string> list = new List<string>();
			foreach (string text2 in files)
			{
				string[] array = File.ReadAllLines(text2, Encoding.Default);
				for (int j = 0; j < array.Length; j++)
				{
					Match match = regex.Match(array[j]);
					if (match.Success)
					{
						int translateId = int.Parse(match.Groups[3].Value);
						if (translateId != 0)
						{
							if (!dictionary.ContainsKey(match.Groups[4].Value))
							{
								dictionary.Add(match.Groups[4].Value, translateId);
							}
							if (translateId >= nextId)
							{
								nextId = translateId + 1;
							}
						}
						else if (!list.Contains(text2))
						{
							list.Add(text2);
						}
					}
				}
			}
			// Each assignment is reported as a numbered entry in m_Error. These entries are shown
			// through setErrors only when at least one ID was written.
			M_Error m_Error = new M_Error();
			int errorIndex = 0;
			foreach (string text3 in list)
			{
				string[] array3 = File.ReadAllLines(text3, Encoding.Default);
				bool fileChanged = false;
				for (int k = 0; k < array3.Length; k++)
				{
					Match match2 = regex.Match(array3[k]);
					if (match2.Success)
					{
						int fileTranslateId = int.Parse(match2.Groups[3].Value);
						if (fileTranslateId == 0)
						{
							// A label that already has an ID reuses it, while an unknown label
							// takes nextId. Example: with "Name" = 5 recorded and nextId 13,
							// "Name" becomes 5, "Age" becomes 13 and nextId moves to 14.
							if (!dictionary.ContainsKey(match2.Groups[4].Value))
							{
								int newId = nextId;
								nextId = newId + 1;
								dictionary.Add(match2.Groups[4].Value, newId);
							}
							m_Error.AppendError(errorIndex++, string.Format("{0} has now ID {1}", match2.Groups[4].Value, dictionary[match2.Groups[4].Value]));
							// Only group 3 is replaced. The prefix, the attribute kind and the
							// label are copied back from the match, and any text after the closing
							// bracket is kept.
							array3[k] = match2.Result(string.Format("$1[$2(TranslateID = {0}, DefaultLabel = \"$4\")]", dictionary[match2.Groups[4].Value])) + array3[k].Substring(match2.Index + match2.Length);
							fileChanged = true;
						}
					}
				}
				// A file is rewritten, with the same Encoding.Default it was read with, only when
				// a line changed.
				if (fileChanged)
				{
					File.WriteAllLines(text3, array3, Encoding.Default);
				}
			}
			if (m_Error.Count != 0)
			{
				this.setErrors(m_Error);
			}
		}

		/// <summary>
		/// Keeps two indexes. translationIDs lists the distinct labels seen per ID, and
		/// countTranslastions counts how often each label occurs with each ID. Example: two calls
		/// with (5, "Name") give translationIDs[5] = ["Name"] and countTranslastions["Name"][5] =
		/// 2.
		/// </summary>
		private void generateTranslateAdd(Dictionary<int, List<string>> translationIDs, Dictionary<string, Dictionary<int, int>> countTranslastions, int translationID, string defaultLabel)
		{
			if (translationIDs.ContainsKey(translationID))
			{
				string text = translationIDs[translationID].FirstOrDefault((string s) => s == defaultLabel);
				if (string.IsNullOrEmpty(text))
				{
					translationIDs[translationID].Add(defaultLabel);
				}
			}
			else
			{
				translationIDs.Add(translationID, new List<string> { defaultLabel });
			}
			// The count is incremented when the label and ID pair exists. An unseen ID under a
			// known label starts at 1, and an unseen label gets a new inner dictionary with a
			// count of 1.
			if (countTranslastions.ContainsKey(defaultLabel))
			{
				Dictionary<int, int> dictionary = countTranslastions[defaultLabel];
				if (dictionary.ContainsKey(translationID))
				{
					Dictionary<int, int> dictionary2 = dictionary;
					int labelCount = dictionary2[translationID];
					dictionary2[translationID] = labelCount + 1;
					return;
				}
				dictionary.Add(translationID, 1);
				return;
			}
			else
			{
				countTranslastions.Add(defaultLabel, new Dictionary<int, int>
				{
					{ translationID, 1 }
				});
			}
		}
	}
}
