/*
 * Contract for one parameter element in the context tree. It holds a name, its translations, and
 * the protected, view, cut and translation flags. It can link to a boolean parent element and
 * converts to and from the kernel Parameter model. Implementers read from and write to a
 * Parameter, compare against or reset to a based value, and adapt to a display mode and language.
 */
using Kernel.dotnet.ReportGenerator;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public interface IParameterElement
    {
        bool IsProtected { get; set; }
        bool IsViewMode { get; }
        bool IsCut { get; set; }
        bool IsTranslated { get; }
        bool MissingTranslation { get; set; }
        string ParameterName { get; set; }
        string TranslatedName { get; set; }
        ParameterElementBoolean Parent { get; set; }
        Dictionary<Kernel.dotnet.eLanguageCode, string> Translations { get; }

        Parameter.eParameterType GetParameterType();
        void ReadFromParameter(Parameter parameter);
        void WriteToParameter(Parameter parameter);
        ParameterElementBoolean IsProtectedByParent();
        IParameterElement IsElementProtectedByChild();
        void ResetToBasedValue();
        bool IsValueEqualToBasedValue(object value);
        void OverrideValue(Parameter parameter, bool applyProtection, bool isBasedValue = true);
        void SetViewerModeAndLanguage(Presentation.Winforms.ReportGenerator.eDisplayMode viewerMode, Kernel.dotnet.eLanguageCode language);
        Parameter GenerateModel();
    }
}
