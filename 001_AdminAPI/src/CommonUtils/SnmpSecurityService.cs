/*
 * Derives SNMP user keys from a password with MD5 or SHA-1. The password is repeated to fill
 * 1,048,576 bytes, which are hashed in 64-byte blocks, and the result can then be localized by
 * hashing it again around an engine ID. Both steps share PasswordBuffer and each algorithm's Hash
 * property, so LocalizePassword must follow EncryptPassword on the same algorithm; the combined
 * methods call them in that order.
 */
using System.Security.Cryptography;
using System.Text;

namespace CommonUtils {
    public class SnmpSecurityService {
        private MD5 Md5;
        private SHA1 Sha1;
        /// <summary>
        /// 72 bytes covers the largest localization input, SHA-1's 20 + 32 + 20.
        /// </summary>
        private byte[] PasswordBuffer;
        private bool PasswordComputed;

        public SnmpSecurityService() {
            Md5 = new MD5CryptoServiceProvider();
            Sha1 = new SHA1CryptoServiceProvider();
            PasswordBuffer = new byte[72];
            PasswordComputed = false;
        }

        /// <summary>
        /// j runs across blocks, so a 3-byte password fills each block in unbroken rotation, and
        /// 1048576 / 64 = 16384 blocks are hashed. A null or empty password hashes the same number
        /// of zero-filled blocks instead.
        /// </summary>
        private void EncryptPassword(HashAlgorithm algorithm, string Password) {
            uint Count = 0;
            uint i, j = 0;
            byte[] PasswordBytes = null;
            int PasswordLength = 0;
            if (Password != null) {
                PasswordBytes = Encoding.UTF8.GetBytes(Password);
                PasswordLength = PasswordBytes.Length;
            }
            algorithm.Initialize();
            if (PasswordBytes != null && PasswordLength != 0) {
                while (Count < 1048576) {
                    for (i = 0; i < 64; i++) {
                        PasswordBuffer[i] = PasswordBytes[j++ % PasswordBytes.Length];
                    }
                    algorithm.TransformBlock(PasswordBuffer, 0, 64, null, 0);
                    Count = Count + 64;
                }
            }
            else {
                while (Count < 1048576) {
                    System.Array.Clear(PasswordBuffer, 0, 64);
                    algorithm.TransformBlock(PasswordBuffer, 0, 64, null, 0);
                    Count = Count + 64;
                }
            }
            // The empty final block completes the hash, so algorithm.Hash now holds the password
            // key.
            algorithm.TransformFinalBlock(PasswordBuffer, 0, 0);
            PasswordComputed = true;
        }

        /// <summary>
        /// Builds key + engine ID + key in PasswordBuffer and hashes it, cutting engine IDs longer
        /// than 32 bytes to 32. For MD5 with an n-byte ID, the input is 16 + n + 16 bytes.
        /// </summary>
        private void LocalizePassword(HashAlgorithm algorithm, byte[] EngineId) {
            int HashSize;
            int EngineLength = EngineId.Length;
            HashSize = algorithm.HashSize / 8;
            if (EngineLength > 32) {
                EngineLength = 32;
            }
            // Throws when no password has been hashed yet, because algorithm.Hash would hold no
            // password key.
            if (!PasswordComputed) {
                throw new System.SystemException("Encrypt password first");
            }
            System.Array.Copy(algorithm.Hash, PasswordBuffer, HashSize);
            System.Array.Copy(EngineId, 0, PasswordBuffer, HashSize, EngineLength);
            System.Array.Copy(algorithm.Hash, 0, PasswordBuffer, HashSize + EngineLength, HashSize);
            algorithm.Initialize();
            algorithm.ComputeHash(PasswordBuffer, 0, 2 * HashSize + EngineLength);
        }

        public byte[] EncryptPasswordMd5(string Password) {
            EncryptPassword(Md5, Password);
            return Md5.Hash;
        }

        public byte[] LocalizePasswordMd5(byte[] EngineId) {
            LocalizePassword(Md5, EngineId);
            return Md5.Hash;
        }

        public byte[] EncryptLocalizePasswordMd5(string Password, byte[] EngineId) {
            EncryptPassword(Md5, Password);
            LocalizePassword(Md5, EngineId);
            return Md5.Hash;
        }

        public byte[] EncryptPasswordSha1(string Password) {
            EncryptPassword(Sha1, Password);
            return Sha1.Hash;
        }

        public byte[] LocalizePasswordSha1(byte[] EngineId) {
            LocalizePassword(Sha1, EngineId);
            return Sha1.Hash;
        }

        public byte[] EncryptLocalizePasswordSha1(string Password, byte[] EngineId) {
            EncryptPassword(Sha1, Password);
            LocalizePassword(Sha1, EngineId);
            return Sha1.Hash;
        }
    }
}
