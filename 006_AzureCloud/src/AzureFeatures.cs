/*
 * Wraps one Azure Blob Storage container named "data" for uploading, downloading, listing and
 * deleting files, and builds hex unique IDs that encode a customer number and a timestamp. Each
 * transfer operation has two public entry points: one builds a client from the account connection
 * string and AzureMainKey, the other takes a container SAS URI. Both hand a BlobContainerClient to
 * a shared private worker, so behaviour is the same whichever way the caller is authorised.
 * GenerateSASUri produces the kind of URI that the FromSAS methods accept. Every public call
 * creates its own client, and the only shared state is AzureMainKey.
 */
using Azure.Core;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;

namespace AzureCloud
{
    public class AzureFeatures
    {
        #region Direct Link

        /// <summary>
        /// Returns an empty string when the ID fails ReadUniqueID. The index is appended only when
        /// it is zero or more, so the default of -1 leaves it out.
        /// </summary>
        public static string GetDirectLink(string id, int index = -1)
        {
            if (IsUniqueIDValid(id))
            {
                if (index >= 0)
                {
                    return string.Format("https://links.example/?i={0}&n={1}", id, index);
                }

                return string.Format("https://links.example/?i={0}", id);
            }

            return string.Empty;
        }

        #endregion

        #region Main Connection

        /// <summary>
        /// Read on every call to GetMainConnectionString and GenerateSASUri, so it must be set
        /// before any non-SAS operation runs.
        /// </summary>
        public static string AzureMainKey = string.Empty;

        public static string GetMainConnectionString()
        {
            return $"DefaultEndpointsProtocol=https;AccountName=YOUR_STORAGE_ACCOUNT;AccountKey={AzureMainKey};EndpointSuffix=core.windows.net";
        }

        /// <summary>
        /// Builds a container-level SAS ("c") with every container permission, valid from now until
        /// expiresOn. It is signed with the account key, so the account name in the credential must
        /// match the one in the connection string. The returned URI can be passed as the sas
        /// argument of the FromSAS methods.
        /// </summary>
        public static Uri GenerateSASUri(DateTimeOffset expiresOn)
        {
            BlobServiceClient serviceClient = new BlobServiceClient(GetMainConnectionString());
            BlobContainerClient container = serviceClient.GetBlobContainerClient("data");

            BlobSasBuilder builder = new BlobSasBuilder()
            {
                BlobContainerName = container.Name,
                StartsOn = DateTimeOffset.UtcNow,
                ExpiresOn = expiresOn,
                Resource = "c"
            };
            builder.SetPermissions(BlobContainerSasPermissions.All);

            StorageSharedKeyCredential credential = new StorageSharedKeyCredential("YOUR_STORAGE_ACCOUNT", AzureMainKey);
            var containerSasUri = new BlobUriBuilder(container.Uri)
            {
                Sas = builder.ToSasQueryParameters(credential)
            };

            return containerSasUri.ToUri();
        }

        #endregion

        #region Unique ID

        /// <summary>
        /// Gives 14 decimal digits, which form the low part of every unique ID and are split off
        /// again in ReadUniqueID.
        /// </summary>
        private readonly static string _dateFormat = "yyMMddHHmmssff";

        /// <summary>
        /// Computed from the largest possible customer ID at the current time, so it bounds the hex
        /// length of any ID that GetUniqueID can produce.
        /// </summary>
        public static int GetUniqueIDMaxLength()
        {
            return GetUniqueID(uint.MaxValue).Length;
        }

        public static string GetCustomerIDFormatted(uint customerId)
        {
            return customerId.ToString("D9");
        }

        /// <summary>
        /// Joins the 9-digit padded customer ID and the 14-digit timestamp into one decimal number,
        /// then writes it in hex. For example, customer 42 becomes "000000042" followed by the
        /// timestamp. After parsing, the leading zeros vanish, leaving a 16-digit number. IDs made
        /// in the same hundredth of a second for the same customer are identical.
        /// </summary>
        public static string GetUniqueID(uint customerId)
        {
            BigInteger bigInt = BigInteger.Parse(string.Format("{0}{1}",
                GetCustomerIDFormatted(customerId), DateTime.Now.ToString(_dateFormat)));
            string result = bigInt.ToString("X");

            // BigInteger's "X" format can emit a leading 0 so that the value reads as positive.
            // That digit is dropped here, and ReadUniqueID puts it back before parsing.
            if (!string.IsNullOrEmpty(result) && (result[0] == '0'))
            {
                return result.Substring(1);
            }

            return result;
        }

