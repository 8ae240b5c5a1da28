/*
 * A panel of the static framework model: a name and a list of StaticSupportRow entries. Both are
 * stored as given, without copies or checks.
 */
using System.Collections.Generic;
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 710, DefaultLabel = "Static Panel")]
    public class Fwk3DStaticPanel
    {
        #region Properties

        /// <summary>
        /// The class creates no list, so Supports stays null until one is assigned.
        /// </summary>
        List<StaticSupportRow> _supports;
        [ContextProperty(TranslateID = 37, DefaultLabel = "Supports")]
        public List<StaticSupportRow> Supports
        {
            get
            {
                return _supports;
            }
            set
            {
                _supports = value;
            }
        }

        string _name;
        [ContextProperty(TranslateID = 52, DefaultLabel = "Name")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        #endregion
    }
}
