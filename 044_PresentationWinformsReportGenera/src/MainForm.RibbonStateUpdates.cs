/*
 * Keeps the report editor's ribbon in step with the text control and forwards ribbon clicks to
 * `_eventManager`. Text control events (change, click, image click, input position, header/footer
 * switch) all call `UpdateRibbonControl`. That method skips the work while a report runs or the
 * structure is parsing. Otherwise it refreshes the field manager's selection and then runs one
 * update method per tab or tab group. Those methods share `_fieldManager`'s selection properties,
 * `_currentView` and `GetCurrentCodeEditor()`. `selectRightTab` runs last because it reads the
 * group visibility that the earlier updates set.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet.Email;
using Kernel.dotnet.Error;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.ReportGenerator.CSharpCompiler;
using Kernel.dotnet.ReportGenerator.SqlCompiler;
using Presentation.Winforms.ReportGenerator.Configuration;
using Presentation.Winforms.ReportGenerator.Dialogs;
using Presentation.Winforms.ReportGenerator.Reporting;
using Presentation.Winforms.ReportGenerator.Scripting;
using Presentation.Winforms.ReportGenerator.Services;
using Presentation.Winforms.ReportGenerator.Textfields;
using Presentation.Winforms.ReportGenerator.UserControls;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator {
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : Office2007RibbonForm {
		#region Text Alignment Button Events
		private void OnTopLeftButtonClick(object sender, EventArgs e) {
			// Each of the twelve alignment handlers forwards the click with no arguments; the
			// event manager works out the target cell from its own state.
			_eventManager.OnTopLeftButtonClick();
		}
		private void OnTopCenterButtonClick(object sender, EventArgs e) {
			_eventManager.OnTopCenterButtonClick();
		}
		private void OnTopRightButtonClick(object sender, EventArgs e) {
			_eventManager.OnTopRightButtonClick();
		}
		private void OnTopJustifiedButtonClick(object sender, EventArgs e) {
			_eventManager.OnTopJustifiedButtonClick();
		}
		private void OnMiddleLeftButtonClick(object sender, EventArgs e) {
			_eventManager.OnMiddleLeftButtonClick();
		}
		private void OnMiddleCenterButtonClick(object sender, EventArgs e) {
			_eventManager.OnMiddleCenterButtonClick();
		}
		private void OnMiddleRightButtonClick(object sender, EventArgs e) {
			_eventManager.OnMiddleRightButtonClick();
		}
		private void OnMiddleJustifiedButtonClick(object sender, EventArgs e) {
			_eventManager.OnMiddleJustifiedButtonClick();
		}
		private void OnBottomLeftButtonClick(object sender, EventArgs e) {
			_eventManager.OnBottomLeftButtonClick();
		}
		private void OnBottomCenterButtonClick(object sender, EventArgs e) {
			_eventManager.OnBottomCenterButtonClick();
		}
		private void OnBottomRightButtonClick(object sender, EventArgs e) {
			_eventManager.OnBottomRightButtonClick();
		}
		private void OnBottomJustifiedButtonClick(object sender, EventArgs e) {
			_eventManager.OnBottomJustifiedButtonClick();
		}
		#endregion
		private void evColumnWidthChanged(object sender, KeyEventArgs e) {
			// Unlike the other handlers, this one passes its `KeyEventArgs` on, so the event
			// manager sees which key changed the column width.
			_eventManager.evColumnWidthChanged(e);
		}
		#region View-Tab Event Handler
		private void OnViewTabClick(object sender, EventArgs e) {
			// Only `Loc.OnControlTranslate` is called here; clicking the View tab itself triggers
			// no other action.
			Loc.OnControlTranslate(sender, e);
		}
		#region Document Views Ribbon Bar
		private void OnPageLayoutButtonClick(object sender, EventArgs e) {
			// When `Loc.OnControlTranslate` returns true the click is consumed and the event
			// manager is not called; the same guard appears on every handler below that uses it.
			if (Loc.OnControlTranslate(sender, e)) return;

			_eventManager.OnPageLayoutButtonClick();
		}
		private void OnDraftButtonClick(object sender, EventArgs e) {
			if (Loc.OnControlTranslate(sender, e)) return;

			_eventManager.OnDraftButtonClick();
		}
		private void OnZoomButtonClick(object sender, EventArgs e) {
			// The zoom drop-down parent only passes through `Loc.OnControlTranslate`; the fixed
			// zoom levels are handled by their own buttons below.
			Loc.OnControlTranslate(sender, e);
		}
		private void OnZoom25ButtonClick(object sender, EventArgs e) {
			// The zoom handlers skip the `Loc.OnControlTranslate` guard and always forward to the
			// event manager.
			_eventManager.OnZoom25ButtonClick();
		}
		private void OnZoom50ButtonClick(object sender, EventArgs e) {
			_eventManager.OnZoom50ButtonClick();
		}
		private void OnZoom75ButtonClick(object sender, EventArgs e) {
			_eventManager.OnZoom75ButtonClick();
		}
		private void OnZoom100ButtonClick(object sender, EventArgs e) {
			_eventManager.OnZoom100ButtonClick();
		}
		private void OnZoom150ButtonClick(object sender, EventArgs e) {
			_eventManager.OnZoom150ButtonClick();
		}
		private void OnZoom200ButtonClick(object sender, EventArgs e) {
			_eventManager.OnZoom200ButtonClick();
		}
		private void OnZoom300ButtonClick(object sender, EventArgs e) {
			_eventManager.OnZoom300ButtonClick();
		}
		private void OnCustomZoomButtonClick(object sender, EventArgs e) {
			_eventManager.OnCustomZoomButtonClick();
		}
		#endregion
		#region Show Ribbon Bar
		private void OnHorizontalRulerCheckBoxClick(object sender, EventArgs e) {
			if (Loc.OnControlTranslate(sender, e)) return;

			_eventManager.OnHorizontalRulerCheckBoxClick();
		}
		private void OnVerticalRulerCheckBoxClick(object sender, EventArgs e) {
			if (Loc.OnControlTranslate(sender, e)) return;

			_eventManager.OnVerticalRulerCheckBoxClick();
		}
		private void OnStatusBarCheckBoxClick(object sender, EventArgs e) {
			if (Loc.OnControlTranslate(sender, e)) return;

			_eventManager.OnStatusBarCheckBoxClick();
		}
		#endregion
		internal void ShowOrHideContextNavigation(bool show) {
			// This is internal, so other classes in the assembly can show or hide the context
			// navigation through the form.
			_eventManager.ShowOrHideContextNavigation(show);
		}

		private void HideContextTree() {
			_eventManager.HideContextTree();
		}
		private void ShowContextTree() {
			_eventManager.ShowContextTree();
		}
		private void OnTextFieldShowVariableNames(object sender, EventArgs e) {
			if (Loc.OnControlTranslate(sender, e)) return;

			_eventManager.OnTextFieldShowVariableNames();
		}
		#endregion

		#region Update Ribbon Tabs
		/// <summary>
		/// Updates the Home-Tab
		/// </summary>
		private void UpdateHomeTab() {
			// The Home tab is shown only while no code editor is current, so switching to a code
			// editor hides it on the next refresh.
			_homeTab.Visible = GetCurrentCodeEditor() == null;

			// The bars are updated even when the tab has just been hidden, so their state is
			// already correct when it shows again.
			UpdateClipboardRibbonBar();
			UpdateParagraphRibbonBar();
		}
		#region Clipboard Ribbon Bar
		/// <summary>
		/// Updates the Clipboard Ribbon Bar
		/// </summary>
		private void UpdateClipboardRibbonBar() {
			// Cut uses `CanCopy` as well, because cutting needs the same non-empty selection as
			// copying.
			_cutButton.Enabled = _textControl.CanCopy;
			_copyButton.Enabled = _textControl.CanCopy;
			_pasteButton.Enabled = _textControl.CanPaste;
		}
		#endregion
		#region Paragraph Ribbon Bar
		/// <summary>
		/// Updates the Paragraph Ribbon Bar
		/// </summary>
		private void UpdateParagraphRibbonBar() {
			UpdateLineSpacingButton();
			UpdateJustifyAlignButton();
		}
		/// <summary>
		/// Updates the State of the Line Spacing Button in the Paragraph Ribbon Bar
		/// </summary>
		private void UpdateLineSpacingButton() {
			// Every spacing button is cleared first, so at most one stays checked after the
			// switch.
			_lineSpace10Button.Checked = false;
			_lineSpace15Button.Checked = false;
			_lineSpace115Button.Checked = false;
			_lineSpace20Button.Checked = false;
			_lineSpace25Button.Checked = false;
			_lineSpace30Button.Checked = false;

			// The line spacing value can be null here; in that case all buttons stay unchecked.
			if (_textControl.InputFormat.LineSpacing != null) {
				// Values are in percent: for example 150 checks `_lineSpace15Button` and 115
				// checks `_lineSpace115Button`. Any value without a matching case, such as 120,
				// leaves every button unchecked.
				switch ((int)_textControl.InputFormat.LineSpacing) {
					case 100:
						_lineSpace10Button.Checked = true;
						break;
					case 115:
						_lineSpace115Button.Checked = true;
						break;
					case 150:
						_lineSpace15Button.Checked = true;
						break;
					case 200:
						_lineSpace20Button.Checked = true;
						break;
					case 250:
						_lineSpace25Button.Checked = true;
						break;
					case 300:
						_lineSpace30Button.Checked = true;
						break;
				}
			}
		}

        private void UpdateUnorderedListButtons() {
            // The buttons are cleared first, so a bullet character without a matching case, or a
            // null one, leaves none checked.
            UncheckUnorderedButtons();
            if (_textControl.InputFormat.BulletCharacter != null) {
                // Each listed bullet character maps to exactly one list style button.
                switch (_textControl.InputFormat.BulletCharacter) {
                    case '·':
                        _unorderedListDiscButton.Checked = true;
                        break;
                    case '-':
                        _unorderedListDashButton.Checked = true;
                        break;
                    case '*':
                        _unorderedListAsteriskButton.Checked = true;
                        break;
                    case '¨':
                        _unorderedListDiamondButton.Checked = true;
                        break;
                    case '®':
                        _unorderedListArrowButton.Checked = true;
                        break;
                }
            }
        }

        private void UncheckUnorderedButtons() {
            _unorderedListDiscButton.Checked = false;
            _unorderedListDashButton.Checked = false;
            _unorderedListAsteriskButton.Checked = false;
            _unorderedListDiamondButton.Checked = false;
            _unorderedListArrowButton.Checked = false;
        }

        private void UpdateOrderedListButtons() {
            // The five format buttons are cleared first; a number format without a case here
            // leaves all of them unchecked.
            UncheckOrderedListButtons();
            switch (_textControl.InputFormat.NumberedListFormat) {
                case NumberFormat.ArabicNumbers:
                    _orderedList123Button.Checked = true;
                    break;
                case NumberFormat.LowerCaseLetters:
                    _orderedListABCLowerButton.Checked = true;
                    break;
                case NumberFormat.UpperCaseLetters:
                    _orderedListABCCapitalButton.Checked = true;
                    break;
                case NumberFormat.LowerCaseRomanNumbers:
                    _orderedListILowerButton.Checked = true;
                    break;
                case NumberFormat.UpperCaseRomanNumbers:
                    _orderedListICapitalButton.Checked = true;
                    break;
            }
        }
        private void UncheckOrderedListButtons() {
            _orderedList123Button.Checked = false;
            _orderedListABCCapitalButton.Checked = false;
            _orderedListABCLowerButton.Checked = false;
            _orderedListICapitalButton.Checked = false;
            _orderedListILowerButton.Checked = false;
        }

        private void UpdateStructuredListButtons() {
            // This works like the numbered list update, but it reads `StructuredListFormat` and
            // drives the structured list buttons.
            UncheckStructuredListButtons();
            switch (_textControl.InputFormat.StructuredListFormat) {
                case NumberFormat.ArabicNumbers:
                    _structuredList123Button.Checked = true;
                    break;
                case NumberFormat.LowerCaseLetters:
                    _structuredListABCLowerButton.Checked = true;
                    break;
                case NumberFormat.UpperCaseLetters:
                    _structuredListABCCapitalButton.Checked = true;
                    break;
                case NumberFormat.LowerCaseRomanNumbers:
                    _structuredListILowerButton.Checked = true;
                    break;
                case NumberFormat.UpperCaseRomanNumbers:
                    _structuredListICapitalButton.Checked = true;
                    break;
            }
        }
        private void UncheckStructuredListButtons() {
            _structuredList123Button.Checked = false;
            _structuredListABCCapitalButton.Checked = false;
            _structuredListABCLowerButton.Checked = false;
            _structuredListICapitalButton.Checked = false;
            _structuredListILowerButton.Checked = false;
        }

        /// <summary>
        /// Updates the State of the Justify Align Button in the Paragraph Ribbon Bar
        /// </summary>
        private void UpdateJustifyAlignButton() {
            // `&&` binds tighter than `||`, so the button is disabled when either a text frame or
            // an image field is selected whose insertion mode is not inline with text.
            if (_fieldManager.TextFrameSelected != null && _fieldManager.TextFrameSelected.InsertionMode != TextFrameInsertionMode.InlineWithText
                || _fieldManager.ImageFieldSelected != null && _fieldManager.ImageFieldSelected.InsertionMode != ImageInsertionMode.InlineWithText) {
                _justifyAlignButton.Enabled = false;
            } else {
                _justifyAlignButton.Enabled = true;
            }
        }
        #endregion
        #endregion

        #region Update Insert Tab
        private void UpdateInsertTab() {
            // Like the Home tab, the Insert tab is hidden while a code editor is current.
            _insertTab.Visible = GetCurrentCodeEditor() == null;

            UpdateLinksRibbonBar();
            UpdateInlineScriptRibbonBar();

            // `GetItem()` can return null; the reset page numbering button then keeps its previous
            // checked state.
            var section = TextControl.Sections.GetItem();
            if (section != null) {
                _resetPageNumbersButton.Checked = section.Format.RestartPageNumbering;
            }
        }

        private void UpdateLinksRibbonBar() {
			// Any exception from the field manager or from `Loc.Translate` is ignored, and the
			// hyperlink buttons keep their previous state.
			try {
                _removeHyperlinkButton.Enabled = _fieldManager.HyperlinkSelected != null;
                // The hyperlink button caption switches between a translated "Edit" and "Insert"
                // text, depending on whether a hyperlink is selected.
                _hyperlinkButton.Text = _fieldManager.HyperlinkSelected != null ? Loc.Translate(271, "__Edit") : Loc.Translate(269, "__Insert");
            } catch {}
        }

        private void UpdateInlineScriptRibbonBar() {
            // The inline script bar is shown only in editor mode.
            rbInlineScripts.Visible = _currentView == eDisplayMode.Editor;
            // The remove button needs a selected script field that is not linked, so linked script
            // fields cannot be removed from here.
            btnRemoveInlineScript.Enabled = _fieldManager.ScriptFieldSelected != null && !_fieldManager.ScriptFieldSelected.IsLinked;
        }
        #endregion

        #region Update Objektwerkzeuge Tab
        private void UpdateObjectToolsGroup() {
            // The object tools group needs both no current code editor and a selected frame.
            _objectTabItemGroup.Visible = GetCurrentCodeEditor() == null && _fieldManager.FrameBaseSelected != null;
            // Wrap buttons are updated even while the group is hidden, so they are correct when it
            // reappears.
            UpdateWrapButtons();
        }

        /// <summary>
        /// Updates the Wrap Buttons
        /// </summary>
        private void UpdateWrapButtons() {
            // All wrap buttons are cleared before one is checked, so the buttons behave as a
            // single choice.
            UntoggleTextWrapToogleButtons();

            // With nothing selected, the mode defaults to inline, so the inline button ends up
            // checked.
            switch (GetSelectedObjectInsertionMode()) {
                case FrameInsertionMode.InlineWithText:
                    _objectWrapInLineWithTextButton.Checked = true;
                    break;
                case FrameInsertionMode.InFrontOfText:
                    _objectWrapInFrontOfTextButton.Checked = true;
                    break;
                case FrameInsertionMode.TopAndBottom:
                    _objectWrapTopAndBottomButton.Checked = true;
                    break;
                case FrameInsertionMode.Square:
                    _objectWrapSquareButton.Checked = true;
                    break;
                case FrameInsertionMode.BehindText:
                    _objectWrapBehindTextButton.Checked = true;
                    break;
            }
        }

        internal FrameInsertionMode GetSelectedObjectInsertionMode() {
            // Without a selected frame, this reports inline with text instead of failing on null.
            if (_fieldManager.FrameBaseSelected == null)
            {
                return FrameInsertionMode.InlineWithText;
            }

            // The mode is a flag set, so the `TextAtRightPositionNotAllowed` bit is masked off to
            // leave the base wrap mode. For example, Square combined with that flag returns Square
            // and still matches its case in `UpdateWrapButtons`.
            return _fieldManager.FrameBaseSelected.InsertionMode & ~FrameInsertionMode.TextAtRightPositionNotAllowed;
        }

        #endregion

        #region Update Seitenlayout Tab
        private void UpdatePageLayoutTab() {
            // The `as` cast yields null unless the selected text part is a header or footer, and
            // that null check alone decides whether the header/footer buttons are enabled.
            var headerFooterFrame = _fieldManager.TextPartSelected as HeaderFooter;
            _pageLayoutTab.Visible = GetCurrentCodeEditor() == null;
            // The labels report button is offered only in editor mode.
            btnLabelsReport.Visible = _currentView == eDisplayMode.Editor;

            UpdateHeadersAndFootersRibbonBar(headerFooterFrame != null);
        }

        private void UpdateHeadersAndFootersRibbonBar(bool isActive) {
            // All four header/footer buttons share one flag, so they are enabled or disabled
            // together.
            _pageNumberButton.Enabled = isActive;
            _insertPageNumberButton.Enabled = isActive;
            _removeHeaderButton.Enabled = isActive;
            _removeFooterButton.Enabled = isActive;
        }
        #endregion

        #region Update some Things
        /// <summary>
        /// Updates all Ribbon Controls
        /// </summary>
        public void UpdateRibbonControl() {
            // Refreshes are skipped while a report executes or the whole structure is parsing,
            // because the selection is not stable during either.
            if (_isExecutingReport || Structure.IsParsingAll) return;

            // These three flags are read from the field manager before `UpdateFieldsSelected` is
            // called.
            _isTableSelected = _fieldManager.TableSelected != null;
            _isFrameSelected = _fieldManager.FrameBaseSelected != null;
            _isTextFieldSelected = _fieldManager.TextFieldSelected != null;
            // The selection is refreshed before any tab update, because every update method below
            // reads the field manager's selected properties.
            _fieldManager.UpdateFieldsSelected();
            UpdateContextTree();
            UpdateFileTab();
            UpdateHomeTab();
            UpdateInsertTab();
            UpdatePageLayoutTab();
            UpdateViewTab();
            UpdateCodeEditorTab();
            // The table and object groups are made visible or hidden here, before `selectRightTab`
            // reads their visibility to choose the active tab.
            UpdateTableToolsGroup();
            UpdateObjectToolsGroup();
            // This must stay last, because it depends on the visibility set by every update above.
            selectRightTab();
        }

        public void UpdateContextTree() {
            // The branches are checked in order, and the first match decides the panel. A
            // non-empty text selection or viewer mode always clears it, whatever field is under
            // the cursor.
            if (TextControl.Selection.Length != 0 || _currentView == eDisplayMode.Viewer) {
                _contextTreeControl.ClearReportingItemPropertiesPanel();
            } else if (_fieldManager.ParameterFieldSelected != null) {
                // A parameter field opens its panel only when a text field is selected as well;
                // otherwise the panel is cleared.
                if (_fieldManager.TextFieldSelected != null) {
                    _contextTreeControl.ShowParameterPropertiesPanel(_fieldManager.ParameterFieldSelected);
                } else {
                    _contextTreeControl.ClearReportingItemPropertiesPanel();
                }
            } else if (_fieldManager.ScriptFieldSelected != null) {
                // Only script fields with no script yet, or with a text script, open the script
                // panel; any other script type empties it.
                if (_fieldManager.ScriptFieldSelected.Script == null
                    || _fieldManager.ScriptFieldSelected.Script.Type == Script.eScriptType.Text) {
                    _contextTreeControl.ShowScriptPropertiesPanel(_fieldManager.ScriptFieldSelected);
                } else {
                    _contextTreeControl.ClearReportingItemPropertiesPanel();
                }
            } else if (_fieldManager.TextFieldSelected != null && ContextField.IsContext(_fieldManager.TextFieldSelected.Name)) {
                // The text field's name must mark it as a context field, and its ID must resolve
                // to a `ContextTextField` in the structure; if the lookup fails, the panel is
                // cleared.
                var contextField = Structure.GetFieldByID(_fieldManager.TextFieldSelected.ID, ReportField.eFieldType.Context) as ContextTextField;
                if (contextField != null) {
                    _contextTreeControl.ShowTextFieldPropertiesPanel(contextField);
                } else {
                    _contextTreeControl.ClearReportingItemPropertiesPanel();
                }
			} else if (_fieldManager.ImageFieldSelected != null && ContextField.IsContext((_fieldManager.ImageFieldSelected).Name)) {
				// Image fields follow the same rule, but the ID must resolve to a
				// `ContextImageField` instead.
				var contextField = Structure.GetFieldByID((_fieldManager.ImageFieldSelected).ID, ReportField.eFieldType.Context) as ContextImageField;

				if (contextField != null) {
					_contextTreeControl.ShowImagePropertiesPanel(contextField);
				} else {
					_contextTreeControl.ClearReportingItemPropertiesPanel();
				}
			} else if (_fieldManager.TranslationFieldSelected != null) {
                // Translation, text frame and table fields are only reached when none of the
                // earlier field kinds is selected.
                _contextTreeControl.ShowTranslationFieldPropertiesPanel(_fieldManager.TranslationFieldSelected);
            } else if (_fieldManager.TextFrameFieldSelected != null) {
                _contextTreeControl.ShowTextFramePropertiesPanel(_fieldManager.TextFrameFieldSelected, false);
            } else if (_fieldManager.TableFieldSelected != null) {
                _contextTreeControl.ShowTablePropertiesPanel(_fieldManager.TableFieldSelected, false);
            } else {
                _contextTreeControl.ClearReportingItemPropertiesPanel();
            }
        }

        private void selectRightTab() {
            // Welches Hauptregister soll aktiv sein?
            if (!_tableTabItemGroup.Visible) {
                // Tabs are compared by name. When the table group is hidden while its layout tab
                // is selected, the selection moves to the object format tab if the object group is
                // visible, or to Home if not.
                if (_ribbonControl.SelectedRibbonTabItem.Name == _layoutTabItem.Name) {
                    if (_objectTabItemGroup.Visible) {
                        _ribbonControl.SelectedRibbonTabItem = _objectFormatTabItem;
                    } else {
                        _ribbonControl.SelectedRibbonTabItem = _homeTab;
                    }
                }
            } else if (_fieldManager.TableSelected != null && _fieldManager.EnterInLoopables) {
                // When the table group is visible, the layout tab is forced only while a table is
                // selected and `EnterInLoopables` is set.
                _ribbonControl.SelectedRibbonTabItem = _layoutTabItem;
            }

            // Welches Hauptregister soll aktiv sein?
            if (!_objectTabItemGroup.Visible) {
                // This mirrors the table check: a hidden object group whose format tab is selected
                // hands the selection to the table layout tab if that is visible, otherwise to
                // Home.
                if (_ribbonControl.SelectedRibbonTabItem.Name == _objectFormatTabItem.Name) {
                    if (_tableTabItemGroup.Visible) {
                        _ribbonControl.SelectedRibbonTabItem = _layoutTabItem;
                    } else {
                        _ribbonControl.SelectedRibbonTabItem = _homeTab;
                    }
                }
            } else if (_fieldManager.TextFrameSelected != null) {
                // When the object group is visible, its format tab is forced only for a text
                // frame, not for other frame kinds.
                _ribbonControl.SelectedRibbonTabItem = _objectFormatTabItem;
            }
        }
        /// <summary>
        /// Updates the File-Tab
        /// </summary>
        public void UpdateFileTab() {
            // The File tab exists only in editor mode.
            _fileTab.Visible = _currentView == eDisplayMode.Editor;
            // When the tab is hidden while selected, the selection moves to Home so that no hidden
            // tab stays selected.
            if (!_fileTab.Visible && _ribbonControl.SelectedRibbonTabItem.Name == _fileTab.Name) {
                _ribbonControl.SelectedRibbonTabItem = _homeTab;
            }
            // Editing a name is possible only for text, parameter or image fields.
            btnEditName.Enabled = _fieldManager.TextFieldSelected != null
                                  || _fieldManager.ParameterFieldSelected != null
                                  || _fieldManager.ImageFieldSelected != null;
        }

        /// <summary>
        /// Updates the Code Editor Tab
        /// </summary>
        public void UpdateCodeEditorTab() {
            // The code editor tab is shown exactly when a code editor is current.
            _codeEditorTabItem.Visible = GetCurrentCodeEditor() != null;
            // This only ever turns the group on; it is never hidden here.
            if (!_codeEditorTabItemGroup.Visible && _codeEditorTabItem.Visible) {
                _codeEditorTabItemGroup.Visible = true;
            }
            // When the tab is hidden while selected, the selection falls back to Home.
            if (!_codeEditorTabItem.Visible && _ribbonControl.SelectedRibbonTabItem.Name == _codeEditorTabItem.Name) {
                _ribbonControl.SelectedRibbonTabItem = _homeTab;
            }

            if (GetCurrentCodeEditor() != null) {
                // Every editing button follows the editor's read-only state; without a current
                // editor the buttons keep their last state.
                var enabled = !GetCurrentCodeEditor().IsReadOnly();
                _replaceButtonItemCodeEditor.Enabled = enabled;
                _autoIndentButtonCodeEditor.Enabled = enabled;
                _uncommentCodeButton.Enabled = enabled;
                _commentCodeButton.Enabled = enabled;
                _indentDecreaseButtonCodeEditor.Enabled = enabled;
                _indentIncreaseButtonCodeEditor.Enabled = enabled;
            }
        }

        /// <summary>
        /// Updates the table tools tab group
        /// </summary>
        private void UpdateTableToolsGroup() {
            // The table group needs a selected table and no current code editor.
            _tableTabItemGroup.Visible = _fieldManager.TableSelected != null && GetCurrentCodeEditor() == null;
            if (_fieldManager.TableSelected != null) {
                // Without a table these buttons are not touched, and they stay hidden with the
                // group. Rows and columns each use their own `CanAdd`, which covers both
                // directions of insertion.
                _insertRowAboveButton.Enabled = _fieldManager.TableSelected.Rows.CanAdd;
                _insertRowBelowButton.Enabled = _fieldManager.TableSelected.Rows.CanAdd;
                _insertColumnRightButton.Enabled = _fieldManager.TableSelected.Columns.CanAdd;
                _insertColumnLeftButton.Enabled = _fieldManager.TableSelected.Columns.CanAdd;
                _mergeCellsButton.Enabled = _fieldManager.TableSelected.CanMergeCells;
                _splitCellsButton.Enabled = _fieldManager.TableSelected.CanSplitCells;
                _splitTableButton.Enabled = _fieldManager.TableSelected.CanSplit;
                // The column width box is enabled on the same column `CanAdd` condition that
                // `UpdateValueSizeColumn` uses to fill it.
                _tbSizeColumn.Enabled = _fieldManager.TableSelected.Columns.CanAdd;
            }

            // Both of these run even without a selected table, so the align buttons are cleared
            // and the width box is emptied.
            UpdateCellAlignButtons();
            UpdateValueSizeColumn();
        }

        /// <summary>
        /// Updates the Cell Align Buttons
        /// </summary>
        private void UpdateCellAlignButtons() {
            // These defaults only satisfy the ref parameters; they are overwritten whenever
            // `CheckTableCellAlignButtons` returns true.
            var verticalAlignment = VerticalAlignment.Bottom;
            var horizontalAlignment = TXTextControl.HorizontalAlignment.Center;

            // All twelve buttons are cleared first, so without a selected cell none stays checked.
            UnCheckAlignButtons();

            // get the current cell alignment
            if (CheckTableCellAlignButtons(ref verticalAlignment, ref horizontalAlignment)) {
                // Vertical alignment picks the row of the 3×4 button grid and horizontal alignment
                // picks the column. Any horizontal value that is not Center, Justify or Left
                // checks the Right button.
                if (verticalAlignment == VerticalAlignment.Bottom) {
                    if (horizontalAlignment == TXTextControl.HorizontalAlignment.Center) {
                        _bottomCenterButton.Checked = true;
                    } else if (horizontalAlignment == TXTextControl.HorizontalAlignment.Justify) {
                        _bottomJustifiedButton.Checked = true;
                    } else if (horizontalAlignment == TXTextControl.HorizontalAlignment.Left) {
                        _bottomLeftButton.Checked = true;
                    } else {
                        _bottomRightButton.Checked = true;
                    }
                } else if (verticalAlignment == VerticalAlignment.Center) {
                    if (horizontalAlignment == TXTextControl.HorizontalAlignment.Center) {
                        _middleCenterButton.Checked = true;
                    } else if (horizontalAlignment == TXTextControl.HorizontalAlignment.Justify) {
                        _middleJustifiedButton.Checked = true;
                    } else if (horizontalAlignment == TXTextControl.HorizontalAlignment.Left) {
                        _middleLeftButton.Checked = true;
                    } else {
                        _middleRightButton.Checked = true;
                    }
                } else {
                    // Any vertical value other than Bottom or Center falls into the top row.
                    if (horizontalAlignment == TXTextControl.HorizontalAlignment.Center) {
                        _topCenterButton.Checked = true;
                    } else if (horizontalAlignment == TXTextControl.HorizontalAlignment.Justify) {
                        _topJustifiedButton.Checked = true;
                    } else if (horizontalAlignment == TXTextControl.HorizontalAlignment.Left) {
                        _topLeftButton.Checked = true;
                    } else {
                        _topRightButton.Checked = true;
                    }
                }
            }
        }

        internal void UnCheckAlignButtons() {
            _topLeftButton.Checked = false;
            _topCenterButton.Checked = false;
            _topRightButton.Checked = false;
            _topJustifiedButton.Checked = false;
            _middleLeftButton.Checked = false;
            _middleCenterButton.Checked = false;
            _middleRightButton.Checked = false;
            _middleJustifiedButton.Checked = false;
            _bottomLeftButton.Checked = false;
            _bottomCenterButton.Checked = false;
            _bottomRightButton.Checked = false;
            _bottomJustifiedButton.Checked = false;
        }

        internal bool CheckTableCellAlignButtons(ref VerticalAlignment vertical, ref TXTextControl.HorizontalAlignment horizontal) {
            // With no selected cell this returns false and leaves both ref values unchanged.
            if (_fieldManager.CellSelected == null) {
                return false;
            }

            if (_fieldManager.CellSelected != null) {
                try {
                    // Vertical alignment comes from the cell's own format, while horizontal
                    // alignment comes from the paragraph format of the current selection.
                    vertical = _fieldManager.CellSelected.CellFormat.VerticalAlignment;
                    horizontal = _textControl.Selection.ParagraphFormat.Alignment;
                } catch (Exception exc) {
                    // On failure the message is shown to the user and false is returned, so the
                    // caller checks no align button.
                    MessageBox.Show(exc.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates the column width box
        /// </summary>
        private void UpdateValueSizeColumn() {
            // The box is filled only while columns can be added, the same condition that enables
            // it; otherwise its text is emptied.
            if (_fieldManager.TableSelected != null && _fieldManager.TableSelected.Columns.CanAdd) {
                // get the width in twips of the current table column
                double widthTwips = _fieldManager.TableSelected.Columns.GetItem().Width;

                // calculate inches (1440 twips per inch)
                var widthInches = widthTwips / 1440d;

                // calculate the width in cm (the value of one inch is 2.54)
                var widthCentimeter = widthInches * 2.54;

                // The format uses the current culture, so the decimal separator follows the user's
                // locale.
                _tbSizeColumn.Text = string.Format("{0:0.00}", widthCentimeter) + " cm";
            } else {
                _tbSizeColumn.Text = string.Empty;
            }
        }
        #endregion
        #region Update View Tab
        /// <summary>
        /// Updates the View-Tab
        /// </summary>
        private void UpdateViewTab() {
            // The View tab, too, is hidden while a code editor is current.
            _viewTab.Visible = GetCurrentCodeEditor() == null;

            UpdateShowRibbonBar();
            UpdateDocumentViewsRibbonBar();
        }

        /// <summary>
        /// Updates the Document Views Ribbon Bar
        /// </summary>
        private void UpdateDocumentViewsRibbonBar() {
            // Every zoom button is cleared before one is checked.
            _zoom25Button.Checked = false;
            _zoom50Button.Checked = false;
            _zoom75Button.Checked = false;
            _zoom100Button.Checked = false;
            _zoom150Button.Checked = false;
            _zoom200Button.Checked = false;
            _zoom300Button.Checked = false;
            _customZoomButton.Checked = false;

            // Any zoom factor without a preset, such as 120, checks the custom zoom button
            // instead.
            switch (_textControl.ZoomFactor) {
                case 25:
                    _zoom25Button.Checked = true;
                    break;
                case 50:
                    _zoom50Button.Checked = true;
                    break;
                case 75:
                    _zoom75Button.Checked = true;
                    break;
                case 100:
                    _zoom100Button.Checked = true;
                    break;
                case 150:
                    _zoom150Button.Checked = true;
                    break;
                case 200:
                    _zoom200Button.Checked = true;
                    break;
                case 300:
                    _zoom300Button.Checked = true;
                    break;
                default:
                    _customZoomButton.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Updates the Show Ribbon Bar
        /// </summary>
        private void UpdateShowRibbonBar() {
            // The check boxes mirror the current visibility of the bars rather than a stored
            // setting.
            _horizontalRulerCheckBox.Checked = _horizontalRulerBar.Visible;
            _verticalRulerCheckBox.Checked = _verticalRulerBar.Visible;
            _statusBarCheckBox.Checked = _statusBar.Visible;
            _tableGridLinesButton.Checked = _textControl.Tables.GridLines;

            // Showing variable names is offered only in editor mode.
            _btnShowVariableNames.Visible = _currentView == eDisplayMode.Editor;
        }
        #endregion

        #region style management
        private void OnStyleNamesChanged(object sender, EventArgs e) {
            // The gallery is rebuilt from the current style names each time the list changes.
            var styleNames = _textControl.InputFormat.StyleNames;

            // The old items are removed first, so rebuilding never adds duplicate buttons.
            _stylesGalleryContainer.SubItems.Clear();
            for (uint i = 0; i < styleNames.Length; i++) {
                // Items are named by index, for example "_styleGalleryButton0",
                // "_styleGalleryButton1" and so on. Every item shares one click handler.
                var buttonItem = new ButtonItem() {
                    Text = _textControl.InputFormat.StyleNames[i],
                    Name = "_styleGalleryButton" + i.ToString()
                };
                buttonItem.Click += OnStyleGalleryButtonClickEvent;
                _stylesGalleryContainer.SubItems.Add(buttonItem);
            }
        }
        #endregion

        #region TextControl Events
        private void OnTextControlChanged(object sender, EventArgs e) {
            // Changes made while the structure is parsing do not mark the document modified and do
            // not refresh the ribbon.
            if (Structure.IsParsingAll) return;
            // The document is flagged as modified before the ribbon refresh runs.
            SetDocumentModified(true);
            UpdateRibbonControl();
        }
        private void OnTextControlImageClicked(object sender, ImageEventArgs e) {
            // Clicks, image clicks and caret moves all change the selection, so each one triggers
            // a full ribbon refresh.
            UpdateRibbonControl();
        }
        private void OnTextControlClick(object sender, TextFieldEventArgs e) {
            UpdateRibbonControl();
        }
        private void OnTextControlInputPositionChanged(object sender, EventArgs e) {
            UpdateRibbonControl();
        }
        private void OnTextControlHeaderFooterActivated(object sender, HeaderFooterEventArgs e) {
            UpdateRibbonControl();
            // After a header or footer is entered or left, the Insert tab is selected if it is
            // visible. This runs after the refresh, so it overrides any tab `selectRightTab`
            // chose.
            if (_insertTab.Visible) {
                _ribbonControl.SelectedRibbonTabItem = _insertTab;
            }
        }
        private void OnTextControlHeaderFooterDeactivated(object sender, HeaderFooterEventArgs e) {
            UpdateRibbonControl();
            if (_insertTab.Visible) {
                _ribbonControl.SelectedRibbonTabItem = _insertTab;
            }
        }
        #endregion
    }
}
