/*
 * Converts between coordinate conventions and wraps indices cyclically for polygon walks.
 */
using GlmSharp;
using Assimp;

namespace Presentation.Winforms.Framework.Tools
{
    public static class Utils
    {
        public static vec3 toVec3(Vector3D vector3)
        {
            // Swaps axes: (1, 2, 3) becomes (1, -3, 2).
            return new vec3(vector3.X, -vector3.Z, vector3.Y);
        }

        public static int arrayMod(int val, int mod)
        {
            // Example: arrayMod(-5, 4) is -1 + 4 = 3.
            if (val < 0) return (val % mod) + mod;
            return val % mod;
        }

        public static int prevIndex(int index, int arraySize)
        {
            // Wraps 0 to the last index, and nextIndex wraps the last index to 0.
            if (index <= 0) return (arraySize - 1);
            return (index - 1);
        }

        public static int nextIndex(int index, int arraySize)
        {
            int res = index + 1;
            if (res >= arraySize) return 0;
            return res;
        }
    }
}
