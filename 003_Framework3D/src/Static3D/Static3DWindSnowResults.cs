/*
 * Collects wind and snow loads for each panel, a map from covering faces to integer ids, the
 * default wind zone name, a special-case flag and the set of load case ids in use.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Static3D
{
    class Static3DWindSnowResults
    {
        public class PanelLoads
        {
            public List<Static3DWindZoneResult> WindLoads;
            public List<Tuple<int, double>> Snowloads;
            /// <summary>
            /// FaceID matches the values stored in faceIDs for this panel's face.
            /// </summary>
            public int FaceID;
        }
        public bool FranceSpecialCase;
        public string DefaultWindZone;
        public List<PanelLoads> WindSnowLoads = new List<PanelLoads>();

        public Dictionary<WireframeCoveringFace, int> faceIDs = new Dictionary<WireframeCoveringFace, int>();
        /// <summary>
        /// A HashSet, so each load case id is stored only once however many panels use it.
        /// </summary>
        public HashSet<int> UsedLoadCases = new HashSet<int>();
    }
}
