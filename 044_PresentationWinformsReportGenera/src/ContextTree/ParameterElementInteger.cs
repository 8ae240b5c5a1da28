/*
 * Integer parameter starting at 0.
 */
using System;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementInteger : ParameterElement<int>
    {
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Integer;
        }

        protected override void initializeValue()
        {
            _value = 0;
        }

        /// <summary>
        /// The argument must be a boxed int; any other type throws InvalidCastException.
        /// </summary>
        public override bool IsValueEqualToBasedValue(Object value)
        {
            return _basedValue == (int)value;
        }
    }
}
