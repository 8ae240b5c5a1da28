/*
 * Models a typed, named report parameter whose Value holds a different CLR type depending on Type.
 * It also carries parent/child names, per-language translations and a protection flag. SetType
 * resets Value to the type's default, and SetValue, Write and IsValueEqual all cast Value
 * according to Type. Single parameters serialize in a version-1 binary layout. The static helpers
 * read and write a whole set, keyed by name in a SortedDictionary, and merge one set into another.
 * Merging skips protected entries unless the current user has special rights.
 */
using System.IO;
using System.Collections.Generic;
using Kernel.dotnet.cli.ReportGenerator;
using System.Text.RegularExpressions;
using System.Linq;

namespace Kernel.dotnet.ReportGenerator
{
    public class Parameter
    {
        public enum eParameterType
        {
            Boolean,
            Integer,
            String,
            Real,
            Image,
            Choice,
            Group,
            Text
        }

        /// <summary>
        /// A choice selection identified by a database id and a selected item id. Two values are
        /// equal when both parts match.
        /// </summary>
        public class ChoiceValue
        {
            public string DbId { get; set; }
            public int SelectedID { get; set; }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                if (obj == null || obj is ChoiceValue == false)
                    return false;
                ChoiceValue v = obj as ChoiceValue;
                if (DbId != v.DbId)
                    return false;
                if (SelectedID != v.SelectedID)
                    return false;
                return true;
            }
        }

        public string Name { get; set; }
        /// <summary>
        /// Runtime type by Type: bool for Boolean and Group, int for Integer, double for Real,
        /// string for String and Text, byte[] or null for Image, and ChoiceValue or null for
        /// Choice.
        /// </summary>
        public object Value { get; set; }
        public eParameterType Type { get; private set; }
        public bool IsProtected { get; set; }

        /// <summary>
        /// Stored and serialized as is; nothing in this class interprets it.
        /// </summary>
        public int ParentIndex { get; set; }
        public List<string> ChildrenParametersNames { get; set; } = new List<string>();

        public string ParentName { get; set; } = string.Empty;

        /// <summary>
        /// ReadFrom adds to this dictionary without clearing it first. A language code that is
        /// already present makes Add throw ArgumentException.
        /// </summary>
        public Dictionary<eLanguageCode, string> Translations = new Dictionary<eLanguageCode, string>();

        public Parameter()
        {
        }

        public Parameter(byte[] data)
        {
            ReadFrom(data);
        }

        public Parameter(string name, eParameterType type)
        {
            // An invalid name is rejected and Name stays null, but the type and default value are
            // still set.
            SetName(name);
            SetType(type);
        }

        public void SetType(eParameterType type)
        {
            Type = type;
            // Resetting keeps Value consistent with the new type, so that Write's casts succeed.
            SetDefaultValue();
        }

        public void SetDefaultValue()
        {
            switch (Type)
            {
                case eParameterType.Boolean:
                case eParameterType.Group:
                    Value = false;
                    break;

                case eParameterType.Integer:
                    Value = 0;
                    break;

                case eParameterType.String:
                case eParameterType.Text:
                    Value = string.Empty;
                    break;

                case eParameterType.Real:
                    Value = 0.0;
                    break;

                // Null is the empty state for these types. Write encodes it as length 0 for Image
                // and as a false flag for Choice.
                case eParameterType.Image:
                case eParameterType.Choice:
                    Value = null;
                    break;
            }
        }

        public static bool IsParameterNameValid(string name)
        {
            // The name needs a letter or underscore, then at least two letters, digits or
            // underscores, so three characters at minimum. "ab" fails and "a_1" passes. A null
            // name makes Regex.Match throw.
            return Regex.Match(name, "^[a-zA-Z_]{1}[0-9a-zA-Z_]{2,}$", RegexOptions.IgnoreCase).Success;
        }

