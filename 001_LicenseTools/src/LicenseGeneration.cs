/*
 * Builds and checks license keys written as dash-separated groups, where most groups are numbers
 * in the base-31 alphabet and the rest are check characters. Offline keys are bound to a computer
 * id and carry an expiration date, a module bit set and a product number; online keys carry random
 * blocks with check characters. Both kinds start with five sample characters whose positions in
 * their alphabets feed the later check characters. The fifth character is a vowel or an even
 * digit, and IsSerialKeyValid uses it to choose the layout to parse. Both generators draw from
 * RandomSeed, so it must be assigned before either is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LicenseTools
{
    public class LicenseGeneration
    {
        /// <summary>
        /// Do not use that random seed but instead set your own random seed
        /// </summary>
        public static Random RandomSeed;

        /// <summary>
        /// Alphabet sizes are 10, 21, 3, 5 and 5. The vowel set and the even-digit set share no
        /// character, which lets the fifth key character mark the key type.
        /// </summary>
        private static readonly string _keyNumbers = "0123456789";
        private static readonly string _keyLetters = "ACEFGHJKLMNPQRTUVWXYZ";
        private static readonly string _keyVowels = "AEU";
        private static readonly string _keyEvenNumbers = "02468";
        private static readonly string _keyOddNumbers = "13579";

        /// <summary>
        /// Number of modules possible
        /// </summary>
		public static readonly int NbMaxModules = 45;

        /// <summary>
        /// Base 31 alphabet used to encode the key parts
        /// </summary>
        private static readonly string _base31 = "AC0E1FG2L3KMN4J5R67UV89HPQTWXYZ";
        /// <summary>
        /// Data extracted from the encryption
        /// </summary>
        public class ExtractedData
        {
            /// <summary>
            /// True if it is online design or false for offline version
            /// </summary>
            public bool IsOnline;
            /// <summary>
            /// Expiration date of the license
            /// </summary>
            public DateTime ExpirationDate;
            /// <summary>
            /// List of activated modules
            /// </summary>
            public List<int> ModulesActivated;
            /// <summary>
            /// Product Identifier extracted from the key
            /// </summary>
            public int ProductID;
        }

        /// <summary>
        /// Generate a serial key from the expiration date and computer id (local mode)
        /// </summary>
        /// <param name="expirationDate">Expiration date of the license</param>
        /// <param name="computerId">Computer id of the license</param>
        /// <param name="productID">ProductID that will be recorded in the key</param>
        /// <param name="modulesActivated">List or modules to activate with this serial key</param>
        /// <returns>Serial Key for verification</returns>
        public static string GenerateOfflineSerialKey(DateTime expirationDate, string computerId, int productID, List<int> modulesActivated = null)
        {
            // Offline layout is built as five groups of five characters, except part4, which holds
            // ten and is split by a dash later, so the validator sees 30 characters once dashes
            // are removed.
            string part1 = "";
            string part2 = "";
            string part3 = "";
            string part4 = "";
            string part5 = "";
            // Each sample index is used twice: its character goes into part1, and the index
            // offsets the date fields and check characters. The validator reads the indices back
            // from characters 0 to 3.
            int sampleLetterPos = RandomSeed.Next(0, _keyLetters.Length);
            int sampleVowelPos = RandomSeed.Next(0, _keyVowels.Length);
            int sampleNumberPos = RandomSeed.Next(0, _keyNumbers.Length);
            int sampleOddNumberPos = RandomSeed.Next(0, _keyOddNumbers.Length);
            // In the offline branch the validator only looks at this even digit to pick the
            // layout.
            int sampleEvenNumberPos = RandomSeed.Next(0, _keyEvenNumbers.Length);
            // Worked example for 25/12/2030 with letter 10, vowel 1 and number 3: day = (25+10)%31
            // = 4, month = (12+1)%12 = 1, year = (30+3)%255 = 33.
            int day = (int.Parse(expirationDate.ToString("dd")) + sampleLetterPos) % 31;
            int month = (int.Parse(expirationDate.ToString("MM")) + sampleVowelPos) % 12;
            // Two-digit year plus at most 9 gives 0 to 108, which fits the 8 bits the year gets
            // below.
            int year = (int.Parse(expirationDate.ToString("yy")) + sampleNumberPos) % 255;

            // computerId must hold at least 12 hex characters. Substring or Convert.ToInt32 throws
            // on a shorter or non-hex id.
            int cpu1 = Convert.ToInt32(computerId.Substring(0, 2), 16);
            int cpu2 = Convert.ToInt32(computerId.Substring(2, 2), 16);
            int ram1 = Convert.ToInt32(computerId.Substring(4, 2), 16);
            int edd1 = Convert.ToInt32(computerId.Substring(6, 2), 16);
            int bios1 = Convert.ToInt32(computerId.Substring(8, 2), 16);
            int board1 = Convert.ToInt32(computerId.Substring(10, 2), 16);
            // Sum of six bytes is at most 1530, so after %961 and Max(31, …) the value lies in
            // 31..960. That is always exactly two base-31 digits, because 31 encodes as "10" and
            // 960 as 30·31+30. Example: bytes 16, 32, 48, 64, 80 and 96 sum to 336, which gives
            // digits 10 and 26.
            int checkSum = Math.Max(31, (cpu1 + cpu2 + ram1 + edd1 + bios1 + board1) % 961);

            // rand1 in 8..127 fills bits 17 and up. This keeps encryptedDate between 1,048,576 and
            // 16,777,215, inside 31^4 to 31^5, so part2 is always five digits.
            int rand1 = RandomSeed.Next(8, 128);
            // Bit layout: day in bits 0-4, month in bits 5-8, year in bits 9-16, random filler
            // above.
            int encryptedDate = day | (month << 5) | (year << 9) | (rand1 << 17);
            part1 += _keyLetters[sampleLetterPos];
            part1 += _keyVowels[sampleVowelPos];
            part1 += _keyNumbers[sampleNumberPos];
            part1 += _keyOddNumbers[sampleOddNumberPos];
            part1 += _keyEvenNumbers[sampleEvenNumberPos];
            part2 += IntExtension.ToBaseString(encryptedDate, _base31);
            part3 += IntExtension.ToBaseString(checkSum, _base31);
            // These three check characters follow the two checksum digits. The validator
            // recomputes them at positions 12 to 14.
            part3 += _keyNumbers[Math.Max(0, sampleNumberPos - sampleVowelPos)];
            part3 += _keyLetters[(sampleOddNumberPos + sampleVowelPos) % _keyLetters.Length];
            part3 += _base31[(sampleLetterPos + sampleVowelPos + sampleNumberPos + (sampleOddNumberPos * sampleNumberPos)) % _base31.Length];

            // Filler value 1..15 at bit 45 keeps modules between 2^45 and 2^49. Since 31^9 < 2^45
            // and 2^49 < 31^10, part4 is always ten digits.
            int randomModule = RandomSeed.Next(1, 16);
            ulong modules = (ulong)randomModule << NbMaxModules;
            // Module numbers are bit positions; only 0..44 are read back. A number of 45 or more
            // lands on the filler bits and is not reported. Duplicates have no effect because of
            // the OR.
            if (modulesActivated != null && modulesActivated.Count > 0)
                foreach (int module in modulesActivated)
                    modules = modules | (((ulong)1) << module);

            part4 += IntExtension.ToBaseString(modules, _base31);
            // Splits the ten module digits into two five-character groups.
            part4 = part4.Insert(5, "-");

            // Filler at bit 20 keeps product between 2^20 and 2^24, so it is five digits, provided
            // productID fits in 20 bits. The validator keeps only those low 20 bits.
            int randomProduct = RandomSeed.Next(1, 16);
            ulong product = (ulong)productID;
            product = product | (((ulong)randomProduct) << 20);
            part5 = IntExtension.ToBaseString(product, _base31);

            return part1 + "-" + part2 + "-" + part3 + "-" + part4 + "-" + part5;
        }

        /// <summary>
        /// Generate a random serial key (Online mode)
        /// </summary>
        /// <returns>Serial Key for verification</returns>
        public static string GenerateOnlineSerialKey()
        {
            // Online keys carry no date, machine or module data. part2 and part5 are check
            // characters derived from part1 and from the random blocks part3 and part4.
            string part1 = "";
            string part2 = "";
            string part3 = "";
            string part4 = "";
            string part5 = "";
            string part6 = "";
            int sampleLetterPos = RandomSeed.Next(0, _keyLetters.Length);
            int sampleVowelPos = RandomSeed.Next(0, _keyVowels.Length);
            int sampleNumberPos = RandomSeed.Next(0, _keyNumbers.Length);
            int sampleOddNumberPos = RandomSeed.Next(0, _keyOddNumbers.Length);
            // Fifth character is drawn from the vowels, which marks the key as online for the
            // validator.
            int sampleEvenVowelPos = RandomSeed.Next(0, _keyVowels.Length);

            // Bounds lie between 31^4 = 923,521 and 31^5 = 28,629,151, so each random block
            // encodes to exactly five digits. The fixed indexing into part3 and part4 below relies
            // on that.
            int rand1 = RandomSeed.Next(950000, 28000000);
            int rand2 = RandomSeed.Next(950000, 28000000);
            int rand3 = RandomSeed.Next(950000, 28000000);

            part1 += _keyLetters[sampleLetterPos];
            part1 += _keyVowels[sampleVowelPos];
            part1 += _keyNumbers[sampleNumberPos];
            part1 += _keyOddNumbers[sampleOddNumberPos];
            part1 += _keyVowels[sampleEvenVowelPos];

            // Each index stays in range. For example, vowel+letter-number is at most 2+20 = 22,
            // which is below 31.
            part2 += _keyLetters[Math.Max(0, sampleLetterPos - sampleOddNumberPos)];
            part2 += _keyNumbers[(sampleVowelPos + 2) % _keyNumbers.Length];
            part2 += _keyNumbers[Math.Max(0, sampleNumberPos - sampleVowelPos)];
            part2 += _keyLetters[(sampleOddNumberPos + sampleVowelPos) % _keyLetters.Length];
            part2 += _base31[Math.Max(0, (sampleVowelPos + sampleLetterPos - sampleNumberPos))];

            part3 += IntExtension.ToBaseString(rand1, _base31);
            part4 += IntExtension.ToBaseString(rand2, _base31);
            part6 += IntExtension.ToBaseString(rand3, _base31);

            // Digit values of the random blocks feed the part5 check characters.
            int a1 = _base31.IndexOf(part3[0]);
            int a2 = _base31.IndexOf(part3[1]);
            int a3 = _base31.IndexOf(part3[2]);
            int a4 = _base31.IndexOf(part3[3]);
            int a5 = _base31.IndexOf(part3[4]);

            int b1 = _base31.IndexOf(part4[0]);
            int b2 = _base31.IndexOf(part4[1]);
            int b3 = _base31.IndexOf(part4[2]);
            int b4 = _base31.IndexOf(part4[3]);
            int b5 = _base31.IndexOf(part4[4]);


            int c1 = _base31.IndexOf(part6[0]);
            int c2 = _base31.IndexOf(part6[1]);
            int c3 = _base31.IndexOf(part6[2]);
            int c4 = _base31.IndexOf(part6[3]);
            int c5 = _base31.IndexOf(part6[4]);

            // The validator recomputes these five characters from key positions 10 to 19, which
            // hold part3 and part4.
            part5 += _base31[(a1 + (b2 * a3)) % _base31.Length];
            part5 += _base31[(a3 + b3) % _base31.Length];
            part5 += _base31[(a2 + b1) % _base31.Length];
            part5 += _base31[(b1 + (a4 * b3)) % _base31.Length];
            part5 += _base31[(b5 + a4) % _base31.Length];
            return part1 + "-" + part2 + "-" + part3 + "-" + part4 + "-" + part5 + "-" + part6;
        }

        /// <summary>
        /// Check if the serial key is well formatted and belong to the given computer
        /// </summary>
        /// <param name="serialKey">Serial key to validate</param>
        /// <param name="computerId">Computer id to validate precisely</param>
        /// <returns>True if the serial key is valid (well formatted and the computer id is the same as the one given)</returns>
        public static bool IsSerialKeyValid(string serialKey, string computerId) { return IsSerialKeyValid(serialKey, computerId, out ExtractedData _); }

        /// <summary>
        /// Check if the serial key is well formatted and belong to the given computer
        /// </summary>
        /// <param name="serialKey">Serial key to validate</param>
        /// <param name="computerId">Computer id to validate precisely</param>
        /// <param name="data">Return the inforations given by the serial key (Module activated, info...)</param>
        /// <returns>True if the serial key is valid (well formatted and the computer id is the same as the one given)</returns>
        public static bool IsSerialKeyValid(string serialKey, string computerId, out ExtractedData data)
        {
            // Created before the try, so the out value is never null, even when false is returned.
            data = new ExtractedData();
            try
            {
                // Dashes are ignored, so any grouping works as long as 30 characters remain.
                serialKey = serialKey.Replace("-", "");
                if (serialKey.Length != 30)
                    return false;
                // Vowel means online, even digit means offline; any other character rejects the
                // key.
                int sampleVowelPos = _keyVowels.IndexOf(serialKey[4]);
                int sampleEvenNumberPos = _keyEvenNumbers.IndexOf(serialKey[4]);
                if (sampleVowelPos == -1 && sampleEvenNumberPos == -1)
                    return false;
                data.IsOnline = sampleVowelPos == -1 ? false : true;
                if (data.IsOnline)
                {
                    // Online branch checks only internal consistency. computerId is not read here,
                    // and only IsOnline is filled in.
                    int samplePos1 = _keyLetters.IndexOf(serialKey[0]);
                    int samplePos2 = _keyVowels.IndexOf(serialKey[1]);
                    int samplePos3 = _keyNumbers.IndexOf(serialKey[2]);
                    int samplePos4 = _keyOddNumbers.IndexOf(serialKey[3]);
                    int b1 = _base31.IndexOf(serialKey[10]);
                    int b2 = _base31.IndexOf(serialKey[11]);
                    int b3 = _base31.IndexOf(serialKey[12]);
                    int b4 = _base31.IndexOf(serialKey[13]);
                    int b5 = _base31.IndexOf(serialKey[14]);
                    int c1 = _base31.IndexOf(serialKey[15]);
                    int c2 = _base31.IndexOf(serialKey[16]);
                    int c3 = _base31.IndexOf(serialKey[17]);
                    int c4 = _base31.IndexOf(serialKey[18]);
                    int c5 = _base31.IndexOf(serialKey[19]);
                    int d1 = _base31.IndexOf(serialKey[20]);
                    int d2 = _base31.IndexOf(serialKey[21]);
                    int d3 = _base31.IndexOf(serialKey[22]);
                    int d4 = _base31.IndexOf(serialKey[23]);
                    int d5 = _base31.IndexOf(serialKey[24]);
                    // Any character outside its expected alphabet rejects the key before any
                    // lookups are made with its index.
                    if (samplePos1 == -1 || samplePos2 == -1 || samplePos3 == -1 || samplePos4 == -1 || b1 == -1 || b2 == -1 || b3 == -1 || b4 == -1 || b5 == -1 || c1 == -1 ||
                        c2 == -1 || c3 == -1 || c4 == -1 || c5 == -1 || d1 == -1 || d2 == -1 || d3 == -1 || d4 == -1 || d5 == -1)
                        return false;
                    // Recomputes the five part2 check characters exactly as
                    // GenerateOnlineSerialKey does.
                    if (_keyLetters[Math.Max(0, samplePos1 - samplePos4)] != serialKey[5])
                        return false;
                    if (_keyNumbers[(samplePos2 + 2) % _keyNumbers.Length] != serialKey[6])
                        return false;
                    if (_keyNumbers[Math.Max(0, samplePos3 - samplePos2)] != serialKey[7])
                        return false;
                    if (_keyLetters[(samplePos4 + samplePos2) % _keyLetters.Length] != serialKey[8])
                        return false;
                    if (_base31[Math.Max(0, (samplePos2 + samplePos1 - samplePos3))] != serialKey[9])
                        return false;
                    // Here b is the generator's part3 and c its part4, so (b1 + c2·b3) matches the
                    // generator's (a1 + b2·a3).
                    if (_base31[(b1 + (c2 * b3)) % _base31.Length] != serialKey[20])
                        return false;
                    if (_base31[(b3 + c3) % _base31.Length] != serialKey[21])
                        return false;
                    if (_base31[(b2 + c1) % _base31.Length] != serialKey[22])
                        return false;
                    if (_base31[(c1 + b4 * c3) % _base31.Length] != serialKey[23])
                        return false;
                    if (_base31[(c5 + b4) % _base31.Length] != serialKey[24])
                        return false;
                }
                else
                {
                    // Offline branch ties the key to the machine by recomputing the checksum from
                    // the supplied computerId.
                    int samplePos1 = _keyLetters.IndexOf(serialKey[0]);
                    int samplePos2 = _keyVowels.IndexOf(serialKey[1]);
                    int samplePos3 = _keyNumbers.IndexOf(serialKey[2]);
                    int samplePos4 = _keyOddNumbers.IndexOf(serialKey[3]);
                    int cpu1 = Convert.ToInt32(computerId.Substring(0, 2), 16);
                    int cpu2 = Convert.ToInt32(computerId.Substring(2, 2), 16);
                    int ram1 = Convert.ToInt32(computerId.Substring(4, 2), 16);
                    int edd1 = Convert.ToInt32(computerId.Substring(6, 2), 16);
                    int bios1 = Convert.ToInt32(computerId.Substring(8, 2), 16);
                    int board1 = Convert.ToInt32(computerId.Substring(10, 2), 16);
                    int checkSum = Math.Max(31, (cpu1 + cpu2 + ram1 + edd1 + bios1 + board1) % 961);
                    string checkSumStr = IntExtension.ToBaseString(checkSum, _base31);
                    // Characters 5 to 9 hold the encoded date, with the random filler above bit 16
                    // masked away.
                    int encryptedDate = StringExtension.ToBase10Int(serialKey.Substring(5, 5), _base31);
                    // C# % keeps the sign of a negative value, hence the adjustments below.
                    // Continuing the example: day (4-10)%31 = -6 becomes 25, month (1-1)%12 = 0
                    // becomes 12, and year 33-3 = 30 becomes 2030.
                    int year = (((encryptedDate & 0x0001FE00) >> 9) - samplePos3) % 255;
                    int month = (((encryptedDate & 0x000001E0) >> 5) - samplePos2) % 12;
                    int day = ((encryptedDate & 0x0000001F) - samplePos1) % 31;
                    if (month < 0)
                        month += 12;
                    if (day < 0)
                        day += 31;
                    // Day 31 and month 12 encode to 0 under the modulo, so a 0 is mapped back to
                    // them.
                    if (month == 0)
                        month = 12;
                    if (day == 0)
                        day = 31;
                    // Set before the checksum comparison, so data can hold a date even when false
                    // is returned. An impossible date makes the constructor throw, which leads to
                    // false.
                    data.ExpirationDate = new DateTime(2000 + year, month, day);
                    // Two-digit checksum at positions 10 and 11 must match the one computed from
                    // this computerId.
                    if (serialKey.Substring(10, 2) != checkSumStr)
                        return false;

                    if (_keyNumbers[Math.Max(0, samplePos3 - samplePos2)] != serialKey[12] || _keyLetters[(samplePos4 + samplePos2) % _keyLetters.Length] != serialKey[13] ||
                        _base31[(samplePos1 + samplePos2 + samplePos3 + samplePos4 * samplePos3) % _base31.Length] != serialKey[14])
                        return false;

                    // Characters 15 to 24 hold the module bit set.
                    ulong modules = StringExtension.ToBase10Ulong(serialKey.Substring(15, 10), _base31);

                    data.ModulesActivated = new List<int>();
                    // Only bits 0..44 are scanned, which skips the random filler at bit 45 and
                    // above.
                    for (int numBit = 0; numBit < 45; numBit++)
                    {
                        var ul = modules & (((ulong)1) << numBit);
                        if (ul != 0)
                            data.ModulesActivated.Add(numBit);
                    }
                    int product = StringExtension.ToBase10Int(serialKey.Substring(25, 5), _base31);
                    // Keeps the low 20 bits, which drops the filler added at bit 20.
                    data.ProductID = product & 0x000FFFFF;
                }
            }
            catch (Exception)
            {
                // Malformed hex, a short computerId or an invalid date all end up here as a
                // rejection.
                return false;
            }
            return true;
        }
    }
}
