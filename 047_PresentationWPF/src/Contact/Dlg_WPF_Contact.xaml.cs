/*
 * Edits one contact address in a WPF window and writes the result back into the H_AddressPtr that
 * the caller passes in. When the window loads, UpdateWindowDlg fills the choice lists and text
 * boxes from hAddressPtr, TranslateControls sets the labels, and Configration applies the lock and
 * expand rules. On OK, CheckWindowDlg validates the input, UpdateObjectDBFromTheDlg copies every
 * control into hAddressPtr, and only in "Edit" mode with Save in DB checked does the dialog itself
 * call SaveToDB after asking the user. A DbId text only two characters long marks a new contact:
 * its ID is built from the names, and a counter suffix is added until CheckAddressId stops
 * reporting a clash. Copy and paste share one static address object across dialog instances, and
 * choosing a country loads a post code workbook that feeds the suggestion lists under the post
 * code and city boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Text;
using System.IO;
using System.ComponentModel;
using MelbeTro;

namespace Presentation.WPF.Contact
{
    /// <summary>
    /// Interaction logic for Dlg_WPF_Contact.xaml
    /// </summary>
    public partial class Dlg_WPF_Contact : Window
    {
        /// <summary>
        /// Static, so a copy made in one dialog can be pasted into any later dialog. OnCopy
        /// replaces it and OnPast reads it. It starts as a freshly constructed address, so pasting
        /// before any copy fills the window from that default object.
        /// </summary>
        private static Kernel.dotnet.H_AddressPtr hAddressPtrCopy = new Kernel.dotnet.H_AddressPtr() ;
        //Properties
        public Kernel.dotnet.H_AddressPtr hAddressPtr
        {
            // Callers must set this before the window loads, because Configration and the ID
            // handlers read its DbId without a null check. OK writes the controls into this same
            // object, so the caller sees the edits through its own reference.
            get;
            set;
        }
        /// <summary>
        /// When true, Configration disables the Wrap panel and the OK button, which leaves only
        /// Cancel to close the window.
        /// </summary>
        public bool readOnly
        {
            get;
            set;
        }
        /// <summary>
        /// Compared against "CreateContact" and "Edit" in Configration and the OK handler, so it
        /// must be set to a non-null string before loading.
        /// </summary>
        public string editType
        {
            get;
            set;
        }
        /// <summary>
        /// Set to 1 by the OK handler once validation passes and to 2 by Cancel. Closing the window
        /// any other way leaves the value unchanged.
        /// </summary>
        public int closeDlgStatus
        {
            get;
            set;
        }
        /// <summary>
        /// Chooses which field FillAndSearchOfPostCode matches the typed prefix against.
        /// </summary>
        private enum SearchType
        {
            PostCode,
            City
        }
        /// <summary>
        /// Holds the post code and city rows of the selected country's workbook.
        /// CountryComboBox_SelectionChanged clears it on every country change, and only a
        /// successful ReadPostCodeFormExcelFile refills it.
        /// </summary>
        private List<PostCode> cityPostCode = new List<PostCode>();
        /// <summary>
        /// Used only as the object on which Button_Click_4 calls SelectAddress.
        /// </summary>
        private Kernel.dotnet.H_AddressPtr hAddressPtrSelected = new Kernel.dotnet.H_AddressPtr();

        public Dlg_WPF_Contact()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every label, header, tooltip and button text is set through one "ADREDBOX" handler, each
        /// call pairing an HC_ADRTEXT id with a default text. Window_Loaded runs this after
        /// UpdateWindowDlg, so any text UpdateWindowDlg set on these controls would be overwritten
        /// here.
        /// </summary>
        private void TranslateControls()
        {
            Kernel.dotnet.HN_Localization _locHandlerADREDBOX = new Kernel.dotnet.HN_Localization("ADREDBOX");
            // The window title, the contacts label and the contacts group header all reuse the
            // same id, LCADR505.
            _Window.Title= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR505, "__Contacts");

            this.SaveInObjectCheckBox.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR508, "__Save in Object");
            this.SaveInDBCheckBox.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR509, "__Save in DB");

            this._CopyButton.ToolTip = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR607, "__Copy");
            this._PastButton.ToolTip = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR608, "__Paste");
            this._SelectButton.ToolTip = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR609, "__Select");

            this._ContactsLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR505, "__Contacts");
            this._ContactsGroupBox.Header = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR505, "__Contacts");
            this._FormOfContactLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR403, "__FormOfContact:");
            this._NameLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR401, "__Name:");
            this._FirstNameLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR402, "__FirstName:");
            this._StreetLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR305, "__Street:");
            this._StreetAddInfoLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR600, "__StreetAddInfo:");
            this._PostCode_cityLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR307, "__Post code/city:");
            this._PostCode_boxLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR004, "__Post code/box:");
            this._CountryISOLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR005, "__Country/ISO code:");
            this._ExtraInformationExpander.Header = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR602, "__Extra information");
            this._ContactTypeLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR201, "__ContactType:");
            this._SupplierLabel.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR202, "__Supplier:");
            this._InstallerCheckBox.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR610, "__Installer:");
            // The colon is appended after translation, so the translated text itself must not
            // already end with one.
            this.DiscountLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR116, "__Discount")+":";
            this._ContactPersonGroupBox.Header = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR502, "__Contact person");
            this._FormOfContact1Label.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR403, "__FormOfContact:");
            this._Name1Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR301, "__Name:");
            this._FirstName1Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR402, "__FirstName:");
            // The header of the group whose fields Change_Com_luFields shows and hides.
            this._Com_luGroupBox.Header= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR020, "__Com@lu");
            this._SystemSupplierCheckBox.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR025, "__System Supplier");
            this._ShipToIDLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR109, "__Deliv. Contact no:");
            this._CustomerIDLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR108, "__Customer ID:");
            this._TelecommunicationGroupBox.Header= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR503, "__Telecommunication");
            
            this._CountryCodeLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR102, "__Country code:");
            this._STDCodeLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR103, "__STD code:");
            this._TelephoneLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR101, "__Telephone:");
            this._MobileLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR107, "__Mobile:");
            this._FaxLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR001, "__Fax:");
            this._EmailLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR105, "__E-mail:");
            this._Email2Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR106, "__E-mail2:");
            this._InternetLabel.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR002, "__Internet:");
            this._InformationGroupBox.Header= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR110, "__Informations");
            this._Information1Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR111, "__Information 1:");
            this._Information2Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR112, "__Information 2:");
            this._Information3Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR113, "__Information 3:");
            this._Information4Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR114, "__Information 4:");
            this._Information5Label.Content= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR115, "__Information 5:");

            this._RemarksGroupBox.Header= _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR006, "__Remarks");


            /********** BUTTONS ***********/
            this._OkButton.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR603, "__Ok");
            // The OK and Cancel buttons are handled by Button_Click_1 and Button_Click.
            this._CancelButton.Content = _locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR604, "__Cancel");


        }
        /// <summary>
        /// Order matters. The controls are filled first, then translated, and then Configration
        /// reads the filled text boxes to decide whether the extra information expander opens.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (hAddressPtr != null)
            {
                // Skipped when no address was given, but Configration below still reads
                // hAddressPtr.DbId, so a null address cannot reach load.
                UpdateWindowDlg(hAddressPtr);
            }
            //Translate The TextControls
            TranslateControls();
            // Runs last so its enable and disable choices override the states UpdateWindowDlg set.
            Configration();
        }
        private void Configration()
        {
            // Falls back to saving in the database when object storage was not requested. The two
            // Checked handlers keep the pair mutually exclusive, so checking this box also
            // unchecks the other and shows IDTextBox.
            if (SaveInObjectCheckBox.IsChecked == false)
            {
                SaveInDBCheckBox.IsChecked = true;
            }
            //Disable _SaveInDBCheckBox _SaveInObjectCheckBox Only when the window appears from Edit or CreateContect
            if (editType.Equals("CreateContact") || editType.Equals("Edit"))
            {
                // When creating or editing, the storage target is fixed by the caller's choice and
                // cannot be switched in the window.
                SaveInObjectCheckBox.IsEnabled = false;
                SaveInDBCheckBox.IsEnabled = false;
            }
            // A client user may edit only addresses of class "K". For example, DbId "A/123" splits
            // into "A" and "123", which is two parts with a first part other than "K", so the form
            // locks. "K/123" stays editable, and an ID without a slash is not affected.
            if (Kernel.dotnet.HN_UserConfiguration.GetInstance().IsClient() && (hAddressPtr.DbId.AsText().Split('/').Length == 2 && !hAddressPtr.DbId.AsText().Split('/')[0].Equals("K")))
            {
                // The expander state set here and in the readOnly branch is overwritten a few
                // lines down by EnableDisableExtraInofrmationExpander, so only the disabling of
                // Wrap and OK persists.
                _ExtraInformationExpander.IsExpanded = true;
                Wrap.IsEnabled = false;
                _OkButton.IsEnabled = false;
            }
            // Read-only mode applies the same lock as the client rule above.
            if (readOnly)
            {
                _ExtraInformationExpander.IsExpanded = true;
                Wrap.IsEnabled = false;
                _OkButton.IsEnabled = false;
            }
            //Expand extra information only if there is some text in it
            _ExtraInformationExpander.IsExpanded = EnableDisableExtraInofrmationExpander();

            //Set selection start at the end of name TextBox
            Name1TextBox.SelectionStart = Name1TextBox.Text.Length;
            // The caret was placed after the last character of the name first, so the focused box
            // lets the user keep typing at the end of the existing name.
            Name1TextBox.Focusable = true;
            Name1TextBox.Focus();
            
        }
        /// <summary>
        /// Returns true when any field inside the extra information section holds data, so the
        /// expander opens only when there is something to see. Remarks count only if text remains
        /// after removing '#', '&gt;' and line breaks.
        /// </summary>
        private bool EnableDisableExtraInofrmationExpander()
        {
            bool result = false;
            TextRange textRange = new TextRange(
                RemRichTextBox.Document.ContentStart,
                RemRichTextBox.Document.ContentEnd);
            //Clean the textRange from "#", ">" and new line
            string[] listOfChar = new string[] { "#", ">","\n","\r" };
            // An empty FlowDocument still yields a trailing line break as its text, which the
            // cleaning below removes, so an empty remark counts as empty.
            string remText = textRange.Text;
            foreach (var chr in listOfChar)
            {
                // Only a local copy of the text is cleaned, so the RichTextBox content is kept as it is.
                remText = remText.Replace(chr, string.Empty);
            }
            
            // The discount counts as filled unless it is exactly "0". An empty discount box is not
            // equal to "0", so it also opens the expander. The brand ID box counts whenever it
            // holds any text.
            if (!Name2TextBox.Text.Equals("") ||
                !FirstName2TextBox.Text.Equals("") ||
                !ShipToIDTextBox.Text.Equals("") ||
                !CustomerIdTextBox.Text.Equals("") ||
                !BrandIdTextBox.Text.Equals("") ||
                !CountryCodeTelTextBox.Text.Equals("") ||
                !STDCodeTextBox.Text.Equals("") ||
                !PhoneTextBox.Text.Equals("") ||
                !MobilePhoneTextBox.Text.Equals("") ||
                !FaxTextBox.Text.Equals("") ||
                !EmailTextBox.Text.Equals("") ||
                !Email2TextBox.Text.Equals("") ||
                !InternetTextBox.Text.Equals("") ||
                !Info1TextBox.Text.Equals("") ||
                !Info2TextBox.Text.Equals("") ||
                !Info3TextBox.Text.Equals("") ||
                !Info4TextBox.Text.Equals("") ||
                !Info5TextBox.Text.Equals("") ||
                !SupplierTextBox.Text.Equals("") ||
                !DiscountTextBox.Text.Equals("0") ||
                !remText.Equals("")
                )
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// On cancel button pressed... set closedlgstatus and close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Value 2 tells the caller that the dialog was cancelled. Nothing is written to
            // hAddressPtr on this path.
            closeDlgStatus = 2;
            Close();
        }
        /// <summary>
        /// Builds the path from the process's current directory rather than the executable's
        /// folder. For example, file name "AB" becomes "&lt;current dir&gt;\PostCode\AB.xlsx".
        /// Returns false and shows the exception message on any failure, such as a missing file.
        /// </summary>
        private bool ReadPostCodeFormExcelFile(string fileName)
        {
            try
            {
                string currentDir = string.Format(@"{0}\PostCode\" + fileName, Directory.GetCurrentDirectory());
                MelbeTro.ExcelReader excelReader = new MelbeTro.ExcelReader();
                var postCodes = ExcelReader.ParseFile(currentDir+".xlsx", false);
                // Each workbook row must have at least two cells: the first becomes the post code
                // and the second the city. cityPostCode is replaced only after the whole list is
                // built, so a failing row leaves it as the caller left it, which is empty.
                cityPostCode = postCodes.Select(x => new PostCode
                {
                    postCode = x.ElementAt(0).Value,
                    city = x.ElementAt(1).Value
                }).ToList();
                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error: " + exp.Message);
                return false;
            }
        }
        /// <summary>
        /// Init the postcode form excel when the selction in country combobox changed and the file exist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CountryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected item's Uid is the choice id that FillChoicesInComboBoxFromChoicesList
            // stored. It is converted to Int16 to look up the country code shown in the disabled
            // CountryCodeTextBox.
            string countryCode = "";
            //Enter in the case where this is selection not empty
            if ((sender as ComboBox).SelectedItem != null)
            {
                string uid = ((sender as ComboBox).SelectedItem as ComboBoxItem).Uid;
                //Set also the country code
                countryCode = hAddressPtr.GetCountryCode("SYS/ISOCountry", Convert.ToInt16(uid));
                CountryCodeTextBox.Text = countryCode;
            }
            // Old suggestions are dropped on every change, including when the selection becomes
            // empty. This way a country without a workbook never shows the previous country's post
            // codes.
            cityPostCode.Clear();
            if (!countryCode.Equals(""))
            {
                // The country code doubles as the workbook file name. A read failure only shows a
                // message and leaves the list empty.
                ReadPostCodeFormExcelFile(countryCode);
            }
        }
        /// <summary>
        /// Get the data from the choicelist based on dbId
        /// Ex:Country . Insert data on the global list for country
        /// </summary>
        /// <param name="dbId">Location of the file</param>
        /// <param name="CB">Object combobox that should the data to be inserted</param>
        /// <param name="TextLanguage">Language ids</param>
        /// <returns></returns>
        private bool FillChoicesInComboBoxFromChoicesList(string dbId, ComboBox CB, int TextLanguage)
        {
            // Fills CB from the choice list found under dbId. Each item's Uid is the choice id,
            // its Content is the display text, and its ContentStringFormat holds the language-1
            // text for that id. Returns false if the list is not found or if any step throws.
            try
            {
                //1) Take from the DB the object for the Salutation listbox
                Kernel.dotnet.HP_ChoicePtr hp_choicePtrFormOfContactDB = null;
                //Get a ptr from DB and From Database Test or Expert             
                hp_choicePtrFormOfContactDB = Kernel.dotnet.HP_ChoicePtr.Get(dbId);
                //Check is the pointer is null or not
                if (hp_choicePtrFormOfContactDB != null)
                {
                    //2) With this object Read the salutations from the database and put them in a list
                    List<Tuple<string, string, Int32>> choices =
                        hp_choicePtrFormOfContactDB.GetLanguageText().GetChoices(TextLanguage);
                    foreach (var choice in choices)
                    {
                        // The visible text is the second tuple element, or the first when the
                        // second is empty.
                        string formOfContactText = null;
                        string ChoiceShortText = choice.Item2;
                        if (ChoiceShortText.Equals(""))
                        {
                            ChoiceShortText = choice.Item1;
                        }
                        formOfContactText = hp_choicePtrFormOfContactDB.GetLanguageText().GetTextfromLanguageAndId(1, choice.Item3);
                        // Choices with id -1 are skipped, so every added item has a usable numeric
                        // Uid for Convert.ToByte and Convert.ToInt16 later on.
                        if (choice.Item3 != -1)
                        {
                            ComboBoxItem item = new ComboBoxItem { Uid = choice.Item3.ToString(), Content = ChoiceShortText, ContentStringFormat = formOfContactText };
                            CB.Items.Add(item);
                        }
                    }
                    //Sort the elements in listbox
                    CB.Items.SortDescriptions.Add(new SortDescription("Content", ListSortDirection.Ascending));
                    // The choice pointer is released only on the success path.
                    hp_choicePtrFormOfContactDB.Release();
                    return true;
                }
                hp_choicePtrFormOfContactDB = null;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error: " + exp.Message);
                return false;
            }
            return false;
        }
        /// <summary>
        /// Saving to the database needs an ID, so the ID box is shown. Unchecking the other box
        /// keeps exactly one storage target checked.
        /// </summary>
        private void _SaveInDB_Checked(object sender, RoutedEventArgs e)
        {
            SaveInObjectCheckBox.IsChecked = false;

            //Visible the ID
            IDTextBox.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Object storage needs no database ID, so the ID box is hidden, and CheckWindowDlg also
        /// skips the ID checks in this mode.
        /// </summary>
        private void _SaveInObject_Checked(object sender, RoutedEventArgs e)
        {
            SaveInDBCheckBox.IsChecked = false;

            //Hide the ID
            IDTextBox.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// OnOk button pressed... Try to save in DB or Object the address : Set status of closedlgstatus and close the with
        /// or again in the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            //Check data
            if (CheckWindowDlg() == true)
            {
                // hAddressPtr is updated before any prompt. Answering No therefore closes the
                // window with status 1 and the object already changed but not saved. Answering
                // Cancel keeps the window open with the object already changed.
                UpdateObjectDBFromTheDlg();

                closeDlgStatus = 1;
                // Only an edit targeting the database saves from here. In every other mode the
                // dialog itself never calls SaveToDB.
                if (SaveInDBCheckBox.IsChecked.Value && editType.Equals("Edit"))
                {
                    var result = MessageBox.Show(this, Kernel.dotnet.HN_Localization.Translate("EDITOR", (int)Kernel.dotnet.HC_EDITFUNC.LCEEDIT702, "__Do you want to save the modifications?"), Kernel.dotnet.HN_Localization.Translate("IPA", (int)Kernel.dotnet.HC_IPAMessage.LCIPA024, "__Save"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    if (result == MessageBoxResult.No)
                    {
                        Close();
                        return;
                    }
                    else if (result == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    // A failed save shows a message but still falls through to Close with status
                    // 1.
                    if (!hAddressPtr.SaveToDB())
                    {
                        Kernel.dotnet.HN_Localization _locHandlerADREDBOX = new Kernel.dotnet.HN_Localization("ADREDBOX");
                        MessageBox.Show(_locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR605, "__The Contact could not be saved"), "Contact");
                    }
                }
                Close();
            }
        }
        /// <summary>
        /// generate a auto Id from the contact Name and First Name the the length of the lastname
        /// </summary>
        /// <param name="name">First name of the contact</param>
        /// <param name="lastname">Name of the contact</param>
        /// <param name="numberOfCharFromLastname">Wanted length from the lastname</param>
        /// <returns></returns>
        private string GeneratAutoIDFromFirstAndLastName(string name, string lastname, int numberOfCharFromLastname)
        {
            // Takes at most numberOfCharFromLastname characters of the last name, then removes
            // spaces, then appends the first character of the first name. Example with 10: "Van
            // Der Berg" is cut to "Van Der Be", becomes "VanDerBe", and with first name "Anna"
            // gives "VanDerBeA". Because spaces are removed after the cut, the result can be
            // shorter than the limit plus one.
            string result = "";
            //Get N charachter from lastname where N=  numberOfCharFromLastname
            string part2 = "";
            if (lastname.Length > numberOfCharFromLastname)
            {
                part2 = lastname.Substring(0, numberOfCharFromLastname);
            }
            else
            {
                part2 = lastname;
            }
            //Remouve extra "spaces"
            string[] textTab = part2.Split(' ');
            string finalText = "";
            foreach (var chr in textTab)
            {
                finalText += chr;
            }
            part2 = finalText;
            //Get the first character from the name
            if (name.Length > 0)
            {
                // ElementAt(0) is the first character. An empty first name adds nothing, and two
                // empty inputs give "".
                result = part2 + name.ElementAt(0);
            }
            else
            {
                result = part2;
            }
            return result;
        }
        /// <summary>
        /// Verify if it it possible to generat an auto Id if the name is modified
        /// Select only the last name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Name1_TextChanged(object sender, TextChangedEventArgs e)
        {
            //if the ID length is 2. New contact
            if (hAddressPtr.DbId.AsText().Length <= 2)
            {
                //generate an ID from first name and lastname
                IDTextBox.Text = "";
                // Clearing then assigning the box fires IDTextBox_TextChanged, which appends a
                // numeric suffix while CheckAddressId reports the ID as taken. The same code runs
                // from FirstName1_TextChanged, so the ID always reflects both name boxes whichever
                // one changed.
                string autoID = GeneratAutoIDFromFirstAndLastName(FirstName1TextBox.Text, Name1TextBox.Text, 10);
                IDTextBox.Text = autoID;
            }
        }
        /// <summary>
        /// Verify if it it possible to generat an auto Id if the first name is modified
        /// Select only the first name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirstName1_TextChanged(object sender, TextChangedEventArgs e)
        {
            //if the ID length is 2. New contact
            if (hAddressPtr.DbId.AsText().Length <= 2)
            {
                //generate an ID from first name and lastname
                IDTextBox.Text = "";
                // Same generation as in Name1_TextChanged, with the last name limited to 10
                // characters.
                string autoID = GeneratAutoIDFromFirstAndLastName(FirstName1TextBox.Text, Name1TextBox.Text, 10);
                IDTextBox.Text = autoID;
            }
        }
        /// <summary>
        /// Change the visibility of com@lu textboxes
        /// </summary>
        /// <param name="type">Type is the type of address : Com@lu, reseller ect...</param>
        private void Change_Com_luFields(string type)
        {
            // Class "K" shows the ship-to and customer ID fields and hides the system supplier
            // flag and brand ID. Any other value, including "", shows the reverse set.
            if (type.Equals("K"))
            {
                _SystemSupplierCheckBox.Visibility = Visibility.Hidden;
                _ShipToIDLabel.Visibility = Visibility.Visible;
                _CustomerIDLabel.Visibility = Visibility.Visible;
                ShipToIDTextBox.Visibility = Visibility.Visible;
                CustomerIdTextBox.Visibility = Visibility.Visible;

                _BrandIDLabel.Visibility = Visibility.Hidden;
                BrandIdTextBox.Visibility = Visibility.Hidden;
            }
            else
            {
                _SystemSupplierCheckBox.Visibility = Visibility.Visible;
                _ShipToIDLabel.Visibility = Visibility.Hidden;
                _CustomerIDLabel.Visibility = Visibility.Hidden;
                ShipToIDTextBox.Visibility = Visibility.Hidden;
                CustomerIdTextBox.Visibility = Visibility.Hidden;

                _BrandIDLabel.Visibility = Visibility.Visible;
                BrandIdTextBox.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// SelectionChanged on Fabricator listbox
        /// Get the selction... Change the visibility of fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FabricatorList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // selectionText stays "" unless an item was picked for a new contact, so every other
            // path ends by applying the non-"K" field layout.
            string selectionText = "";
            //only in the case of new.... disable change of ID in the case of modification
            if (!hAddressPtr.DbId.AsText().Equals("-/"))
            {
                // Only a new contact, whose DbId text is two characters long, takes its class from
                // this list. Otherwise the box simply shows the stored DbId text.
                if (hAddressPtr.DbId.AsText().Length == 2)
                {
                    //Selection is not empty
                    if ((sender as ComboBox).SelectedItem is ComboBoxItem item)
                    {
                        selectionText = item.Content as string;
                        //Verify is the address alreday exist
                        string finalSuffix = "";
                        int k = 0;
                        // Tries the bare ID first, then suffixes 1, 2 and so on. For example, if
                        // "K/SmithJ" exists but CheckAddressId("K/SmithJ", "1") returns false, the
                        // box becomes "SmithJ1". Assigning the box then runs
                        // IDTextBox_TextChanged, which repeats the check against the suffixed
                        // text.
                        while (hAddressPtr.CheckAddressId(selectionText + "/" + IDTextBox.Text, finalSuffix))
                        {
                            k++;
                            finalSuffix = Convert.ToString(k);
                        }
                        IDTextBox.Text = IDTextBox.Text + finalSuffix;
                        // Moves the caret after the suffix so that further typing extends the ID.
                        IDTextBox.SelectionStart = IDTextBox.Text.Length;
                    }
                    else
                    {
                        // No class selected means no ID can be formed, so the box is emptied.
                        IDTextBox.Text = "";
                    }
                }
                else
                {
                    IDTextBox.Text = hAddressPtr.DbId.AsText();
                }
            }
            //Change the visibility of textbox of com@lu
            Change_Com_luFields(selectionText);
        }
        /// <summary>
        /// On copy Button pressed : Save the data of hAddressPtr in the hAddressPtrCopy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            //1) Save hAddressPtr iin hAddressPtrCopy
            OnCopy();
        }
        /// <summary>
        /// On past Button pressed : Update the data from hAddressPtrCopy in the dlg window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Fills only the controls. hAddressPtr itself changes when OK is pressed.
            OnPast();
        }
        /// <summary>
        /// Returns false only when there is no address to copy.
        /// </summary>
        private bool OnCopy()
        {
            if (hAddressPtr != null)
            {
                //Need to remove the country index and the area code
                hAddressPtrCopy = hAddressPtr.Duplicate(hAddressPtr);
                // The duplicate loses its country selection, area code and ID, so a paste carries
                // none of the telephone prefix fields or the source's identity. Its empty DbId
                // makes UpdateWindowDlg treat the pasted data as a new contact.
                hAddressPtrCopy.CountrySelection = "";
                hAddressPtrCopy.AreaCode = "";
                //Remove ID from the copy
                Kernel.dotnet.H_DbIdPtr hDbIdPtr = Kernel.dotnet.H_DbIdPtr.Create("");
                hAddressPtrCopy.DbId = hDbIdPtr;
                return true;
            }
            return false;
        }
        private bool OnPast()
        {
            //1) verify is copy exist then update the window
            if (hAddressPtrCopy != null)
            {
                // Rebuilds every choice list and field from the stored copy.
                UpdateWindowDlg(hAddressPtrCopy);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Update the object and the DB (in the case the obect is deja created in DB)
        /// </summary>
        private void UpdateObjectDBFromTheDlg()
        {
            //Verify if i need to set the class 
            string classText = hAddressPtr.DbId.AsText();
            // Only a new contact, with a two-character DbId text, gets its ID here, built from the
            // class and the typed ID. For example, "K" and "SmithJ1" give "K/SmithJ1". Existing
            // contacts keep their DbId.
            if (classText.Length == 2)
            {
                Kernel.dotnet.H_DbIdPtr hDbIdPtr = Kernel.dotnet.H_DbIdPtr.Create(FabricatorListComboBox.Text + "/" + IDTextBox.Text);
                hAddressPtr.DbId = hDbIdPtr;
            }
            hAddressPtr.Name1 = Name1TextBox.Text;
            hAddressPtr.FirstName1 = FirstName1TextBox.Text;
            hAddressPtr.Street = StreetTextBox.Text;
            hAddressPtr.StreetAddInfo = StreetAddInfoTextBox.Text;
            hAddressPtr.City1 = City1TextBox.Text;
            if ((ComboBoxItem)CountryComboBox.SelectedItem != null)
            {
                // The country name comes from the item's Content and its index from the Uid, which
                // must parse as a number from 0 to 255 to fit a byte.
                hAddressPtr.Country = Convert.ToString(((ComboBoxItem)CountryComboBox.SelectedItem).Content);
                hAddressPtr.CountryIndex = Convert.ToByte(((ComboBoxItem)CountryComboBox.SelectedItem).Uid);
            }
            if ((ComboBoxItem)CountryComboBox.SelectedItem != null)
            {
                hAddressPtr.CountryIndex = Convert.ToByte(((ComboBoxItem)CountryComboBox.SelectedItem).Uid);
            }
            // Copies the code that CountryComboBox_SelectionChanged filled in, rather than user
            // input, because that box is disabled.
            hAddressPtr.CountryCode = CountryCodeTextBox.Text;

            if ((ComboBoxItem)ContactTypeComboBox.SelectedItem != null)
            {
                // DataContext holds the int key that UpdateWindowDlg put on each contact-type
                // item.
                hAddressPtr.Type0 = Convert.ToByte(((ComboBoxItem)ContactTypeComboBox.SelectedItem).DataContext);
            }
            if ((ComboBoxItem)Salutation1ComboBox.SelectedItem != null)
            {
                hAddressPtr.Salutation1 = Convert.ToString(((ComboBoxItem)Salutation1ComboBox.SelectedItem).Content);
                // Items added for a free-text salutation carry Uid 255, so such an entry is
                // written back with index 255 and its own text.
                hAddressPtr.SalutationIndex1 = Convert.ToByte(((ComboBoxItem)Salutation1ComboBox.SelectedItem).Uid);
            }
            if ((ComboBoxItem)Salutation2ComboBox.SelectedItem != null)
            {
                hAddressPtr.Salutation2 = Convert.ToString(((ComboBoxItem)Salutation2ComboBox.SelectedItem).Content);
                hAddressPtr.SalutationIndex2 = Convert.ToByte(((ComboBoxItem)Salutation2ComboBox.SelectedItem).Uid);
            }
            hAddressPtr.Supplier = SupplierTextBox.Text;
            hAddressPtr.IsCustomerInstaller = Convert.ToBoolean(_InstallerCheckBox.IsChecked);
            // Converted with the current culture. Values outside 0 to 100 leave the stored
            // discount unchanged, and an empty box resets it to 0. CheckWindowDlg has already
            // rejected values of 100 and above on the OK path.
            if (!DiscountTextBox.Text.Equals(""))
            {
                double val = Convert.ToDouble(DiscountTextBox.Text);
                if (val >= 0 && val <= 100)
                {
                    hAddressPtr.Discount = val;
                }
            }
            else
            {
                hAddressPtr.Discount = 0;
            }
            //CONTACT PERSON
            hAddressPtr.Name2 = Name2TextBox.Text;
            hAddressPtr.FirstName2 = FirstName2TextBox.Text;
            //Com@lu fields
            hAddressPtr.ShipToId = ShipToIDTextBox.Text;
            // Written from the check box even while Change_Com_luFields keeps it hidden, so a
            // hidden box still stores its last state.
            hAddressPtr.IsAlvetecAddress = Convert.ToBoolean(_SystemSupplierCheckBox.IsChecked);
            hAddressPtr.CustomerId = CustomerIdTextBox.Text;
            //Post Code/City
            hAddressPtr.Zip0 = Zip0TextBox.Text;
            hAddressPtr.Zip1 = Zip1TextBox.Text;
            hAddressPtr.PoBox = BoxTextBox.Text;
            //Telecommunication
            hAddressPtr.CountrySelection = CountryCodeTelTextBox.Text;
            hAddressPtr.AreaCode = STDCodeTextBox.Text;
            hAddressPtr.Phone = PhoneTextBox.Text;
            hAddressPtr.MobilePhone = MobilePhoneTextBox.Text;
            hAddressPtr.Fax = FaxTextBox.Text;
            hAddressPtr.Email = EmailTextBox.Text;
            hAddressPtr.Email2 = Email2TextBox.Text;
            hAddressPtr.Internet = InternetTextBox.Text;
            //Informations
            hAddressPtr.Info1 = Info1TextBox.Text;
            hAddressPtr.Info2 = Info2TextBox.Text;
            hAddressPtr.Info3 = Info3TextBox.Text;
            hAddressPtr.Info4 = Info4TextBox.Text;
            hAddressPtr.Info5 = Info5TextBox.Text;

            //Brandid
            int value = 0;
            // A brand ID that is not an integer is stored as 0.
            if (Int32.TryParse(BrandIdTextBox.Text, out value))
            {
                hAddressPtr.BrandID = value;
            }
            else
            {
                hAddressPtr.BrandID = 0;
            }

            //Remark : Save in RTF as string
            TextRange textRange = new TextRange(RemRichTextBox.Document.ContentStart, RemRichTextBox.Document.ContentEnd);
            // The remarks are saved as RTF and the bytes are turned into a string with
            // Encoding.Default. UpdateWindowDlg converts back with the same encoding, so both
            // sides must change together.
            MemoryStream ms = new MemoryStream();
            textRange.Save(ms, DataFormats.Rtf);
            string resultText = Encoding.Default.GetString(ms.ToArray());
            hAddressPtr.Rem = resultText;

        }
        /// <summary>
        /// Update the window depend on the DDB
        /// </summary>
        /// <param name="h_AddressPtr"></param>
        /// <returns></returns>
        private bool UpdateWindowDlg(Kernel.dotnet.H_AddressPtr h_AddressPtr)
        {
            // Rebuilds the whole form from the given address and returns false only for null. The
            // lists are cleared and refilled on every call, so paste and select start from fresh
            // choices.
            if (h_AddressPtr != null)
            {
                //get formOfContact From INI file
                string FormOfContactText = Kernel.dotnet.HN_ConfigurationFile.GetINIString(
                    "CONTACT",
                    "CHOICE_FORM_OF_CONTACT",
                    "SYS/FormOfContact");
                // set Icon ... 
                this.Icon = Kernel.dotnet.HN_Utils.GetBrandIconAsImageSource();

                // Clearing a list that has a selected item raises its SelectionChanged handler.
                // For the country list, this also empties cityPostCode.
                FabricatorListComboBox.Items.Clear();
                ContactTypeComboBox.Items.Clear();
                CountryComboBox.Items.Clear();
                Salutation1ComboBox.Items.Clear();
                Salutation2ComboBox.Items.Clear();

                //Choicelist
                int TextLanguage = Convert.ToInt32(Kernel.dotnet.HN_UserConfiguration.GetInstance().GetProgramLanguage());
                //Country
                FillChoicesInComboBoxFromChoicesList("SYS/ISOCountry", CountryComboBox, TextLanguage);
                //Salutation1
                FillChoicesInComboBoxFromChoicesList(FormOfContactText, Salutation1ComboBox, TextLanguage);
                //Salutation2
                FillChoicesInComboBoxFromChoicesList(FormOfContactText, Salutation2ComboBox, TextLanguage);

                //Id
                if (h_AddressPtr.DbId.AsText().Split('/').Length == 2 && h_AddressPtr.DbId.AsText().Split('/')[1].Length > 0)
                {
                    //Stop editing of the address Id
                    IDTextBox.Text = h_AddressPtr.DbId.AsText();
                    // Reached for an existing ID such as "K/123", which splits into two parts with
                    // a non-empty second part. "K/" or "" take the other branch. With the box
                    // disabled, CheckWindowDlg uses its full text, slash included, as the ID.
                    IDTextBox.IsEnabled = false;
                    // The part before the slash picks the field layout.
                    Change_Com_luFields(h_AddressPtr.DbId.AsText().Split('/')[0]);
                    FabricatorListComboBox.Visibility = Visibility.Hidden;
                    _PastButton.IsEnabled = false;
                    _SelectButton.IsEnabled = false;
                }
                else
                {
                    // A new contact may type an ID, paste and pick an existing address, and its
                    // class is chosen in FabricatorListComboBox.
                    IDTextBox.IsEnabled = true;
                    _PastButton.IsEnabled = true;
                    _SelectButton.IsEnabled = true;
                    //Construct the list in comboBox For FabricatorList
                    List<string> FabricatorList = Kernel.dotnet.HN_UserConfiguration.GetInstance().GetLanguageItemFabricatorList();
                    //If client the set to "k"
                    if (Kernel.dotnet.HN_UserConfiguration.GetInstance().IsClient())
                    {
                        // Client users get "K" as their only class.
                        ComboBoxItem customerClient = new ComboBoxItem { Content = "K" };
                        FabricatorListComboBox.Items.Add(customerClient);
                        FabricatorListComboBox.Text = "K";
                    }
                    else
                    {
                        foreach (var fabricator in FabricatorList)
                        {
                            ComboBoxItem item = new ComboBoxItem { Content = fabricator };
                            FabricatorListComboBox.Items.Add(item);
                        }
                        if (!h_AddressPtr.GetBrand().Equals(""))
                        {
                            // Preselects the class item whose text matches the upper-cased first
                            // letter of the brand. For example, brand "xyz" selects "X" if that
                            // item exists.
                            FabricatorListComboBox.Text = h_AddressPtr.GetBrand().Substring(0, 1).ToUpper();
                        }
                    }
                }

                //Contact Type List
                Dictionary<int, string> contactTypesWithButton =
                    h_AddressPtr.GetAddressTypesTypesWithTranslate();


                foreach (KeyValuePair<int, string> item in contactTypesWithButton)
                {
                    // Each contact-type item keeps the int key in DataContext, which
                    // ContactTypeComboBox_SelectionChanged and UpdateObjectDBFromTheDlg read, and
                    // the translated name as its text.
                    ComboBoxItem comboBoxItem = new ComboBoxItem { Uid = item.Key.ToString(), Content = item.Value, DataContext = item.Key };
                    ContactTypeComboBox.Items.Add(comboBoxItem);
                }

                //Name
                Name1TextBox.Text = h_AddressPtr.Name1;

                //FirstName
                FirstName1TextBox.Text = h_AddressPtr.FirstName1;

                //Salutation 1
                bool TestExist = false;
                // Selects the salutation whose Uid equals the stored index.
                foreach (ComboBoxItem item in Salutation1ComboBox.Items)
                {
                    if (item.Uid.Equals(Convert.ToString(h_AddressPtr.SalutationIndex1)))
                    {
                        Salutation1ComboBox.Text = item.Content.ToString();
                        TestExist = true;
                        break;
                    }
                }

                if (!TestExist)
                {
                    // When the stored index matches no choice but a salutation text exists, that
                    // text is added as an extra item with Uid 255 and selected, so it survives a
                    // round trip through OK.
                    if (!h_AddressPtr.Salutation1.Equals(""))
                    {
                        ComboBoxItem itemToSelect = new ComboBoxItem { Uid = 255.ToString(), Content = h_AddressPtr.Salutation1, ContentStringFormat = h_AddressPtr.Salutation1 };
                        Salutation1ComboBox.Items.Add(itemToSelect);
                        Salutation1ComboBox.Text = itemToSelect.Content.ToString();
                    }
                }
                //Street
                StreetTextBox.Text = h_AddressPtr.Street;

                //StreetAddInfo
                StreetAddInfoTextBox.Text = h_AddressPtr.StreetAddInfo;

                //PostCode
                Zip0TextBox.Text = h_AddressPtr.Zip0;

                //City
                City1TextBox.Text = h_AddressPtr.City1;

                //PostCode box
                Zip1TextBox.Text = h_AddressPtr.Zip1;

                //Post box
                BoxTextBox.Text = h_AddressPtr.PoBox;

                //Country
                foreach (ComboBoxItem item in CountryComboBox.Items)
                {
                    // For a contact without a country name and without an existing ID, only the
                    // default from GetCountry() is matched, and continue skips the index checks.
                    // Every other case selects the item whose Uid equals CountryIndex.
                    if (h_AddressPtr.Country.Equals(""))
                    {
                        if (!(h_AddressPtr.DbId.AsText().Split('/').Length == 2 && h_AddressPtr.DbId.AsText().Split('/')[1].Length > 0))
                        {
                            if (item.Uid.Equals(Convert.ToString(h_AddressPtr.GetCountry())))
                            {
                                // Selecting a country runs CountryComboBox_SelectionChanged, which
                                // sets the country code and loads that country's post codes.
                                CountryComboBox.Text = item.Content.ToString();
                                break;
                            }
                            continue;
                        }
                    }
                    if (h_AddressPtr.Country.Equals("") && item.Uid.Equals(Convert.ToString(h_AddressPtr.CountryIndex)))
                    {
                        CountryComboBox.Text = item.Content.ToString();
                        break;
                    }
                    else if (item.Uid.Equals(Convert.ToString(h_AddressPtr.CountryIndex)))
                    {
                        CountryComboBox.Text = item.Content.ToString();
                        break;
                    }
                }

                //in any case country code should not be enabled for editing, because its automatic
                CountryCodeTextBox.IsEnabled = false;

                //Contact type
                foreach (ComboBoxItem item in ContactTypeComboBox.Items)
                {
                    // DataContext holds a boxed int, so the comparison works only against an int,
                    // hence the cast of Type0.
                    if (item.DataContext.Equals((int)h_AddressPtr.Type0))
                    {
                        ContactTypeComboBox.Text = item.Content.ToString();
                        break;
                    }
                }


                //Supplier
                SupplierTextBox.Text = h_AddressPtr.Supplier;

                //Installer: CheckBox
                _InstallerCheckBox.IsChecked = h_AddressPtr.IsCustomerInstaller;

                //Discount
                if (h_AddressPtr.Discount > 0)
                {
                    // A zero discount leaves the box as it was rather than writing "0".
                    DiscountTextBox.Text = h_AddressPtr.Discount.ToString();
                }
                //Salutation2
                TestExist = false;
                foreach (ComboBoxItem item in Salutation2ComboBox.Items)
                {
                    if (item.Uid.Equals(Convert.ToString(h_AddressPtr.SalutationIndex2)))
                    {
                        Salutation2ComboBox.Text = item.Content.ToString();
                        TestExist = true;
                        break;
                    }
                }
                if (!TestExist)
                {
                    if (!h_AddressPtr.Salutation2.Equals(""))
                    {
                        // Same free-text fallback with Uid 255 as for the first salutation.
                        ComboBoxItem itemToSelect = new ComboBoxItem { Uid = 255.ToString(), Content = h_AddressPtr.Salutation2, ContentStringFormat = h_AddressPtr.Salutation2 };
                        Salutation2ComboBox.Items.Add(itemToSelect);
                        Salutation2ComboBox.Text = itemToSelect.Content.ToString();
                    }
                }
                //Name 2
                Name2TextBox.Text = h_AddressPtr.Name2;

                //FirstName 2
                FirstName2TextBox.Text = h_AddressPtr.FirstName2;



                //Com@lu fields
                _SystemSupplierCheckBox.IsChecked = h_AddressPtr.IsAlvetecAddress;
                ShipToIDTextBox.Text = h_AddressPtr.ShipToId;
                CustomerIdTextBox.Text = h_AddressPtr.CustomerId;
                // Always written, so a missing brand shows as "0" instead of an empty box.
                BrandIdTextBox.Text = h_AddressPtr.BrandID.ToString();
                //Telecommunication

                //Country code
                CountryCodeTelTextBox.Text = h_AddressPtr.CountrySelection;
                //STD code
                STDCodeTextBox.Text = h_AddressPtr.AreaCode;
                //Phone
                PhoneTextBox.Text = h_AddressPtr.Phone;
                //Mobile
                MobilePhoneTextBox.Text = h_AddressPtr.MobilePhone;
                //Fax
                FaxTextBox.Text = h_AddressPtr.Fax;
                //E-mail
                EmailTextBox.Text = h_AddressPtr.Email;
                //E-mail2
                Email2TextBox.Text = h_AddressPtr.Email2;
                //Internet
                InternetTextBox.Text = h_AddressPtr.Internet;

                //Informations
                Info1TextBox.Text = h_AddressPtr.Info1;
                Info2TextBox.Text = h_AddressPtr.Info2;
                Info3TextBox.Text = h_AddressPtr.Info3;
                Info4TextBox.Text = h_AddressPtr.Info4;
                Info5TextBox.Text = h_AddressPtr.Info5;

                //Remark data rtf
                if (!h_AddressPtr.Rem.Equals(""))
                {
                    // The stored RTF string is turned back into bytes with Encoding.Default, the
                    // counterpart of UpdateObjectDBFromTheDlg, and loaded at the current
                    // selection.
                    MemoryStream stream = new MemoryStream(Encoding.Default.GetBytes(h_AddressPtr.Rem));
                    RemRichTextBox.Selection.Load(stream, DataFormats.Rtf);
                }
                //Verify if strin containe "#" or ">" erase them
                TextRange textRange = new TextRange(
                RemRichTextBox.Document.ContentStart,
                RemRichTextBox.Document.ContentEnd);
                string text = textRange.Text;
                // Whenever the document text is longer than one character, its plain text minus
                // '#' and '>' replaces the content, so any formatting loaded from the RTF is
                // dropped.
                if (text.Length > 1)
                {
                    string[] listOfChar = new string[] { "#", ">" };
                    foreach (var chr in listOfChar)
                    {
                        text = text.Replace(chr, string.Empty);
                    }
                    RemRichTextBox.Document.Blocks.Clear();
                    RemRichTextBox.AppendText(text);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lets the caller read the storage target after the dialog closes.
        /// </summary>
        public bool IsSaveInDBChecked()
        {
            return SaveInDBCheckBox.IsChecked.Value;
        }
        public bool IsSaveInObjectChecked()
        {
            return SaveInObjectCheckBox.IsChecked.Value;
        }
        /// <summary>
        /// Must be called before the window loads to take effect on the defaults, because
        /// Configration checks this box to decide whether to check Save in DB.
        /// </summary>
        public void SetSaveInObject(bool value)
        {
            SaveInObjectCheckBox.IsChecked = value;
        }
        /// <summary>
        /// Verify the richTextBox doesnt contains the list of " chacarcters " in the @listOfChar
        /// </summary>
        /// <param name="listOfChar"></param>
        /// <returns></returns>
        private bool CheckRemRichTextBox(string[] listOfChar)
        {
            // Returns false as soon as any of the listed strings occurs. Text of one character or
            // less is accepted without checking.
            TextRange textRange = new TextRange(
                RemRichTextBox.Document.ContentStart,
                RemRichTextBox.Document.ContentEnd);
            var text = textRange.Text;
            if (text.Length > 1)
            {
                foreach (var chr in listOfChar)
                {
                    if (text.Contains(chr))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Verify all the data that user has inserted
        /// </summary>
        /// <returns></returns>
        private bool CheckWindowDlg()
        {
            // Runs the checks in a fixed order, and the first failure shows a message and returns
            // false, which keeps the window open with hAddressPtr untouched.
            Kernel.dotnet.HN_Localization _locHandlerADREDBOX = new Kernel.dotnet.HN_Localization("ADREDBOX");
            Kernel.dotnet.HN_Localization _locHandlerEDITFAIL = new Kernel.dotnet.HN_Localization("EDITFAIL");
            //1) check if rem contain invalid chra
            if (CheckRemRichTextBox(new string[] { "#", ">" }) == false)
            {
                MessageBox.Show(_locHandlerEDITFAIL.Translate((int)Kernel.dotnet.HC_EDITFAIL.LCEDIT606, "__Remark value should not contain '#' or '>'."), "Contact",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            //2) Check if the ID is empty("" is prohibated)
            //and check if the id contents not invalid character, only when not saved in job
            if (SaveInObjectCheckBox.IsChecked == false)
            {
                //Create a h_DbIdPtr
                Kernel.dotnet.H_DbIdPtr hDbIdPtr;
                if (IDTextBox.IsEnabled)
                {
                    // An enabled box means a new contact, so the class is prefixed, for example
                    // "K" and "SmithJ" give "K/SmithJ". A disabled box already holds the full
                    // stored ID.
                    hDbIdPtr = Kernel.dotnet.H_DbIdPtr.Create(FabricatorListComboBox.Text + "/" + IDTextBox.Text);
                }
                else
                {
                    hDbIdPtr = Kernel.dotnet.H_DbIdPtr.Create(IDTextBox.Text);
                }
                //Check if the H_DBiDPTR is not empty
                if (IDTextBox.Text.Equals("") || hDbIdPtr.HasInvalidCharacter())
                {
                    // The ID pointer is released on both outcomes before returning.
                    hDbIdPtr.Release();
                    MessageBox.Show(_locHandlerEDITFAIL.Translate((int)Kernel.dotnet.HC_EDITFAIL.LCEDIT11, "__The ID is empty or contains an invalid character."), "Contact",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                else
                {
                    hDbIdPtr.Release();
                }
            }

            //3) check if discount is not empty
            if (!DiscountTextBox.Text.Equals(""))
            {
                //Check the if the Discount value is valid
                double optionalDouble;
                // Parsed with the current culture. The accepted range is 0 up to but not including
                // 100, so "100" is rejected.
                bool doubleParseResult = Double.TryParse(DiscountTextBox.Text, out optionalDouble);
                if (!doubleParseResult || optionalDouble < 0 || optionalDouble >= 100)
                {
                    MessageBox.Show(_locHandlerEDITFAIL.Translate((int)Kernel.dotnet.HC_EDITFAIL.LCEDIT13, "__Discount value must be greater than zero in lower than 100."), "Contact",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            // Saving into the object only shows a notice and still passes the validation.
            if (SaveInObjectCheckBox.IsChecked.Value)
            {
                MessageBox.Show(_locHandlerADREDBOX.Translate((int)Kernel.dotnet.HC_ADRTEXT.LCADR507, "__CURRENTLY SAVED IN JOB"), "Contact", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return true;
            }
            return true;

        }
        private void FillAndSearchOfPostCode(object sender, SearchType type)
        {
            // Each result list sits inside a Border, and the Border's visibility is what shows or
            // hides the whole suggestion popup.
            Border resultListBoxBorder = resultListBox.Parent as Border;
            Border resultListBoxZipBorder = resultListBoxZip.Parent as Border;

            var postCodes = cityPostCode;
            var query = (sender as TextBox).Text;
            // An empty query hides both suggestion lists, not only the one for the box being
            // edited.
            if (query.Length == 0)
            {
                resultListBox.Items.Clear();
                resultListBoxBorder.Visibility = Visibility.Hidden;
                resultListBox.Visibility = Visibility.Hidden;

                resultListBoxZip.Items.Clear();
                resultListBoxZipBorder.Visibility = Visibility.Hidden;
                resultListBoxZip.Visibility = Visibility.Hidden;
                return;
            }
            List<PostCode> filtredDate;
            if (type == SearchType.PostCode)
            {
                //Search in postCode need to show postCode Lis
                resultListBoxZipBorder.Visibility = Visibility.Visible;
                resultListBoxZip.Visibility = Visibility.Visible;
                resultListBoxZip.Items.Clear();
                // Case-insensitive prefix match on the post code. For example, "12" matches
                // "12345" and "1299" but not "3120". The city list is left as it was.
                filtredDate = postCodes.Where(postCode => postCode.postCode.ToLower().StartsWith(query.ToLower())).ToList();
                if (filtredDate.Count > 0)
                {
                    foreach (PostCode postCode in filtredDate)
                    {
                        AddItemToListBox(postCode.postCode, postCode.city, resultListBoxZip);
                    }
                }
                else
                {
                    // When nothing matches, only the Border is hidden, which also hides the list
                    // inside it.
                    resultListBoxZip.Items.Clear();
                    resultListBoxZipBorder.Visibility = Visibility.Hidden;
                    return;
                }

            }
            else
            {
                //Search in city need to show city
                resultListBoxBorder.Visibility = Visibility.Visible;
                resultListBox.Visibility = Visibility.Visible;
                resultListBox.Items.Clear();
                // Same prefix match, applied to the city name.
                filtredDate = postCodes.Where(postCode => postCode.city.ToLower().StartsWith(query.ToLower())).ToList();
                if (filtredDate.Count > 0)
                {
                    foreach (PostCode postCode in filtredDate)
                    {
                        AddItemToListBox(postCode.postCode, postCode.city, resultListBox);
                    }
                }
                else
                {
                    resultListBox.Items.Clear();
                    resultListBoxBorder.Visibility = Visibility.Hidden;
                    return;
                }
            }

        }
        private void Zip0_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Also runs when a suggestion click sets the box from code, which is why the click
            // handlers hide the lists after setting both boxes.
            FillAndSearchOfPostCode(sender, SearchType.PostCode);
        }

        private void City1_TextChanged(object sender, TextChangedEventArgs e)
        {
            FillAndSearchOfPostCode(sender, SearchType.City);
        }
        private void AddItemToListBox(string postCode, string city, ListBox result)
        {
            //Create a itemtextblock
            TextBlock itemTextBlock = new TextBlock();
            // The click and Enter handlers parse this "postCode, city" text back by splitting at
            // the first comma and dropping the space. For example, "12345, Sometown" gives "12345"
            // and "Sometown".
            itemTextBlock.Text = postCode + ", " + city;
            itemTextBlock.Margin = new Thickness(2, 3, 2, 3);
            //Need to change the curse on mouse hover
            itemTextBlock.Cursor = Cursors.Hand;
            //Add the event on mouseLeft button up to retrive the data
            itemTextBlock.MouseLeftButtonUp += (object sender, MouseButtonEventArgs e) =>
            {
                //Update the postCode textBox and the City textBox
                Zip0TextBox.Text = (sender as TextBlock).Text.Split(',')[0];
                // Substring(1) removes the space that follows the comma in the item text.
                City1TextBox.Text = (sender as TextBlock).Text.Split(',')[1].Substring(1);
                //When the selction is make: Hide the listbox
                Border resultListBoxBorder = resultListBox.Parent as Border;
                resultListBox.Items.Clear();
                resultListBoxBorder.Visibility = Visibility.Hidden;

                Border resultListBoxZipBorder = resultListBoxZip.Parent as Border;
                resultListBoxZip.Items.Clear();
                resultListBoxZipBorder.Visibility = Visibility.Hidden;
            };
            //Add event on mouse Hover
            itemTextBlock.MouseEnter += (object sender, System.Windows.Input.MouseEventArgs e) =>
            {
                TextBlock textBlock = sender as TextBlock;
                // The highlight is reset on MouseLeave, so only the hovered item is coloured.
                textBlock.Background = Brushes.PeachPuff;
            };
            itemTextBlock.MouseLeave += (object sender, System.Windows.Input.MouseEventArgs e) =>
            {
                TextBlock textBlock = sender as TextBlock;
                textBlock.Background = Brushes.Transparent;
            };
            result.Items.Add(itemTextBlock);
        }
        /// <summary>
        /// Active only for a new contact. Keeps the typed ID unique within the chosen class by
        /// appending the first free counter value, tested by CheckAddressId.
        /// </summary>
        private void IDTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            //When the fabricatior if selected from list
            if (hAddressPtr.DbId.AsText().Length == 2)
            {
                //Verify is the address alreday exist
                string finalSuffix = "";
                int k = 0;
                while (hAddressPtr.CheckAddressId(FabricatorListComboBox.Text + "/" + IDTextBox.Text, finalSuffix))
                {
                    k++;
                    finalSuffix = Convert.ToString(k);
                }
                string newAddress = FabricatorListComboBox.Text + "/" + IDTextBox.Text + finalSuffix;
                // A result of two characters or fewer means the class and slash with no ID, for
                // example "K/", so the box is emptied instead.
                if (newAddress.Length > 2)
                {
                    IDTextBox.Text = IDTextBox.Text + finalSuffix;
                }
                else
                {
                    IDTextBox.Text = "";
                }
                // Keeps the caret at the end after the text is replaced, so typing continues after
                // any suffix.
                IDTextBox.SelectionStart = IDTextBox.Text.Length;
            }
        }
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // The dialog is hidden while the address picker runs and is shown again with
            // ShowDialog at the end.
            Hide();
            Kernel.dotnet.H_AddressPtr adressSelected = new Kernel.dotnet.H_AddressPtr();
            //On Select deelte all the country index area code
            adressSelected = (hAddressPtrSelected.SelectAddress());
            if (adressSelected != null)
            {
                if (hAddressPtr != null)
                {
                    //Update the DLG window with the selection and erase the ID
                    adressSelected.CountrySelection = "";
                    // Like OnCopy, the picked address loses its telephone prefix fields.
                    adressSelected.AreaCode = "";
                    //Erase the ID
                    Kernel.dotnet.H_DbIdPtr hDbIdPtr = Kernel.dotnet.H_DbIdPtr.Create(adressSelected.DbId.AsText().Substring(0, 1));
                    adressSelected.DbId = hDbIdPtr;
                    if (adressSelected != null)
                    {
                        UpdateWindowDlg(adressSelected);
                    }
                }
            }
            ShowDialog();
        }
        private void ContactTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem != null)
            {
                // DataContext is the int key that UpdateWindowDlg stored on each contact-type
                // item.
                int contactType = (int)((sender as ComboBox).SelectedItem as ComboBoxItem).DataContext;
                if (contactType == (int)Kernel.dotnet.HC_ADDRESSTYPES.LCADDRESSCUSTOMER ||
                   contactType == (int)Kernel.dotnet.HC_ADDRESSTYPES.LCADDRESSBUSINESSPARTNER ||
                   contactType == (int)Kernel.dotnet.HC_ADDRESSTYPES.LCADDRESSRELATEDBUSINESSPARTNER)
                {
                    // Only customers, business partners and related business partners have a
                    // supplier. For other types the text is cleared so that
                    // UpdateObjectDBFromTheDlg stores "".
                    SupplierTextBox.Visibility = Visibility.Visible;
                    _SupplierLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    SupplierTextBox.Text = "";
                    SupplierTextBox.Visibility = Visibility.Hidden;
                    _SupplierLabel.Visibility = Visibility.Hidden;
                }
                //Installer : The checbox
                if (contactType == (int)Kernel.dotnet.HC_ADDRESSTYPES.LCADDRESSINSTALLER)
                {
                    // The installer flag is offered only for the installer type. Hiding the box
                    // keeps its checked state, which UpdateObjectDBFromTheDlg still writes.
                    _InstallerCheckBox.Visibility = Visibility.Visible;
                }
                else
                {
                    _InstallerCheckBox.Visibility = Visibility.Hidden;
                }
            }
        }

        private void resultListBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return on a highlighted suggestion fills both boxes the same way a mouse click does.
            if (e.Key == Key.Return)
            {
                if ((sender as ListBox).SelectedItem != null)
                {
                    var selectedItem = ((sender as ListBox).SelectedItem as TextBlock).Text;
                    //Update the postCode textBox and the City textBox
                    Zip0TextBox.Text = selectedItem.Split(',')[0];
                    // Splits the "postCode, city" text at the comma and drops the leading space of
                    // the city.
                    City1TextBox.Text = selectedItem.Split(',')[1].Substring(1);
                    //When the selction is make: Hide the listbox
                    Border resultListBoxBorder = resultListBox.Parent as Border;
                    // As in the click handler, the lists are hidden only after both boxes have
                    // been set, since each assignment reopens a list.
                    resultListBox.Items.Clear();
                    resultListBoxBorder.Visibility = Visibility.Hidden;

                    Border resultListBoxZipBorder = resultListBoxZip.Parent as Border;
                    resultListBoxZip.Items.Clear();
                    resultListBoxZipBorder.Visibility = Visibility.Hidden;
                }
            }
        }
    }
}
