/*
 * Abstract base that gives every instance an integer id, taken from NumericIdProvider.Provider at
 * construction. The id can be overwritten through NumericId, and ToString appends it.
 */
using System.Text;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Framework;
using Framework3D.SyrotecInterface;

namespace Kernel.dotnet.Wireframe
{
    public abstract class SyrotecObject
    {
        protected int mNumericId;
        public int NumericId
        {
            get { return mNumericId; }
            set { mNumericId = value; }
        }

        protected SyrotecObject()
            : base()
        {
            mNumericId = NumericIdProvider.Provider.NewId();
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder(base.ToString());
            // For example, base text "Ns.Type" becomes "Ns.Type, num 42".
            result.AppendFormat(", num {0}", mNumericId);

            return result.ToString();
        }

    }
}
