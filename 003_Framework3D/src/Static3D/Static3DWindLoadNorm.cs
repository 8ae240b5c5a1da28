namespace Framework3D.Static3D
{
    public enum Static3DWindLoadNorm
    {
        /// <summary>
        /// Numeric values may be stored or compared elsewhere; keep them stable.
        /// </summary>
        NF_EN_1991_1_4_2005 = 0,
        FD_DTU_365_P3_2010_10 = 1,
        // The names that the other files of the framework editor and its Static3D calculation use.
        EuroNorm = NF_EN_1991_1_4_2005,
        FrenchNorm = FD_DTU_365_P3_2010_10,
        Custom = 2
    }
}
