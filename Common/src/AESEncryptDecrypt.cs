using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>Enciphers the query parameter sent to the server with AES, as Base64 text (the
    /// random IV first); the server deciphers it with the same class.</summary>
    public static class AESEncryptDecrypt
    {
        private static readonly byte[] m_Key = new Rfc2898DeriveBytes("Common.AESEncryptDecrypt", Encoding.UTF8.GetBytes("Navigator"), 1000).GetBytes(32);

        public static string Cryptic(string text, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = m_Key;
                if (encrypt)
                {
                    aes.GenerateIV();
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    using (MemoryStream output = new MemoryStream())
                    {
                        output.Write(aes.IV, 0, aes.IV.Length);
                        using (CryptoStream stream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                            stream.Write(plain, 0, plain.Length);
                        return Convert.ToBase64String(output.ToArray());
                    }
                }
                // An unescaped '+' in a query string arrives as a space.
                byte[] cipher = Convert.FromBase64String(text.Replace(' ', '+'));
                byte[] iv = new byte[16];
                Array.Copy(cipher, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 16, cipher.Length - 16));
            }
        }
    }
}
