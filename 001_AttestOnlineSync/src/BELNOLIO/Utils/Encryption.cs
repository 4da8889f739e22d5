/*
 * Encrypts and decrypts short strings with a passphrase held in static state shared by all
 * callers. The key is the MD5 hash of the UTF-8 passphrase, used for TripleDES in ECB mode with
 * PKCS7 padding, and the ciphertext travels as Base64. Init replaces the passphrase, so it has to
 * run before the first value is encrypted or decrypted. Text encrypted under one passphrase
 * decrypts only under that same passphrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BELNOLIO.Utils
{
    public class Encryption
    {
        private static string cry = "<passphrase>";
        internal static string Cry
        {
            get { return Encryption.cry; }
            set { Encryption.cry = value; }
        }

        public static string EncryptString(string message)
        {
            return EncryptString(message, cry);
        }

        public static string DecryptString(string message)
        {
            return DecryptString(message, cry);
        }

        public static void Init(string p)
        {
            Cry = p;
        }

        private static string EncryptString(string message, string passphrase)
        {
            byte[] results;
            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, a key length TripleDES accepts.
            byte[] tdesKey = hashProvider.ComputeHash(utf8.GetBytes(passphrase));
            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();

            tdesAlgorithm.Key = tdesKey;
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;

            byte[] dataToEncrypt = utf8.GetBytes(message);
            try
            {
                ICryptoTransform encryptor = tdesAlgorithm.CreateEncryptor();
                // PKCS7 always adds padding: a 5-byte message becomes 8 bytes and an 8-byte
                // message 16. These give 12 and 24 Base64 characters.
                results = encryptor.TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
            }
            finally
            {
                // Clear runs in finally, so both providers are cleared even when the transform
                // throws.
                tdesAlgorithm.Clear();
                hashProvider.Clear();
            }

            return Convert.ToBase64String(results);
        }

        private static string DecryptString(string message, string passphrase)
        {
            byte[] results;
            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            byte[] tdesKey = hashProvider.ComputeHash(utf8.GetBytes(passphrase));

            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();

            tdesAlgorithm.Key = tdesKey;
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;

            // Text that is not Base64 throws FormatException here. A wrong passphrase usually
            // fails later in TransformFinalBlock, when the padding check does not match.
            byte[] dataToDecrypt = Convert.FromBase64String(message);
            try
            {
                ICryptoTransform decryptor = tdesAlgorithm.CreateDecryptor();
                results = decryptor.TransformFinalBlock(dataToDecrypt, 0, dataToDecrypt.Length);
            }
            finally
            {
                tdesAlgorithm.Clear();
                hashProvider.Clear();
            }
            return utf8.GetString(results);
        }
    }
}
