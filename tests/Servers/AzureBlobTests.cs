/*
 * Runs AzureFeatures' upload, list, download and delete calls against a blob service on loopback,
 * reached through a container SAS URL that ContainerSas signs with a shared key. Each test gets
 * its own temp folder, created in the constructor and removed with its contents in Dispose.
 * Besides the round trip, one test checks that a download refuses a blob name that leads out of
 * the target folder, and one that listing fails when nothing answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using AzureCloud;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// The QR-code files of a job item (006_AzureCloud) go to the "data" container through the
    /// container SAS that the program is handed; here it points at Azurite on loopback.
    /// </summary>
    public class AzureBlobTests : IDisposable
    {
        // The account that .ci/hosts/azurite.sh gives Azurite.
        private const string Account = "servers";
        /// <summary>
        /// Signs the SAS locally for the account above, so building the URL needs no server.
        /// </summary>
        private const string Key = "c2VydmVycy1sb29wYmFjay1henVyaXRlLWtleS0wMDAx";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "blobs-" + Guid.NewGuid().ToString("N"));

        public AzureBlobTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static string ContainerSas(string endpoint = "http://127.0.0.1:10000")
        {
            var credential = new StorageSharedKeyCredential(Account, Key);
            BlobContainerClient container = new BlobServiceClient(new Uri(endpoint + "/" + Account), credential).GetBlobContainerClient("data");
            // The container is only created on the normal port; the failure test passes a closed
            // port and needs just the signed URL.
            if (endpoint.EndsWith(":10000"))
            {
                container.CreateIfNotExists();
            }
            // Container-level SAS (resource "c") with all permissions, valid for one hour from
            // now.
            var builder = new BlobSasBuilder { BlobContainerName = "data", Resource = "c", ExpiresOn = DateTimeOffset.UtcNow.AddHours(1) };
            builder.SetPermissions(BlobContainerSasPermissions.All);
            return new BlobUriBuilder(container.Uri) { Sas = builder.ToSasQueryParameters(credential) }.ToUri().ToString();
        }

        [Fact]
        public void FilesAreUploadedListedDownloadedAndDeleted()
        {
            string sas = ContainerSas();
            // This ID prefixes the blob names, as the listed path id/plan.txt shows.
            string id = AzureFeatures.GetUniqueID(42);
            string local = Path.Combine(_dir, "plan.txt");
            File.WriteAllText(local, "glass 1200 x 800");
            var upload = new BlobData("plan.txt", local) { ContentType = "text/plain" };
            upload.Metadata.Add("job", "4711");

            AzureFeatures.UploadFilesFromSAS(sas, id, new List<BlobData> { upload });
            List<BlobData> listed = AzureFeatures.ListBlobsFromSAS(sas, id);

            BlobData blob = Assert.Single(listed);
            Assert.Equal(id + "/plan.txt", blob.FilePath);
            Assert.Equal("plan.txt", blob.FileName);
            // 16 is the byte length of "glass 1200 x 800".
            Assert.Equal(16, blob.ContentLength);
            Assert.Equal("text/plain", blob.ContentType);
            Assert.Equal("4711", blob.Metadata["job"]);

            string target = Path.Combine(_dir, "down");
            // Downloads keep the blob path below the target, so the copy lands in
            // down/id/plan.txt.
            AzureFeatures.DownloadFilesFromSAS(sas, target, listed, true);
            Assert.Equal("glass 1200 x 800", File.ReadAllText(Path.Combine(target, id, "plan.txt")));

            AzureFeatures.DeleteBlobsFromSAS(sas, listed);
            Assert.Empty(AzureFeatures.ListBlobsFromSAS(sas, id));
        }

        [Fact]
        public void BlobNamesThatLeaveTheTargetFolderAreRefused()
        {
            var blobs = new List<BlobData> { new BlobData("../outside.txt") };

            // The refusal has to come before any file is written beside the target folder.
            Assert.Throws<IOException>(() => AzureFeatures.DownloadFilesFromSAS(ContainerSas(), Path.Combine(_dir, "down"), blobs, true));
            Assert.False(File.Exists(Path.Combine(_dir, "outside.txt")));
        }

        [Fact]
        public void StorageDownFailsTheListing()
        {
            string sas = ContainerSas("http://127.0.0.1:1");

            // ToList makes any deferred part of the listing run inside the lambda, so its failure
            // is recorded here.
            Exception error = Record.Exception(() => AzureFeatures.ListBlobsFromSAS(sas, "x").ToList());

            Assert.IsType<AggregateException>(error);
        }
    }
}
