/*
 * String element that differs only by reporting the Text parameter type, sharing all string value
 * handling.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementText : ParameterElementString
    {
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Text;
        }
    }
}
