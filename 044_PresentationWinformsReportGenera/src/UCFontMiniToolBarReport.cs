using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Kernel.dotnet;
using TXTextControl.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// User control font ribbon tool bar to report.
    /// </summary>
    /// <seealso cref="UserControl" />
    /// <seealso cref="IMiniToolBarRow" />
    public partial class UCFontMiniToolBarReport : UserControl, IMiniToolBarRow
    {
        /// <summary>
        /// Enum <see cref="UnorderedListGalleryButton" />.
        /// </summary>
        public enum UnorderedListGalleryButton : uint
        {
            /// <summary>
            /// If button is dot.
            /// </summary>
            Bullet = 0,

            /// <summary>
            /// If button is dash.
            /// </summary>
            Dash,

            /// <summary>
            /// If button is asterisk.
            /// </summary>
            Asterisk,

            /// <summary>
            /// If button is diamond.
            /// </summary>
            Diamond,

            /// <summary>
            /// If button is arrow.
            /// </summary>
            Arrow,

            /// <summary>
            /// If button is none.
            /// </summary>
            None
        }

        /// <summary>
        /// Enum <see cref="OrderedListGalleryButton" />.
        /// </summary>
        public enum OrderedListGalleryButton : uint
        {
            /// <summary>
            /// if button is 1, 2, 3...
            /// </summary>
            _123 = 0,

            /// <summary>
            /// if button is A, B, C...
            /// </summary>
            ABC,

            /// <summary>
            /// if button is a, b, c...
            /// </summary>
            abc,

            /// <summary>
            /// if button is I, II, III...
            /// </summary>
            I_II_III,

            /// <summary>
            /// if button is i, ii, iii...
            /// </summary>
            i_ii_iii
        }

        /// <summary>
        /// The _text control.
        /// </summary>
        private MyTextControl _textControl;

        /// <summary>
        /// The _context menu report.
        /// </summary>
        private ContextMenuReport _contextMenuReport;

        /// <summary>
        /// The _event manager.
        /// </summary>
        private MainForm.EventManager _eventManager;

        /// <summary>
        /// The _field manager.
        /// </summary>
        private FieldManager _fieldManager;

        /// <summary>
        /// <see cref="WidthUC"/>
        /// </summary>
        public int WidthUC { get; }

        /// <summary>
        /// <see cref="HeightUC"/>
        /// </summary>
        public int HeightUC { get; }

        /// <summary>
        /// <see cref="Index"/>
        /// </summary>
        public UCMainMiniToolBarReport.IndexRowRibbonBar Index { get; set; }

        /// <summary>
        /// <see cref="IsVisible"/>
        /// </summary>
        public bool IsVisible { get; set; } = true;

        public UCFontMiniToolBarReport()
        {
            InitializeComponent();
            // The size is captured once, right after InitializeComponent, and the properties have
            // no setter. Later resizing, including the AutoSize set in the designer, is not
            // reflected in WidthUC and HeightUC.
            this.WidthUC = this.Width;
            this.HeightUC = this.Height;
        }

        /// <summary>
        /// Init the <see cref="UCFontMiniToolBarReport"/>
        /// </summary>
        /// <param name="textControl">The text control.</param>
        /// <param name="contextMenuReport">The context menu report.</param>
        /// <param name="eventManager">The event Manager</param>
        /// <param name="parameterManager">The field manager.</param>
        public void Init(MyTextControl textControl, ContextMenuReport contextMenuReport,
            MainForm.EventManager eventManager, FieldManager parameterManager)
        {
            // Init must be called once, with a non-null text control, before any handler runs.
            // Every handler reads these fields. A second call would subscribe each InputFormat
            // handler again, so each would run twice per change.
            _textControl = textControl;
            _contextMenuReport = contextMenuReport;
            _eventManager = eventManager;
            _fieldManager = parameterManager;
            // This row always reports itself as the Font row, whatever Index held before Init.
            Index = UCMainMiniToolBarReport.IndexRowRibbonBar.Font;

            // Translate only replaces tooltip and menu texts. It does not depend on the text
            // control, so it may run before the subscriptions.
            Translate();
            // From here on, the toggle buttons and list galleries follow the editor's input format
            // through these events. The combo boxes are refreshed through UpdateMinitoolBar and
            // the font events.
            _textControl.InputFormat.BoldChanged += OnInputFormatBoldChanged;
            _textControl.InputFormat.ItalicChanged += OnInputFormatItalicChanged;
            _textControl.InputFormat.UnderlineChanged += OnInputFormatUnderlineChanged;
            _textControl.InputFormat.FontFamilyChanged += OnInputFormatFontFamilyChanged;
            _textControl.InputFormat.FontSizeChanged += OnInputFormatFontSizeChanged;
            _textControl.InputFormat.BulletCharacterChanged += OnInputFormatBulletCharacterChanged;
            _textControl.InputFormat.BulletedListChanged += OnInputFormatBulletedListChanged;
            _textControl.InputFormat.CenteredChanged += OnInputFormatCenteredChanged;
            _textControl.InputFormat.NumberedListChanged += OnInputFormatNumberedListChanged;
            _textControl.InputFormat.NumberedListFormatChanged += OnInputFormatNumberedListFormatChanged;
        }

        /// <summary>
        /// Updates the mini toolbar.
        /// </summary>
        /// <param name="e">
        /// The <see cref="TXTextControl.TextContextMenuEventArgs"/>
        /// instance containing the event data.
        /// </param>
        /// <param name="currentView">The current view.</param>
        public void UpdateMinitoolBar(TXTextControl.TextContextMenuEventArgs e, eDisplayMode currentView)
        {
            // Only the font name and size boxes are refreshed here, and the event data and view
            // are not read. The other buttons are kept current by the InputFormat events
            // subscribed in Init.
            UpdateFontComboBox();
        }

        /// <summary>
        /// Called when [input format bullet character changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatBulletCharacterChanged(object sender, EventArgs e)
        {
            UpdateUnorderedListButtons();
        }

        /// <summary>
        /// Called when [input format bulleted list changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatBulletedListChanged(object sender, EventArgs e)
        {
            // A null value, when the input format has no single value, counts as false, so the
            // bullet button shows unchecked.
            _FontListBulletButton.Checked = _textControl.InputFormat.BulletedList.GetValueOrDefault();
        }

        /// <summary>
        /// Called when [input format centered changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatCenteredChanged(object sender, EventArgs e)
        {
            // Null means no single alignment applies, and the button is then shown unchecked.
            if (_textControl.InputFormat.Centered.HasValue)
            {
                _FontCenterAlignement.Checked = _textControl.InputFormat.Centered.Value == true;
            }
            else
            {
                _FontCenterAlignement.Checked = false;
            }
        }

        /// <summary>
        /// Called when [input format numbered list changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatNumberedListChanged(object sender, EventArgs e)
        {
            // _FontListDialogButton is the ordered-list toggle, whose drop-down holds the
            // numbering gallery. Null counts as false.
            _FontListDialogButton.Checked = _textControl.InputFormat.NumberedList.GetValueOrDefault();
        }

        /// <summary>
        /// Called when [input format numbered list format changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatNumberedListFormatChanged(object sender, EventArgs e)
        {
            UpdateOrderedListButtons();
        }

        /// <summary>
        /// Updates the font combo box.
        /// </summary>
        private void UpdateFontComboBox()
        {
            // The two updates are independent, and each one detaches and reattaches its own
            // handler.
            UpdateFontNameComboBox();
            UpdateFontSizeComboBox();
        }

        /// <summary>
        /// Updates the name of the font.
        /// </summary>
        private void UpdateFontNameComboBox()
        {
            // Setting SelectedIndex below raises SelectedIndexChanged. Detaching the handler first
            // keeps this display refresh from being passed to the event manager as a font choice
            // made by the user. The handler must be reattached at the end, or the combo box stops
            // reacting to the user.
            _FontComboBoxFont.SelectedIndexChanged -= OnFontNameComboBoxSelectedIndexChanged;

            // When the selection spans several fonts there is no common name. The selection is
            // then cleared with -1 rather than showing one of the fonts.
            if (_textControl.Selection.IsCommonValueSelected(TXTextControl.Selection.Attribute.FontName))
            {
                // FindString is a prefix match, so the first font whose name begins with the
                // selection's font name is chosen. A name not in the list yields -1.
                _FontComboBoxFont.SelectedIndex = _FontComboBoxFont.ComboBoxEx.FindString(_textControl.Selection.FontName);
            }
            else
            {
                _FontComboBoxFont.SelectedIndex = -1;
            }

            // Reattached only after the index is set, so the update above never reaches the event
            // manager.
            _FontComboBoxFont.SelectedIndexChanged += OnFontNameComboBoxSelectedIndexChanged;
        }

        /// <summary>
        /// Updates the size of the font.
        /// </summary>
        private void UpdateFontSizeComboBox()
        {
            // Detached for the same reason as the font name handler. Assigning SelectedIndex
            // changes the box text and raises TextChanged, which would otherwise be passed to the
            // event manager as a size change.
            _FontComboBoxSize.TextChanged -= OnFontSizeComboBoxTextChanged;

            // A mixed-size selection has no common value, and the box is cleared instead of
            // showing one of the sizes.
            if (_textControl.Selection.IsCommonValueSelected(TXTextControl.Selection.Attribute.FontSize))
            {
                // TX Text Control reports the selection's font size in twips, twentieths of a
                // point, while the size list holds whole points. For example, 240 twips / 20 gives
                // 12, which selects the "12" entry. Integer division drops any fraction, so 230
                // twips (11.5 pt) becomes 11.
                int fontSize = _textControl.Selection.FontSize / 20;

                // FindString matches by prefix and returns the first item whose text begins with
                // the given string, or -1 if none does. Items run from 1 to 72 in ascending order,
                // so "2" finds the "2" entry before "20". A size with no entry, such as 13, finds
                // nothing, and the combo box is left without a selection.
                _FontComboBoxSize.SelectedIndex = _FontComboBoxSize.ComboBoxEx.FindString(fontSize.ToString());
            }
            else
            {
                _FontComboBoxSize.SelectedIndex = -1;
            }

            // Reattached only after the index is set, so the update above never reaches the event
            // manager.
            _FontComboBoxSize.TextChanged += OnFontSizeComboBoxTextChanged;
        }

        /// <summary>
        /// Updates the ordered list buttons.
        /// </summary>
        private void UpdateOrderedListButtons()
        {
            // All five buttons are cleared first so that at most one stays checked. A format not
            // listed below, such as one set through the numbered-list dialog, leaves every button
            // unchecked.
            UncheckOrderedListButtons();

            switch (_textControl.InputFormat.NumberedListFormat)
            {
                case TXTextControl.NumberFormat.Number:
                    _FontOrderedList123Button.Checked = true;
                    break;
                case TXTextControl.NumberFormat.UppercaseLetter:
                    _FontOrderedListABCCapitalButton.Checked = true;
                    break;
                case TXTextControl.NumberFormat.LowercaseLetter:
                    _FontOrderedListABCLowerButton.Checked = true;
                    break;
                case TXTextControl.NumberFormat.UppercaseRoman:
                    _FontOrderedListICapitalButton.Checked = true;
                    break;
                case TXTextControl.NumberFormat.LowercaseRoman:
                    _FontOrderedListILowerButton.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Uncheck all ordered list buttons.
        /// </summary>
        private void UncheckOrderedListButtons()
        {
            // The chained assignment sets all five ordered-list buttons to false.
            _FontOrderedList123Button.Checked = _FontOrderedListABCCapitalButton.Checked =
                _FontOrderedListABCLowerButton.Checked = _FontOrderedListICapitalButton.Checked =
                    _FontOrderedListILowerButton.Checked = false;
        }

        /// <summary>
        /// Updates the unordered list buttons.
        /// </summary>
        private void UpdateUnorderedListButtons()
        {
            // All bullet buttons are cleared first so that at most one stays checked.
            UncheckUnorderedButtons();

            // A null bullet character leaves every button unchecked.
            if (_textControl.InputFormat.BulletCharacter != null)
            {
                // The characters are compared exactly as stored in the input format. A character
                // other than these five leaves every button unchecked.
                switch (_textControl.InputFormat.BulletCharacter.Value)
                {
                    case '®':
                        _FontListArrowButton.Checked = true;
                        break;
                    case '*':
                        _FontListAsteriskButton.Checked = true;
                        break;
                    case '·':
                        _FontListDiscButton.Checked = true;
                        break;
                    case '-':
                        _FontListDashButton.Checked = true;
                        break;
                    case '¨':
                        _FontListDiamondButton.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Uncheck all unordered buttons.
        /// </summary>
        private void UncheckUnorderedButtons()
        {
            // The chained assignment sets all five bullet buttons to false.
            _FontListDiscButton.Checked = _FontListDashButton.Checked =
                _FontListAsteriskButton.Checked = _FontListDiamondButton.Checked =
                    _FontListArrowButton.Checked = false;
        }

        /// <summary>
        /// Called when [input format font family changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatFontFamilyChanged(object sender, EventArgs e)
        {
            // The same rule as in UpdateFontNameComboBox applies: a common font name is looked up
            // by prefix, and otherwise the selection is cleared with -1.
            _FontComboBoxFont.SelectedIndexChanged -= OnFontNameComboBoxSelectedIndexChanged;
            if (_textControl.Selection.IsCommonValueSelected(TXTextControl.Selection.Attribute.FontName))
            {
                _FontComboBoxFont.SelectedIndex = _FontComboBoxFont.ComboBoxEx.FindString(_textControl.Selection.FontName);
            }
            else
            {
                _FontComboBoxFont.SelectedIndex = -1;
            }
            _FontComboBoxFont.SelectedIndexChanged += OnFontNameComboBoxSelectedIndexChanged;
        }

        /// <summary>
        /// Called when [input format font size changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatFontSizeChanged(object sender, EventArgs e)
        {
            // The same rule as in UpdateFontSizeComboBox applies: a common size is converted from
            // twips to points, and otherwise the selection is cleared with -1.
            _FontComboBoxSize.TextChanged -= OnFontSizeComboBoxTextChanged;
            if (_textControl.Selection.IsCommonValueSelected(TXTextControl.Selection.Attribute.FontSize))
            {
                // Same twips-to-points conversion as in UpdateFontSizeComboBox. For example, 360
                // twips / 20 gives 18, and any fraction of a point is dropped.
                int fontSize = _textControl.Selection.FontSize / 20;

                _FontComboBoxSize.SelectedIndex = _FontComboBoxSize.ComboBoxEx.FindString(fontSize.ToString());
            }
            else
            {
                _FontComboBoxSize.SelectedIndex = -1;
            }
            _FontComboBoxSize.TextChanged += OnFontSizeComboBoxTextChanged;
        }

        /// <summary>
        /// Called when [input format bold changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatBoldChanged(object sender, EventArgs e)
        {
            // A null value means no single bold state applies, and it is shown as not bold.
            bool? bold = _textControl.InputFormat.Bold;

            _FontBoldButton.Checked = (bold != null && bold.Value);
        }

        /// <summary>
        /// Called when [input format italic changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatItalicChanged(object sender, EventArgs e)
        {
            // Null is shown as not italic.
            bool? italic = _textControl.InputFormat.Italic;

            _FontItalicButton.Checked = (italic != null && italic.Value);
        }

        /// <summary>
        /// Called when [input format underline changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnInputFormatUnderlineChanged(object sender, EventArgs e)
        {
            // Null is shown as not underlined.
            bool? underline = _textControl.InputFormat.Underline;

            _FontUnderlineButton.Checked = (underline != null && underline.Value);
        }

        /// <summary>
        /// Called when [bold button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBoldButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBoldButtonClick();
        }

        /// <summary>
        /// Called when [italic button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnItalicButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnItalicButtonClick();
        }

        /// <summary>
        /// Called when [font size combo box text changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontSizeComboBoxTextChanged(object sender, EventArgs e)
        {
            // The sender is passed on as a ComboBoxItem. The as cast yields null for any other
            // sender type.
            _eventManager.OnFontSizeComboBoxTextChanged(sender as ComboBoxItem);
        }

        /// <summary>
        /// Called when [font name combo box selected index changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontNameComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is passed on as a ComboBoxItem. The as cast yields null for any other
            // sender type.
            _eventManager.OnFontNameComboBoxSelectedIndexChanged(sender as ComboBoxItem);
        }

        /// <summary>
        /// Called when [font size increase button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontSizeIncreaseButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFontSizeIncreaseButtonClick();
        }

        /// <summary>
        /// Called when [font size decrease button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontSizeDecreaseButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFontSizeDecreaseButtonClick();
        }

        /// <summary>
        /// Called when [clear formatting clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnClearFormattingClicked(object sender, EventArgs e)
        {
            _eventManager.OnClearFormattingClicked();
        }

        /// <summary>
        /// Called when [center align button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnCenterAlignButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnCenterAlignButtonClick();
        }

        /// <summary>
        /// Called when [font color picker drop down selected color changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontColorPickerDropDownSelectedColorChanged(object sender, EventArgs e)
        {
            // Each colour picker raises both SelectedColorChanged and Click. Each event reaches
            // its own event manager method along with the picker.
            _eventManager.OnFontColorPickerDropDownSelectedColorChanged(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// Called when [font background picker drop down selected color changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontBackgroundPickerDropDownSelectedColorChanged(object sender, EventArgs e)
        {
            _eventManager.OnFontBackgroundPickerDropDownSelectedColorChanged(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// Called when [font background picker clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontBackgroundPickerClicked(object sender, EventArgs e)
        {
            _eventManager.OnFontBackgroundPickerClicked(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// Called when [font color picker clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFontColorPickerClicked(object sender, EventArgs e)
        {
            _eventManager.OnFontColorPickerClicked(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// Called when [unordered list button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnUnorderedListButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnUnorderedListButtonClick();
        }

        /// <summary>
        /// Called when [format bullets button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFormatBulletsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFormatBulletsButtonClick();
        }

        /// <summary>
        /// Called when [bullet disc button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBulletDiscButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletDiscButtonClick();
        }

        /// <summary>
        /// Called when [bullet dash button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBulletDashButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletDashButtonClick();
        }

        /// <summary>
        /// Called when [bullet asterisk button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBulletAsteriskButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletAsteriskButtonClick();
        }

        /// <summary>
        /// Called when [bullet diamond button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBulletDiamondButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletDiamondButtonClick();
        }

        /// <summary>
        /// Called when [bullet arrow button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBulletArrowButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletArrowButtonClick();
        }

        /// <summary>
        /// Called when [ordered list button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnOrderedListButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnOrderedListButtonClick();
        }

        /// <summary>
        /// Called when [format numbered lists button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFormatNumberedListsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFormatNumberedListsButtonClick();
        }

        /// <summary>
        /// Called when [list123 button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnList123ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnList123ButtonClick();
        }

        /// <summary>
        /// Called when [list abc capital button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnListABCCapitalButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListABCCapitalButtonClick();
        }

        /// <summary>
        /// Called when [list abc lower button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnListABCLowerButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListABCLowerButtonClick();
        }

        /// <summary>
        /// Called when [list i captital button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnListICaptitalButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListICaptitalButtonClick();
        }

        /// <summary>
        /// Called when [list i lower button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnListILowerButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListILowerButtonClick();
        }
        
        /// <summary>
        /// Called when [underlined button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnUnderlinedButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnUnderlinedButtonClick();
        }

        /// <summary>
        /// Called when [paragraph settings button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnParagraphSettingsButtonClick(object sender, EventArgs e)
        {
            // The context menu is closed before the event manager call, so it does not stay open
            // over the paragraph settings.
            _contextMenuReport.Close();
            _eventManager.OnParagraphSettingsButtonClick();
        }

        /// <summary>
        /// Called when [character settings button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnCharacterSettingsButtonClick(object sender, EventArgs e)
        {
            // The context menu is closed before the event manager call, so it does not stay open
            // over the character settings.
            _contextMenuReport.Close();
            _eventManager.OnCharacterSettingsButtonClick();
        }

        /// <summary>
        /// Translates this instance.
        /// </summary>
        private void Translate()
        {
            // Every text is looked up in the "REPORT_GEN" section. The current designer text is
            // passed as the second argument to each lookup.
            HN_Localization loc = new HN_Localization("REPORT_GEN");

            _FontBoldButton.Tooltip = loc.Translate(412, _FontBoldButton.Tooltip);
            _FontItalicButton.Tooltip = loc.Translate(413, _FontItalicButton.Tooltip);
            _FontUnderlineButton.Tooltip = loc.Translate(414, _FontUnderlineButton.Tooltip);
            _FontButtonIncrease.Tooltip = loc.Translate(420, _FontButtonIncrease.Tooltip);
            _FontButtonDecrease.Tooltip = loc.Translate(421, _FontButtonDecrease.Tooltip);
            _FontCenterAlignement.Tooltip = loc.Translate(432, _FontCenterAlignement.Tooltip);
            _FontColorHighLightPicker.Tooltip = loc.Translate(418, _FontColorHighLightPicker.Tooltip);
            _FontColorPicker.Tooltip = loc.Translate(419, _FontColorPicker.Tooltip);
            _FontComboBoxFont.Tooltip = loc.Translate(438, _FontComboBoxFont.Tooltip);
            _FontComboBoxSize.Tooltip = loc.Translate(439, _FontComboBoxSize.Tooltip);
            _FontRemoveFormatButtonItem.Tooltip = loc.Translate(656, _FontRemoveFormatButtonItem.Tooltip);
            _FontListBulletButton.Tooltip = loc.Translate(422, _FontListBulletButton.Tooltip);
            _FontListDialogButton.Tooltip = loc.Translate(423, _FontListDialogButton.Tooltip);
            // These two items appear as drop-down menu entries, so their visible Text is
            // translated rather than a tooltip.
            _FontFormatBulletsButton.Text = loc.Translate(319, _FontFormatBulletsButton.Text);
            _FontFormatNumberedListsButton.Text = loc.Translate(320, _FontFormatNumberedListsButton.Text);
            _FontParagraphSettingsButtonItem.Tooltip = loc.Translate(437, _FontParagraphSettingsButtonItem.Text);
            _FontCharacterSettingsButtonItem.Tooltip = loc.Translate(725, _FontParagraphSettingsButtonItem.Text);
        }
    }
}
