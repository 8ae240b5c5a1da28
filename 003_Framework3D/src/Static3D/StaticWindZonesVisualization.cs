using System.Windows.Forms;
using WindLoad;

namespace Framework3D.Static3D
{
    /// <summary>
    /// Subclasses draw the wind-load zones and report clicks through InvokeZoneClick.
    /// </summary>
    public abstract class StaticWindZonesVisualization : Control
    {
        //Event for when a zone is clicked
        public delegate void StaticWindZonesZoneChanged(int elevation, string zoneName);
        /// <summary>
        /// Handlers get the elevation and name of the clicked zone.
        /// </summary>
        public event StaticWindZonesZoneChanged ZoneClick;

        //Open a file with a H_WindLoadResult to draw it
        public abstract void Init(H_WindLoadResultSerializerWrapper serializer);

        //Update the drawing zones names and colors without updating volumes
        public abstract void UpdateDrawing(string selectedZone);

        //Wrap event
        public void InvokeZoneClick(int elevation, string zoneName)
        {
            // With no subscribers the null-conditional makes this a no-op.
            ZoneClick?.Invoke(elevation, zoneName);
        }
    }
}
