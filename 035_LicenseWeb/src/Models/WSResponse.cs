/*
 * Carries a license server reply and converts it to and from a versioned binary form. Write always
 * emits version 3 and then every field, storing the module ids as an int32 count followed by that
 * many int32 values. Read takes the version first and reads the later groups only when the version
 * is high enough. A shorter stream from an older version therefore still parses and leaves the
 * newer properties at their current values.
 */
using System;
using System.Collections.Generic;
using System.IO;

using LicenseTools;
using LicenseWeb.Enums;

namespace LicenseWeb.Models
{
    public class WSResponse
    {
        public WSResponse() { }

        public WSResponse(byte[] data)
        {
            Read(data);
        }

        public uint Result { get; set; }
        public string SerialKey { get; set; } = string.Empty;
        public string ExpirationDate { get; set; } = string.Empty;
        public string OfflineDateLimit { get; set; } = string.Empty;
        public bool AutomaticallyRenewed { get; set; }
        public bool IsSpecial { get; set; }
        public uint AvailableSeats { get; set; }
        public uint TrialDays { get; set; }
        /// <summary>
        /// Starts non-null because Write reads Count directly, and Read clears and refills this
        /// same list.
        /// </summary>
        public List<int> ModulesActivated { get; set; } = new List<int>();
        public string SecurityToken { get; set; } = string.Empty;

        //version 2
        public bool EnableDeveloperFeatures { get; set; }

        //version 3
        public string AzureSASToken { get; set; } = string.Empty;
        public long AzureMaxFileSize { get; set; }
        public long AzureMaxStorage { get; set; }
        public uint IdCustomer { get; set; }
        public string SapID { get; set; } = string.Empty;

        public byte[] Write()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Read checks the version written here before it reads the developer flag and
                    // the storage fields further down.
                    writer.Write(3); //Version of data stream

                    writer.Write(Result);
                    writer.Write(SerialKey);
                    writer.Write(ExpirationDate);
                    writer.Write(OfflineDateLimit);
                    writer.Write(AutomaticallyRenewed);
                    writer.Write(IsSpecial);
                    writer.Write(AvailableSeats);
                    writer.Write(TrialDays);
                    writer.Write(SecurityToken);
                    // The count comes before the ids so that Read knows how many int32 values to
                    // take; for ids {4, 7} this writes 2, 4, 7.
                    writer.Write(ModulesActivated.Count);
                    foreach (var id in ModulesActivated)
                    {
                        writer.Write(id);
                    }
                    writer.Write(EnableDeveloperFeatures);
                    
                    //version 3
                    writer.Write(AzureSASToken);
                    writer.Write(AzureMaxFileSize);
                    writer.Write(AzureMaxStorage);
                    writer.Write(IdCustomer);
                    writer.Write(SapID);
                }
                return stream.ToArray();
            }
        }

        public void Read(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    int version = reader.ReadInt32(); //Version of data stream
                    Result = reader.ReadUInt32();
                    SerialKey = reader.ReadString();
                    ExpirationDate = reader.ReadString();
                    OfflineDateLimit = reader.ReadString();
                    AutomaticallyRenewed = reader.ReadBoolean();
                    IsSpecial = reader.ReadBoolean();
                    AvailableSeats = reader.ReadUInt32();
                    TrialDays = reader.ReadUInt32();
                    SecurityToken = reader.ReadString();

                    int count = reader.ReadInt32();
                    // Clearing first means a reused object does not keep its old ids; a zero or
                    // negative count adds none.
                    ModulesActivated.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        ModulesActivated.Add(reader.ReadInt32());
                    }
                    // A version 1 stream ends after the module ids, so EnableDeveloperFeatures
                    // keeps its prior value.
                    if(version >= 2)
                    {
                        EnableDeveloperFeatures = reader.ReadBoolean();
                    }
                    if (version >= 3)
                    {
                        AzureSASToken = reader.ReadString();
                        // At exactly version 3 the next string is read and discarded, and the two
                        // size fields keep their values; only versions above 3 read those fields
                        // as int64 values.
                        if(version == 3)
                        {
                            reader.ReadString();
                        }
                        else
                        {
                            AzureMaxFileSize = reader.ReadInt64();
                            AzureMaxStorage = reader.ReadInt64();
                        }
                        IdCustomer = reader.ReadUInt32();
                        SapID = reader.ReadString();
                    }
                }
            }
        }
    }
}
