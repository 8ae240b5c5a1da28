namespace Kernel.StaticConstruction.FrameworkHelper
{
    /// <summary>
    /// What the static construction asks of the program that hosts it: a new static construction,
    /// and a length article picked from the catalogue for the section values a beam needs.
    /// </summary>
    public interface ICcsCaller
    {
        void CreateNewStaticConstruction();

        /// <summary>
        /// Opens the length article picker for the given least moments of inertia and of
        /// resistance (0 when there is no demand) and returns the picked article, null when none.
        /// </summary>
        string OpenLengthArticlePickerAndGetSelectedItem(double maxIX, double maxIY, double maxWX, double maxWY);
    }

    /// <summary>
    /// Ids of the section min/max records of the native calculation, one per kind of beam.
    /// </summary>
    public enum StaticSectionMinMaxValuesTypes
    {
        Mullion = 0,
        Transoms_Fasade = 1,
        Transoms_Roof = 2,
        Rafter = 3,
        Beam = 4,
    }
}
