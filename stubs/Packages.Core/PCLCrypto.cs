// Stand-in for PCLCrypto (WinRTCrypto / NetFxCrypto): PBKDF2 and AES-CBC-PKCS7, handed on to System.Security.Cryptography.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    /// <summary>
    /// This enum has a single member. PCLCrypto's enum lists many algorithms and modes.
    /// </summary>
    public enum SymmetricAlgorithm
    {
        AesCbcPkcs7
    }

    public sealed class CryptographicKey
    {
        internal CryptographicKey(byte[] keyMaterial) { KeyMaterial = (byte[])keyMaterial.Clone(); }
        internal byte[] KeyMaterial { get; }
    }

    public sealed class SymmetricKeyAlgorithm
    {
        public CryptographicKey CreateSymmetricKey(byte[] keyMaterial) => new CryptographicKey(keyMaterial);
    }

    public static class WinRTCrypto
    {
        public static class SymmetricKeyAlgorithmProvider
        {
            public static SymmetricKeyAlgorithm OpenAlgorithm(SymmetricAlgorithm algorithm)
            {
                if (algorithm != SymmetricAlgorithm.AesCbcPkcs7) throw new NotSupportedException(algorithm.ToString());
                return new SymmetricKeyAlgorithm();
            }
        }

        /// <summary>A null IV stands for a zero IV of one block (16 bytes).</summary>
        public static class CryptographicEngine
        {
            public static byte[] Encrypt(CryptographicKey key, byte[] data, byte[] iv)
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = key.KeyMaterial;
                    return aes.EncryptCbc(data, iv ?? new byte[aes.BlockSize / 8], PaddingMode.PKCS7);
                }
            }

            public static byte[] Decrypt(CryptographicKey key, byte[] data, byte[] iv)
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = key.KeyMaterial;
                    return aes.DecryptCbc(data, iv ?? new byte[aes.BlockSize / 8], PaddingMode.PKCS7);
                }
            }
        }
    }

    public static class NetFxCrypto
    {
        public static class DeriveBytes
        {
            /// <summary>PBKDF2 over HMAC-SHA1, the password taken as UTF-8.</summary>
            public static byte[] GetBytes(string password, byte[] salt, int iterations, int countBytes)
                => Rfc2898DeriveBytes.Pbkdf2(password, salt, iterations, HashAlgorithmName.SHA1, countBytes);
        }
    }
}
