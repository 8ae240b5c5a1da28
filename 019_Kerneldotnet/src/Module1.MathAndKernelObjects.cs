/*
 * Numeric helpers for comparing values, normalizing angles, converting between degrees and
 * radians, and rounding. Thin wrappers over native routines compare works, build and free sketches
 * and test characters. The destroy helpers for matrices, points and files are empty.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreWorksEqual(cWork* a, cWork* toCompare) {
        // True exactly when ffw returns false for the pair.
        return !ffw(a, toCompare);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWithinTolerance(double a, double b, double diff) {
        // Uses a strict comparison, so a difference equal to diff fails and diff 0 never passes.
        return (Math.Abs(a - b) < diff);
    }

    internal static unsafe void XChange(double* A, double* B) {
        double temp = *A;
        *A = *B;
        *B = temp;
    }

    internal static unsafe void DestroyMatrix(cMatrix* a) {
    }

    /// <summary>
    /// Adds or subtracts 360 until the value is in [0, 360); for example, -370 becomes -10 and then
    /// 350, and 720 becomes 360 and then 0.
    /// </summary>
    internal static double NormiereWinkelGrad(double wink) {
        double normalized = wink;
        bool flag = wink < 0.0;
        if (flag) {
            do {
                normalized += 360.0;
            } while (normalized < 0.0);
        }

        flag = (normalized >= 360.0);
        if (flag) {
            do {
                normalized -= 360.0;
            } while (normalized >= 360.0);
        }

        return normalized;
    }

    /// <summary>
    /// Gives the angle of (x, y) in radians in [0, 2π). The axes are handled directly, and the
    /// origin gives 0. Quadrants II and III add π to atan(y/x), and quadrant IV adds 2π. For
    /// example, (-1, 1) gives -π/4 + π = 3π/4, and (1, -1) gives -π/4 + 2π = 7π/4.
    /// </summary>
    internal static double calcAngle_point(double x, double y) {
        bool flag = x == 0.0;
        if (flag) {
            flag = (y == 0.0);
            if (flag) {
                return 0.0;
            }
            flag = (y > 0.0);
            if (flag) {
                return 1.5707963267948966;
            }
            return 4.71238898038469;
        }

        flag = (y == 0.0);
        if (flag) {
            flag = (x > 0.0);
            if (flag) {
                return 0.0;
            }
            return Math.PI;
        }

        flag = (x > 0.0 && y > 0.0);
        if (flag) {
            return Math.Atan(y / x);
        }

        flag = (x < 0.0);
        if (flag) {
            flag = (y > 0.0);
            if (flag) {
                return Math.Atan(y / x) + Math.PI;
            }
            flag = (y < 0.0);
            if (flag) {
                return Math.Atan(y / x) + Math.PI;
            }
        }

        return Math.Atan(y / x) + 6.283185307179586;
    }

    internal static double Grad(double wink) {
        // Radians to degrees, multiplying by 180/π.
        return wink * 57.29577951308232;
    }

    internal static double DegreesToRadians(double wink) {
        return wink * 0.017453292519943295;
    }

    /// <summary>
    /// Treats negative digits as 0 and rounds halves upward, so round(-1.5, 0) is floor(-1.0) = -1
    /// and round(1.5, 0) is 2.
    /// </summary>
    internal static double round(double zIn, int digits) {
        int clampedDigits;
        if (digits >= 0) {
            clampedDigits = digits;
        } else {
            clampedDigits = 0;
        }

        digits = clampedDigits;
        double factor = Math.Pow(10.0, digits);
        return Math.Floor(factor * zIn + 0.5) / factor;
    }

    internal static unsafe void DestroyPoint(cPoint* a) {
    }

    /// <summary>
    /// Returns 1 when isalnum gives 0 for c, and 0 otherwise.
    /// </summary>
    internal static int IsNotAlphanumeric(sbyte c) {
        int result;
        if (isalnum(c) == 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }

    internal static unsafe void DestroyRalranoFile(cRalranoFile* a) {
    }

    internal static unsafe cSketch* InitializeSketch(cSketch* a, sbyte* txt) {
        *(long*)((byte*)a) = 0L;
        fov(a, txt);
        return a;
    }

    /// <summary>
    /// Runs fec on the cData at offset 0 and frees it as a 1056-byte block; the field itself is not
    /// cleared.
    /// </summary>
    internal static unsafe void DisposeSketch(cSketch* a) {
        cData* ptr = *(cData**)((byte*)a);
        if (ptr != null) {
            fec(ptr);
            delete((void*)ptr, 1056ul);
        }
    }

    internal static unsafe void DestroyDrawingGroup(Kernel.dotnet.Trims.JALDENOR_DrawingGroup* a) {
        ivd((Kernel.dotnet.JALDENOR_Group*)a);
    }
}