        public void Write(BinaryWriter bw)
        {
            // Layout: version, name, type as int, type-specific value, parent name, child count
            // and names, translation count and (code, text) pairs, ParentIndex, IsProtected.
            // ReadFrom must mirror this order exactly.
            bw.Write(1); //version
            // BinaryWriter rejects null strings, so Name must be set, and for Choice the DbId must
            // be non-null too.
            bw.Write(Name);
            bw.Write((int)Type);

            // Each cast assumes Value matches Type. A null Value for Boolean, Group, Integer or
            // Real throws NullReferenceException on unboxing.
            if (Type == eParameterType.Boolean || Type == eParameterType.Group)
                bw.Write((bool)Value);
            else if (Type == eParameterType.Integer)
                bw.Write((int)Value);
            else if (Type == eParameterType.Real)
                bw.Write((double)Value);
            else if (Type == eParameterType.String || Type == eParameterType.Text)
                bw.Write((string)Value ?? string.Empty);
            else if (Type == eParameterType.Image)
            {
                byte[] array = (byte[])Value;
                // Null and empty arrays are both written as length 0, and ReadFrom turns length 0
                // back into null.
                bw.Write(array == null ? 0 : array.Length);
                if (array != null && array.Length != 0)
                    bw.Write(array);
            }
            else if (Type == eParameterType.Choice)
            {
                // A presence flag precedes the choice data, so a null choice costs one byte.
                bw.Write(Value != null);
                if (Value != null)
                {
                    ChoiceValue v = Value as ChoiceValue;
                    bw.Write(v.DbId);
                    bw.Write(v.SelectedID);
                }
            }
            bw.Write(ParentName);

            bw.Write(ChildrenParametersNames.Count);

            foreach (string name in ChildrenParametersNames)
                bw.Write(name);

            bw.Write(Translations.Count);
            foreach (KeyValuePair<eLanguageCode, string> kV in Translations)
            {
                bw.Write((int)kV.Key);
                bw.Write(kV.Value);
            }

            bw.Write(ParentIndex);

            bw.Write(IsProtected); //version 1
        }

