/*
 * Sets the InfillClass of wireframe faces by building type: ModelAnalysis picks one routine per
 * type, and that routine walks the faces once, writing a category only on the faces it selects. No
 * routine resets faces first, so an unselected face keeps its earlier InfillClass, and a building
 * type with no case in the switch leaves every face as it was.
 */
using System.Collections.Generic;
using System.Drawing;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Geometry
{
    public static class InfillClass
    {
        private static string[] Names = { "Unknown", "Blades", "Standard", "Roof", "Wall", "Standard" };
        private static Color[] Colors = { Color.DarkSlateGray /*"Unknown"*/, Color.Blue };

        /// <summary>
        /// Analizuj podeli rectove na
        /// </summary>
        public static void ModelAnalysis(IEnumerable<WireframeFace> IEnu, BuildingTypeEnum bte)
        {
            switch (bte)
            {
                case BuildingTypeEnum.Conservatory:
                    ConservatoryModelAnalysis(IEnu);
                    break;
                // Both curtain wall variants share the same face rule: faces off the ground become
                // CWStandard and ground faces are skipped.
                case BuildingTypeEnum.CurtainWall:
                case BuildingTypeEnum.EurocodeCurtainWall:
                    CurtainWallModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.EurocodeFAW:
                    FullAccessWindowModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.Pergola:
                    PergolaModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.GenericInfill:
                    InfillGridModelAnalysis(IEnu);
                    break;
            }
        }


        private static void CurtainWallModelAnalysis(IEnumerable<WireframeFace> enu)
        {
            foreach (var p in enu)
                if (!p.LiesOnGround)
                    p.InfillClass = InfillClassEnum.CWStandard;
                else
                    continue;
        }

        private static void FullAccessWindowModelAnalysis(IEnumerable<WireframeFace> enu)
        {
        }

        public static void PergolaModelAnalysis(IEnumerable<WireframeFace> IEnu)
        {
            // Only faces that are both horizontal and off the ground become Blades, so vertical
            // faces and a horizontal ground face keep their previous class.
            var enu = IEnu.GetEnumerator();
            while (enu.MoveNext())
                if (enu.Current.IsHorizontal && !enu.Current.LiesOnGround)
                {
                    enu.Current.InfillClass = InfillClassEnum.Blades;
                }
        }

        public static void ConservatoryModelAnalysis(IEnumerable<WireframeFace> IEnu)
        {
            // Verticality is tested first, so a vertical face touching the ground still becomes
            // Wall, while a sloped or horizontal face becomes Roof only when it is off the ground.
            foreach (var face in IEnu)
                if (face.IsVertical)
                    face.InfillClass = InfillClassEnum.Wall;
                else if (!face.LiesOnGround)
                    face.InfillClass = InfillClassEnum.Roof;
        }

        public static void InfillGridModelAnalysis(IEnumerable<WireframeFace> IEnu)
        {
            // Any face off the ground becomes Standard; ground faces are left as they were.
            foreach (var p in IEnu)
                if (!p.LiesOnGround)
                {
                    p.InfillClass = InfillClassEnum.Standard;
                }
                else
                    continue;

        }
    }//InfillClass
}
