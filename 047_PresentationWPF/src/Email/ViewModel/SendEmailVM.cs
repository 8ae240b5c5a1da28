/*
 * View model for the send-email window. It exposes the fields of one EmailMessage for binding,
 * validates the To and CC addresses through INotifyDataErrorInfo, and sends the message through
 * MailKitHelper. SMTP settings are copied from the user configuration at construction and also
 * supply the default sender. When sending throws, the helper's in-memory log is appended to a
 * time-stamped file under mail_logs in the working directory, and the user is told the folder.
 */
using Kernel.dotnet;
using Kernel.dotnet.Email.Interface;
using Kernel.dotnet.Email.Model;
using Kernel.dotnet.Email.ViewModel.Helper;
using Presentation.WPF.Email.ViewModel.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.Email.ViewModel
{
    public class SendEmailVM : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        private EmailMessage _emailMsg;
        private readonly ISendEmail _emailHelper;
        /// <summary>
        /// Resolved once, at construction, from the process working directory rather than from the
        /// executable's folder.
        /// </summary>
        private readonly String _logPath = Environment.CurrentDirectory + "\\mail_logs";
        /// <summary>
        /// Holds the messages for each property name. A key exists only while that property has at
        /// least one message, and HasErrors relies on this.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();
        private Window _window;
        /// <summary>
        /// Handed to the SMTP configuration as TimeOutLimit, in milliseconds.
        /// </summary>
        private const int _smtpConnectionTimeOutMs = 3000;
        private EmailAddressAttribute _emailAtrValidation;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<string> ToAddresses
        {
            get
            {
                // The as cast yields null when EmailMessage holds another collection type;
                // validation treats null as an empty list.
                return EmailMessage.ToAddresses as List<string>;
            }

            set
            {
                // Errors are recomputed before PropertyChanged is raised. CallerMemberName passes
                // ToAddresses as the property name to validateEmailAddrProperty.
                EmailMessage.ToAddresses = value;
                validateEmailAddrProperty(generateWrongEmailErrorMsg);
                NotifyPropertyChanged("ToAddresses");
            }
        }
        public List<string> CCAddresses
        {
            get
            {
                return EmailMessage.CcAddresses as List<string>;
            }

            set
            {
                // Validated in the same way as ToAddresses, under the name CCAddresses.
                EmailMessage.CcAddresses = value;
                validateEmailAddrProperty(generateWrongEmailErrorMsg);
                NotifyPropertyChanged("CCAddresses");
            }
        }

        public List<string> AttachmentsPaths
        {
            get
            {
                return EmailMessage.AttachmentsPaths as List<string>;
            }

            set
            {
                EmailMessage.AttachmentsPaths = value;
                NotifyPropertyChanged("AttachmentsPaths");
            }
        }

        public string Sender
        {
            get
            {
                return EmailMessage.Sender;
            }

            set
            {
                EmailMessage.Sender = value;
                NotifyPropertyChanged("Sender");
            }
        }

        public string Title
        {
            get
            {
                return EmailMessage.Title;
            }

            set
            {
                EmailMessage.Title = value;
                NotifyPropertyChanged("Title");
            }
        }

        public string Body
        {
            get
            {
                return EmailMessage.Body;
            }

            set
            {
                EmailMessage.Body = value;
                NotifyPropertyChanged("Body");
            }
        }

        /// <summary>
        /// Backing message for all the pass-through properties. Replacing it raises a notification
        /// for EmailMessage only, not for the individual field properties.
        /// </summary>
        public EmailMessage EmailMessage
        {
            get
            {
                return _emailMsg;
            }

            set
            {
                _emailMsg = value;
                NotifyPropertyChanged("EmailMessage");
            }
        }

        public Translations Translation { get; set; }
        public SendEmailCommand SendEmailCommand { get; set; }
        public CloseWindowCommand CloseWindowCommand{ get; set; }

        /// <summary>
        /// Initialise Send mail view model
        /// </summary>
        private SendEmailVM()
        {
            // Read first, because both the mail helper and the default Sender come from it.
            var smtpConfig = ReadSmtpConfig();
            Translation = new Translations();
            _emailHelper = new MailKitHelper(smtpConfig);

            _emailMsg = new EmailMessage() { Sender = smtpConfig.Sender };

            // CloseWindowCommand is not created here; only the public constructor, which has the
            // window, sets it.
            SendEmailCommand = new SendEmailCommand(this);

            _emailAtrValidation = new EmailAddressAttribute();
        }

        /// <summary>
        /// Initialise Send mail view model
        /// </summary>
        /// <param name="window">Ownwer window</param>
        public SendEmailVM(Window window) : this()
        {
            // The private constructor runs first, so Translation already exists when the title is
            // set.
            this._window = window;
            _window.Title = Translation?.WindowTitle;
            CloseWindowCommand = new CloseWindowCommand(window);
        }


        /// <summary>
        ///  Event to notify of property change
        /// </summary>
        /// <param name="propertyName">Name of the property that was changed </param>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Generate error message related to wrong email address
        /// </summary>
        /// <param name="emailAddr">Wrong email address</param>
        /// <returns>Error message</returns>
        private string generateWrongEmailErrorMsg(string emailAddr)
        {
            // Appends the bad address directly to the translated text, with no separator added.
            return Translation.ErrorNotCorrectEmailAddress + emailAddr;
        }

        public string GetGetNewLogName()
        {
            // Uses local time to the second, so two failures within the same second share one
            // file, and SaveLogFile appends to it.
            return String.Format("mail_error_{0:yyyyMMdd_HHmmss}.log", DateTime.Now);
        }

        /// <summary>
        /// Read smtp configuration settings from the user configuration
        /// </summary>
        /// <returns><see cref="SmtpConfiguration"/></returns>
        private SmtpConfiguration ReadSmtpConfig()
        {

            // Values are copied once here; later changes to the user configuration do not reach
            // this view model.
            HN_SmtpConfiguration hnSmtp = HN_UserConfiguration.GetInstance().GetSmtpConfiguration();
            SmtpConfiguration mySmtpConfiguration = new SmtpConfiguration()
            {
                Host = hnSmtp.Host,
                Password = hnSmtp.UserPassword,
                Port = hnSmtp.Port,
                Sender = hnSmtp.EmailUser,
                UserName = hnSmtp.Account,
                TimeOutLimit = _smtpConnectionTimeOutMs
            };


            return mySmtpConfiguration;
        }

        /// <summary>
        /// Send email
        /// </summary>
        /// <param name="emailMsg"></param>
        public void SendEmail(EmailMessage emailMsg)
        {
            try
            {
                // Any exception from the helper counts as a failure. The success box appears only
                // when SendEmail returns normally.
                _emailHelper.SendEmail(emailMsg);
                MessageBox.Show(Translation.MsgSendEmailSuccess, Translation.MsgInfoTitle, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception)
            {
                // Writes the helper's log stream to disk; the error box shows the folder, not the
                // file name.
                SaveLogFile(_emailHelper.LogMemoryStream);
                MessageBox.Show(Translation.MsgSendEmailFailure + " " + Environment.NewLine + " " + Environment.NewLine + " " + _logPath, Translation.MsgErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Save log in to file
        /// </summary>
        /// <param name="mStream"></param>
        private void SaveLogFile(MemoryStream mStream)
        {
            SaveLogFile(mStream, _logPath, GetGetNewLogName());
        }

        /// <summary>
        /// Save log in to file
        /// </summary>
        /// <param name="mStream"></param>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        private void SaveLogFile(MemoryStream mStream, string filePath, string fileName)
        {
            // Directory.CreateDirectory leaves an existing folder as it is, so entering this
            // branch for an existing folder does no harm.
            if (!File.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            var fullPath = filePath + "\\" + fileName;

            // FileMode.Append creates the file if it is absent and otherwise writes at its end.
            using (FileStream outStream = new FileStream(fullPath, FileMode.Append))
            {
                // MemoryStream.WriteTo copies the whole buffer, whatever the stream's current
                // position.
                mStream.WriteTo(outStream);
            }
        }

        #region Validation
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public IEnumerable GetErrors(string propertyName)
        {
            // A property without errors reports null rather than an empty list.
            if (!_errorsByPropertyName.ContainsKey(propertyName))
            {
                return null;
            }
            return _errorsByPropertyName[propertyName];
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True while any property has an entry in the dictionary.
        /// </summary>
        public bool HasErrors => _errorsByPropertyName.Any();

        /// <summary>
        /// Creates the list on the first error. A message that is already present is not added
        /// again and raises no ErrorsChanged.
        /// </summary>
        private void AddError(string propertyName, string error)
        {
            if (!_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName[propertyName] = new List<string>();
            }

            if (!_errorsByPropertyName[propertyName].Contains(error))
            {
                _errorsByPropertyName[propertyName].Add(error);
                OnErrorsChanged(propertyName);
            }
        }

        /// <summary>
        /// Removes all messages for the property, and raises ErrorsChanged only if there were any.
        /// </summary>
        private void ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }
        }

        /// <summary>
        /// Validate email address property
        /// Call in setter so it will be validated every time user modify input
        /// </summary>
        /// <param name="generateErrorMessage">Delegate that generate error message </param>
        /// <param name="propertyName">Propertyname to be validated</param>
        private void validateEmailAddrProperty(Func<string, string> generateErrorMessage, [CallerMemberName] String propertyName = "")
        {
            // Clear the errors (if any) on this property, since you are about to check for 
            //	any errors in a moment.
            ClearErrors(propertyName);
            // Picks the list by the caller's property name; any name other than CCAddresses
            // validates ToAddresses. A null list counts as empty.
            List<string> addresses = (propertyName == nameof(CCAddresses) ? CCAddresses : ToAddresses) ?? new List<string>();
            addresses
                .Where(p => !_emailAtrValidation.IsValid((p.Trim())) && !String.IsNullOrEmpty(p))
                .ToList()
                .ForEach(p => AddError(propertyName, generateErrorMessage(p)));
        }
        #endregion

        #region Nested classes
        /// <summary>
        /// Holds the window's texts, loaded once in the constructor by number from the EMAIL_FORM
        /// localization section.
        /// </summary>
        public class Translations
        {
            public string BtnSend { get; set; }
            public string BtnCancel { get; set; }
            public String MsgErrorTitle { get; set; }
            public String MsgInfoTitle { get; set; }
            public String MsgSendEmailFailure { get; set; }
            public String MsgSendEmailSuccess { get; set; }
            public String WindowTitle { get; set; }
            public String LblTo { get; set; }
            public String LblCc { get; set; }
            public String LblSender { get; set; }
            public String LblTitle { get; set; }
            public String LblBody { get; set; }
            public String LblAttachment { get; set; }
            public String ErrorNotCorrectEmailAddress { get; set; }

            public Translations()
            {
                // Each call passes an entry number together with an underscore-prefixed English
                // text.
                HN_Localization localization = new HN_Localization("EMAIL_FORM");

                WindowTitle = localization.Translate(1, "__Sending email formular");
                LblTo = localization.Translate(2, "__TO:");
                LblCc = localization.Translate(3, "__CC:");
                LblSender = localization.Translate(4, "__Sender:");
                LblTitle = localization.Translate(5, "__Subject:");
                LblBody = localization.Translate(6, "__Body:");
                LblAttachment = localization.Translate(7, "__Attachments:");
                BtnSend = localization.Translate(8, "__Send");
                BtnCancel = localization.Translate(9, "__Cancel");
                ErrorNotCorrectEmailAddress = localization.Translate(10, "__A given email is not valid!");
                MsgSendEmailSuccess = localization.Translate(11, "__Email was sent.");
                MsgSendEmailFailure = localization.Translate(12, "__Email could not be send! Sending details could be found in:");
                MsgErrorTitle = localization.Translate(13, "__Error");
                MsgInfoTitle = localization.Translate(14, "__Information");
            }
        }
        #endregion
    }
}
