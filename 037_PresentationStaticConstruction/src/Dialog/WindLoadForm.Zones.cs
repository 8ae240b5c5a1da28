namespace Presentation.StaticConstruction.Dialog
{
    // What the framework editor's Static3D tab reads back from the wind load dialog: the wind and
    // snow zones chosen in it (-1 when it has none) and the snow safety factor of that snow zone.
    public partial class WindLoadForm
    {
        public int WindZoneId
        {
            get { return _DLG_WindModuleConfig != null ? _DLG_WindModuleConfig.GetWindZoneName() : -1; }
        }

        public int SnowZoneId
        {
            get { return _DLG_WindModuleConfig != null ? _DLG_WindModuleConfig.GetSnowZoneName() : -1; }
        }

        /// <summary>The snow safety factor of the chosen snow zone; the given factor where the zone sets none.</summary>
        public double EvaluateSnowFactorBasedOnSnowZone(double factor)
        {
            return _DLG_WindModuleConfig != null ? _DLG_WindModuleConfig.GetSnowSafetyFactorBasedOnZone(factor) : factor;
        }
    }
}
