/*
 * Real-number parameter starting at 0.0.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementReal : ParameterElement<double>
    {
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Real;
        }

        protected override void initializeValue()
        {
            _value = 0.0;
        }

        public override bool IsValueEqualToBasedValue(object value)
        {
            // Uses exact double equality, so values that differ only by rounding count as changed.
            return _basedValue == (double)value;
        }
    }
}
