/*
 * Wraps a document control that is either a server-side ServerTextControl or a windowed
 * TextControl, checked once in the constructor. Each member branches on IsServer, casts through
 * Get<T> and forwards to the matching concrete type. Binary loads and saves use the internal
 * Unicode format and carry the control's page size and margins. Window-only actions (Select,
 * ClearUndo) do nothing on the server. Dispose disposes the wrapped control, so this object owns
 * it.
 */
using HLoggerManager;
using System;
using System.Drawing;
using TXTextControl;
using TXTextControl.DataVisualization;

namespace Kernel.dotnet.ReportGenerator
{
    public class ReportControl : IDisposable
    {
        public bool IsServer { get; private set; } = false;
        private IFormattedText _textControl = null;

        public ReportControl(IFormattedText textControl)
        {
            // Anything that is not a ServerTextControl is treated as a TextControl. Any other
            // IFormattedText implementation makes the casts in Get<TextControl> throw
            // InvalidCastException.
            IsServer = textControl is ServerTextControl;
            _textControl = textControl;
        }

        public TextPartCollection TextParts
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().TextParts;
                return Get<TextControl>().TextParts;
            }
        }

        public TextFieldCollection TextFields
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().TextFields;
                return Get<TextControl>().TextFields;
            }
        }

        public TXTextControl.ImageCollection Images
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().Images;
                return Get<TextControl>().Images;
            }
        }

        public TableCollection Tables
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().Tables;
                return Get<TextControl>().Tables;
            }
        }

        public BarcodeCollection Barcodes
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().Barcodes;
                return Get<TextControl>().Barcodes;
            }
        }

        public TextFrameCollection TextFrames
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().TextFrames;
                return Get<TextControl>().TextFrames;
            }
        }

        public TXTextControl.Selection Selection
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().Selection;
                return Get<TextControl>().Selection;
            }
        }

        public InputPosition InputPosition
        {
            get
            {
                if (IsServer)
                    return Get<ServerTextControl>().InputPosition;
                return Get<TextControl>().InputPosition;
            }
            set
            {
                if (IsServer)
                    Get<ServerTextControl>().InputPosition = value;
                else
                    Get<TextControl>().InputPosition = value;
            }
        }

        /// <summary>
        /// Any load exception is caught and logged with its message and any inner message, and the
        /// method returns false. It returns true only when the load completes.
        /// </summary>
        public bool Load(byte[] data)
        {
            try
            {
                if (IsServer)
                    Get<ServerTextControl>().Load(data, BinaryStreamType.InternalUnicodeFormat);
                else
                    Get<TextControl>().Load(data, BinaryStreamType.InternalUnicodeFormat);
                return true;
            }
            catch (Exception ex)
            {
                LogCLR.GetInstance().Write(HLoggerManager.eCategory.General, eSeverity.Error, ex.Message);
                if (ex.InnerException != null)
                    LogCLR.GetInstance().Write(HLoggerManager.eCategory.General, eSeverity.Error, ex.InnerException.Message);
            }
            return false;
        }

        public void Save(out byte[] data)
        {
            // The control's current page margins and size are copied into the settings so the
            // saved document keeps its page layout.
            SaveSettings settings = new SaveSettings();
            if (IsServer)
            {
                settings.PageMargins = Get<ServerTextControl>().PageMargins;
                settings.PageSize = Get<ServerTextControl>().PageSize;
                Get<ServerTextControl>().Save(out data, BinaryStreamType.InternalUnicodeFormat, settings);
            }
            else
            {
                settings.PageMargins = Get<TextControl>().PageMargins;
                settings.PageSize = Get<TextControl>().PageSize;
                Get<TextControl>().Save(out data, BinaryStreamType.InternalUnicodeFormat, settings);
            }
        }

        public void Save(out string str, StringStreamType type)
        {
            if (IsServer)
                Get<ServerTextControl>().Save(out str, type);
            else
                Get<TextControl>().Save(out str, type);
        }

        /// <summary>
        /// The caller's settings object is modified in place: its PageMargins and PageSize are
        /// overwritten with the control's values before saving.
        /// </summary>
        public void Save(string str, StreamType type, SaveSettings settings)
        {
            if (IsServer)
            {
                settings.PageMargins = Get<ServerTextControl>().PageMargins;
                settings.PageSize = Get<ServerTextControl>().PageSize;
                Get<ServerTextControl>().Save(str, type, settings);
            }
            else
            {
                settings.PageMargins = Get<TextControl>().PageMargins;
                settings.PageSize = Get<TextControl>().PageSize;
                Get<TextControl>().Save(str, type, settings);
            }
        }

        public void AppendBreakPage()
        {
            // Appends a form-feed character as plain text at the end of the document, with no
            // special append settings.
            if (IsServer)
                Get<ServerTextControl>().Append("\f", StringStreamType.PlainText, AppendSettings.None);
            else
                Get<TextControl>().Append("\f", StringStreamType.PlainText, AppendSettings.None);
        }

        public void Select()
        {
            // Only the windowed control takes focus; on the server this call does nothing.
            if (IsServer == false)
                Get<TextControl>().Select();
        }

        public void ResetText()
        {
            if (IsServer == false)
                Get<TextControl>().ResetContents();
            else
                Get<ServerTextControl>().ResetContents();
        }

        public void ClearUndo()
        {
            // Undo history only exists on the windowed control, so the server path skips this.
            if (IsServer == false)
                Get<TextControl>().ClearUndo();
        }

        public void Clear()
        {
            if (IsServer == false)
                Get<TextControl>().Clear();
            else
                Get<ServerTextControl>().Clear();
        }

        public float DPI()
        {
            // The server has no window, so it reports a fixed 96 dpi. The windowed path reads the
            // horizontal dpi from a Graphics that it creates and then disposes.
            if (IsServer)
                return 96;
            using (Graphics gfx = Get<TextControl>().CreateGraphics())
            {
                return gfx.DpiX;
            }
        }

        public T Get<T>() where T : IFormattedText
        {
            // This is a direct cast, so asking for the type the control is not throws
            // InvalidCastException.
            return (T)_textControl;
        }

        public void Dispose()
        {
            // Disposes the wrapped control itself, so it must not be used or disposed elsewhere
            // afterwards.
            if (IsServer)
                Get<ServerTextControl>().Dispose();
            else
                Get<TextControl>().Dispose();
        }
    }
}
