/*
 * Describes a license request and converts it to and from a compact binary form. Write emits an
 * int32 version of 3, then the int32 RequestID, then the fields in a fixed order. Read consumes
 * the same sequence, so the two methods must change together. WebManager fills these objects and
 * sends them through XMLTools.SerializeResult rather than through Write.
 */
using System;
using System.IO;

using LicenseTools;

using LicenseWeb.Enums;

namespace LicenseWeb.Models
{
    public class WSRequest
    {
        public WSRequest() { }

        /// <summary>
        /// Parsing happens in the constructor, so any exception from Read, such as on a short
        /// buffer, escapes from new WSRequest(data).
        /// </summary>
        public WSRequest(byte[] data)
        {
            Read(data);
        }

        private void initVersion()
        {
        }

        public int RequestID { get; set; }

        /// <summary>
        /// Strings default to empty because BinaryWriter.Write(string) throws on null; with these
        /// defaults Write succeeds even when only some fields are set, as in UnlinkLicense.
        /// </summary>
        public string SerialKey { get; set; } = string.Empty;
        public string Firstname { get; set; } = string.Empty;
        public string Lastname { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string ComputerIds { get; set; } = string.Empty;
        public string ProductReference { get; set; } = string.Empty;
        public string Account { get; set; } = string.Empty;
        public bool DevelopmentDatabase { get; set; } = false;

        public string ExeVersion { get; set; } = string.Empty;
        public string DatabaseVersion { get; set; } = string.Empty;
        public int PatchNumber1 { get; set; }
        public int PatchNumber2 { get; set; }
        public string ExePlateform { get; set; } = string.Empty;

        /// <summary>
        /// Each string is written as a 7-bit-encoded length followed by its UTF-8 bytes, each bool
        /// as one byte and each int as four little-endian bytes; an empty string takes a single
        /// zero byte.
        /// </summary>
        public byte[] Write()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write(3); //Version of data stream
                    writer.Write(RequestID);

                    // -----------------------
                    // Data on request level
                    // -----------------------
                    writer.Write(SerialKey);
                    writer.Write(Firstname);
                    writer.Write(Lastname);
                    writer.Write(Email);
                    writer.Write(ComputerIds);
                    writer.Write(ProductReference);
                    writer.Write(Account);
                    writer.Write(DevelopmentDatabase);
                    writer.Write(ExeVersion);
                    writer.Write(DatabaseVersion);
                    writer.Write(PatchNumber1);
                    writer.Write(PatchNumber2);
                    writer.Write(ExePlateform);
                }
                // ToArray runs after the writer has been disposed, so all buffered data is
                // flushed; MemoryStream still allows ToArray once it is closed.
                return stream.ToArray();
            }
        }

        public void Read(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // The version is read only to step past it; the fields below are read
                    // unconditionally, in the same order Write uses.
                    int version = reader.ReadInt32();

                    RequestID = reader.ReadInt32();

                    // -----------------------
                    // Data on request level
                    // -----------------------
                    SerialKey = reader.ReadString();
                    Firstname = reader.ReadString();
                    Lastname = reader.ReadString();
                    Email = reader.ReadString();
                    ComputerIds = reader.ReadString();
                    ProductReference = reader.ReadString();
                    Account = reader.ReadString();
                    DevelopmentDatabase = reader.ReadBoolean();
                    ExeVersion = reader.ReadString();
                    DatabaseVersion = reader.ReadString();
                    PatchNumber1 = reader.ReadInt32();
                    PatchNumber2 = reader.ReadInt32();
                    ExePlateform = reader.ReadString();


                }
            }
        }
        
    }
}
