/*
 * Holds one shared, mutable set of default heights and minimum and maximum limits for widths,
 * depths, heights, eve heights and ridge heights. Every caller reaches the same object through
 * Instance, so a value assigned in one place is seen everywhere else.
 */
namespace Kernel.dotnet.ParametricBlocks
{
    public sealed class BuildingBlockConfiguration
    {
        /// <summary>
        /// Created once when the class is initialized; the private constructor keeps any other
        /// instance from being made.
        /// </summary>
        private static readonly BuildingBlockConfiguration instance = new BuildingBlockConfiguration();
        /// <summary>
        /// These are only starting values; every property has a public setter and can be
        /// overwritten later.
        /// </summary>
        private BuildingBlockConfiguration() {
            EveHeight = 2200.0;
            RidgeHeight = 3000.0;
            TotalHeight = 3135.0;
            MinimumWidth = 300;
            MaximumWidth = 10000;
            MinimumDepth = 300;
            MaximumDepth = 10000;
            MinimumEveHeight = 1000;
            MaximumEveHeight = 10000;
            MinimumRidgeHeight = 1000;
            MaximumRidgeHeight = 10000;
            MinimumHeight = 200;
            MaximumHeight = 5000;
        }

        public static BuildingBlockConfiguration Instance
        {
            get { return instance; }
        }

        public double EveHeight { get; set; }
        public double RidgeHeight { get; set; }
        public double TotalHeight { get; set; }

        public double MinimumWidth { get; set; }
        public double MaximumWidth { get; set; }

        public double MinimumHeight { get; set; }
        public double MaximumHeight { get; set; }

        public double MinimumDepth { get; set; }
        public double MaximumDepth { get; set; }


        public double MinimumEveHeight { get; set; }
        public double MaximumEveHeight { get; set; }

        public double MinimumRidgeHeight { get; set; }
        public double MaximumRidgeHeight { get; set; }

    }
}
