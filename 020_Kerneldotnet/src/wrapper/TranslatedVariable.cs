/*
 * Pairs a copied native variable with its name in a destination language and in a translation
 * language, all fixed when the object is built. Only CreateFromHPVariableList creates instances.
 * It walks the native list, copies each variable, translates its name through TranslateName and
 * stores the three language codes. The properties return these stored values, and
 * ReleaseComponents releases the owned copy.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A variable associated with a parameter
    /// </summary>
    [ContextClass(TranslateID = 860, DefaultLabel ="Translated Variable")]
    public class TranslatedVariable
    {
        /// <summary>
        /// Private, so instances come only from CreateFromHPVariableList, which fills every field
        /// straight after.
        /// </summary>
        private TranslatedVariable()
        {
            _variable = null;
        }

        /// <summary>
        /// Name of variable linked to destination name
        /// </summary>
        [ContextProperty(TranslateID = 870, DefaultLabel ="Destination Name")]
        public string DestinationName
        {
            get
            {
                return _destination;
            }
        }

        /// <summary>
        /// translated name
        /// </summary>
        [ContextProperty(TranslateID = 809, DefaultLabel ="Translated Name")]
        public string TranslatedName
        {
            get
            {
                return _translation;
            }
        }

        /// <summary>
        /// Original language
        /// </summary>
        [ContextProperty(TranslateID = 871, DefaultLabel ="Original Language")]
        public eLanguageCode OriginalLanguage
        {
            get
            {
                return _languageOriginal;
            }
        }

        /// <summary>
        /// Destination language
        /// </summary>
        [ContextProperty(TranslateID = 872, DefaultLabel ="Destination Language")]
        public eLanguageCode DestinationLanguage
        {
            get
            {
                return _languageDestination;
            }
        }

        /// <summary>
        /// Translation language
        /// </summary>
        [ContextProperty(TranslateID = 873, DefaultLabel ="Translated Language")]
        public eLanguageCode TranslatedLanguage
        {
            get
            {
                return _languageTranslation;
            }
        }

        /// <summary>
        /// Variable
        /// </summary>
        [ContextProperty(TranslateID = 808, DefaultLabel ="Variable")]
        public Variable Variable
        {
            get
            {
                return _variable;
            }
        }

        /// <summary>
        /// One translated variable for each variable of the native list, holding its own copy of
        /// the variable: the name in the destination language (the name itself when that is NONE)
        /// and in the translation language.
        /// </summary>
        public static unsafe List<TranslatedVariable> CreateFromHPVariableList(H_VariableList* variables, language_type original, language_type destination, language_type translation)
        {
            // A null list gives a count of 0, so the loop is skipped and an empty list is
            // returned.
            List<TranslatedVariable> result = new List<TranslatedVariable>();
            int count = variables == null ? 0 : Module1.hzc((gv*)variables);
            for (int i = 0; i < count; i++)
            {
                H_Variable* variable = Module1.H_VariableList_At(variables, i);
                string name = new string(Module1.H_Variable_GetName(variable));
                TranslatedVariable item = new TranslatedVariable();
                // Copying gives each item its own native variable, so its ReleaseComponents never
                // touches the list's entry.
                item._variable = new Variable(Module1.H_Variable_Copy(variable));
                // The language_type values are cast by number to eLanguageCode, so both enums need
                // the same numbering.
                item._languageOriginal = (eLanguageCode)original;
                item._languageDestination = (eLanguageCode)destination;
                item._languageTranslation = (eLanguageCode)translation;
                // With NONE the untranslated name is kept; Construction.Variables passes NONE, so
                // there DestinationName is always the raw name.
                item._destination = destination == language_type.NONE ? name : TranslateName(name, original, destination);
                // The name is translated even when the translation language equals the original,
                // as with the data language in Construction.Variables.
                item._translation = TranslateName(name, original, translation);
                result.Add(item);
            }
            return result;
        }

        private static unsafe string TranslateName(string name, language_type from, language_type to)
        {
            // The name is copied to unmanaged ANSI memory for the native call, and the finally
            // block frees it whether the call returns or throws.
            IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(name);
            try
            {
                // The native text is copied into a managed string before the finally block frees
                // the input buffer.
                return new string(Module1.H_Variable_TranslateName((sbyte*)text, (int)from, (int)to));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>
        /// Releases the component.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            // The null-conditional call does nothing when no variable is set; a repeated call
            // reaches _variable.Release again.
            _variable?.Release();
            GC.KeepAlive(this);
        }
        #region Private fields
        private eLanguageCode _languageOriginal;
        private eLanguageCode _languageDestination;
        private eLanguageCode _languageTranslation;
        private string _translation;
        private string _destination;
        private Variable _variable;
        #endregion Private fields
    }
}
