using System;
using System.Text;
using PCLCrypto;
using static PCLCrypto.WinRTCrypto;

namespace SELDALIX.Core.Infrastructure
{
    public static class Encryptor
    {
        public static string Decrypt(string cipherText)
        {
            // Null passes through as null in both directions.
            if (cipherText == null) return null;
            var r  = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            var s = "PASSWORD_PLACEHOLDER";
            // Input must be Base64 produced by Encrypt with the same salt and password; otherwise
            // the Base64 conversion or PKCS7 padding removal fails.
            var bytes = DecryptAes(Convert.FromBase64String(cipherText), s, r);
            return bytes;
        }


        public static string Encrypt(string plainText)
        {

            if (plainText == null) return null;
            var r = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            var s = "PASSWORD_PLACEHOLDER";

            return Convert.ToBase64String(EncryptAes(plainText, s, r));
        }

        /// <summary>
        /// Encrypt and Decrypt both rely on these defaults; changing the key length or iteration
        /// count leaves earlier ciphertext undecryptable. 32 bytes selects AES-256.
        /// </summary>
        private static byte[] CreateDerivedKey(string password, byte[] salt, int keyLengthInBytes = 32, int iterations = 1000)
        {
            return NetFxCrypto.DeriveBytes.GetBytes(password, salt, iterations, keyLengthInBytes);
        }

        private static string DecryptAes(byte[] data, string password, byte[] salt)
        {
            var derivedKey = CreateDerivedKey(password, salt);
            var key = SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7).
                CreateSymmetricKey(derivedKey);

            var decryptedData = CryptographicEngine.Decrypt(key, data, null);

            return Encoding.UTF8.GetString(decryptedData, 0, decryptedData.Length);
        }

        private static byte[] EncryptAes(string data, string password, byte[] salt)
        {
            var derivedKey = CreateDerivedKey(password, salt);

            var key = SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7).
                CreateSymmetricKey(derivedKey);

            byte[] encryptedData = CryptographicEngine.Encrypt(key, Encoding.UTF8.GetBytes(data), null);

            return encryptedData;
        }
    }
}
