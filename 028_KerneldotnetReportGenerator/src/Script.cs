/*
 * Describes a named script: its code text, its folder path, its type (image, text or barcode), and
 * its own binary format. Write and ReadFrom form a matched pair. The byte-array overloads wrap the
 * BinaryWriter and BinaryReader overloads in a MemoryStream. A name is only accepted when it
 * passes the static name pattern. GetPathWithoutScriptName splits Path on the last "/" separator.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator {
    public class Script
    {
        public enum eScriptType
        {
            Image = 0,
            Text = 1,
            Barcode = 2
        }

        public const string FILE_SEPARATOR = "/";
        public const string GLOBAL_SCRIPT_FOLDER_NAME = "Global";

        /// <summary>
        /// The name must start with one letter and be followed by at least two letters, digits or
        /// underscores, so it has at least three characters: "a_1" matches, "ab" and "1ab" do not.
        /// </summary>
        static Regex RegexName = new Regex("^[a-zA-Z]{1}[0-9a-zA-Z_]{2,}$", RegexOptions.IgnoreCase);

        /// <summary>
        /// New scripts start with this body until code is assigned.
        /// </summary>
        public string ScriptCode { get; set; } = "return 0;";
        public string Path { get; set; }
        public string Name { get; set; }
        public eScriptType Type { get; set; }

        public Script() { }
        public Script(byte[] data) {
            ReadFrom (data);
        }
        /// <summary>
        /// If the name fails validation, SetName leaves Name unset, but Path and Type are still
        /// stored.
        /// </summary>
        public Script(string name, string path, eScriptType type)
        {
            SetName(name);
            Path = path;
            Type = type;
        }

        /// <summary>
        /// Layout: a version number of 0, then three length-prefixed strings (code, name, path),
        /// then the type as a 32-bit integer; ReadFrom must read in exactly this order.
        /// </summary>
        public void Write(BinaryWriter bw)
        {
            bw.Write(0);//Write version
            bw.Write(ScriptCode);
            bw.Write(Name);
            bw.Write(Path);
            bw.Write((Int32)Type);
        }

        public byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter bw = new BinaryWriter(ms)) {
                    Write(bw);
                    return ms.ToArray();
                }
            }
        }

        public void ReadFrom(BinaryReader br)
        {
            // The version is read only to move past it; it does not change how the remaining
            // fields are read.
            br.ReadInt32();//Read version
            ScriptCode = br.ReadString();
            Name = br.ReadString();
            Path = br.ReadString();
            Type = (eScriptType)br.ReadInt32();
        }

        public void ReadFrom(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data)) {
                using (BinaryReader br = new BinaryReader(ms)) {
                    ReadFrom(br);
                }
            }
        }
        /// <summary>
        /// Returns false and keeps the previous Name when the name is invalid, so callers must
        /// check the result.
        /// </summary>
        public bool SetName(string name) {
            if (!IsValidScriptName(name)) {
                return false;
            }
            Name = name;
            return true;
        }

        /// <summary>
        /// Returns everything before the last separator, e.g. "Global/Sub/calc" gives "Global/Sub".
        /// A path with no separator, or an empty path, gives an empty string.
        /// </summary>
        public string GetPathWithoutScriptName()
        {
            if (string.IsNullOrEmpty(Path))
                return string.Empty;

            int sepInd = Path.LastIndexOf(Script.FILE_SEPARATOR[0]);
            if (sepInd != -1)
                return Path.Substring(0, sepInd);

            return string.Empty;
        }

        public static bool IsValidScriptName(string name)
        {
            Match m = RegexName.Match(name);
            return m.Success;
        }
    }
}
