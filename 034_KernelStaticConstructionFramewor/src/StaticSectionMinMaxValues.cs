/*
 * Wraps a native section min/max record and reads its id, its limit id and the maximum IX, IY, WX
 * and WY values through API calls. The pointer passed to the constructor is stored as is, so it
 * must stay valid for as long as any getter is called.
 */
using System;

namespace Kernel.StaticConstruction.FrameworkHelper
{
    public class StaticSectionMinMaxValues
    {
        #region Fields
        unsafe private H_StaticSectionMinMaxValues* m_HStaticSectionMinMaxValues;
        #endregion

        #region Constructor
        unsafe public StaticSectionMinMaxValues(H_StaticSectionMinMaxValues* MinMaxValues)
        {
            m_HStaticSectionMinMaxValues = MinMaxValues;
        }
        #endregion

        #region Methods
        public unsafe int GetID()
        {
            int id;
            id = API.GetSectionMinMaxId(m_HStaticSectionMinMaxValues);
            // Keeps this wrapper reachable until the native read has returned; the other getters
            // do the same.
            GC.KeepAlive(this);
            return id;
        }

        public unsafe int GetLimitId()
        {
            int limitId;
            limitId = API.GetSectionMinMaxLimitId(m_HStaticSectionMinMaxValues);
            GC.KeepAlive(this);
            return limitId;
        }

        public unsafe double GetMaxIX()
        {
            double MaxIX;
            MaxIX = API.GetSectionMaxIX(m_HStaticSectionMinMaxValues);
            GC.KeepAlive(this);
            return MaxIX;
        }

        public unsafe double GetMaxIY()
        {
            double MaxIY;
            MaxIY = API.GetSectionMaxIY(m_HStaticSectionMinMaxValues);
            GC.KeepAlive(this);
            return MaxIY;
        }

        public unsafe double GetMaxWX()
        {
            double MaxWX;
            MaxWX = API.GetSectionMaxWX(m_HStaticSectionMinMaxValues);
            GC.KeepAlive(this);
            return MaxWX;
        }

        public unsafe double GetMaxWY()
        {
            double MaxWY;
            MaxWY = API.GetSectionMaxWY(m_HStaticSectionMinMaxValues);
            GC.KeepAlive(this);
            return MaxWY;
        }
        #endregion
    }
}
