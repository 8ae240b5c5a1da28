/*
 * Holds one load value together with its Cpe and Cpi values, all set by the constructor.
 */
namespace Framework3D.Static3D
{
    class LoadAndCpeCpiValues
    {
        public double Load;
        public double Cpe;
        public double Cpi;

        public LoadAndCpeCpiValues(double load, double cpe, double cpi)
        {
            Load= load;
            Cpe = cpe;
            Cpi = cpi;
        }
    }
}
