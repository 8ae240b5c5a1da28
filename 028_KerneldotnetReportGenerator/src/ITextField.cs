/*
 * Contract for text fields whose bold, italic, underline, colour, hidden and symbol styles each
 * have a function name and an optional binding code; the enum lists the binding kinds.
 */
using Kernel.dotnet.wrapper;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    public interface ITextField
    {
        string IsBoldFunctionName { get; }

        string IsItalicFunctionName { get; }

        string GetUnderlineFunctionName { get; }

        string GetColorFunctionName { get; }

        string IsHidenFunctionName { get; }

        string GetSymbolFunctionName { get; }

        /// <summary>
        /// Null leaves this style without a binding code.
        /// </summary>
        BindingCode? ScriptBold { get; set; }

        BindingCode? ScriptItalic { get; set; }

        BindingCode? ScriptUnderline { get; set; }

        BindingCode? ScriptColor { get; set; }

        BindingCode? ScriptHide { get; set; }

        BindingCode? ScriptSymbol { get; set; }
    }

    public enum eBindingType
    {
        Script,
        Context,
        Custom,
        Parameter
    }
}
