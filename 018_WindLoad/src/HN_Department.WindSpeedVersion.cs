/*
 * Holds one node of a two-level tree: an id, a display name, a reference key, a wind speed value
 * and a list of child records of the same type. Disposing a node walks down the tree and disposes
 * each child.
 */
using System;
using System.Collections.Generic;

namespace WindLoad
{
    internal class HN_Department : IDisposable
    {
        private int m_departmentId;
        private string m_departmentName;
        private string m_reference;
        private double m_windspeed;
        /// <summary>
        /// Children added through AddDistricts; it is never null, because every constructor creates
        /// an empty list.
        /// </summary>
        private List<HN_Department> m_districts;

        public HN_Department()
        {
            m_departmentId = 0;
            m_departmentName = "";
            m_reference = "";
            m_windspeed = 0.0;
            m_districts = new List<HN_Department>();
        }

        /// <summary>
        /// Leaves the wind speed at 0.0; only the four-argument constructor sets it.
        /// </summary>
        public HN_Department(int id, string name, string reference)
        {
            m_departmentId = id;
            m_departmentName = name;
            m_reference = reference;
            m_windspeed = 0.0;
            m_districts = new List<HN_Department>();
        }

        public HN_Department(int id, string name, string reference, double speed)
        {
            m_departmentId = id;
            m_departmentName = name;
            m_reference = reference;
            m_windspeed = speed;
            m_districts = new List<HN_Department>();
        }

        /// <summary>
        /// Calls Dispose on each child in list order and skips null entries through the
        /// null-conditional call; the list stays filled afterwards.
        /// </summary>
        private void DisposeDistricts()
        {
            foreach (HN_Department current in m_districts)
            {
                current?.Dispose();
            }
            GC.KeepAlive(this);
        }

        public void AddDistricts(HN_Department item)
        {
            m_districts.Add(item);
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that adds or removes items changes this
        /// record's children.
        /// </summary>
        public List<HN_Department> GetDistrictsList()
        {
            return m_districts;
        }

        public int GetId()
        {
            return m_departmentId;
        }

        public string GetName()
        {
            return m_departmentName;
        }

        public string GetReference()
        {
            return m_reference;
        }

        public double GetWindSpeed()
        {
            return m_windspeed;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeDistricts();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
