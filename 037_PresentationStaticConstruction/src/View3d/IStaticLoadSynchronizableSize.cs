namespace Presentation.StaticConstruction.View3d
{
    /// <summary>
    /// Loads scaled together, so the arrow sizes stay comparable across loads by their greatest
    /// force.
    /// </summary>
    public interface IStaticLoadSynchronizableSize
    {
        int GetID();

        double GetGreatestForce();

        void SetSizeFactor(double factor);

        /// <summary>
        /// Redraw all loads with updated arrow
        /// </summary>
        void Refresh();
    }
}
