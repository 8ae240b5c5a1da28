using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    /// <summary>
    /// Abstract base for fields tied to a context. Each constructor copies the ID and name from its
    /// TX object (text field, image or barcode frame) and records the matching ContextType. Info
    /// and TranslateID are filled in afterwards through the setters or by a subclass's ReadFrom.
    /// </summary>
    public abstract class ContextField : ReportField
    {
        public enum eContextType
        {
            None = 0,
            Image,
            Text,
            Barcode,
        }

        public eContextType ContextType { get; protected set; }

        public ContextInfo Info { get; protected set; } = null;

        /// <summary>
        /// Stays -1 until SetTranslateID or a subclass's ReadFrom assigns a value.
        /// </summary>
        public int TranslateID { get; protected set; } = -1;

        public ContextField(ReportControl textControl, IFormattedText textPart, TextField txField) : base(textControl, textPart, txField, ReportField.eFieldType.Context)
        {
            ID = txField.ID;
            Name = txField.Name;
            // Only the text-field constructor copies Text. Image and barcode fields leave it
            // unset.
            Text = txField.Text;
            ContextType = eContextType.Text;
        }

        public ContextField(ReportControl textControl, IFormattedText textPart, Image image) : base(textControl, textPart, image, ReportField.eFieldType.Context)
        {
            ID = image.ID;
            Name = image.Name;
            ContextType = eContextType.Image;
        }

        public ContextField(ReportControl textControl, IFormattedText textPart, TXTextControl.DataVisualization.BarcodeFrame frame) : base(textControl, textPart, frame, ReportField.eFieldType.Context)
        {
            ID = frame.ID;
            Name = frame.Name;
            ContextType = eContextType.Barcode;
        }

        public void SetTranslateID(int ID)
        {
            TranslateID = ID;
        }

        public void SetInfo(ContextInfo contextInfo)
        {
            Info = contextInfo;
        }

        public abstract string ScriptGetName { get; }

        public abstract void ReTranslate(string text);

        public static string GenerateName(int ID)
        {
            // For example, ID 12 gives "Context%12".
            return string.Format("{0}{1}{2}", "Context", "%", ID);
        }

        public static bool IsContext(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            // The check is true whenever the part before the first '%' is exactly "Context",
            // case-sensitive. Both "Context%12" and plain "Context" pass.
            return name.Split('%')[0] == "Context";
        }

        public override string ToString()
        {
            // With Info null, both placeholders print empty, giving for example "Barcode (5 - #)".
            return string.Format("{0} ({1} - {2}#{3})", ContextType, ID, Info?.Variable, Info?.Type);
        }
    }
}
