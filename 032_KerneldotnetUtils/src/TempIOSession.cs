/*
 * Creates a working directory, either under the user's temp path or at a given path, and hands out
 * file paths inside it. Dispose deletes the whole tree, which suits a using block. Opening and
 * closing are written to Log.
 */
using System;
using System.IO;

namespace Kernel.dotnet.Utils
{
    /// <summary>
    /// Helper class to create a IO context. It works well with 'using' statement.
    /// </summary>
    public class TempIOSession : IDisposable
    {
        public string DirectoryPath { get; }

        /// <summary>
        /// The default directory name is the first 10 hex digits of a new GUID.
        /// </summary>
        public TempIOSession(bool deleteIfExists = true)
            : this(Guid.NewGuid().ToString().Replace("-",string.Empty).Substring(0, 10), deleteIfExists, true)
        {
            // Nothing to do.
        }

        public TempIOSession(string directoryName, bool deleteIfExists = true, bool inCurrentUsersTemp = true)
        {
            // When inCurrentUsersTemp is false, a relative directoryName resolves against the
            // process's current directory.
            DirectoryPath = inCurrentUsersTemp ?
                Path.Combine(Path.GetTempPath(), directoryName) :
                Path.GetFullPath(directoryName);

            if (Directory.Exists(DirectoryPath))
            {
                // An existing directory is wiped with everything in it, or IOException is thrown
                // when deleteIfExists is false.
                if (deleteIfExists) Directory.Delete(DirectoryPath, true);
                else throw new IOException("The directory " + DirectoryPath + " already exists and you chose not to delete it. What now?");
            }

            Directory.CreateDirectory(DirectoryPath);
            Log.Info("Opened temporary IO session: " + DirectoryPath);
        }

        public string GetRandomFilename(string extension = "tmp", int filenameLength = 11)
        {
            string random = Guid.NewGuid().ToString().Replace("-", string.Empty);
            // A GUID string without dashes has 32 characters, so the default length 11 yields 10
            // characters, then '.', then the lower-cased extension.
            string filename = random.Substring(0, Math.Min(random.Length, filenameLength) - 1) + "." + extension.ToLowerInvariant();
            return Path.Combine(DirectoryPath, filename);
        }

        public string GetPath(string filename)
        {
            // Neither creates nor checks the file. A rooted filename makes Path.Combine return it
            // unchanged, outside the session directory.
            return Path.Combine(DirectoryPath, filename);
        }

        public override string ToString()
        {
            return "Subdir in: " + (Path.GetFileName(DirectoryPath) ?? "-");
        }

        public void Dispose()
        {
            // A second Dispose skips deletion but still logs.
            if (Directory.Exists(DirectoryPath))
            {
                Directory.Delete(DirectoryPath, true);
            }

            Log.Info("Closed temporary IO session: " + DirectoryPath);
        }
    }
}
