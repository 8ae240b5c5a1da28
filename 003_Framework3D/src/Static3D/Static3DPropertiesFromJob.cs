/*
 * Holds the calculation settings taken from a job, with defaults used until they are set:
 * calculation and wind zone display off, empty strings, safety factors of 1.5, a relative glazing
 * block distance of 150 and a stability range of 0.95 to 1.05.
 */
using Images;
using Kernel.dotnet.Database;

namespace Framework3D.Static3D
{
    public class Static3DPropertiesFromJob
    {
        public bool CalculationEnabled { get; set; } = false;
        public bool IsWindZoneVisualizationEnabled { get; set; } = false;
        public string WindSnowResults { get; set; } = "";
        public string WindSnowSettings { get; set; } = "";
        public double SafetyFactorWind { get; set; } = 1.5;
        public double SafetyFactorSnow { get; set; } = 1.5;
        public bool GlazingBlockIsRelative { get; set; } = true;
        public double GlazingBlockDistance { get; set; } = 150.0;
        public string ReportID { get; set; } = "";
        /// <summary>
        /// The minimum and maximum thresholds are kept as two separate values; nothing here
        /// enforces that the minimum stays below the maximum.
        /// </summary>
        public double ProfileStabilityThresholdMin { get; set; } = 0.95;
        public double ProfileStabilityThresholdMax { get; set; } = 1.05;

    }
}
