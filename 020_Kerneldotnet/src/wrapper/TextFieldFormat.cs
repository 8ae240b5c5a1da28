/*
 * Plain data holder for how a text field is displayed, made of public fields plus an optional
 * nested SymbolFormat for attached symbol text.
 */
using System.Drawing;
namespace Kernel.dotnet.wrapper
{
    public class TextFieldFormat
    {
        public bool Hidden;
        public bool Bold;
        public bool Italic;
        public bool Underline;
        public Color Foreground;
        public Color Background;
        public SymbolFormat Symbol;
        public string Format;
        /// <summary>
        /// Defaults to no style flags, black on transparent, and a null Symbol and Format, so null
        /// is the normal unset state for both.
        /// </summary>
        public TextFieldFormat()
        {
            Hidden = false;
            Bold = false;
            Italic = false;
            Underline = false;
            Color foreground = Color.Black;
            Foreground = foreground;
            Color background = Color.Transparent;
            Background = background;
            Symbol = null;
            Format = null;
        }
        public class SymbolFormat
        {
            public string Text;
            public bool IsPrefix;
            public bool AddSpace;
            /// <summary>
            /// Starts with empty text, IsPrefix off and AddSpace on.
            /// </summary>
            public SymbolFormat()
            {
                Text = string.Empty;
                IsPrefix = false;
                AddSpace = true;
            }
        }
    }
}
