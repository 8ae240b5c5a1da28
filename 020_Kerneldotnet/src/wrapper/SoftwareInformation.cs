/*
 * Wraps the native version record of the running application and exposes its product ID and two
 * counters; the first counter comes from the record, the second from the current language
 * configuration and is cached.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 605, DefaultLabel = "SoftwareInformation")]
    public class SoftwareInformation : CcsVersionBase
    {
        public unsafe SoftwareInformation(H_CcsVersion* t) : base(t) { }

        /// <summary>
        /// The version record of the running program, as the kernel gives it.
        /// </summary>
        public unsafe static SoftwareInformation GetCurrentSoftwareInformation()
        {
            // A new wrapper on each call; Global keeps one in its cache.
            return new SoftwareInformation(ProjectLink.Software_GetCurrent(ProjectLink.Application_GetInstance()));
        }
        /// <summary>
        /// -1 means not read yet; -2 records a failed lookup.
        /// </summary>
        private int _counter2 = -1;

        [ContextProperty(TranslateID = 613, DefaultLabel = "Product ID")]
        public unsafe int ProductID
        {
            get
            {
                int result = ProjectLink.ToInt(ProjectLink.Sofware_GetID(pointer));
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1257, DefaultLabel = "Counter n°1")]
        public unsafe int Counter1
        {
            get
            {
                int result = ProjectLink.ToInt(ProjectLink.Sofware_GetCounter(pointer));
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1258, DefaultLabel = "Counter n°2")]
        public unsafe int Counter2
        {
            get
            {
                // Fetched once per object: the language configuration for the current language is
                // read, its counter kept, and the configuration deleted right after. Because -2 is
                // cached too, a failed lookup is not retried and Counter2 keeps returning -2.
                if (_counter2 == -1)
                {
                    HP_LanguageConfiguration* l = ProjectLink.Interface_GetLanguageConfiguration(ProjectLink.MLS_GetCurrentLanguage(), ProjectLink.NoError());
                    if(l != null)
                    {
                        _counter2 = ProjectLink.ToInt(ProjectLink.LanguageConfiguration_GetCounter2(l));
                        ProjectLink.Interface_DeleteData((PtObject*)l, 0L);
                    }
                    else
                    {
                        _counter2 = -2; // error
                    }

                }
                return _counter2;
            }
        }
    }
}
