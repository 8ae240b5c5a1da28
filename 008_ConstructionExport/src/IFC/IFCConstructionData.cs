/*
 * Plain data holders with public fields and no behavior: PartInfo gives name, description and
 * material to the edge and glass classes, and ConstructionInfo gathers one construction's header
 * values with edge-part, glass, glass-part and per-product metadata dictionaries.
 */
using System;
using System.Collections.Generic;

namespace ConstructionExport.IFC
{
    public class ApplicationInfo
    {
        public string ApplicationName;
        public string ApplicationOrganization;
        public string ApplicationVersion;
    }

    public class UserAndOrganizationInfo
    {
        public string UserName;
        public string OrganizationName;
    }

    public class PartInfo
    {
        public string Name;
        public string Description;
        public string Material;
    }

    /// <summary>
    /// Adds no members, so it carries only the name, description and material inherited from
    /// PartInfo.
    /// </summary>
    public class EdgeInfo : PartInfo
    {

    }

    public class EdgePartInfo : PartInfo
    {
        public uint visualID;
        public string IDNumber;
        public string ArticleType;
        public string ArticleClassification;

        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<UInt64> EdgeRefs;
        public EdgeInfo edge;
    }

    public class GlassInfo : PartInfo
    {
        public string Composition;
        public string Thickness;
    }

    public class GlassPartInfo : PartInfo
    {
        public uint visualID;
        public int ComponentType;
        public string Thickness;
    }

    public class ConstructionInfo
    {
        public string Brand;
        public TempBuildingTypeEnum Type;
        public string Label;
        public string Comment;
        public string digitalIDLink;

        /// <summary>
        /// Like every collection field here, this dictionary has no initializer and is null until
        /// assigned.
        /// </summary>
        public Dictionary<uint, EdgePartInfo> edgePartData;      //mapped by VisualID

        public Dictionary<uint, GlassInfo> glassData;             //mapped by Glass Reference
        public Dictionary<uint, GlassPartInfo> glassPartData;    //mapped by VisualID

        /// <summary>
        /// The inner SortedDictionary keeps each product's metadata entries ordered by key.
        /// </summary>
        public Dictionary<string, SortedDictionary<string, string>> MetaData;   //mapped by Product ID
    }
}
