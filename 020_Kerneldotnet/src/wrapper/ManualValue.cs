/*
 * A named pair of internal and external pressure values, held in managed memory with plain get and
 * set.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 476, DefaultLabel = "Manual Value")]
    public class ManualValue
    {
        #region Properties
        string _Name;
        [ContextProperty(TranslateID = 52, DefaultLabel = "Name")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Labelled N/m², while Framework3DStatic3D uses daN/m2 and GlassConfiguration uses hPa. No
        /// conversion happens here, so 50 daN/m2 would have to be stored as 500.
        /// </summary>
        double _InternalPressure;
        [ContextProperty(TranslateID = 910, DefaultLabel = "Internal Pressure (N/m²)")]
        public double InternalPressure
        {
            get
            {
                return _InternalPressure;
            }
            set
            {
                _InternalPressure = value;
            }
        }

        double _ExternalPressure;
        [ContextProperty(TranslateID = 911, DefaultLabel = "External Pressure (N/m²)")]
        public double ExternalPressure
        {
            get
            {
                return _ExternalPressure;
            }
            set
            {
                _ExternalPressure = value;
            }
        }
        #endregion
    }
}