        public static bool IsUniqueIDValid(string id)
        {
            return ReadUniqueID(id, out _, out _);
        }

        /// <summary>
        /// Reverses GetUniqueID: hex to decimal, then the last 14 digits are the timestamp and any
        /// digits before them are the customer ID. The out values are reset first, so they hold
        /// MinValue and 0 whenever it returns false.
        /// </summary>
        public static bool ReadUniqueID(string hex, out DateTime date, out uint customerId)
        {
            date = DateTime.MinValue;
            customerId = 0;

            if (hex.Length > GetUniqueIDMaxLength())
            {
                return false;
            }

            // The prepended "0" keeps AllowHexSpecifier from reading a high first digit as a
            // negative two's-complement value.
            if (!BigInteger.TryParse("0" + hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out BigInteger bigInt))
            {
                return false;
            }

            string dateStr = bigInt.ToString();

            // When no digits precede the timestamp, customerId stays 0 and the whole string must
            // parse as a date on its own. Customer digits that overflow uint make the ID invalid.
            if (dateStr.Length > _dateFormat.Length)
            {
                if (!uint.TryParse(dateStr.Substring(0, dateStr.Length - _dateFormat.Length), out customerId))
                {
                    return false;
                }

                dateStr = dateStr.Substring(dateStr.Length - _dateFormat.Length);
            }

            if (!DateTime.TryParseExact(dateStr, _dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Uploading

        /// <summary>
        /// Builds each blob name from folderName and the item's FileName, and uploads the local
        /// file at FilePath. Content type, metadata and tags are set only when present, so empty
        /// values are not sent. An exception stops the loop, and files already uploaded remain.
        /// </summary>
        private static void uploadFilesToContainer(BlobContainerClient container, string folderName, List<BlobData> blobs)
        {
            foreach (BlobData blobData in blobs)
            {
                BlobClient blob = container.GetBlobClient(Path.Combine(folderName, blobData.FileName));
                Azure.Storage.Blobs.Models.BlobUploadOptions options = new Azure.Storage.Blobs.Models.BlobUploadOptions();

                if (!string.IsNullOrEmpty(blobData.ContentType))
                {
                    options.HttpHeaders = new Azure.Storage.Blobs.Models.BlobHttpHeaders();
                    options.HttpHeaders.ContentType = blobData.ContentType;
                }
                if (blobData.Metadata.Count > 0)
                {
                    options.Metadata = blobData.Metadata;
                }
                if (blobData.Tags.Count > 0)
                {
                    options.Tags = blobData.Tags;
                }

                blob.Upload(blobData.FilePath, options);
            }
        }

        public static void UploadFiles(string folderName, List<BlobData> blobs)
        {
            BlobServiceClient serviceClient = new BlobServiceClient(GetMainConnectionString());
            BlobContainerClient container = serviceClient.GetBlobContainerClient("data");
            uploadFilesToContainer(container, folderName, blobs);
        }

        public static void UploadFilesFromSAS(string sas, string folderName, List<BlobData> blobs)
        {
            BlobContainerClient container = new BlobContainerClient(new Uri(sas));
            uploadFilesToContainer(container, folderName, blobs);
        }

        #endregion

        #region Downloading

        /// <summary>
        /// FilePath is the blob name here, not a local path. With autoCreateIDFolder the blob's
        /// full name is rebuilt under destination. Without it only the file name is used, so blobs
        /// with the same name in different folders land on the same local file.
        /// </summary>
        private static void downloadFilesFromContainer(BlobContainerClient container, string destination,
            List<BlobData> blobs, bool autoCreateIDFolder)
        {
            foreach (BlobData blobData in blobs)
            {
                BlobClient blob = container.GetBlobClient(blobData.FilePath);
                string filePath = getPathInsideFolder(destination, autoCreateIDFolder ? blobData.FilePath : blobData.FileName);

                // Creates any missing parent directories so that DownloadTo can write the file.
                string dirPath = Path.GetDirectoryName(filePath);
                if (dirPath != null && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                blob.DownloadTo(filePath);
            }
        }

        /// <summary>
        /// Resolves relativePath against folder, using the current directory when folder is empty.
        /// It throws if the result falls outside that folder, which catches names containing ".."
        /// or rooted paths. The trailing separator on the prefix stops a sibling such as "data2"
        /// from passing as inside "data".
        /// </summary>
        private static string getPathInsideFolder(string folder, string relativePath)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));

            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(string.Format("The blob path '{0}' resolves outside the destination folder.", relativePath));
            }

            return fullPath;
        }

