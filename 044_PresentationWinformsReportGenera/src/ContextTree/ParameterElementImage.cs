/*
 * Image parameter holding raw bytes, initially null.
 */
using System;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System.Windows;
using System.Linq;
using Presentation.Winforms.ReportGenerator.Tools;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ParameterElementImage : ParameterElement<byte []>
    {
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Image;
        }
        
        protected override void initializeValue()
        {
            _value = null;
        }

        /// <summary>
        /// Null and non-null differ and two nulls are equal. Two arrays are equal only when their
        /// bytes match one by one, so a separate copy with the same content compares equal.
        /// </summary>
        public override bool IsValueEqualToBasedValue(object value)
        {
            if ((_basedValue == null && value != null) ||
                (_basedValue != null && value == null))
            {
                return false;
            }
            return (_basedValue == null && value == null) || Enumerable.SequenceEqual(_basedValue, (byte[])value);
        }
    }
}
