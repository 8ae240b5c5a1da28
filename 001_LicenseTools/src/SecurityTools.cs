/*
 * Encrypts ASCII text with DES into a file or a byte array, and decrypts it back from a stream or
 * a file. Every call derives both the DES key and the IV from a passphrase through GenerateKey, so
 * data can be decrypted only with the passphrase that encrypted it. Separately, it produces
 * 16-character tokens using a cryptographic random generator and rejection sampling.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LicenseTools
{
    public class SecurityTools
    {
        /// <summary>
        /// Shared by every NextSecureIndex call.
        /// </summary>
        private static RandomNumberGenerator random = RandomNumberGenerator.Create();

        /// <summary>
        /// Encrypt content and save it in a file
        /// </summary>
        /// <param name="content">Data to encrypt</param>
        /// <param name="fileOutput">File where the data will be encrypted</param>
        /// <param name="key">Encryption key to use</param>
        public static void Encrypt(string content, string fileOutput, string key)
        {
            CryptoStream cStream = null;
            FileStream fileStream = null;
            try
            {
                DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();
                fileStream = new FileStream(fileOutput, FileMode.Create, FileAccess.Write);
                // Passphrase is replaced by its 8-character derived form. Encoding 8 characters as
                // ASCII yields the 8 bytes DES takes as key.
                key = GenerateKey(key);
                desCryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                // IV is the same bytes as the key, so Decrypt needs nothing beyond the passphrase.
                desCryptoProvider.IV = Encoding.ASCII.GetBytes(key);
                ICryptoTransform tEncryptor = desCryptoProvider.CreateEncryptor();
                cStream = new CryptoStream(fileStream, tEncryptor, CryptoStreamMode.Write);
                // Characters outside ASCII are encoded as '?' and cannot be recovered.
                byte[] cryptMe = Encoding.ASCII.GetBytes(content);
                cStream.Write(cryptMe, 0, cryptMe.Length);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cStream is closed first so its final padded block is written into fileStream
                // before that stream is closed.
                if (cStream != null)
                    cStream.Close();
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Encrypt content and return the encrypted data
        /// </summary>
        /// <param name="content">Data to encrypt</param>
        /// <param name="key">Encryption key to use</param>
        public static byte[] Encrypt(string content, string key)
        {
            CryptoStream cStream = null;
            MemoryStream memStream = new MemoryStream();
            BinaryReader bReader = null;
            byte[] encrypted = null;
            try
            {
                DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();
                key = GenerateKey(key);
                desCryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                desCryptoProvider.IV = Encoding.ASCII.GetBytes(key);
                ICryptoTransform tEncryptor = desCryptoProvider.CreateEncryptor();
                cStream = new CryptoStream(memStream, tEncryptor, CryptoStreamMode.Write);
                byte[] cryptMe = Encoding.ASCII.GetBytes(content);
                cStream.Write(cryptMe, 0, cryptMe.Length);
                // Without this, the last padded block would not be in memStream when it is read.
                cStream.FlushFinalBlock();
                // Rewinds so the reader starts at the first encrypted byte.
                memStream.Position = 0;
                bReader = new BinaryReader(memStream);
                encrypted = bReader.ReadBytes((int)memStream.Length);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cStream != null)
                    cStream.Close();
                if (memStream != null)
                    memStream.Close();
                if (bReader != null)
                    bReader.Close();
            }
            return encrypted;
        }

        /// <summary>
        /// Decrypt data from a stream
        /// </summary>
        /// <param name="streamInput">Stream to read from</param>
        /// <param name="key">Encryption key to use</param>
        /// <returns>Data read</returns>
        public static string Decrypt(Stream streamInput, string key)
        {
            CryptoStream cs = null;
            StreamReader sr = null;
            string data = null;
            try
            {
                DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();
                key = GenerateKey(key);
                desCryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                desCryptoProvider.IV = Encoding.ASCII.GetBytes(key);
                ICryptoTransform desDecrypt = desCryptoProvider.CreateDecryptor();
                // Decrypts lazily while the reader pulls bytes from streamInput.
                cs = new CryptoStream(streamInput, desDecrypt, CryptoStreamMode.Read);
                sr = new StreamReader(cs);
                // StreamReader decodes as UTF-8 by default, which reads the ASCII plaintext
                // unchanged. With a wrong passphrase, padding removal usually throws, and that
                // exception is rethrown to the caller.
                data = sr.ReadToEnd();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closing the CryptoStream also closes streamInput, so the caller's stream cannot
                // be reused afterward.
                if (cs != null)
                    cs.Close();
                if (sr != null)
                    sr.Close();
            }
            return data;
        }

        /// <summary>
        /// Decrypt data from a file
        /// </summary>
        /// <param name="fileInput">File to decrypt</param>
        /// <param name="key">Encryption key to use</param>
        /// <returns>Data read</returns>
        public static string Decrypt(string fileInput, string key)
        {
            Stream fs = null;
            string data = null;
            try
            {
                fs = new FileStream(fileInput, FileMode.Open, FileAccess.Read);
                data = Decrypt(fs, key);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return data;
        }

        /// <summary>
        /// Generate a valid key (8 char)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GenerateKey(string key)
        {
            // Passphrase goes through ASCII bytes, an MD5 hash, a UTF-8 decode of the hash bytes,
            // and the first 8 characters of the result.
            byte[] tmpKey = System.Text.Encoding.ASCII.GetBytes(key);
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(tmpKey);
            string newKey = Encoding.UTF8.GetString(hash);
            return newKey.Substring(0, 8);
        }

        /// <summary>
        /// Generate a random token using only digit and letters
        /// </summary>
        /// <param name="key">Key to base the token on</param>
        /// <returns>String token</returns>
        public static string GenerateToken(string key)
        {
            // Sixteen copies of the 36-character alphabet each contribute one randomly picked
            // character.
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 16)
                .Select(s => s[NextSecureIndex(s.Length)]).ToArray());
        }

        private static int NextSecureIndex(int range)
        {
            byte[] buffer = new byte[4];
            // limit is the largest multiple of range that fits, so accepted values spread evenly
            // over the indices. For range 36, uint.MaxValue % 36 = 3, so limit = 4,294,967,292 =
            // 36·119,304,647, and only the top four values are drawn again. range must be
            // positive.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)range);
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // Every index 0..range-1 corresponds to the same number of accepted values.
            return (int)(value % (uint)range);
        }
    }
}
