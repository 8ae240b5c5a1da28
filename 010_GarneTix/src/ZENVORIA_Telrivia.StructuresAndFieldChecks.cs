/*
 * Declares the value types the class uses to hold macro definitions, their variables and
 * treatments, profile data and the nested TELRIVIA work export, with System.Xml.Serialization
 * attributes deciding whether each field is written as an XML attribute or element and under which
 * name. Several types come in a full and a simplified form: Type_Makro and Type_Makro_Simplified
 * both serialize under the root element MACRO, so they describe two shapes of the same document
 * root. The region at the end holds three private static helpers that report whether a named
 * column exists in a named table, one each for OLE DB, SQLite and MySqlConnector connections, by
 * reading the connection's column schema. All types here are structs, so assigning one copies its
 * fields, while array fields such as V or Bewerking still point at the same array after the copy.
 */
using System;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data;
using System.Xml;
using MySqlConnector;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        #region Structures
        /// <summary>
        /// Entry of Type_XRefs.XRef; Id and X are both written as attributes, so each entry becomes
        /// one empty XRef element.
        /// </summary>
        public struct Type_XRef_Simplified
        {
            [XmlAttribute] public int Id;
            [XmlAttribute] public float X;
        }

        /// <summary>
        /// Wraps a single float that serializes as a Value attribute.
        /// </summary>
        public struct Type_Value
        {
            [XmlAttribute] public float Value;
        }

        /// <summary>
        /// V is written as repeated V elements, one per array entry, while V0 to V9 are separate
        /// fields serialized as their own child elements; the serializer does not tie the array to
        /// the named fields, so both can be present in the same XML.
        /// </summary>
        [Serializable()]
        public struct Type_Variables
        {
            public float X;
            public bool Mirrored;
            public Type_IO IO;
            [XmlElement("V")]
            public Type_Variable[] V;
            public Type_Variable V0;
            public Type_Variable V1;
            public Type_Variable V2;
            public Type_Variable V3;
            public Type_Variable V4;
            public Type_Variable V5;
            public Type_Variable V6;
            public Type_Variable V7;
            public Type_Variable V8;
            public Type_Variable V9;
        }

        /// <summary>
        /// All five fields are attributes, so one variable serializes as a single empty element
        /// carrying Id, Name, Type, Value and Used.
        /// </summary>
        [Serializable()]
        public struct Type_Variable
        {
            [XmlAttribute] public int Id;
            [XmlAttribute] public string Name;
            [XmlAttribute] public string Type;
            [XmlAttribute] public float Value;
            [XmlAttribute] public bool Used;
        }

        /// <summary>
        /// Byte value with a Used flag, both attributes; XmlSerializer rejects a Value outside 0 to
        /// 255 when reading.
        /// </summary>
        [Serializable()]
        public struct Type_IO
        {
            [XmlAttribute] public byte Value;
            [XmlAttribute] public bool Used;
        }

        /// <summary>
        /// Follows the field layout of Type_Variables (X, IO, the V array and V0 to V9) with a bool
        /// in each place; it carries no XML attributes.
        /// </summary>
        public struct Type_UsedVariables
        {
            public bool X;
            public bool IO;
            public bool[] V;
            public bool V0;
            public bool V1;
            public bool V2;
            public bool V3;
            public bool V4;
            public bool V5;
            public bool V6;
            public bool V7;
            public bool V8;
            public bool V9;
        }

        /// <summary>
        /// XRefs and Bewerkingen are written as elements named XRefs and Treatments, and their
        /// arrays add repeated XRef and Treatment children inside them.
        /// </summary>
        [Serializable()]
        [XmlRoot("MACRO")]
        public struct Type_Makro_Simplified
        {
            public bool DatabaseExists;
            public bool MacroExists;
            public int MacroLevel;
            public int MacroType;

            public Type_Info_Macro_Simplified Info;
            public Type_Variables Variables;
            [XmlElement("XRefs")]
            public Type_XRefs XRefs;
            [XmlElement("Treatments")]
            public Type_Treatments Bewerkingen;
        }

        /// <summary>
        /// Each array has a count field serialized beside it, for example Number_Of_ReferencePlanes
        /// next to the ReferencePlane elements; the serializer writes and reads both independently,
        /// so a count matches its array length only if the code filling the struct keeps them
        /// equal. The arrays appear as repeated elements directly under MACRO, with no wrapping
        /// element.
        /// </summary>
        [Serializable()]
        [XmlRoot("MACRO")]
        public struct Type_Makro
        {
            public bool DatabaseExists;
            public bool MacroExists;
            public int MacroLevel;
            public int MacroType;
            public Type_Info_Macro Info;
            public Type_ProfileProperties_Macro ProfileProperties;
            public Type_Variables Variables;
            [XmlElement("Number_Of_ReferencePlanes")]
            public int Aantal_Referentievlakken;
            [XmlElement("ReferencePlane")]
            public Type_ReferencePlane[] Referentievlak;
            [XmlElement("Number_Of_Patterns")]
            public int Aantal_Patterns;
            [XmlElement("Pattern")]
            public Type_Pattern[] Pattern;
            [XmlElement("Number_Of_ReferenceVectors")]
            public int Aantal_Referentiepijlen;
            [XmlElement("ReferenceVector")]
            public Type_TreatmentVector[] Referentiepijl;
            [XmlElement("Number_Of_Treatments")]
            public int Aantal_Bewerkingen;
            [XmlElement("Treatment")]
            public Type_Bewerking[] Bewerking;
        }

        /// <summary>
        /// Reduced info block used by Type_Makro_Simplified; it has no serialization attributes, so
        /// each field becomes a child element named after it.
        /// </summary>
        public struct Type_Info_Macro_Simplified
        {
            public string IName;
            public string IProfile;
            public long IId;
            public string IPosition;
            public int IFace;
        }

        /// <summary>
        /// Info block of the full macro; like the simplified form, every field is a child element
        /// named after the field.
        /// </summary>
        [Serializable()]
        public struct Type_Info_Macro
        {
            public string IDatabaseMacros;
            public int ISecurityLevel;
            public int IMacroLevel;
            public string IMaster;
            public string INaam;
            public string IVersion;
            public string ILink;
            public long IId;
            public string ITreatment;
            public string IPosition;
            public int IFace;
        }

        /// <summary>
        /// Carries Face and X as strings and embeds a full Type_Variables; it has no XML attributes
        /// of its own.
        /// </summary>
        public struct Type_MacroProperties
        {
            public string DatabaseMacros;
            public int SecurityLevel;
            public int MacroLevel;
            public long IdProject;
            public string Profile;
            public string Article;
            public long Id;
            public string Pos;
            public string Face;
            public string X;
            public bool Mirrored;
            public string Conditions;
            public bool Skipped;

            public Type_Variables Variables;
        }

        public struct Type_MacroDescription
        {
            public long ID;
            public string Description;
            public string Profile;
            public string Article;
            public string Position;
            public int Face;
            public int Type;
        }

        /// <summary>
        /// Holds address, port, user and password as strings, Port included.
        /// </summary>
        public struct Type_Parameters_MariaDB
        {
            public string Address;
            public string Port;
            public string UserID;
            public string Password;
        }

        [Serializable()]
        public struct Type_ProfileProperties_Macro
        {
            public string PProfile;
            public float PLength;
            public float PWidth;
            public float PHeight;
            public float PLHAngle;
            public float PLWAngle;
            public float PRHAngle;
            public float PRWAngle;
        }

        /// <summary>
        /// Type is the only attribute; Active and Variables are XmlIgnore, so after deserialization
        /// they hold default values (false and an empty Type_Variables) whatever the XML contains.
        /// </summary>
        public struct Type_Pattern
        {
            [XmlIgnore()] public bool Active;
            [XmlAttribute()] public string Type;
            public string FPar1;
            public string FPar2;
            public string FPar3;
            public string FPar4;
            public float Par1;
            public float Par2;
            public float Par3;
            public float Par4;
            public bool StartActive;
            public bool EndActive;
            public bool MirrorLast;
            public bool EvenNumber;
            public bool OddNumber;
            public int Position;

            [XmlIgnore()] public Type_Variables Variables;
        }

        /// <summary>
        /// Profile data with an Active flag that, unlike the ones in Type_Pattern and
        /// Type_ReferencePlane, is not marked XmlIgnore and so is written as an element.
        /// </summary>
        public struct Type_ProfileProperties
        {
            public bool Active;
            public string Reference;
            public float Length;
            public float LHAngle;
            public float LHOffCut;
            public float RHAngle;
            public float RHOffCut;
            public float LWAngle;
            public float RWAngle;
            public float Width;
            public float Height;
            public int Position;
        }
        /// <summary>
        /// Private, so only code inside ZENVORIA_Telrivia can use it; it groups a string Input with
        /// a float Output, edge and reference fields and a Result flag.
        /// </summary>
        private struct Type_CheckInput
        {
            public string Type;
            public string Input;
            public float Output;
            public string Edge;
            public string HRef;
            public float HAngle;
            public string WRef;
            public float WAngle;
            public bool Result;
        }
        /// <summary>
        /// Pairs the string FX with the float X; Active is XmlIgnore and comes back false after
        /// deserialization.
        /// </summary>
        public struct Type_ReferencePlane
        {
            [XmlIgnore()] public bool Active;
            public string FX;
            public float X;
            public float Cangle;
            public float BAngle;
        }
        /// <summary>
        /// Number_Of_Depths is serialized separately from the repeated DepthTable elements and is
        /// not checked against the array length by the serializer.
        /// </summary>
        public struct Type_TreatmentVector
        {
            [XmlIgnore()] public bool Active;
            public string FW;
            public float W;
            public string FWCorr;
            public float WCorr;
            public string FH;
            public float H;
            public string FHCorr;
            public float HCorr;
            public float Angle;
            public int Number_Of_Depths;
            [XmlElement("DepthTable")]
            public Type_Macro_DepthTable[] DepthTable;
            public float StepDepth;
            public string Conditions;
        }

        /// <summary>
        /// Each field is a child element rather than an attribute, so one row becomes a DepthTable
        /// element with four children.
        /// </summary>
        public struct Type_Macro_DepthTable
        {
            [XmlElement("StartDepth")]
            public float StartDepth;
            [XmlElement("EndDepth")]
            public float EndDepth;
            [XmlElement("Steps")]
            public int Steps;
            [XmlElement("Factor")]
            public float Factor;
        }

        /// <summary>
        /// Same element names as Type_Macro_DepthTable minus Steps and Factor, so a full DepthTable
        /// row deserializes into this type with those two children ignored.
        /// </summary>
        public struct Type_Macro_DepthTable_Simplified
        {
            [XmlElement("StartDepth")]
            public float StartDepth;
            [XmlElement("EndDepth")]
            public float EndDepth;
        }

        /// <summary>
        /// ReferencePlane, ReferenceVector and Pattern are the element names Type_Makro gives its
        /// arrays, but here each holds a single int. Actief is XmlIgnore and reads back as false.
        /// </summary>
        public struct Type_Bewerking
        {
            [XmlAttribute("Type")]
            public string Type;
            [XmlElement("ReferencePlane")]
            public int Referentievlak;
            [XmlElement("ReferenceVector")]
            public int Referentiepijl;
            [XmlElement("Pattern")]
            public int Pattern;
            public string Freeform;
            public string ExternalMacro;
            public string Tool;
            public float Factor;
            /// <summary>
            /// Parsed as a byte when read, so text outside 0 to 255 fails deserialization.
            /// </summary>
            public byte Sense;
            public bool Broach;
            public string FPar1;
            public string FPar2;
            public string FPar3;
            public string FPar4;
            public string FPar5;
            public float Par1;
            public float Par2;
            public float Par3;
            public float Par4;
            public float Par5;
            public string Par6;
            public float Angle;
            public string FXCorr;
            public float XCorr;
            public bool Emptying;
            public int Group;
            public int Priority;
            [XmlIgnore()] public bool Actief;
        }

        /// <summary>
        /// DepthTable serializes as repeated DepthTable elements inside the Treatment element;
        /// Actief is XmlIgnore.
        /// </summary>
        public struct Type_Bewerking_Simplified
        {
            [XmlAttribute("Type")]
            public string Type;
            public string Description;
            public int XRef;
            public float W;
            public float H;
            public float X;
            public float A;
            public float B;
            public float R;
            public byte E;
            public float P1;
            public float P2;
            public float P3;
            public float P4;
            public float P5;
            [XmlElement("DepthTable")]
            public Type_Macro_DepthTable_Simplified[] DepthTable;
            [XmlIgnore()] public bool Actief;
        }

        /// <summary>
        /// The root of the CAM export document is TELRIVIA. The nesting is WORKGROUP, then WORKS,
        /// then repeated WORK elements, each with its own points and optional DEPTHTABLE.
        /// </summary>
        [Serializable()]
        [XmlRoot("TELRIVIA")]
        public struct Type_Workgroup
        {
            /// <summary>
            /// Never read from XML, so a deserialized instance always has Exists false.
            /// </summary>
            [XmlIgnore()]
            public bool Exists;
            [XmlAttribute("Name")]
            public string Name;
            [XmlAttribute("Action")]
            public string Action;
            /// <summary>
            /// No XmlElement attribute, so the field name is the element name, which produces the
            /// WORKGROUP element; WORKS in Type_Works gets its name the same way.
            /// </summary>
            public Type_Works WORKGROUP;
        }

        public struct Type_Works
        {
            [XmlAttribute("Name")]
            public string Name;
            [XmlAttribute("Action")]
            public string Action;
            public Type_Work1 WORKS;
        }

        /// <summary>
        /// Number_of_Works is XmlIgnore and stays 0 after deserialization however many WORK
        /// elements are read; WORK entries appear directly under WORKS with no wrapper.
        /// </summary>
        public struct Type_Work1
        {
            [XmlIgnore()]
            public int Number_of_Works;
            [XmlElement("WORK")]
            public Type_Work2[] WORK;
            [XmlElement("INSP")]
            public Type_Point3D INSP;
            [XmlAttribute("Name")]
            public string Name;
            [XmlAttribute("Priority")]
            public string Priority;
            [XmlAttribute("Action")]
            public string Action;
        }

        /// <summary>
        /// Every attribute is a string, so numeric-looking values are kept as text and never parsed
        /// while reading; Positie is XmlIgnore.
        /// </summary>
        public struct Type_Work2
        {
            [XmlIgnore()]
            public string Positie;
            [XmlAttribute("Name")]
            public string Name;
            [XmlAttribute("TreatType")]
            public string TreatType;
            [XmlAttribute("Action")]
            public string Action;
            [XmlAttribute("Priority")]
            public string Priority;
            [XmlAttribute("Pos")]
            public string Pos;
            [XmlAttribute("Side")]
            public string Side;
            [XmlAttribute("DimRef")]
            public string DimRef;
            [XmlAttribute("OnlyContour")]
            public string OnlyContour;
            public Type_Point3D INSP;
            public Type_Point3D ENDP;
            public Type_Point3D DIR1;
            public Type_Point3D DIR2;
            /// <summary>
            /// Each wrapper type writes its one value as an attribute of the same name, so WIDTH
            /// serializes as a WIDTH element with a Width attribute.
            /// </summary>
            [XmlElement]
            public Type_Width WIDTH;
            [XmlElement]
            public Type_Height HEIGHT;
            [XmlElement]
            public Type_Diam DIAM;
            [XmlElement]
            public Type_CornerA CORNERA;
            [XmlElement]
            public Type_Angle ANGLE;
            public Type_DepthTable DEPTHTABLE;
        }

        /// <summary>
        /// Float version of Type_Point3D with the same attribute names; XmlSerializer parses each
        /// attribute as a float, so non-numeric text fails deserialization.
        /// </summary>
        public struct Type_Point3D_Single
        {
            [XmlAttribute("X")]
            public float X;
            [XmlAttribute("Y")]
            public float Y;
            [XmlAttribute("Z")]
            public float Z;
            [XmlAttribute("Value")]
            public float Value;
        }

        /// <summary>
        /// String version of the point; because nothing is parsed, any attribute text including an
        /// empty one deserializes without error.
        /// </summary>
        public struct Type_Point3D
        {
            [XmlAttribute("X")]
            public string X;
            [XmlAttribute("Y")]
            public string Y;
            [XmlAttribute("Z")]
            public string Z;
            [XmlAttribute("Value")]
            public string Value;
        }

        public struct Type_Width
        {
            [XmlAttribute("Width")]
            public string Width;
        }

        public struct Type_Height
        {
            [XmlAttribute("Height")]
            public string Height;
        }

        public struct Type_Diam
        {
            [XmlAttribute("Diam")]
            public string Diam;
        }

        public struct Type_CornerA
        {
            [XmlAttribute("CornerA")]
            public string CornerA;
        }

        public struct Type_Angle
        {
            [XmlAttribute("Angle")]
            public string Angle;
        }

        /// <summary>
        /// Slope and Turn are attributes kept as strings.
        /// </summary>
        public struct Type_AngleCut
        {
            [XmlAttribute("Slope")]
            public string Slope;
            [XmlAttribute("Turn")]
            public string Turn;
        }

        /// <summary>
        /// Depth stays text, while Milling and Material are parsed as bytes, so values outside 0 to
        /// 255 fail deserialization.
        /// </summary>
        public struct Type_DepthRecord
        {
            [XmlAttribute("Depth")]
            public string Depth;
            [XmlAttribute("Milling")]
            public byte Milling;
            [XmlAttribute("Material")]
            public byte Material;
        }

        public struct Type_DepthTable
        {
            /// <summary>
            /// XmlIgnore, so it stays 0 after deserialization whatever the DEPTHRECORD array holds.
            /// </summary>
            [XmlIgnore()]
            public int Number_of_Depthrecords;
            [XmlElement("DEPTHRECORD")]
            public ZENVORIA_Telrivia.Type_DepthRecord[] DEPTHRECORD;
        }

        public struct Type_XRefs
        {
            [XmlElement("XRef")]
            public Type_XRef_Simplified[] XRef;
        }

        public struct Type_Treatments
        {
            [XmlElement("Treatment")]
            public Type_Bewerking_Simplified[] Bewerking;
        }

        private struct Type_Xpos
        {
            public bool Active;
            public float X;
        }
        /// <summary>
        /// Same fields as Type_CutAngles, but the two are distinct types, so one cannot be assigned
        /// to the other without copying field by field.
        /// </summary>
        private struct Type_WorkAngles
        {
            public float Radius;
            public float Angle_XY;
            public float Angle_Z;
        }
        private struct Type_CutAngles
        {
            public float Radius;
            public float Angle_XY;
            public float Angle_Z;
        }
        #endregion

        #region Privates (checkField)
        /// <summary>
        /// Passes the restriction array to GetOleDbSchemaTable for the Columns schema and returns
        /// true when at least one row comes back; for table Macros and column Name, one matching
        /// row gives true and zero rows give false. The connection must already be open, otherwise
        /// GetOleDbSchemaTable throws.
        /// </summary>
        private static bool checkField(OleDbConnection OleDbCn_Macros, string sTblName, string sFldName)
        {
            // Starts false and is set on both branches below, so the default never reaches the
            // return.
            bool Retval = default(bool);

            // OLE DB orders the Columns restrictions as catalog, schema, table name, column name;
            // the two nulls leave catalog and schema unrestricted, so a match in any schema
            // counts.
            object[] TblName_FldName = { null, null, sTblName, sFldName };
            // Open the Columns Schema for the specified table and column
            if ((OleDbCn_Macros.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, TblName_FldName).Rows.Count == 0))
            {
                Retval = false;
            }
            else
            {
                Retval = true;
            }
            return Retval;
        }
        /// <summary>
        /// Loads the whole Columns schema and filters it with DataTable.Select, returning true when
        /// any row matches both names; Select compares strings case-insensitively unless the
        /// table's CaseSensitive is set, so Name and NAME both match.
        /// </summary>
        private static bool checkField_SQLite(SQLiteConnection SQLiteDbCn_Macros, string sTblName, string sFldName)
        {
            // Open the Columns Schema for the specified table and column
            return (SQLiteDbCn_Macros.GetSchema("Columns").Select("COLUMN_NAME='" + sFldName + "' AND TABLE_NAME='" + sTblName + "'").Length != 0);
        }
        /// <summary>
        /// Uses the same filter as the SQLite helper, against the Columns schema of the
        /// MySqlConnector connection, and returns true when at least one row matches.
        /// </summary>
        private static bool CheckField_MariaDB(MySqlConnection MariaDbCn_Macros, string sTblName, string sFldName)
        {
            // Open the Columns Schema for the specified table and column
            return (MariaDbCn_Macros.GetSchema("Columns").Select("COLUMN_NAME='" + sFldName + "' AND TABLE_NAME='" + sTblName + "'").Length != 0);
        }
        #endregion

    }
}
