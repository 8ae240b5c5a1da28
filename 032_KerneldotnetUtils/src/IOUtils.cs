/*
 * Groups file-system and stream helpers: stream copying through a per-thread 1 KB buffer,
 * directory ACL checks for the current Windows user, choosing unused numbered or untitled names,
 * and mapping extensions to image formats. It also clears and filters directories and turns
 * serializable objects into Base64 text and back. The Base64 methods share one BinaryFormatter
 * setup (simple assembly names plus VersionIndependentSerializationBinder), so ToBase64String
 * output is read back with that same setup. FromBase64StringSafe builds on
 * TryConvertFromStringIfBase64 and reports failures through Log.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.Utils
{
    public static class IOUtils
    {
        /// <summary>
        /// Length of Buffer and the number of bytes requested per Read in ReadWriteStream; the loop
        /// reads with this constant, so it must not exceed the array length.
        /// </summary>
        private const int BufferSize = 1024;

        // Workaround in order to avoid generating tons of unnecessary memory allocations:
        [ThreadStatic]
        private static byte[] _buffer;
        /// <summary>
        /// Inside a bracket holding three or more comma-separated parts, group 1 keeps the first
        /// two (in an assembly-qualified name, the type and the assembly), group 2 is the rest up
        /// to the first ']', and group 3 is that bracket.
        /// </summary>
        private static readonly Regex Remover1 = new Regex(@"(\[[^,]*?,\s*[^,]*?)(,[^\]]*?)(\])");
        /// <summary>
        /// Strips 'Version=' with its four dot-separated digit runs and trailing comma, anywhere in
        /// the string.
        /// </summary>
        private static readonly Regex Remover2 = new Regex(@"Version=\d*.\d*.\d*.\d*,");

        /// <summary>
        /// Helper to create short names of compex type names
        /// </summary>
        /// <param name="qualifiedTypeName"></param>
        /// <returns></returns>
        public static string GetSimplifiedTypeName(string qualifiedTypeName)
        {
            string nameWithoutVersion = Remover2.Replace(qualifiedTypeName, "");
            return Remover1.Replace(nameWithoutVersion, "$1$3");
        }

        /// <summary>
        /// Writes the all bytes of a given stream to another one
        /// </summary>
        /// <param name="readStream">The stream with the source bytes</param>
        /// <param name="writeStream">The stream to write the source bytes into</param>
        public static void ReadWriteStream(Stream readStream, Stream writeStream)
        {
            // Rewinds the source by default, which needs a seekable readStream.
            ReadWriteStream(readStream, writeStream, true);
        }

        private static byte[] Buffer
        {
            get
            {
                // A ThreadStatic field's initializer would run only on the first thread, so the
                // array is created lazily here. Each thread then reuses its own 1 KB array instead
                // of allocating one per copy.
                return _buffer ?? (_buffer = new byte[BufferSize]);
            }
        }

        /// <summary>
        /// Writes the all bytes of a given stream to another one
        /// </summary>
        /// <param name="readStream">The stream with the source bytes</param>
        /// <param name="writeStream">The stream to write the source bytes into</param>
        public static void ReadWriteStream(Stream readStream, Stream writeStream, bool seekReadStreamToBegin)
        {
            byte[] buffer = Buffer;
            // Without the seek, copying starts from the read stream's current position.
            if (seekReadStreamToBegin) readStream.Seek(0, SeekOrigin.Begin);
            // Copies until Read returns 0. writeStream is neither flushed, rewound nor disposed,
            // so the caller still owns both streams.
            for (var read = readStream.Read(buffer, 0, BufferSize); read > 0; read = readStream.Read(buffer, 0, BufferSize))
                writeStream.Write(buffer, 0, read);
        }

        /// <summary>
        /// Checks whether the process user has a given access right to a given directory
        /// </summary>
        public static bool DirectoryHasPermission(string DirectoryPath, FileSystemRights AccessRight)
        {
            // Null or empty paths count as no permission rather than throwing.
            if (string.IsNullOrEmpty(DirectoryPath)) return false;

            try
            {
                // Includes explicit and inherited rules. They are translated to SecurityIdentifier
                // so they compare with the SIDs of the current Windows identity and its groups.
                AuthorizationRuleCollection rules = Directory.GetAccessControl(DirectoryPath).GetAccessRules(true, true, typeof(SecurityIdentifier));
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                if (identity.Groups == null)
                    return false;

                // A rule counts when it names the user or one of the user's groups and covers
                // every requested bit. Asking for Read|Write passes a rule granting FullControl
                // but not one granting only Read. The result is true once any such rule is an
                // Allow rule.
                var result = rules.Cast<FileSystemAccessRule>()
                    .Where(rule => (identity.User == rule.IdentityReference || identity.Groups.Contains(rule.IdentityReference))
                        && (AccessRight & rule.FileSystemRights) == AccessRight)
                    .Any(rule => rule.AccessControlType == AccessControlType.Allow);
                return result;
            }
            catch
            {
                /* Try/Catch only needed for unusual edge cases */
            }

            // Reached when reading the ACL or the identity throws, for example for a missing
            // directory.
            return false;
        }

        /// <summary>
        /// Builds a numbered variant of name that avoids the '_N' suffixes already used by similar
        /// existing names. Extensions are ignored while comparing and put back on the result.
        /// </summary>
        public static string GetNewName(IEnumerable<string> existingNames, string name)
        {
            List<string> names = existingNames.ToList();
            
            // discard extensions
            for (int i = 0; i < names.Count; i++)
            {
                if (Path.HasExtension(names[i]))
                    names[i] = Path.GetFileNameWithoutExtension(names[i]);
            }

            string extension = null;
            if (Path.HasExtension(name))
            {
                extension = Path.GetExtension(name);
                name = Path.GetFileNameWithoutExtension(name);
            }

            // discard name suffix
            int suffixinsuffix;
            // A trailing '_<integer>' is dropped, so 'Report_3.txt' is numbered from 'Report'.
            // When nothing similar exists, the result is that stripped name, 'Report.txt'.
            if (name.LastIndexOf('_') != -1 && Int32.TryParse(name.Substring(name.LastIndexOf('_') + 1), out suffixinsuffix))
            {
                name = name.Remove(name.LastIndexOf('_'));
            }
            
            // look for entities with the same name beginning
            names = names.FindAll(s => s.Contains(Path.GetFileNameWithoutExtension(name) ?? string.Empty));

            // no similar entities found, returning
            if (names.Count == 0) return name + extension;

            // discard names that have no suffix
            names = names.FindAll(s => s.Contains("_"));
            // Keeps only names containing '_' and replaces each with the text after its last '_'.
            // Matching above is by substring, so 'MyReport_5' also counts toward 'Report'.
            names.ToList().ForEach(s => names[names.IndexOf(s)] = s.Substring(s.LastIndexOf('_') + 1));

            // convert string list to number list and sort it
            List<int> suffixes = names.ConvertAll(
                s =>
                {
                    int result;
                    // Suffixes that fail to parse stay 0 and are removed together with real zeros
                    // below.
                    Int32.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
                    return result;
                });

            // remove all entities suffixed with '00' or with a non-numeric suffix
            suffixes.RemoveAll(i => i == 0);

            int newSuffix = 0;
            // add new suffix
            if (suffixes.Count > 0)
            {
                suffixes.Sort();
                // After sorting, suffixes[0] is the minimum. Gaps are filled only when 1 is taken;
                // otherwise newSuffix stays 0 and the result ends in '_01'.
                if (Math.Min(suffixes[0], suffixes[suffixes.Count - 1]) == 1)
                {
                    // Finds the first suffix whose cyclic successor is not one higher. [1, 2, 4]
                    // gives 2, so '_03'; [1, 2, 3] wraps from 3 back to 1 and gives 3, so '_04'.
                    newSuffix = suffixes.Find(i => i + 1 != suffixes[(suffixes.IndexOf(i) + 1) % suffixes.Count]);
                }
            }

            var bld = new StringBuilder();
            bld.Append(Path.GetFileNameWithoutExtension(name));
            // '00' pads to at least two digits: 1 becomes '_01', 100 stays '_100'. Example:
            // existing 'Report.txt' and name 'Report.txt' leave no suffixes, giving
            // 'Report_01.txt'.
            bld.Append(String.Format("_{0:00}", newSuffix + 1));
            if (!string.IsNullOrEmpty(extension)) bld.Append("" + extension);

            return bld.ToString();
        }

        public static byte[] ConvertStreamToByteArray(Stream input)
        {
            // Reads from the stream's current position to its end, without seeking first and
            // without disposing input, unlike ReadWriteStream, which rewinds by default.
            var buffer = new byte[16 * 1024];
            using (var ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0) ms.Write(buffer, 0, read);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Returns a System.Drawing.Imaging.ImageFormat corresponding to the fileName or null if none could be found.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <returns>ImageFormat</returns>
        public static ImageFormat GetImageFormat(string fileName)
        {
            string extension = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(extension)) return null;

            // Lower-casing makes the match case-insensitive, so 'Photo.JPEG' maps to Jpeg.
            // Unlisted extensions return null, the same as a missing one.
            switch (extension.ToLowerInvariant())
            {
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                case ".ico":
                    return ImageFormat.Icon;
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".png":
                    return ImageFormat.Png;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                case ".wmf":
                    return ImageFormat.Wmf;
                default:
                    return null;
            }
        }

        public static void ClearDirectory(string path, bool recursive = true)
        {
            var dir = new DirectoryInfo(path);
            // Only files directly in path are deleted here. Subdirectories are removed whole
            // below, and with recursive false they and their contents stay. A missing path makes
            // GetFiles throw.
            foreach (FileInfo file in dir.GetFiles()) file.Delete();
            if (recursive)
            {
                foreach (DirectoryInfo subDirectory in dir.GetDirectories()) subDirectory.Delete(true);
            }
        }

        public static IEnumerable<string> EnumerateFilesWithSpecificExtension(string directoryPath, params string[] allowedExtensionsInLowerCase)
        {
            return EnumerateFilesWithSpecificExtension(directoryPath, SearchOption.TopDirectoryOnly, allowedExtensionsInLowerCase);
        }

        public static IEnumerable<string> EnumerateFilesWithSpecificExtension(string directoryPath, SearchOption option, params string[] allowedExtensionsInLowerCase)
        {
            // Only an explicit null lists every file. A call with no extensions passes an empty
            // params array, which matches nothing.
            if (allowedExtensionsInLowerCase == null)
                return Directory.EnumerateFiles(directoryPath, "*", option);

            return Directory.EnumerateFiles(directoryPath, "*", option).Where(
                f =>
                    {
                        string ex = Path.GetExtension(f);
                        if (string.IsNullOrEmpty(ex))
                            return false;

                        
                        ex = ex.ToLowerInvariant();

                        // Path.GetExtension includes the dot, so entries must look like '.txt'.
                        // Only the file's side is lower-cased, which is why the arguments must
                        // already be lower case.
                        return allowedExtensionsInLowerCase.Contains(ex);
                    });
        }


        public static string ToBase64String<T>(T obj)
        {
            using (var memoryStream = new MemoryStream())
            {
                // FormatterAssemblyStyle.Simple writes assembly names without version details.
                // FromBase64String and FromBase64StringSafe use the same settings so the data
                // round-trips. obj's type must be serializable, or Serialize throws.
                var binaryFormatter = new BinaryFormatter
                {
                    AssemblyFormat = FormatterAssemblyStyle.Simple,
                    Binder = new VersionIndependentSerializationBinder()
                };
                binaryFormatter.Serialize(memoryStream, obj);
                memoryStream.Flush();
                // ToArray returns the whole contents regardless of the stream position.
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        public static T FromBase64String<T>(string s)
        {
            // Invalid Base64 throws FormatException here; a payload of another type throws
            // InvalidCastException at the cast below.
            var converted = Convert.FromBase64String(s);
            var binaryFormatter = new BinaryFormatter
            {
                AssemblyFormat = FormatterAssemblyStyle.Simple,
                Binder = new VersionIndependentSerializationBinder()
            };
            using (var memoryStream = new MemoryStream(converted))
            {
                memoryStream.Seek(0L, SeekOrigin.Begin);
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }

        /// <summary>
        ///  Returns true if the submitted string can be converted from Base64. If converted, the resulting data is returned as out parameter.
        /// </summary>
        /// <param name="s">Data that should be tested simulatenosly for being a Base64 encoded data and converting it.</param>
        /// <param name="data">Successfully converted data will be passed here. The value is undefined if the test fails.</param>
        /// <returns>True if the string could be converted from Base64.</returns>
        public static bool TryConvertFromStringIfBase64(string s, out byte[] data)
        {
            data = null;
            try
            {
                // A null s throws ArgumentNullException, which is not caught. An empty string
                // decodes to an empty array and counts as Base64.
                data = Convert.FromBase64String(s);
            }
            catch (FormatException)
            {
                // Not Base64 string.
            }

            return data != null;
        }

        public static bool FromBase64StringSafe<T>(string s, out T obj)
        {
            obj = default(T);
            byte[] serializedData;
            // Input that is not Base64 returns false without logging, and obj stays default.
            if (!TryConvertFromStringIfBase64(s, out serializedData))
                return false;

            var binaryFormatter = new BinaryFormatter
            {
                AssemblyFormat = FormatterAssemblyStyle.Simple,
                Binder = new VersionIndependentSerializationBinder()
            };
            MemoryStream memoryStream = null;
            try
            {
                memoryStream = new MemoryStream(serializedData);
                memoryStream.Seek(0L, SeekOrigin.Begin);
                obj = (T)binaryFormatter.Deserialize(memoryStream);
            }
            catch (Exception e)
            {
                // Deserialization and cast failures are logged with the full input string and
                // swallowed, leaving obj at default.
                Log.Error("Failed to deserialize a Base64 string [{0}] to an object of type '{1}'.", s, typeof(T).FullName);
                Log.Error(e);
            }
            finally
            {
                if (memoryStream != null) memoryStream.Dispose();
            }

            // The result reports whether obj ended up non-null, so a payload that deserializes to
            // null also yields false.
            return obj != null;
        }

        public static bool IsBase64String(string s)
        {
            s = s.Trim();
            // Checks only the shape, without decoding. After trimming, the length must be a
            // multiple of 4 and the text must be Base64 alphabet characters followed by up to
            // three '='. 'QUJD' passes, and so does an empty string.
            return (s.Length % 4 == 0) && Regex.IsMatch(s, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);
        }

        public static string GetUniqueTitle(IEnumerable<string> reservedNames, string defaultName = "Unnamed")
        {
            // defaultName is spliced into the pattern unescaped, so regex characters in it act as
            // syntax. The pattern is anchored only at the end, so any name ending in defaultName
            // plus digits is collected.
            var untitledPattern = new Regex(defaultName + "[0-9]*?$");
            var untitledNames = reservedNames
                .Where(name => untitledPattern.IsMatch(name))
                .ToArray();
            if (untitledNames.Length == 0)
            {
                // When no reserved name ends in the default title, the title is used bare, without
                // a number.
                return defaultName;
            }

            int currentTitleCounter = 0;
            Regex counterRegex;
            do
            {
                currentTitleCounter++;
                // '\*?' lets a trailing '*' count as the same title. With 'Unnamed', 'Unnamed1'
                // and 'Unnamed3' reserved, 1 is taken and 2 is free, so 'Unnamed2' is returned.
                counterRegex = new Regex($"{defaultName}{currentTitleCounter}\\*?$");
            } while (untitledNames.Any(name => counterRegex.IsMatch(name)));

            return $"{defaultName}{currentTitleCounter}";
        }
    }
}
