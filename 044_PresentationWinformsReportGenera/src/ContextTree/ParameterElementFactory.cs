/*
 * Maps a Parameter.eParameterType to the matching ParameterElement subclass. An overload also
 * fills the new element from a Parameter model, so callers can build a tree from stored
 * parameters.
 */
using System;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public static class ParameterElementFactory
    {
        public static IParameterElement CreateFrom(Parameter parameter)
        {
            // Returns null for a type with no mapping, and ReadFromParameter is skipped in that
            // case.
            IParameterElement retVal = CreateFrom(parameter.Name, parameter.Type);
            if(retVal != null)
            {
                retVal.ReadFromParameter(parameter);
            }
            return retVal;
        }

        /// <summary>
        /// Each element starts with TranslatedName equal to its ParameterName. Group maps to a
        /// subclass of the Boolean element and Text to a subclass of the String element, so both
        /// share their parent's value type, default and equality rules.
        /// </summary>
        public static IParameterElement CreateFrom(string parameterName, Parameter.eParameterType type)
        {
            if(type == Parameter.eParameterType.Group)
            {
                return new  ParameterElementGroup() {ParameterName = parameterName, TranslatedName = parameterName};
            }
            else if (type == Parameter.eParameterType.Boolean)
            {
                return new ParameterElementBoolean() { ParameterName = parameterName, TranslatedName = parameterName };
            }
            else if (type == Parameter.eParameterType.String)
            {
                return new ParameterElementString() { ParameterName = parameterName, TranslatedName = parameterName };
            }
            else if (type == Parameter.eParameterType.Integer)
            {
                return new ParameterElementInteger() { ParameterName = parameterName, TranslatedName = parameterName };
            }
            else if (type == Parameter.eParameterType.Real)
            {
                return new ParameterElementReal() { ParameterName = parameterName, TranslatedName = parameterName };
            }
            else if (type == Parameter.eParameterType.Text)
            {
                return new ParameterElementText() { ParameterName = parameterName, TranslatedName = parameterName };
            }
            else if (type == Parameter.eParameterType.Image)
            {
                return new ParameterElementImage() { ParameterName = parameterName, TranslatedName = parameterName };
            }
            else if (type == Parameter.eParameterType.Choice)
            {
                return new ParameterElementChoice() { ParameterName = parameterName, TranslatedName = parameterName };
            }            
            // Any type not listed yields null rather than throwing, so callers of either overload
            // need to check the result before use.
            return null;
        }
    }
}
