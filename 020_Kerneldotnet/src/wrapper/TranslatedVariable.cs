using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A variable associated with a parameter
    /// </summary>
    [ContextClass(TranslateID = 860, DefaultLabel ="Translated Variable")]
    public class TranslatedVariable
    {
        /// <summary>
        /// A private constructor means instances come only from a factory such as
        /// CreateFromHPVariableList.
        /// </summary>
        private TranslatedVariable()
        {
            // Null is the state ReleaseComponents expects when no variable was attached, and its
            // null-conditional call skips it.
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
        /// Releases the component.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            // Frees the native variable. The getters above only return managed fields, so they
            // still work after this call, but Variable then wraps a released pointer.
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
