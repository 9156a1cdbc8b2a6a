/*
 * Turns a password into a stored "salt:hash" string and checks a password against one. Hash draws
 * a fresh 16-byte salt each call, so one password yields different strings, and Verify re-derives
 * with the stored salt.
 */
using System;
using System.Security.Cryptography;

namespace BlogUtility
{
    /// <summary>
    /// 密码加盐哈希（存为 盐:哈希）
    /// </summary>
    public class PwdHelper
    {
        public static string Hash(string pwd)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Derive(pwd, salt));
        }

        public static bool Verify(string pwd, string stored)
        {
            // Base64 has no ':', so the split gives exactly salt and hash.
            string[] parts = stored.Split(':');
            return CryptographicOperations.FixedTimeEquals(Derive(pwd, Convert.FromBase64String(parts[0])), Convert.FromBase64String(parts[1]));
        }

        private static byte[] Derive(string pwd, byte[] salt)
        {
            // Changing iterations, algorithm or length breaks every stored hash.
            return Rfc2898DeriveBytes.Pbkdf2(pwd, salt, 100000, HashAlgorithmName.SHA512, 32);
        }
    }
}
