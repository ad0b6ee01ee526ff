using System;
using System.Security.Cryptography;
using System.Text;

namespace SelreTor
{
    public static class Crypt
    {
        public static string SHA256Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        public static string MD5Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        // The text is protected with the user's own data protection key (under Mono a key pair kept in
        // the user's profile), so the program's binary and the settings file alone can't recover it;
        // the key string only adds entropy.
        public static string Encrypt(string text, string key)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), Encoding.UTF8.GetBytes(key),
                                                                DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string text, string key)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), Encoding.UTF8.GetBytes(key),
                                                                   DataProtectionScope.CurrentUser));
        }

        static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
