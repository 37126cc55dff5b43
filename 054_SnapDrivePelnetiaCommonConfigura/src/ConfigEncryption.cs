using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// This encapsulates the encryption or decryption of configuration values
    /// </summary>
    public class ConfigEncryption
    {
        #region Member Variables

        private readonly string initializationVector = "SDWHARB1";
        // Parts the vector written in front of a value from the encrypted text; older values carry no vector.
        private readonly char initializationVectorSeparator = ':';
        private readonly string encryptProviderName = "TripleDES";
        private readonly string hashName = "SHA1";

        TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();

        #endregion

        #region Support for Dynamic Selection of Key/Encryption according to sturcture version

        public enum EncryptionType
        {
            UnknownMin = 0,
            SdwClassic,
            SdwPelnetia,
            UnknownMax
        }

        /// <summary>
        /// Encrypts a configuration password in encoded form readable by the config setting
        /// version based on the current running enviroment. Any remote machines
        /// were the value is copied is  expected to have the same environment
        /// </summary>
        /// <param name="passwordClearText">clear text of password being encrypted</param>
        /// <returns>encoded string value</returns>
        public static string EncryptPassword(int encryptType, string key, SecureString passwordClearText)
        {
            return EncryptPassword((EncryptionType)encryptType, key, passwordClearText);
        }
        /// <summary>
        /// Encrypts a configuration password in encoded form readable by the config setting
        /// version based on the current running enviroment. Any remote machines
        /// were the value is copied is  expected to have the same environment
        /// </summary>
        /// <param name="passwordClearText">clear text of password being encrypted</param>
        /// <returns>encoded string value</returns>
        public static string EncryptPassword(EncryptionType encryptType, string key, SecureString passwordClearText)
        {
            PelnetiaLogger.LogBeginFunction();
            string passwordEncrypted = string.Empty;
            try
            {
                if (passwordClearText == null || null == key)
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGEN_INVALIDNUL_125);
                }

                //key must be uppercase
                string keyString = key.ToUpper();

                switch (encryptType)
                {
                    case EncryptionType.SdwPelnetia:
                        ConfigEncryption encryptionObject = new ConfigEncryption();
                        passwordEncrypted = encryptionObject.Encrypt(keyString, passwordClearText);
                        break;

                    default:
                        ConfigError.ThrowTypeError(typeof(NotImplementedException), SDResources.CONFIGEN_ENCRYPTION_126);
                        break;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return passwordEncrypted;
        }

        /// <summary>
        /// Decrypts configuration password from encoded form returns clear text password
        /// version based on the current running enviroment. Any remote machines
        /// were the value is copied is  expected to have the same environment
        /// </summary>
        /// <param name="passwordEncrypted">the encrypted/encoded string</param>
        /// <returns>clear text of password</returns>
        public static SecureString DecryptPassword(int encryptType, string key, string passwordEncrypted)
        {
            return DecryptPassword((ConfigEncryption.EncryptionType)encryptType, key, passwordEncrypted);
        }

        /// <summary>
        /// Decrypts configuration password from encoded form returns clear text password
        /// version based on the current running enviroment. Any remote machines
        /// were the value is copied is  expected to have the same environment
        /// </summary>
        /// <param name="passwordEncrypted">the encrypted/encoded string</param>
        /// <returns>clear text of password</returns>
        public static SecureString DecryptPassword(EncryptionType encryptType, string key, string passwordEncrypted)
        {
            PelnetiaLogger.LogBeginFunction();
            SecureString passwordCleartext = new SecureString();

            try
            {
                if (string.IsNullOrEmpty(passwordEncrypted) || null == key)
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGEN_INVALIDNUL_127);
                }

                //key must be uppercase
                string password = key.ToUpper();

                switch (encryptType)
                {
                    case ConfigEncryption.EncryptionType.SdwPelnetia:
                        ConfigEncryption encryptionObject = new ConfigEncryption();
                        passwordCleartext = encryptionObject.Decrypt(password, passwordEncrypted);
                        break;

                    default:
                        ConfigError.ThrowTypeError(typeof(NotImplementedException), SDResources.CONFIGEN_ENCRYPTION_126);
                        break;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return passwordCleartext;
        }
        #endregion

        #region Encryption/Decryption - Pelnetia

        /// <summary>
        /// Encrypts the Pelnetia version of the password. This version was introduced starting Pelnetia with 3DES encryption provider with DES.SHA1 hashing.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="passwordClearText"></param>
        /// <returns></returns>
        private string Encrypt(string key, SecureString passwordClearText)
        {
            PelnetiaLogger.LogBeginFunction();
            string passwordEncrypted = string.Empty;

            byte[] ivBytes = null;
            byte[] keyBytes = null;

            try
            {
                ivBytes = GetInitVectorInBytes(initializationVector);
                keyBytes = SetProviderKey(key, ivBytes);
                // Each value gets a vector of its own, kept in front of it, so that equal passwords give different values.
                provider.GenerateIV();
                ivBytes = provider.IV;
                ICryptoTransform cryptTransform = provider.CreateEncryptor(keyBytes, ivBytes);
                passwordEncrypted = Convert.ToBase64String(ivBytes) + initializationVectorSeparator + TransformToEncrypted(passwordClearText, cryptTransform);
            }
            finally
            {
                ClearBytes(ref keyBytes);
                ClearBytes(ref ivBytes);
                provider.Clear();
            }

            PelnetiaLogger.LogEndFunction();

            return passwordEncrypted;
        }

        /// <summary>
        /// Decypts the Pelnetia version of the password. THis verion was introduced starting Pelnetia with 3Des encryption provider with Des.sha1 hashing.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="passwordEncrypted"></param>
        /// <returns></returns>
        private SecureString Decrypt(string key, string passwordEncrypted)
        {
            PelnetiaLogger.LogBeginFunction();
            SecureString passwordCleartext = new SecureString();
            byte[] ivBytes = null;
            byte[] keyBytes = null;

            try
            {
                ivBytes = GetInitVectorInBytes(initializationVector);
                keyBytes = SetProviderKey(key, ivBytes);
                // A value written with a vector of its own carries it in front; an older value used the fixed one.
                int ivEnd = passwordEncrypted.IndexOf(initializationVectorSeparator);
                if (ivEnd >= 0)
                {
                    ivBytes = Convert.FromBase64String(passwordEncrypted.Substring(0, ivEnd));
                    passwordEncrypted = passwordEncrypted.Substring(ivEnd + 1);
                }
                ICryptoTransform cryptTransform = provider.CreateDecryptor(keyBytes, ivBytes);
                passwordCleartext = TransformToDecrypted(passwordEncrypted, cryptTransform);
            }
            finally
            {
                //clean up sensitive stuff before leaving
                ClearBytes(ref keyBytes);
                ClearBytes(ref ivBytes);
                provider.Clear();

                PelnetiaLogger.LogEndFunction();
            }

            return passwordCleartext;
        }

        /// <summary>
        /// Converts an initialization vector given as a string accoring to the current encryption provider into bytes.
        /// </summary>
        /// <param name="initVector"></param>
        /// <returns></returns>
        private byte[] GetInitVectorInBytes(string initVector)
        {
            int legalInitializationVectorSize = 8;
            if (!ConfigValidator.IsNullOrEmpty(provider.LegalBlockSizes))
            {
                legalInitializationVectorSize = provider.LegalBlockSizes[0].MaxSize / 8;
            }

            return GetInBytes(initVector, legalInitializationVectorSize);
        }

        /// <summary>
        /// Derives a key of keySize in bytes suitable for the current encryption provider and key given as an input
        /// </summary>
        /// <param name="key"></param>
        /// <param name="keySize"></param>
        /// <returns></returns>
        private byte[] GetInBytes(string key, int keySize)
        {
            //validate
            if (String.IsNullOrEmpty(key))
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGEN_INVALIDNUL_128);
            }

            string uppercaseKey = key.PadRight(keySize, 'A');

            //normlaize to avoid culture conversions
            uppercaseKey = uppercaseKey.ToUpper(CultureInfo.InvariantCulture);

            byte[] tempKeyBytes = Encoding.Default.GetBytes(uppercaseKey);

            //eliminate extra stuff
            if (tempKeyBytes.Length > keySize)
            {
                List<byte> tempBytesList = new List<byte>();
                foreach (byte tempKeyByte in tempKeyBytes)
                {
                    if (tempBytesList.Count >= keySize)
                    {
                        break;
                    }
                    tempBytesList.Add(tempKeyByte);
                }
                tempKeyBytes = tempBytesList.ToArray();
            }

            return tempKeyBytes;
        }

        /// <summary>
        /// Sets all the byte array to 0 to eliminate it from showing up as an encrpted valeu in memory.
        /// </summary>
        /// <param name="buffer"></param>
        private void ClearBytes(ref byte[] buffer)
        {
            if (null == buffer)
                return;

            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = 0;
            }
        }

        /// <summary>
        /// For Pelnetia the encryption provider used is 3Des.
        /// This particular method uses .Net PasswordDeriveBytes which accepts a salt along with the iv vector for the key generation function.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private byte[] SetProviderKey(string key, byte[] iv)
        {
            PelnetiaLogger.LogBeginFunction();
            if (null == key || null == iv)
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGEN_INVALIDNUL_129);
            }

            byte[] keyBytes = Encoding.Unicode.GetBytes(key);
            byte[] saltBytes = CreateRandomSalt(7);
            byte[] providerKey = null;
            try
            {
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(keyBytes, saltBytes);
                // Mono has no CryptoAPI behind CryptDeriveKey: derive the same key in managed code there.
                providerKey = null == Type.GetType("Mono.Runtime") ? pdb.CryptDeriveKey(encryptProviderName, hashName, 192, iv) : CryptDeriveKey(keyBytes, hashName, 192);
            }
            finally
            {
                ClearBytes(ref keyBytes);
                ClearBytes(ref saltBytes);
            }

            PelnetiaLogger.LogEndFunction();

            return providerKey;
        }

        /// <summary>
        /// The CryptoAPI key derivation from a hash of the password alone: when the key is longer than the hash, the
        /// key is H(0x36 pad XOR hash) followed by H(0x5C pad XOR hash), cut to the key size.
        /// </summary>
        private static byte[] CryptDeriveKey(byte[] password, string hashAlgorithm, int keySizeBits)
        {
            using (HashAlgorithm hash = HashAlgorithm.Create(hashAlgorithm))
            {
                byte[] baseHash = hash.ComputeHash(password);
                int keySize = keySizeBits / 8;
                if (baseHash.Length >= keySize)
                    return baseHash.Take(keySize).ToArray();

                byte[] inner = Enumerable.Repeat((byte)0x36, 64).ToArray();
                byte[] outer = Enumerable.Repeat((byte)0x5C, 64).ToArray();
                for (int i = 0; i < baseHash.Length; i++)
                {
                    inner[i] ^= baseHash[i];
                    outer[i] ^= baseHash[i];
                }
                return hash.ComputeHash(inner).Concat(hash.ComputeHash(outer)).Take(keySize).ToArray();
            }
        }

        /// <summary>
        /// Cryptographically generates a salt of size from inputlength
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        private byte[] CreateRandomSalt(int length)
        {
            PelnetiaLogger.LogBeginFunction();
            byte[] buffer;
            if (length >= 1)
            {
                buffer = new byte[length];
            }
            else
            {
                buffer = new byte[1];
            }
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            random.GetBytes(buffer);

            PelnetiaLogger.LogEndFunction();
            return buffer;
        }

        /// <summary>
        /// This method accepts a base64 encoded encrypted string returns the corresponding cleartext
        /// </summary>
        /// <param name="passwordEncrypted"></param>
        /// <param name="cryptTransform"></param>
        /// <returns></returns>
        private SecureString TransformToDecrypted(string passwordEncrypted, ICryptoTransform cryptTransform)
        {
            PelnetiaLogger.LogBeginFunction();
            SecureString passwordCleartext = new SecureString();

            if (string.IsNullOrEmpty(passwordEncrypted) || null == cryptTransform)
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGEN_INVALIDNUL_130);
            }

            byte[] passwordCleartextBytes = null;
            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (CryptoStream cryptStream = new CryptoStream(memStream, cryptTransform, CryptoStreamMode.Write))
                    {
                        //From base64 encoded string
                        passwordCleartextBytes = Convert.FromBase64String(passwordEncrypted);
                        cryptStream.Write(passwordCleartextBytes, 0, passwordCleartextBytes.Length);
                        cryptStream.FlushFinalBlock();
                        foreach (char c in Encoding.Unicode.GetString(memStream.ToArray()))
                        {
                            passwordCleartext.AppendChar(c);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConfigError.ThrowError(ex, SDResources.CONFIGEN_FAILEDTODE_131);
            }
            finally
            {
                ClearBytes(ref passwordCleartextBytes);
                PelnetiaLogger.LogEndFunction();
            }

            return passwordCleartext;
        }

        /// <summary>
        /// This function accepts clear text SecureString as a cryptographic transform returns base64 encoded string for the encrypted value
        /// </summary>
        /// <param name="passwordCleartextSecure"></param>
        /// <param name="cryptTransform"></param>
        /// <returns></returns>
        private string TransformToEncrypted(SecureString passwordCleartextSecure, ICryptoTransform cryptTransform)
        {
            PelnetiaLogger.LogBeginFunction();
            string passwordEncrypted = string.Empty;

            if (passwordCleartextSecure == null || null == cryptTransform)
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGEN_INVALIDNUL_130);
            }

            byte[] passwordCleartext = null;

            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (CryptoStream cryptStream = new CryptoStream(memStream, cryptTransform, CryptoStreamMode.Write))
                    {
                        //read securestring values using Marshal class otherwise it will be reflective of original string
                        IntPtr passwordCleartextIntPtr = Marshal.SecureStringToBSTR(passwordCleartextSecure);
                        // A BSTR holds UTF-16 on every platform (Mono's SystemDefaultCharSize is 1 on Linux).
                        passwordCleartext = new byte[passwordCleartextSecure.Length * sizeof(char)];
                        Marshal.Copy(passwordCleartextIntPtr, passwordCleartext, 0, passwordCleartext.Length);
                        Marshal.ZeroFreeBSTR(passwordCleartextIntPtr);

                        cryptStream.Write(passwordCleartext, 0, passwordCleartext.Length);
                        cryptStream.FlushFinalBlock();

                        //convert memory stream to base 64
                        passwordEncrypted = Convert.ToBase64String(memStream.ToArray());

                        //now clear everything that was used
                        cryptStream.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ConfigError.ThrowError(ex, SDResources.CONFIGEN_FAILEDTOEN_132);
            }
            finally
            {
                ClearBytes(ref passwordCleartext);
                PelnetiaLogger.LogEndFunction();
            }

            return passwordEncrypted;
        }
        #endregion
    }
}