        public byte[] Write()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(m))
                {
                    Write(bw);
                    return m.ToArray();
                }
            }
        }

        public void ReadFrom(BinaryReader br)
        {
            // Version 0 data has no Group value and no IsProtected flag, and the checks below skip
            // those reads.
            int version = br.ReadInt32();

            Name = br.ReadString();
            Type = (eParameterType)br.ReadInt32();
            if (Type == eParameterType.Boolean)
                Value = br.ReadBoolean();
            else if (Type == eParameterType.Group)
                Value = version >= 1 ? br.ReadBoolean() : false;
            else if (Type == eParameterType.Integer)
                Value = br.ReadInt32();
            else if (Type == eParameterType.Real)
                Value = br.ReadDouble();
            else if (Type == eParameterType.String || Type == eParameterType.Text)
                Value = br.ReadString();
            else if (Type == eParameterType.Image)
            {
                int length = br.ReadInt32();
                if (length != 0)
                    Value = br.ReadBytes(length);
                else
                    Value = null;
            }
            else if (Type == eParameterType.Choice)
            {
                bool v = br.ReadBoolean();
                ChoiceValue cV = null;
                if (v)
                {
                    cV = new ChoiceValue();
                    cV.DbId = br.ReadString();
                    cV.SelectedID = br.ReadInt32();
                }
                Value = cV;
            }

            ParentName = br.ReadString();

            int count = br.ReadInt32();
            // Clearing the children first means re-reading into an existing instance replaces them
            // instead of appending.
            ChildrenParametersNames.Clear();
            for (int i = 0; i < count; i++)
                ChildrenParametersNames.Add(br.ReadString());

            count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                eLanguageCode langcode = (eLanguageCode)br.ReadInt32();
                string translate = br.ReadString();

                Translations.Add(langcode, translate);
            }

            ParentIndex = br.ReadInt32();

            // For version 0 data, IsProtected keeps its previous value.
            if (version >= 1)
                IsProtected = br.ReadBoolean();
        }

        public void ReadFrom(byte[] data)
        {
            using (MemoryStream m = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(m))
                {
                    ReadFrom(br);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns false when newValue's runtime type does not match Type, and Value is left
        /// unchanged. For example, a boxed long given to an Integer fails, because unboxing needs
        /// an exact int. Null fails for bool, int and double, but is stored for string, byte[] and
        /// ChoiceValue.
        /// </summary>
        public bool SetValue(object newValue)
        {
            try
            {
                switch (Type)
                {
                    case eParameterType.Boolean:
                    case eParameterType.Group:
                        Value = (bool)newValue;
                        break;

                    case eParameterType.Image:
                        Value = (byte[])newValue;
                        break;

                    case eParameterType.Integer:
                        Value = (int)newValue;
                        break;

                    case eParameterType.Real:
                        Value = (double)newValue;
                        break;

                    case eParameterType.String:
                    case eParameterType.Text:
                        Value = (string)newValue;
                        break;

                    case eParameterType.Choice:
                        Value = (ChoiceValue)newValue;
                        break;
                }
            }
            catch (System.InvalidCastException)
            {
                return false;
            }
            catch (System.NullReferenceException)
            {
                return false;
            }

            return true;
        }

        public bool SetName(string name)
        {
            if (!IsParameterNameValid(name)) //The name of the parameter is not valid!
                return false;
            Name = name;
            return true;
        }

        /// <summary>
        /// Read in the user defined parameters and return the output as a dictionary of <name of the parameter, parameter class>
        /// </summary>
        public static SortedDictionary<string, Parameter> ReadUserParameters(byte[] userData)
        {
            // Set format: an int version that is read but not checked, a count, then each
            // parameter in Write's format. A repeated name makes Add throw ArgumentException.
            SortedDictionary<string, Parameter> parameters = new SortedDictionary<string, Parameter>();
            using (MemoryStream m = new MemoryStream(userData))
            {
                using (BinaryReader br = new BinaryReader(m))
                {
                    #region USER
                    int version = br.ReadInt32();

                    int count = br.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        Parameter newParameter = new Parameter();
                        newParameter.ReadFrom(br);
                        //When it's USER we clear the translations
                        newParameter.Translations.Clear();
                        parameters.Add(newParameter.Name, newParameter);
                    }
                    #endregion USER
                }
            }
            return parameters;
        }

        public static byte[] WriteUserParameters(SortedDictionary<string, Parameter> parameters)
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(m))
                {
                    #region USER
                    // Parameters are written in the dictionary's key order. ReadUserParameters
                    // reads and ignores this version number.
                    bw.Write(0);//Version
                    bw.Write(parameters.Count);
                    foreach (var kV in parameters)
                    {
                        kV.Value.Write(bw);
                    }
                    return m.ToArray();
                    #endregion USER
                }
            }
        }

        /// <summary>
        /// Merge the content of source into target, override existing parameters
        /// </summary>
        public static void MergeUserParameters(SortedDictionary<string, Parameter> source, SortedDictionary<string, Parameter> target)
        {
            foreach (var parameter in source)
            {
                // Protected source entries are left out unless HN_UserConfiguration reports
                // special rights for the current user.
                if (!HN_UserConfiguration.GetInstance().HasSpecialRights() && parameter.Value.IsProtected == true)
                    continue;

                Parameter tParam;
                // A new name inserts the source object itself, so both dictionaries share that
                // instance. An existing name instead copies state into the target's object through
                // a Write/ReadFrom round-trip, which keeps the target's instance and appends to
                // its translations.
                if (target.TryGetValue(parameter.Key, out tParam) == false)
                    target.Add(parameter.Key, parameter.Value);
                else
                    tParam.ReadFrom(parameter.Value.Write());
            }
        }

        public bool IsValueEqual(Parameter other)
        {
            // Values of different types are never equal. Group parameters count as equal whatever
            // their stored flags.
            if (Type != other.Type)
                return false;
            if (Type == eParameterType.Group)
                return true;
            switch (Type)
            {
                case eParameterType.Boolean:
                    return (bool)Value == (bool)other.Value;

                case eParameterType.Integer:
                    return (int)Value == (int)other.Value;

                case eParameterType.String:
                case eParameterType.Text:
                    // This compares by string content and throws if this Value is null.
                    return Value.Equals(other.Value);

                case eParameterType.Real:
                    return (double)Value == (double)other.Value;

                case eParameterType.Image:
                    byte[] arrayThis = (byte[])Value;
                    byte[] arrayOther = (byte[])other.Value;
                    // Two null arrays are equal. Otherwise both must be non-null with identical
                    // bytes.
                    return ((arrayThis == null && arrayOther == null) || (arrayThis != null && arrayOther != null && arrayThis.SequenceEqual(arrayOther)));
                case eParameterType.Choice:
                    ChoiceValue cThis = Value as ChoiceValue;
                    ChoiceValue cOther = other.Value as ChoiceValue;
                    return (cThis == null && cOther == null) || (cThis != null && cOther != null && cThis.Equals(cOther));
            }
            // Only reached when Type holds a number outside the enum's named values.
            return false;
        }

        public override string ToString()
        {
            // For example, "() Integer - abc, 2 children" when there is no parent name.
            return string.Format("({0}) {1} - {2}, {3} children", ParentName, Type, Name, ChildrenParametersNames.Count);
        }
    }
}
