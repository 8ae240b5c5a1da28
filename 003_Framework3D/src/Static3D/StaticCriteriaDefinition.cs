/*
 * Beam kinds, each a distinct power of two, and limit codes for them. In each limit code the tens
 * digit selects a beam group, and the units digit, from 1 to 4, selects RelX, AbsX, RelY or AbsY.
 */
namespace Framework3D.Static3D
{
    public enum Static3DBeamType
    {
        NONE = 0,
        MULLION = 1,
        TRANSOM = 2,
        RAFTER = 4,
        TRANSOM_ROOF = 8,
        // The names that the editor's results form uses.
        Mullion = MULLION,
        Transom = TRANSOM,
        Rafter = RAFTER,
        TransomRoof = TRANSOM_ROOF
    }

    internal enum LimitType
    {
        None = 1,

        /// <summary>
        /// Example: MULLION is 1, so MullionRelX = 1 * 10 + 1 = 11. With TRANSOM at 2, the transom
        /// codes run from 21 to 24.
        /// </summary>
        MullionRelX = Static3DBeamType.MULLION * 10 + 1,
        MullionAbsX = Static3DBeamType.MULLION * 10 + 2,
        MullionRelY = Static3DBeamType.MULLION * 10 + 3,
        MullionAbsY = Static3DBeamType.MULLION * 10 + 4,

        TransomRelX = Static3DBeamType.TRANSOM * 10 + 1,
        TransomAbsX = Static3DBeamType.TRANSOM * 10 + 2,
        TransomRelY = Static3DBeamType.TRANSOM * 10 + 3,
        TransomAbsY = Static3DBeamType.TRANSOM * 10 + 4,

        RafterRelX = 31,
        RafterAbsX = 32,
        RafterRelY = 33,
        RafterAbsY = 34,

        TransomRoofRelX = 41,
        TransomRoofAbsX = 42,
        TransomRoofRelY = 43,
        TransomRoofAbsY = 44,
    }
}
