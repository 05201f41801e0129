/*
 * Encrypts and decrypts strings, byte arrays and files with AES (Rijndael, 128-bit blocks) in CBC
 * mode with PKCS7 padding, all under the one key from GetKey. There are two formats, and each must
 * be read back by its own partner. Encrypt and EncryptToBytes put a random 16-byte block in front
 * of the plaintext, and Decrypt and DecryptToBytes(byte[]) undo them by taking the first cipher
 * block as IV. The file methods and EncryptFromString use the fixed IV from GetIV with no prefix,
 * and DecryptToFile and DecryptToBytes(string) undo them. Every method builds its own cipher
 * object, so calls share no state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace SoldaNor.Launcher
{
    public class fwAES256
    {
        /// <summary>
        /// Create 256bit key with 32 chars
        /// </summary>
        /// <returns></returns>
        private static byte[] GetKey()
        {
            /******************************/
            /* 32 bytes (256 bit) key     */
            /* placeholder key            */
            /******************************/
            byte[] by = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                     0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // A new array is built on every call, so nothing a caller does to the returned key
            // reaches later calls.
            return by;
        }

        /// <summary>
        /// Encrypt string to base64string
        /// </summary>
        /// <param name="Plain"></param>
        /// <returns></returns>
        public static string Encrypt(string Plain)
        {
            byte[] encrypted = null;
            byte[] IV = GetIV();
            RandomNumberGenerator rand = RandomNumberGenerator.Create();

            rand.GetBytes(IV);
            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = GetKey();
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                    byte[] planeBytes = Encoding.UTF8.GetBytes(Plain);
                    // The random IV is also written as the first 16 plaintext bytes. Under CBC,
                    // decrypting a block needs only that block and the cipher block before it. So
                    // the decrypt methods can use cipher block one as their IV and recover
                    // everything from block two on, which is exactly the original text, and the
                    // random IV never has to be stored.
                    byte[] fullBytes = new byte[planeBytes.Length + rijAlg.IV.Length];

                    Array.Copy(rijAlg.IV, 0, fullBytes, 0, rijAlg.IV.Length);
                    Array.Copy(planeBytes, 0, fullBytes, rijAlg.IV.Length, planeBytes.Length);

                    // Worked size: "abc" gives 3 UTF-8 bytes, 19 with the prefix, padded to 32
                    // cipher bytes, which Base64 turns into 44 characters. An empty string still
                    // yields 32 bytes, because the 16-byte prefix fills a block and PKCS7 then
                    // adds a whole padding block.
                    csEncrypt.Write(fullBytes, 0, fullBytes.Length);
                    csEncrypt.Close();
                }

                // Closing the CryptoStream above wrote the final padded block, so only now does
                // the buffer hold the full cipher; ToArray still works on the closed MemoryStream.
                encrypted = msEncrypt.ToArray();
                msEncrypt.Close();
            }

            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// 바이트 배열 Encrypt
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public static byte[] EncryptToBytes(string plainText)
        {
            // Unlike Encrypt, null or empty input gives null rather than a cipher, so callers must
            // check for null before passing the result to DecryptToBytes.
            if (string.IsNullOrEmpty(plainText)) return null;

            byte[] encrypted = null;
            byte[] IV = GetIV();
            RandomNumberGenerator rand = RandomNumberGenerator.Create();

            rand.GetBytes(IV);
            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = GetKey();
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                    byte[] planeBytes = Encoding.UTF8.GetBytes(plainText);
                    byte[] fullBytes = new byte[planeBytes.Length + rijAlg.IV.Length];

                    Array.Copy(rijAlg.IV, 0, fullBytes, 0, rijAlg.IV.Length);
                    Array.Copy(planeBytes, 0, fullBytes, rijAlg.IV.Length, planeBytes.Length);

                    csEncrypt.Write(fullBytes, 0, fullBytes.Length);
                    csEncrypt.Close();
                }

                encrypted = msEncrypt.ToArray();
                msEncrypt.Close();
            }

            // These are the same bytes Encrypt would Base64-encode; DecryptToBytes(byte[]) reads
            // them back.
            return encrypted;
        }

        /// <summary>
        /// 바이트 배열 Decrypt
        /// </summary>
        /// <param name="cipherText"></param>
        /// <returns></returns>
        public static byte[] DecryptToBytes(byte[] cipherText)
        {
            // An empty array gives null; any other input must be at least 16 bytes long, or the
            // Array.Copy below throws.
            if (cipherText.Length == 0) return null;

            byte[] decrypted = null;
            byte[] IV = GetIV();

            // The first cipher block stands in as the IV (see the prefix in Encrypt); this copy
            // overwrites the fixed bytes from GetIV.
            Array.Copy(cipherText, IV, IV.Length);

            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {
                rijAlg.BlockSize = 128;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Padding = PaddingMode.PKCS7;
                rijAlg.Key = GetKey();
                rijAlg.IV = IV;

                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                using (MemoryStream msDecrypt = new MemoryStream())
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write))
                    {
                        // Only the bytes after the first block are decrypted, so the output starts
                        // at the original plaintext. A length that is not a multiple of 16, or bad
                        // padding, makes the Close below throw a CryptographicException, and with
                        // no catch here it reaches the caller.
                        csDecrypt.Write(cipherText, rijAlg.IV.Length, cipherText.Length - rijAlg.IV.Length);
                        csDecrypt.Close();
                    }
                    decrypted = msDecrypt.ToArray();
                    msDecrypt.Close();
                }
                return decrypted;
            }
        }

        /// <summary>
        /// Decrypt to string Or string.empty if occur error
        /// </summary>
        /// <param name="Encrypted"></param>
        /// <returns></returns>
        public static string Decrypt(string Encrypted)
        {
            try
            {
                // Invalid Base64 throws here and lands in the catch below.
                byte[] entireMessage = Convert.FromBase64String(Encrypted);
                byte[] decrypted = null;
                byte[] IV = GetIV();

                Array.Copy(entireMessage, IV, IV.Length);

                using (RijndaelManaged rijAlg = new RijndaelManaged())
                {
                    rijAlg.BlockSize = 128;
                    rijAlg.Mode = CipherMode.CBC;
                    rijAlg.Padding = PaddingMode.PKCS7;
                    rijAlg.Key = GetKey();
                    rijAlg.IV = IV;

                    ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                    using (MemoryStream msDecrypt = new MemoryStream())
                    {
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write))
                        {
                            // Trace for the 32 bytes from Encrypt("abc"): bytes 0-15 become the
                            // IV, and bytes 16-31 decrypt to "abc" plus 13 padding bytes. PKCS7
                            // strips the padding, leaving the 3 bytes of "abc".
                            csDecrypt.Write(entireMessage, rijAlg.IV.Length, entireMessage.Length - rijAlg.IV.Length);
                            csDecrypt.Close();
                        }
                        decrypted = msDecrypt.ToArray();
                        msDecrypt.Close();
                    }

                    // UTF-8 matches the encoding Encrypt used on the way in.
                    return Encoding.UTF8.GetString(decrypted);
                }

            }
            catch (Exception)
            {
                // Bad Base64, fewer than 16 bytes, a length that is not block-aligned or invalid
                // padding all end here. Decrypt(Encrypt("")) also returns an empty string, so the
                // caller cannot tell the two outcomes apart.
                return string.Empty;
            }
        }

        /// <summary>
        /// 파일 내용을 입력 받아 Encrypt
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] EncryptFromFile(string filePath)
        {
            // The file is fed to the cipher in 1024-byte chunks, but the whole cipher text is
            // collected in memory before it is returned.
            int bufferSize = 1024;
            byte[] key = GetKey();
            // The fixed IV is used as it is, with no prefix, so only DecryptToBytes(string) and
            // DecryptToFile, which use the same IV, can read the output back.
            byte[] IV = GetIV();

            byte[] encrypted = null;

            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = key;
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                    byte[] planeBytes = new byte[bufferSize];
                    int read = 0;

                    // FileShare.Read lets other readers open the file meanwhile; this overload
                    // makes no existence check, so a missing file throws.
                    using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        do
                        {
                            read = fs.Read(planeBytes, 0, bufferSize);
                            // The last pass reads 0 bytes and writes 0 bytes, which changes
                            // nothing in the cipher.
                            csEncrypt.Write(planeBytes, 0, read);
                        }
                        while (read > 0);
                        fs.Close();
                    }
                    // FlushFinalBlock adds 1 to 16 bytes of PKCS7 padding: an empty file gives 16
                    // bytes, 1000 bytes give 1008, and 1024 bytes give 1040. The Close after it
                    // does not add a second block.
                    csEncrypt.FlushFinalBlock();
                    csEncrypt.Close();
                }

                encrypted = msEncrypt.ToArray();
                msEncrypt.Close();
            }

            return encrypted;
        }

        /// <summary>
        /// Writes the same format as the overload above, but into encFilePath instead of returning
        /// it. Empty paths or a missing source file make it return without doing anything.
        /// </summary>
        public static void EncryptFromFile(string srcFilePath, string encFilePath)
        {
            if (string.IsNullOrEmpty(srcFilePath)) return;
            if (string.IsNullOrEmpty(encFilePath)) return;
            if (File.Exists(srcFilePath) == false) return;

            int bufferSize = 1024;
            byte[] key = GetKey();
            byte[] IV = GetIV();

            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = key;
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);
            // FileMode.Create replaces any existing file, and it does so before the source is
            // read.
            using (FileStream fsEncFile = new FileStream(encFilePath, FileMode.Create))
            {
                using (CryptoStream csEncrypt = new CryptoStream(fsEncFile, encryptor, CryptoStreamMode.Write))
                {
                    byte[] planeBytes = new byte[bufferSize];
                    int read = 0;

                    using (FileStream fsEncrypt = new FileStream(srcFilePath, FileMode.Open))
                    {
                        do
                        {
                            read = fsEncrypt.Read(planeBytes, 0, bufferSize);
                            csEncrypt.Write(planeBytes, 0, read);
                        }
                        while (read > 0);
                        fsEncrypt.Close();
                    }
                    csEncrypt.FlushFinalBlock();
                    csEncrypt.Close();
                }
                fsEncFile.Close();
            }
        }

        /// <summary>
        /// Plain is converted with Encoding.Default, the system code page, not UTF-8, so
        /// DecryptToFile gives back those code-page bytes. Null or empty text writes no file at
        /// all.
        /// </summary>
        public static void EncryptFromString(string Plain, string encFilePath)
        {
            if (string.IsNullOrEmpty(Plain)) return;

            byte[] key = GetKey();
            byte[] IV = GetIV();

            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = key;
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            byte[] planeBytes = Encoding.Default.GetBytes(Plain);
            ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);
            using (FileStream fsEncFile = new FileStream(encFilePath, FileMode.Create))
            {
                using (CryptoStream csEncrypt = new CryptoStream(fsEncFile, encryptor, CryptoStreamMode.Write))
                {
                    csEncrypt.Write(planeBytes, 0, planeBytes.Length);
                    // Close emits the padded final block here, which the other file writers do
                    // with an explicit FlushFinalBlock.
                    csEncrypt.Close();
                }
                fsEncFile.Close();
            }
        }

        /// <summary>
        /// Reverses EncryptFromFile or EncryptFromString with the fixed IV, streaming encFilePath
        /// in 1024-byte chunks. Empty paths or a missing input file make it return silently.
        /// </summary>
        public static void DecryptToFile(string encFilePath, string decFilePath)
        {
            if (string.IsNullOrEmpty(encFilePath)) return;
            if (string.IsNullOrEmpty(decFilePath)) return;
            if (File.Exists(encFilePath) == false) return;

            int bufferSize = 1024;
            byte[] key = GetKey();
            byte[] IV = GetIV();


            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = key;
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
            // decFilePath is created or emptied before any cipher is read. If FlushFinalBlock
            // below throws on bad padding, the exception reaches the caller after the output file
            // already exists.
            using (FileStream fsDecrypt = new FileStream(decFilePath, FileMode.Create))
            {
                using (CryptoStream csDecrypt = new CryptoStream(fsDecrypt, decryptor, CryptoStreamMode.Write))
                {
                    byte[] cipher = new byte[bufferSize];
                    int read = 0;
                    using (FileStream fsEncFile = new FileStream(encFilePath, FileMode.Open))
                    {
                        do
                        {
                            read = fsEncFile.Read(cipher, 0, bufferSize);
                            csDecrypt.Write(cipher, 0, read);
                        }
                        while (read > 0);
                        fsEncFile.Close();
                    }

                    csDecrypt.FlushFinalBlock();
                    csDecrypt.Close();
                }
                fsDecrypt.Close();
            }
        }

        /// <summary>
        /// Decrypts a whole in-memory cipher, such as the result of EncryptFromFile(string), with
        /// the fixed IV into decFilePath. Null data or an empty path return without writing.
        /// </summary>
        public static void DecryptToFile(byte[] cipherData, string decFilePath)
        {
            if (cipherData == null) return;
            if (string.IsNullOrEmpty(decFilePath)) return;

            byte[] key = GetKey();
            byte[] IV = GetIV();


            RijndaelManaged rijAlg = new RijndaelManaged();
            rijAlg.Key = key;
            rijAlg.IV = IV;
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;

            ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
            using (FileStream fsDecrypt = new FileStream(decFilePath, FileMode.Create))
            {
                using (CryptoStream csDecrypt = new CryptoStream(fsDecrypt, decryptor, CryptoStreamMode.Write))
                {
                    csDecrypt.Write(cipherData, 0, cipherData.Length);
                    csDecrypt.Close();
                }
                fsDecrypt.Close();
            }
        }

        /// <summary>
        /// 바이트 배열 Decrypt
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] DecryptToBytes(string filePath)
        {
            // Reads back what EncryptFromFile wrote. An empty path gives null, while any failure,
            // such as a missing file or bad padding, is logged and gives an empty array, so
            // callers see two kinds of no data.
            try
            {
                if (string.IsNullOrEmpty(filePath))
                    return null;

                byte[] decrypted = null;
                byte[] key = GetKey();
                byte[] IV = GetIV();



                int bufferSize = 1024;
                RijndaelManaged rijAlg = new RijndaelManaged();
                rijAlg.Key = key;
                rijAlg.IV = IV;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Padding = PaddingMode.PKCS7;

                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                using (MemoryStream msDecrypt = new MemoryStream())
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write))
                    {
                        byte[] encBytes = new byte[bufferSize];
                        int read = 0;
                        using (FileStream fsEncFile = new FileStream(filePath, FileMode.Open))
                        {
                            do
                            {
                                read = fsEncFile.Read(encBytes, 0, bufferSize);
                                csDecrypt.Write(encBytes, 0, read);
                            }
                            while (read > 0);
                            fsEncFile.Close();
                        }

                        csDecrypt.FlushFinalBlock();
                        csDecrypt.Close();
                    }
                    decrypted = msDecrypt.ToArray();
                    msDecrypt.Close();
                }

                return decrypted;
            }
            catch (Exception ex)
            {
                // Each failure appends an entry to the day's error log; ErrorLogFileSave swallows
                // its own errors.
                using (fwError error = new fwError())
                {
                    error.ErrorLogFileSave(ex);
                }
                return new byte[0];
            }
        }

        /// <summary>
        /// Create 128bit IV 
        /// </summary>
        /// <returns></returns>
        private static byte[] GetIV()
        {
            /***********************/
            /* 16 bytes (128 bit)  */
            /* DO NOT CHANGE THIS  */
            /***********************/
            byte[] by = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                     0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // This fixed IV is used as is only by the file methods and EncryptFromString. The
            // string and byte-array decrypt methods overwrite it from the cipher, and Encrypt and
            // EncryptToBytes fill it with random bytes. Returning a new array each time keeps
            // those changes from reaching later calls.
            return by;
        }
    }
}
