/*
 * Gathers identifiers of the local machine and checks a given id against them. These are a hex
 * hash of the motherboard serial, a hex hash of the drive serial, and the MAC of each interface
 * whose physical address is 12 hex digits. Serials come from WMI queries, which yield null when
 * unavailable or when the query throws. GetHexString hashes them into 12 uppercase hex characters,
 * the same form as a MAC. The list and enumerator forms both give motherboard, disk, then MACs.
 * Other helpers create unique temp files and the key data folder.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace LicenseTools
{
	public class Utils
	{
		public static List<string> GetMacAddresses()
		{
			NetworkInterface[] netInterfaces = NetworkInterface.GetAllNetworkInterfaces();

			// Addresses print as bare hex digits; interfaces without a hardware address give an
			// empty string and fail this anchored pattern.
			Regex macChecker = new Regex(@"^[a-fA-F0-9]{12}$");
			var macs = new List<string>();
			foreach (var nicInterface in netInterfaces)
			{
				var tmp = nicInterface.GetPhysicalAddress().ToString();
				if (macChecker.IsMatch(tmp))
				{
					macs.Add(tmp.ToUpperInvariant());
				}
			}

			return macs;
		}

		/// <summary>
		/// Lazy form of GetMacAddresses: filtering and uppercasing happen as the caller iterates.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<string> EnumerateMacAddresses()
		{
			NetworkInterface[] netInterfaces = NetworkInterface.GetAllNetworkInterfaces();

			Regex macChecker = new Regex(@"^[a-fA-F0-9]{12}$");
			foreach (var nicInterface in netInterfaces)
			{
				var tmp = nicInterface.GetPhysicalAddress().ToString();
				if (macChecker.IsMatch(tmp))
				{
					yield return tmp.ToUpperInvariant();
				}
			}
		}

		public static List<string> GetComputerIds()
		{
			var ids = GetMacAddresses();
			var motherBId = GetHexMotherboardID();
			var disk = GetHexHardDriveID();
			// Each insert at index 0 pushes earlier items back, so the disk id goes in first and
			// the motherboard id lands ahead of it. That matches the order EnumerateComputerIds
			// yields. Ids that could not be read are left out.
			if (disk != null)
				ids.Insert(0, disk);
			if (motherBId != null)
				ids.Insert(0, motherBId);
			return ids;
		}

		public static System.Collections.Generic.IEnumerable<string> EnumerateComputerIds()
		{
			var motherBoard = GetHexMotherboardID();
			if (motherBoard != null)
			{
				yield return motherBoard;
			}

			var disk = GetHexHardDriveID();
			if (disk != null)
			{
				yield return disk;
			}

			foreach (var mac in EnumerateMacAddresses())
			{
				yield return mac;
			}
		}

		public static bool HasComputerID(string computerId)
		{
			var ids = EnumerateComputerIds();
			// Only the argument needs uppercasing, since every generated id is already uppercase.
			// Contains stops at the first match, so later WMI and network queries are skipped when
			// the motherboard id matches.
			return ids.Contains(computerId.ToUpperInvariant());
		}

		public static bool HasComputerID(string computerId, string computerIdsList)
		{
			// Items are compared as stored, with no trimming or uppercasing, so the list must be
			// in ConcatStringList's form: uppercase ids joined by ',' with no spaces.
			var ids = computerIdsList.Split(new[] {','});
			return ids.Contains(computerId.ToUpperInvariant());
		}

		public static string ConcatStringList(List<string> str)
		{
			return string.Join(",", str).ToUpperInvariant();
		}

		public static string GetHexMotherboardID()
		{
			return GetHexString(GetMotherboardID(), 12);
		}

		public static string GetHexHardDriveID()
		{
			return GetHexString(GetHardDriveID(), 12);
		}

		public static string GetMotherboardID()
		{
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard"))
				using (ManagementObjectCollection moc = searcher.Get())
				{
					foreach (ManagementObject managementObject in moc)
					{
						// The first board with a non-null serial wins. An empty serial returns "",
						// which GetHexString then turns into null.
						var obj = managementObject["SerialNumber"];
						if (obj != null)
						{
							return obj.ToString();
						}
					}
				}
			}
			catch (Exception)
			{
				// Any WMI failure is reported as null, which GetComputerIds and
				// EnumerateComputerIds treat as no id.
				return null;
			}
			return null;
		}

		public static string GetHardDriveID()
		{
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
				using (ManagementObjectCollection res = searcher.Get())
				{
					foreach (ManagementObject managementObject in res)
					{
						var obj = managementObject["SerialNumber"];
						if (obj != null)
						{
							return obj.ToString();
						}
					}
				}
			}
			catch(Exception)
			{
				return null;
			}
			return null;
		}

		public static string GetHexString(string str, int maxLength)
		{
			if (str == null || str.Length == 0)
				return null;

			MD5 md5 = new MD5CryptoServiceProvider();
			ASCIIEncoding encode = new ASCIIEncoding();
			byte[] res = md5.ComputeHash(encode.GetBytes(str));
			string result = string.Empty;
			// MD5 gives 16 bytes of two hex digits each, so at most 32 characters. With maxLength
			// 12, only the first 6 bytes are used.
			for (int i = 0; i < res.Length && result.Length < maxLength; i++)
			{
				var b = res[i];
				var hr = b;
				// Splits the byte into high and low nibbles, writing each as 0-9 or A-F; for
				// example, 0x3C gives hl 3 and lr 12 and appends "3C".
				var lr = hr & 15;
				var hl = (hr >> 4) & 15;
				if (hl > 9)
					result += ((char)(hl - 10 + 'A')).ToString();
				else
					result += hl.ToString();
				if (lr > 9)
					result += ((char)(lr - 10 + 'A')).ToString();
				else
					result += lr.ToString();
			}

			// Bytes add two characters at a time, so an odd maxLength is trimmed: 5 builds 6
			// characters and keeps 5.
			return result.Substring(0, maxLength);
		}

		public static void PrintWMIProperties(string key, bool printEmptyValues)
		{
			// Only a plain word-character class name is accepted, since the key is pasted into the
			// query text.
			if (key == null || !Regex.IsMatch(key, @"^\w+$"))
				return;

			ManagementObjectSearcher mosProcessor = new ManagementObjectSearcher("select * from " + key);
			foreach (ManagementObject moProcessor in mosProcessor.Get())
			{
				foreach (PropertyData prop in moProcessor.Properties)
				{
					var val = prop.Value;
					if (printEmptyValues == false && val != null && val.ToString().Length <= 0) continue;
				}
			}
		}

		public static string GenerateTempFile(string extension)
		{
			string filePath = null;
			bool found = false;
			do
			{
				string tempPath = Path.GetTempPath();
				string fileName = Guid.NewGuid().ToString() + "." + extension;
				filePath = tempPath + fileName;
				if (File.Exists(filePath) == false)
				{
					try
					{
						// Creating and closing the empty file reserves the name, so the returned
						// path exists. If creation throws, the loop tries a new GUID name.
						File.Create(filePath).Dispose();
						found = true;
					}
					catch (Exception)
					{
					}
				}
			}
			while (found == false);
			return filePath;
		}

		public static string GetApplicationDataDirectory(bool local)
		{
			// local selects the per-user application data folder; otherwise the folder shared by
			// all users is used.
			var rootAuthFilePath = Environment.GetFolderPath(local ? Environment.SpecialFolder.LocalApplicationData : Environment.SpecialFolder.CommonApplicationData);
			var rootCompanyPath = Path.Combine(rootAuthFilePath, "VALRONIX");
			var rootAuthPath = Path.Combine(rootCompanyPath, "LicenseKeys");

			// Both levels are created when missing, so the returned folder exists.
			if (!Directory.Exists(rootCompanyPath))
			{
				Directory.CreateDirectory(rootCompanyPath);
			}

			if (!Directory.Exists(rootAuthPath))
			{
				Directory.CreateDirectory(rootAuthPath);
			}

			return rootAuthPath;
		}
	}
}
