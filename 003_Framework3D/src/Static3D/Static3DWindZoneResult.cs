/*
 * Describes one wind zone result: its name, force, load case, side and covered faces. The display
 * name FullName is built from the name and the side, and is rebuilt whenever UpdateName runs.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Framework3D.Static3D
{
    public class Static3DWindZoneResult
    {
        public string Name { get; private set; }
        public string FullName { get; private set; }
        public double Force { get; private set; }
        public int LoadCaseId { get; private set; }
        internal byte Side { get; private set; }

        /// <summary>
        /// Exposed read-only through Faces, but the list is the one passed to the constructor and
        /// is shared with the caller.
        /// </summary>
        private List<WireframeCoveringFace> _faces;
        public IReadOnlyList<WireframeCoveringFace> Faces { get { return _faces; } }

        /// <summary>
        /// The pressure argument is stored as Force. Side is assigned before UpdateName runs
        /// because FullName depends on it.
        /// </summary>
        public Static3DWindZoneResult(string name, double pressure, int loadCaseId, byte side, List<WireframeCoveringFace> faces)
        {
            Force = pressure;
            LoadCaseId = loadCaseId;
            Side = side;

            _faces = faces;

            UpdateName(name);
        }

        /// <summary>
        /// Example: name "A" with side 1 or 3 gives "1-A", with side 2 or 4 gives "2-A", and with
        /// any other side gives just "A". A null or empty name gives "".
        /// </summary>
        internal void UpdateName(string name)
        {
            Name = name;
            if (string.IsNullOrEmpty(Name))
            {
                FullName = "";
            }
            else
            {
                if (Side == 1 || Side == 3)
                {
                    FullName = "1-" + Name;
                }
                else if (Side == 2 || Side == 4)
                {
                    FullName = "2-" + Name;
                }
                else
                {
                    FullName = Name;
                }
            }
        }
    }
}
