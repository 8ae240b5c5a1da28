/*
 * Ties an add-on infill to a face it covers, together with a coverage figure. The constructor
 * fixes all three, and only the infill and the face are exposed.
 */
using Kernel.dotnet.Framework;

namespace Kernel.dotnet.Wireframe
{
    public class AddonInfillCoveredFace
    {
        public AddonInfillCoveredFace(IWireframeAddonInfill addonInfill, WireframeFace face, double coverage)
        {
            m_AddonInfill = addonInfill;
            m_CoveredFace = face;
            m_Coverage = coverage;
        }

        private WireframeFace m_CoveredFace;
        public WireframeFace CoveredFace
        {
            get
            {
                return m_CoveredFace;
            }
        }

        private IWireframeAddonInfill m_AddonInfill;
        public IWireframeAddonInfill AddonInfill
        {
            get
            {
                return m_AddonInfill;
            }
        }

        private double m_Coverage;
    }
}
