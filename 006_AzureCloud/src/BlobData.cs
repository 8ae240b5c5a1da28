/*
 * Describes one blob or local file: FilePath is a blob name or a local source path, and FileName
 * is its last segment. The remaining fields are filled by listing or used when uploading.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AzureCloud
{
    public class BlobData
    {
        public string FileName;
        public string FilePath;
        public long ContentLength;
        public Dictionary<string, string> Metadata = new Dictionary<string, string>();
        public Dictionary<string, string> Tags = new Dictionary<string, string>();
        public string ContentType = string.Empty;
        public DateTime LastModified = DateTime.MinValue;

        public BlobData(string name, string path)
        {
            FileName = name;
            FilePath = path;
        }

        /// <summary>
        /// Takes the last path segment as FileName, so "a/b.txt" gives "b.txt".
        /// </summary>
        public BlobData(string path)
        {
            FileName = Path.GetFileName(path);
            FilePath = path;
        }
    }
}
