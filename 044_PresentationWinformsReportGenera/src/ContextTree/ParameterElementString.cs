/*
 * String parameter starting as an empty string.
 */
using System;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementString : ParameterElement<string>
    {
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.String;
        }

        protected override void initializeValue()
        {
            _value = string.Empty;
        }

        public override bool IsValueEqualToBasedValue(object value)
        {
            // Compares the argument's ToString text with the culture-sensitive string.CompareTo,
            // so equality follows the current culture's rules.
            return _basedValue.CompareTo(value.ToString()) == 0;
        }
    }
}
