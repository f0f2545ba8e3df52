using System;
using System.Security.Cryptography;
using System.Text;

public static class ProfileManagerOld
{
    /// <summary>
    /// AES with a fixed key and IV, so the same text gives the same Base64 text in every run and a
    /// tag always maps to the same key.
    /// </summary>
    public static class DataEncryption
    {
        static readonly byte[] KEY = Convert.FromBase64String("G+qk1mEMs/Ig7mVcerPM/fYUo/sxTuvBasaZltML0Cg=");
        static readonly byte[] IV = Convert.FromBase64String("mEVSB3rKhrQ1U5+N+HHy4Q==");

        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = KEY;
                return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), IV));
            }
        }

        /// <summary>
        /// Throws on text that Encrypt did not make.
        /// </summary>
        public static string Decrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = KEY;
                return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), IV));
            }
        }
    }
}
