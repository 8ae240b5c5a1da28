/*
 * Holds displacement limits per limit type, each with an absolute and a relative value, keyed by
 * int in a dictionary. Add expands a flag combination into one entry per set flag; a value with
 * CustomLimitForBeam set is instead stored as one entry under its whole value.
 * AddFromH_LimitChannelDisplacement merges one native record, either updating one side of an
 * existing entry or adding a new one. For export, IndexReset snapshots the entries and NextItem
 * then hands out native records one at a time: an absolute and then a relative record per entry,
 * followed by one fixed closing record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.StaticConstruction.FrameworkHelper
{
    public class StaticLimitChannelDisplacement
    {
        #region Fields
        /// <summary>
        /// Значения прогибов сечения.
        /// </summary>
        private readonly Dictionary<int, LimitChannelDisplacement> m_LimitChannelDisplacements =
            new Dictionary<int, LimitChannelDisplacement>();

        /// <summary>
        /// True until the first AddSingle; no member here sets it back to true.
        /// </summary>
        private bool m_isEmpty;

        /// <summary>
        /// Cursor for NextItem. A positive value k means entry k (1-based) still needs its absolute
        /// record; a negative value -k means it still needs its relative record.
        /// </summary>
        private int m_index;

        /// <summary>
        /// Snapshot taken by IndexReset; it is null until then, which makes NextItem return null.
        /// </summary>
        private List<Tuple<int, LimitChannelDisplacement>> m_ListReadBuf;
        #endregion

        #region Constructor
        public StaticLimitChannelDisplacement()
        {
            m_index = 1;
            m_isEmpty = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Casts the raw int to the flag type, so its bits are read the same way as in the enum
        /// overload.
        /// </summary>
        public void Add(int limitType, double absLimit, int relLimit)
        {
            AddMultiple((LimitChannelDisplacementType)limitType, absLimit, relLimit);
        }

        public void Add(LimitChannelDisplacementType limitType, double absLimit, int relLimit)
        {
            AddMultiple(limitType, absLimit, relLimit);
        }

        public unsafe void AddFromH_LimitChannelDisplacement(H_LimitChannelDisplacement* h_limit)
        {
            int L_index;
            LimitChannelDisplacement LimitChannelDisplacement = null;
            // Relative ids are folded into absolute ones so that both kinds of native record land
            // on the same dictionary key.
            L_index = API.GetLimitChannelLimit(h_limit);
            if (API.IsRelativeLimitId(L_index))
                L_index = API.ToAbsoluteLimitId(L_index);
            if (m_LimitChannelDisplacements.TryGetValue(L_index, out LimitChannelDisplacement))
            {
                // An existing entry changes only the side named by the record's type and keeps the
                // other value; a record of any other type leaves it unchanged.
                if (API.GetLimitChannelType(h_limit) == H_LimitChannelDisplacementType.SW_LIMIT_TYPE_ABSOLUTE)
                    LimitChannelDisplacement.AbsLimit = API.GetLimitChannelNAbsolute(h_limit);
                else if (API.GetLimitChannelType(h_limit) == H_LimitChannelDisplacementType.SW_LIMIT_TYPE_RELATIVE)
                    LimitChannelDisplacement.RelLimit = API.GetLimitChannelNRelative(h_limit);
            }
            else
            {
                double L_absLimit;
                int L_relLimit = API.GetLimitChannelNRelative(h_limit);
                L_absLimit = API.GetLimitChannelNAbsolute(h_limit);
                // The id is read again here and converted the same way, so a new entry is stored
                // under the absolute id.
                L_index = API.GetLimitChannelLimit(h_limit);
                if (API.IsRelativeLimitId(L_index))
                    L_index = API.ToAbsoluteLimitId(L_index);
                // The id is passed as a flag value, so it splits into one entry per flag it
                // contains unless CustomLimitForBeam is set.
                AddMultiple((LimitChannelDisplacementType)L_index, L_absLimit, L_relLimit);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Looks up the whole value as one key, so a combination of flags is found only if it was
        /// stored under that exact value; -1 means not found.
        /// </summary>
        public double GetAbsLimit(LimitChannelDisplacementType limitType)
        {
            LimitChannelDisplacement limitChannelDisplacement = null;
            if (m_LimitChannelDisplacements.TryGetValue((int)limitType, out limitChannelDisplacement))
            {
                GC.KeepAlive(this);
                return limitChannelDisplacement.AbsLimit;
            }
            return -1;
        }

        public int GetRelLimit(LimitChannelDisplacementType limitType)
        {
            LimitChannelDisplacement limitChannelDisplacement = null;
            if (m_LimitChannelDisplacements.TryGetValue((int)limitType, out limitChannelDisplacement))
            {
                GC.KeepAlive(this);
                return limitChannelDisplacement.RelLimit;
            }
            return -1;
        }

        public int GetRelativeId(int absoluteId)
        {
            int index;
            index = API.ToRelativeLimitId(absoluteId);
            GC.KeepAlive(this);
            return index;
        }

        public int GetAbsoluteId(int relativeId)
        {
            int id;
            id = API.ToAbsoluteLimitId(relativeId);
            GC.KeepAlive(this);
            return id;
        }

        /// <summary>
        /// Returns -1 if there is no entry, 0 if the entry's absolute limit is exactly 0, and
        /// otherwise the id unchanged.
        /// </summary>
        public int VerifyAbsoluteId(int absoluteId)
        {
            LimitChannelDisplacement limitChannelDisplacement = null;

            if (!m_LimitChannelDisplacements.TryGetValue(absoluteId, out limitChannelDisplacement))
            {
                GC.KeepAlive(this);
                return -1;
            }

            if (limitChannelDisplacement.AbsLimit == 0)
                return 0;
            else
                return absoluteId;
        }

        /// <summary>
        /// Must be called before NextItem, and calling it again restarts the sequence. Entries
        /// added afterwards are not seen until the next reset.
        /// </summary>
        public void IndexReset()
        {
            m_index = 1;
            m_ListReadBuf = new List<Tuple<int, LimitChannelDisplacement>>();
            foreach (KeyValuePair<int, LimitChannelDisplacement> dic in m_LimitChannelDisplacements)
            {
                m_ListReadBuf.Add(new Tuple<int, LimitChannelDisplacement>(dic.Key, dic.Value));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Example with two entries: successive calls return absolute 1, relative 1, absolute 2,
        /// relative 2, the fixed closing record, and then null for every further call. Entries
        /// follow the dictionary's enumeration order at the time of the reset.
        /// </summary>
        public unsafe H_LimitChannelDisplacement* NextItem()
        {
            var list = m_ListReadBuf;
            if (list == null) return null;
            int L_index;
            H_LimitChannelDisplacement* h_limit;
            H_LimitChannelDisplacement* h_limitMullion;
            H_LimitChannelDisplacement* h_limitChannel;
            Tuple<int, LimitChannelDisplacement> dic;
            L_index = m_index;
            if (L_index < 0)
            {
                m_index = -L_index;
                dic = list[-L_index - 1];
                h_limitChannel = CreateItem(H_LimitChannelDisplacementType.SW_LIMIT_TYPE_RELATIVE);
                // The relative record carries the id converted back to relative form, the reverse
                // of the folding done in AddFromH_LimitChannelDisplacement.
                API.SetLimitChannelLimit(h_limitChannel, API.ToRelativeLimitId(dic.Item1));
                API.SetLimitChannelNRelative(h_limitChannel, dic.Item2.RelLimit);
                m_index++;
                return h_limitChannel;
            }
            L_index = m_index;
            if (L_index <= list.Count)
            {
                dic = m_ListReadBuf[L_index - 1];
                h_limit = CreateItem(H_LimitChannelDisplacementType.SW_LIMIT_TYPE_ABSOLUTE);
                API.SetLimitChannelLimit(h_limit, dic.Item1);
                API.SetLimitChannelNAbsolute(h_limit, dic.Item2.AbsLimit);
                // Negating the cursor sends the next call into the relative branch for the same
                // entry.
                m_index = -m_index;
                return h_limit;
            }
            // Reached once, right after the last relative record. The cursor then moves past
            // Count+1, so later calls return null.
            if (m_index == list.Count + 1)
            {
                h_limitMullion = CreateItem(H_LimitChannelDisplacementType.SW_LIMIT_TYPE_ABSOLUTE);
                API.SetLimitChannelLimit(h_limitMullion, 32768);
                API.SetLimitChannelNAbsolute(h_limitMullion, 100000000);
                m_index = m_index + 1;
                return h_limitMullion;
            }
            return null;
        }

        public bool IsEmpty()
        {
            return m_isEmpty;
        }

        private static unsafe H_LimitChannelDisplacement* CreateItem(H_LimitChannelDisplacementType type)
        {
            // Returns null if the allocation fails. If initialization throws, the block is freed
            // with the same size before the exception is rethrown.
            H_LimitChannelDisplacement* memory = (H_LimitChannelDisplacement*)API.@new(32ul);
            if (memory == null)
                return null;
            try
            {
                return API.InitLimitChannelDisplacement(memory, type);
            }
            catch
            {
                API.delete(memory, 32ul);
                throw;
            }
        }

        private void AddSingle(int limitType, double absLimit, int relLimit)
        {
            // An existing entry for the key is replaced whole, so both values come from this call.
            if (m_LimitChannelDisplacements.ContainsKey(limitType))
                m_LimitChannelDisplacements.Remove(limitType);

            // Each key gets its own object, so a later change to one entry does not affect the
            // others made by the same call.
            LimitChannelDisplacement limitChannelDisplacement = new LimitChannelDisplacement();
            limitChannelDisplacement.AbsLimit = absLimit;
            limitChannelDisplacement.RelLimit = relLimit;

            m_LimitChannelDisplacements.Add(limitType, limitChannelDisplacement);

            m_isEmpty = false;
        }

        private void AddMultiple(LimitChannelDisplacementType limitType, double absLimit, int relLimit)
            {
                // CustomLimitForBeam takes precedence, and no other flag in the value is split
                // out.
                if ((limitType & LimitChannelDisplacementType.CustomLimitForBeam) != 0)
                {
                    AddSingle((int)limitType, absLimit, relLimit);
                    return;
                }

                // Each set flag is stored under its own fixed key. Example: a value with Mullion
                // and Facade set adds entries under 2 and 32, both holding the same limits.
                if ((limitType & LimitChannelDisplacementType.None) != 0)
                    AddSingle(1, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.Mullion) != 0)
                    AddSingle(2, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.TransomIX) != 0)
                    AddSingle(4, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.TransomIY) != 0)
                    AddSingle(8, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.Rafter) != 0)
                    AddSingle(16, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.Facade) != 0)
                    AddSingle(32, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.Roof) != 0)
                    AddSingle(64, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.Eave) != 0)
                    AddSingle(128, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.RoofTransomIX) != 0)
                    AddSingle(256, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.RoofTransomIY) != 0)
                    AddSingle(512, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.FacadeTransomIX) != 0)
                    AddSingle(1024, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.FacadeTransomIY) != 0)
                    AddSingle(2048, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.EaveTransomIX) != 0)
                    AddSingle(4096, absLimit, relLimit);

                if ((limitType & LimitChannelDisplacementType.EaveTransomIY) != 0)
                    AddSingle(8192, absLimit, relLimit);
        }
        #endregion
    }
}