        public static void DownloadFiles(string destination, List<BlobData> blobs, bool autoCreateIDFolder)
        {
            BlobServiceClient serviceClient = new BlobServiceClient(GetMainConnectionString());
            BlobContainerClient container = serviceClient.GetBlobContainerClient("data");
            downloadFilesFromContainer(container, destination, blobs, autoCreateIDFolder);
        }

        public static void DownloadFilesFromSAS(string sas, string destination, List<BlobData> blobs,
            bool autoCreateIDFolder)
        {
            BlobContainerClient container = new BlobContainerClient(new Uri(sas));
            downloadFilesFromContainer(container, destination, blobs, autoCreateIDFolder);
        }

        #endregion

        #region Listing

        /// <summary>
        /// Lists the container flat, filtered by name prefix, where null lists every blob. Metadata
        /// and tags are requested explicitly, since the listing omits them otherwise. The
        /// BlobData(path) constructor derives FileName from the blob name.
        /// </summary>
        private static List<BlobData> listBlobs(BlobContainerClient container, string prefix = null)
        {
            List<BlobData> result = new List<BlobData>();

            foreach (Azure.Storage.Blobs.Models.BlobItem blobItem in container.GetBlobs(
                Azure.Storage.Blobs.Models.BlobTraits.Metadata | Azure.Storage.Blobs.Models.BlobTraits.Tags,
                Azure.Storage.Blobs.Models.BlobStates.None, prefix))
            {
                BlobData blobData = new BlobData(blobItem.Name);
                if (blobItem.Properties.LastModified != null)
                {
                    // DateTime drops the offset without converting, so the value keeps the
                    // service's clock and Kind is Unspecified.
                    blobData.LastModified = ((DateTimeOffset)blobItem.Properties.LastModified).DateTime;
                }
                if (blobItem.Properties.ContentLength != null)
                {
                    blobData.ContentLength = (long)blobItem.Properties.ContentLength;
                }
                blobData.ContentType = blobItem.Properties.ContentType;
                if (blobItem.Metadata != null)
                {
                    foreach (KeyValuePair<string, string> metadata in blobItem.Metadata)
                    {
                        blobData.Metadata.Add(metadata.Key, metadata.Value);
                    }
                }
                if (blobItem.Tags != null)
                {
                    foreach (KeyValuePair<string, string> tag in blobItem.Tags)
                    {
                        blobData.Tags.Add(tag.Key, tag.Value);
                    }
                }
                result.Add(blobData);
            }

            return result;
        }

        public static List<BlobData> ListBlobs(string prefix = null)
        {
            BlobServiceClient serviceClient = new BlobServiceClient(GetMainConnectionString());
            BlobContainerClient container = serviceClient.GetBlobContainerClient("data");
            return listBlobs(container, prefix);
        }

        public static List<BlobData> ListBlobsFromSAS(string sas, string prefix = null)
        {
            BlobContainerClient container = new BlobContainerClient(new Uri(sas));
            return listBlobs(container, prefix);
        }

        #endregion

        #region Deleting

        /// <summary>
        /// Removes each blob together with its snapshots. An exception, for example for a blob that
        /// no longer exists, stops the loop, and blobs already deleted stay deleted.
        /// </summary>
        private static void deleteBlobs(BlobContainerClient container, List<BlobData> blobs)
        {
            foreach (BlobData blobData in blobs)
            {
                container.GetBlobClient(blobData.FilePath).Delete(Azure.Storage.Blobs.Models.DeleteSnapshotsOption.IncludeSnapshots);
            }
        }

        public static void DeleteBlobs(List<BlobData> blobs)
        {
            BlobServiceClient serviceClient = new BlobServiceClient(GetMainConnectionString());
            BlobContainerClient container = serviceClient.GetBlobContainerClient("data");
            deleteBlobs(container, blobs);
        }

        public static void DeleteBlobsFromSAS(string sas, List<BlobData> blobs)
        {
            BlobContainerClient container = new BlobContainerClient(new Uri(sas));
            deleteBlobs(container, blobs);
        }

        #endregion
    }
}
