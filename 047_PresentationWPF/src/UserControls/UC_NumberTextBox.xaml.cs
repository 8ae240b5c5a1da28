using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows;
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Lógica interna para UC_NumberTextBox.xaml
    /// </summary>
    public partial class UC_NumberTextBox
    {

        #region Dependency properties

        /// <summary>
        /// Value is bound two-way by default, so a plain binding receives edits without
        /// Mode=TwoWay. Any change to Value rewrites Text through OnValueChanged.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(float), typeof(UC_NumberTextBox),
        new FrameworkPropertyMetadata((float)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public float Value
        {
            get { return (float)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Setting Text here raises TextChanged again. TextBox_TextChanged sets _valueUpdate around
        /// its own write to Value, so that second pass returns early.
        /// </summary>
        private static void OnValueChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (UC_NumberTextBox)source;

            // Formats with _culture, whose decimal separator is always ".", so the text always
            // parses back through _validNumberStyles.
            textBox.Text = ((float)e.NewValue).ToString("0." + new string('#', 45), textBox._culture);
        }

        #endregion

        #region Properties

        public bool AllowNegative { get; set; } = true;

        public bool AllowFloat { get; set; } = true;

        /// <summary>
        /// Sets the number of decimal places allowed
        /// <para>Set to -1 (or don't specify) to allow no decimal places, the same as 0</para>
        /// <para>Set to 0 to allow 0 decimal places (integer)</para>
        /// <para>Set to greater than 0 to allow that many digits after the decimal point</para>
        /// </summary>
        public int DecimalPlaces { get; set; } = -1;

        #endregion

        #region Fields

        /// <summary>
        /// Only a leading sign, thousands separators and a decimal point are allowed. Whitespace,
        /// exponents and currency symbols fail to parse, so " 5" and "1e3" are rejected.
        /// </summary>
        private const NumberStyles _validNumberStyles = NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands | NumberStyles.AllowDecimalPoint;

        // Ensure all digits regardless of culture are allowed
        // This is needed to prevent copy/paste accepting ALL non-standard digits
        // Also ensures that only the decimal character can be the standard ".", culture is ignored
        protected CultureInfo _culture;

        /// <summary>
        /// True only while TextBox_TextChanged writes Value, so the Text rewrite made by
        /// OnValueChanged is not parsed and validated a second time.
        /// </summary>
        private bool _valueUpdate = false;

        #endregion

        #region Constructor

        public UC_NumberTextBox()
        {
            InitializeComponent();

            // Ensure all digits regardless of culture are allowed
            // This is needed to prevent copy/paste accepting ALL non-standard digits
            // Also ensures that only the decimal character can be the standard ".", culture is ignored
            _culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            // Only the decimal separator is replaced. The group separator and sign symbols still
            // come from the current culture.
            _culture.NumberFormat.NumberDecimalSeparator = ".";

            PreviewTextInput += TextBox_PreviewTextInput;
            PreviewKeyDown += TextBox_PreviewKeyDown;
            TextChanged += TextBox_TextChanged;
            DataObject.AddPastingHandler(this, Pasting);

            // Assigning the default 0 to Value raises no change callback, so Text is seeded here
            // to match it. Otherwise the box would start empty.
            Text = "0";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Forces validation to take place
        /// </summary>
        public void Refresh()
        {
            // Only need to test one key, if it's valid they all will be
            bool isValid = IsValidInput(GetText(""), null);
        }

        /// <summary>
        /// Handles PreviewKeyDown event to prevent unwanted key presses
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // A WPF TextBox does not pass Space through PreviewTextInput, so Space is checked here
            // instead. A leading or trailing space never parses, so it is refused.
            if (e.Key == Key.Space)
            {
                // Test if a space is valid in the current position
                if (!IsValidInput(GetText(" "), () => { e.Handled = true; }))
                {
                    SystemSounds.Beep.Play();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles PreviewTextInput event to prevent unwanted entries
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // setHandled is passed because IsValidInput may rewrite Text itself and return true.
            // The original keystroke must then be swallowed, or it would be inserted on top of the
            // rewrite.
            if (!IsValidInput(GetText(e.Text), () => { e.Handled = true; }))
            {
                SystemSounds.Beep.Play();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Text that does not parse, such as "", "-" or ".", leaves Value as it was.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Don't validate anything during the update, otherwise some values may count as invalid
            if (_valueUpdate) { return; }
            // If the value is set to an empty string we don't need to continue
            if (!float.TryParse(Text, _validNumberStyles, _culture, out float value)) { return; }

            // Keeps hold of where the correct insertion point for the text caret is
            int correctSelectionStart = SelectionStart;

            // Updating as the person types may affect the inserted text, like removing preceding zeroes, a decimal point on the end or reformatting correctly
            // Therefore set a flag and suppress validation, setting the value doesn't need to be validated as only valid input was entered
            _valueUpdate = true;
            // Only when the parsed number differs from Value does OnValueChanged rewrite Text in
            // canonical form, e.g. "007" becomes "7". An equal value leaves the text as typed.
            Value = value;
            // Cleared straight away so the next user edit is validated again.
            _valueUpdate = false;

            // Ensure decimal places are applied, in case anything got through
            if (DecimalPlaces >= 0) { Refresh(); }

            // Bring the text caret back to the desired insert point 
            // This fixes the problem of the caret being pushed to the end when updated as someone types
            SelectionStart = correctSelectionStart;
        }

        /// <summary>
        /// Handles paste event being fired to prevent unwanted entries
        /// </summary>
        private void Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // No image pasting
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                // The whole would-be text is validated, not just the pasted fragment, so a paste
                // that yields two signs or two points is refused.
                var pastedText = (string)e.DataObject.GetData(typeof(string));

                if (!IsValidInput(GetText(pastedText), () => { e.CancelCommand(); }))
                {
                    // If pasted entry was rejected, stop the paste
                    SystemSounds.Beep.Play();
                    e.CancelCommand();
                }
            }
            else
            {
                // If paste is rejected, stop it
                SystemSounds.Beep.Play();
                // Non-text clipboard data, such as images or files, is always refused.
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Progressively builds a string value that would take place if input was allowed to continue
        /// </summary>
        private string GetText(string input)
        {
            // Get the text selection start
            int selectionStart = SelectionStart;
            // Clamped so the Remove below cannot go out of range.
            if (Text.Length < selectionStart)
                selectionStart = Text.Length; // Ensure the start index is in the range of Text
                                              // Get the selection length
            int selectionLength = SelectionLength;
            if (Text.Length < selectionStart + selectionLength)
                selectionLength = Text.Length - selectionStart; // Ensure the selection range is in the range of Text

            // Get the text without the selected portion, this is the base text that the new character(s) would be applied to
            string realtext = Text.Remove(selectionStart, selectionLength);

            // Get the index of the text caret within that base text
            int caretIndex = CaretIndex;
            // The caret is clamped against the shortened text, because the selection has already
            // been removed from it.
            if (realtext.Length < caretIndex)
                caretIndex = realtext.Length; // Ensure the caret index is in the range of realtext

            // Build a string that is what realtext would look like with the input inserted
            string newtext = realtext.Insert(caretIndex, input);
            // For example, Text "1234" with "23" selected from index 1, the caret at 1 and input
            // "9" gives "194".
            return newtext;
        }

        /// <summary>
        /// Checks if a string is a valid double/int
        /// <para>This accepts integers without any modifications (no decimal places, -1DP or 0DP), this way numbers can be typed freely</para>
        /// <para>Blocks out anything with a "-" in it unless it's by itself and negatives are allowed (get around a WPF issue)</para>
        /// <para>Multiple "-" are blocked by the fact neither float.TryParse or int.TryParse will accept it</para>
        /// </summary>
        private bool IsValidInput(string input, Action setHandled)
        {
            // Handle - in numbers
            if (input.Contains("-"))
            {
                // If negatives aren't allowed, invalid string
                if (!AllowNegative)
                    return false;

                // If the - isn't at the beginning, it's invalid
                if (input.IndexOf("-", StringComparison.Ordinal) > 0)
                    return false;

                // Only allow one - in a string
                if (input.ToCharArray().Count(x => x == '-') > 1)
                    return false;

                // This can cause problems if there's no space around the text box
                // It is turned into a number before the person has a chance to type anything else
                // So allow - to be typed by itself but don't update anything
                if (input.Length == 1)
                    return true;
            }

            // Text is written directly in this branch as a side effect of validation. The Text
            // setter raises TextChanged, which then updates Value.
            if (AllowFloat)
            {
                // If only integers accepted, convert DP setting to 0
                if (DecimalPlaces <= 0)
                {
                    // If the string contains a decimal point, accept the integer part
                    // The float will then chop off the decimal places
                    if (input.Contains("."))
                    {
                        // With zero decimal places the fraction is dropped instead of refused. For
                        // example, typing "." into "12" leaves "12", and "12.5" becomes "12".
                        Text = input.Substring(0, input.IndexOf('.'));
                        setHandled?.Invoke();
                        return true;
                    }

                    // Blocks anything that's not a digit and takes into account sign
                    return int.TryParse(input, _validNumberStyles, _culture, out int _);
                }
                else if (DecimalPlaces > 0)
                {
                    // A false result means Text has already been rewritten to the padded or
                    // truncated form. The input is then consumed and reported as accepted. With 2
                    // places, "1.255" becomes "1.25" and "1" becomes "1.00".
                    if (!ValidateDecimalPlaces(input))
                    {
                        // If the string can be formatted to an appropriate string based on DP, do it
                        setHandled?.Invoke();
                        return true;
                    }
                }

                // Blocks anything that's not a digit and takes into account sign and decimal point
                // float.TryParse also catches things like having multiple decimal points
                return float.TryParse(input, _validNumberStyles, _culture, out float _);
            }
            else
            {
                // Only allow - and digit characters
                if (input.Contains("."))
                    return false;

                // Allow any number of decimal places because we will tell it to chop it off
                // Blocks anything that's not a digit and takes into account sign and decimal point
                return int.TryParse(input, _validNumberStyles, _culture, out int _);
            }


        }

        /// <summary>
        /// Returns whether anything was changed or not
        /// </summary>
        private bool ValidateDecimalPlaces(string input)
        {
            // Add a decimal point to the end so the end parts of the code work correctly when they're not needed
            if (!input.Contains(".")) { input += "."; }

            // Get the position of the text caret after the inserted text would show up
            int currentSelection = SelectionStart + 1;

            // A "." was appended above when none was present, so IndexOf never returns -1 here.
            // Any sign stays in integerInput.
            string integerInput = input.Substring(0, input.IndexOf('.'));
            string decimalInput = input.Substring(input.IndexOf('.') + 1);

            // Set when Text must be rewritten. The method then returns false if the rewritten text parses.
            bool dirtyFlag = false;

            // Check there's no other decimal places in the string and chop them off
            if (decimalInput.Contains('.'))
            {
                // f.ex. 0.000.0.0000 gets turned into 0.0000
                decimalInput = decimalInput.Replace(".", "");
            }

            // Chop off extra numbers if it has too many
            // Or add zeroes if it doesn't have enough
            if (decimalInput.Length > DecimalPlaces)
            {
                // For example, with 2 places "3.14159" becomes "3.14".
                decimalInput = decimalInput.Substring(0, DecimalPlaces);
                dirtyFlag = true;
            }
            else if (decimalInput.Length < DecimalPlaces)
            {
                // For example, with 2 places "3" becomes "3.00", so the fraction always ends up
                // exactly DecimalPlaces digits long.
                while (decimalInput.Length < DecimalPlaces)
                {
                    decimalInput += "0";
                    // If padding happened, mark text as updated
                    dirtyFlag = true;
                }
            }

            // Handle leading zeroes
            if (integerInput.Length == 0)
            {
                // If the integer portion is empty, we need to add a zero
                integerInput = "0";
                // Add one because we added a character, 
                // this is to ensure the text selection stays in its right place
                // f.ex. if ".55" it will still have selection 0 after 0 gets added, desired behaviour is 1
                currentSelection += 1;
            }
            else if (integerInput[0] == '0')
            {
                // Ensure that all of the leading zeroes are gone
                // f.ex. 000.55 becomes 0.55
                // That would make -000.55 become -0.55
                while (integerInput.Length > 1 && integerInput[0] == '0')
                {
                    // Cut off the characters one by one
                    integerInput = integerInput.Substring(1);
                    // Minus one because we removed a character, keep text selection in right position
                    currentSelection -= 1;

                    // Signify we need to update the user's input
                    dirtyFlag = true;
                }
            }

            // Setting Text raises TextChanged, which parses the rewritten text into Value.
            if (dirtyFlag && float.TryParse(integerInput + "." + decimalInput, _validNumberStyles, _culture, out float _))
            {
                // A change needs to be made, use the Text property to update the user's input
                Text = integerInput + "." + decimalInput;

                // Fix the selection when the input gets changed
                if (currentSelection > Text.Length)
                {
                    // The caret estimate assumes a single inserted character, so it is clamped to
                    // the new text.
                    currentSelection = Text.Length;
                }
                else if (currentSelection < 0)
                {
                    currentSelection = 0;
                }

                SelectionStart = currentSelection;
                // Returns false when Text was rewritten and true when the input needed no change.
                return false;
            }

            return true;
        }
        #endregion
    }
}
