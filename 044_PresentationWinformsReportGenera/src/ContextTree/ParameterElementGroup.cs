/*
 * Boolean element with children whose only difference is that it reports the Group parameter type.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementGroup : ParameterElementBoolean
    {
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Group;
        }
    }
}
