// Stand-in for the French Eurocode climatic load library (ClimaticRoofSystem, native code behind a
// C++/CLI wrapper, not in the commit) that Framework3D.Static3D asks for the wind and snow on a
// roof plane or a facade. Written from those calls, with only their members: the peak velocity
// pressure of EN 1991-1-4 (basic wind speed by French region, roughness by terrain category),
// the external pressure coefficients of a monopitch roof (zones F, G, H and I) and of a wall,
// and the snow load of EN 1991-1-3 by French region and altitude. Lengths come in millimetres;
// pressures and loads go out in N/m2, suction counted positive.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClimaticRoofSystem
{
    public enum WindDirection { WD_ZERO, WD_NINETY, WD_TWO_HUNDRED_SEVENTY, Direction0 = WD_ZERO }
    // In the order of the wind module's zone and terrain ids (034 casts id - 1 and id to them,
    // 003 names them id by id): zones 1 to 6, 7, 8; terrain categories 0, II, IIIa, IIIb, IV.
    public enum FranceECWindZone { ONE, TWO, THREE, FOUR, FIVE, SIX, ZERO, A }
    public enum FranceECWindTerrainCategory { TC_ZERO, TC_ONE, TC_THREE, TC_FOUR, TC_ZERO_AND_A_HALF }
    public enum FranceECSnowZone { A1, A2, B1, B2, C1, C2_1, C2_2, D }

    public class ClimaticRoofFranceECSystemWrapper
    {
        const double Rho = 1.225;
        // Internal pressure coefficients of the two wind types: overpressure, then underpressure.
        static readonly double[] Cpi = { 0.2, -0.3 };
        // Monopitch roof, wind on the low eave (0 degrees): pitch, then F, G, H for suction and
        // for pressure.
        static readonly double[][] Roof0 =
        {
            new[] { 5.0, -1.7, -1.2, -0.6, 0.0, 0.0, 0.0 },
            new[] { 15.0, -0.9, -0.8, -0.3, 0.2, 0.2, 0.2 },
            new[] { 30.0, -0.5, -0.5, -0.2, 0.7, 0.7, 0.4 },
            new[] { 45.0, 0.0, 0.0, 0.0, 0.7, 0.7, 0.6 },
            new[] { 60.0, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7 },
            new[] { 75.0, 0.8, 0.8, 0.8, 0.8, 0.8, 0.8 }
        };
        // Wind along the ridge (90 and 270 degrees): pitch, then F, G, H, I.
        static readonly double[][] Roof90 =
        {
            new[] { 5.0, -2.1, -1.8, -0.6, -0.5 },
            new[] { 15.0, -2.4, -1.9, -0.8, -0.7 },
            new[] { 30.0, -2.1, -1.5, -1.0, -0.8 },
            new[] { 45.0, -1.5, -1.4, -1.0, -0.9 },
            new[] { 60.0, -1.2, -1.2, -1.0, -0.7 },
            new[] { 75.0, -1.2, -1.2, -1.0, -0.5 }
        };

        readonly bool dtu;
        double altitude, length, height;
        FranceECWindZone windZone;
        FranceECWindTerrainCategory terrain;
        FranceECSnowZone snowZone;
        readonly Dictionary<int, double> pitch = new Dictionary<int, double>();
        double qp;
        bool calculated;

        public bool HasError { get; private set; }
        public int ErrorCode { get; private set; }

        /// <param name="dtu">Whether the FD DTU 36.5 P3 variant was asked for; this stand-in does not tell the two apart.</param>
        public ClimaticRoofFranceECSystemWrapper(bool dtu)
        {
            this.dtu = dtu;
        }

        public void SetAltitude(double altitude) => this.altitude = altitude;
        public void SetLengthBuildinig(double length) => this.length = length;
        public void SetHeightBuildinig(double height) => this.height = height;
        public void SetTerrainCategoryWind(FranceECWindTerrainCategory category) => terrain = category;
        public void SetZoneWind(FranceECWindZone zone) => windZone = zone;
        public void SetZoneSnow(FranceECSnowZone zone) => snowZone = zone;

        /// <summary>A roof plane by its horizontal depth and its rise.</summary>
        public void AddRoofPlane(int id, double depth, double rise)
        {
            pitch[id] = Math.Atan2(Math.Abs(rise), Math.Abs(depth)) * 180 / Math.PI;
        }

        bool Fail(int code)
        {
            HasError = true;
            ErrorCode = code;
            return false;
        }

        public bool Calculate()
        {
            HasError = false;
            ErrorCode = 0;
            calculated = false;
            if (height <= 0) return Fail(1);
            if (length <= 0) return Fail(2);
            if (pitch.Count == 0) return Fail(3);
            if (altitude < 0 || altitude / 1000 > 2000) return Fail(4);
            double vb = new[] { 22.0, 24, 26, 28, 30, 34, 17, 36 }[(int)windZone];
            double z0 = new[] { 0.005, 0.05, 0.2, 0.5, 1.0 }[(int)terrain];
            double zmin = new[] { 1.0, 2, 5, 9, 10 }[(int)terrain];
            double z = Math.Max(height / 1000, zmin);
            double kr = 0.19 * Math.Pow(z0 / 0.05, 0.07);
            double vm = kr * Math.Log(z / z0) * vb;
            double iv = 1 / Math.Log(z / z0);
            qp = (1 + 7 * iv) * 0.5 * Rho * vm * vm;
            calculated = true;
            return true;
        }

        static double[] Interpolate(double[][] table, double angle)
        {
            angle = Math.Max(table[0][0], Math.Min(table[table.Length - 1][0], angle));
            int i = 0;
            while (i < table.Length - 2 && table[i + 1][0] < angle) i++;
            double t = (angle - table[i][0]) / (table[i + 1][0] - table[i][0]);
            return table[i].Zip(table[i + 1], (a, b) => a + (b - a) * t).Skip(1).ToArray();
        }

        double[] Coefficients(WindDirection direction, int type, int plane)
        {
            if (!calculated || !pitch.ContainsKey(plane) || type < 0 || type > 1) { Fail(10); return new double[0]; }
            if (direction == WindDirection.WD_ZERO)
            {
                var c = Interpolate(Roof0, pitch[plane]);
                return type == 0 ? c.Take(3).ToArray() : c.Skip(3).ToArray();
            }
            return Interpolate(Roof90, pitch[plane]);
        }

        public int GetResultsWindTypesSize(WindDirection direction) => 2;

        public int GetResultsWindZonesSize(WindDirection direction, int type, int plane) => Coefficients(direction, type, plane).Length;

        /// <summary>Net wind load of one zone: qp times (cpi - cpe).</summary>
        public double GetResultsWind(WindDirection direction, int type, int plane, int zone, ref byte face, ref double cpe, ref double cpi, ref double value1, ref double value2, ref double value3, ref double mcpi)
        {
            var c = Coefficients(direction, type, plane);
            if (zone < 0 || zone >= c.Length) { Fail(11); return 0; }
            face = (byte)plane;
            cpe = c[zone];
            cpi = Cpi[type];
            value1 = cpe;
            value2 = qp;
            value3 = qp * cpe;
            mcpi = cpe - cpi;
            return qp * (cpi - cpe);
        }

        public int GetResultsSnowTypesSize(WindDirection direction) => 1;

        public int GetResultsSnowZonesSize(WindDirection direction, int type, int plane)
        {
            if (!calculated || !pitch.ContainsKey(plane)) { Fail(12); return 0; }
            return 1;
        }

        /// <summary>Snow on the plane: shape coefficient times the ground snow load at the altitude.</summary>
        public double GetResultsSnow(WindDirection direction, int type, int plane, int zone, ref byte face, ref double value1)
        {
            if (!calculated || !pitch.ContainsKey(plane) || zone != 0) { Fail(12); return 0; }
            double sk0 = new[] { 450.0, 450, 550, 550, 650, 650, 650, 900 }[(int)snowZone];
            double a = altitude / 1000;
            double ds = snowZone == FranceECSnowZone.D
                ? (a <= 200 ? 0 : a <= 500 ? 1.5 * a - 300 : a <= 1000 ? 3.5 * a - 1300 : 7 * a - 4800)
                : (a <= 200 ? 0 : a <= 500 ? a - 200 : a <= 1000 ? 1.5 * a - 450 : 3.5 * a - 2450);
            double angle = pitch[plane];
            double mu = angle <= 30 ? 0.8 : angle < 60 ? 0.8 * (60 - angle) / 30 : 0;
            face = (byte)plane;
            value1 = mu;
            return mu * (sk0 + ds);
        }

        /// <summary>Largest net pressure on a wall (zone A suction or zone D pressure).</summary>
        public double GetResultsWindowPressure(WindDirection direction)
        {
            if (!calculated) { Fail(10); return 0; }
            return qp * Math.Max(1.2 + Cpi[0], 0.8 - Cpi[1]);
        }
    }
}
