/*
 * Groups, for one edge type, the profiles checked for it and their results. The constructor starts
 * both lists empty, so callers can add entries right away.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1128, DefaultLabel = "Edge Info")]
    public class StaticEdgeTypeInfo
    {
        #region Constructors
        public StaticEdgeTypeInfo()
        {
            _EdgeProfiles = new List<StaticEdgesProfileData>();
            _Results = new List<StaticEdgeResultInfo>();
        }
        #endregion
        #region Propreties
        /// <summary>
        /// Every StaticEdgesProfileData created with this object as its parent reads this value on
        /// each access. Changing it here therefore changes what those profiles report.
        /// </summary>
        SectionMinMaxValuesType _EdgeType;
        [ContextProperty(TranslateID = 1129, DefaultLabel = "Edge Type")]
        public SectionMinMaxValuesType EdgeType
        {
            get
            {
                return _EdgeType;
            }
            set
            {
                _EdgeType = value;
            }
        }

        List<StaticEdgesProfileData> _EdgeProfiles;
        [ContextProperty(TranslateID = 1130, DefaultLabel = "Edge Profiles")]
        public List<StaticEdgesProfileData> EdgeProfiles
        {
            get
            {
                return _EdgeProfiles;
            }
            set
            {
                // Setters replace the list itself. Assigning null makes later Add calls through
                // the property throw.
                _EdgeProfiles = value;
            }
        }

        List<StaticEdgeResultInfo> _Results;
        [ContextProperty(TranslateID = 1131, DefaultLabel = "Results")]
        public List<StaticEdgeResultInfo> Results
        {
            get
            {
                return _Results;
            }
            set
            {
                _Results = value;
            }
        }
        #endregion
    }
}
