/*
 * Encrypts every message to the game server and decrypts every reply: Rijndael with a 128-bit
 * block (AES) in CBC mode, UTF-8 text in, Base64 out. The key and IV belong to the server's owner
 * and are not part of the scripts; they stay placeholders here. A reply that is not cipher text
 * decrypts to "desifre hatasi", the string the callers check for.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace KullaniciTanimliScriptler
{
    public static class Sifreleme
    {
        private const string Anahtar = "<RIJNDAEL_KEY>";
        private const string BaslangicVektoru = "<RIJNDAEL_IV>";

        private static Aes Olustur()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(Anahtar));
            aes.IV = MD5.HashData(Encoding.UTF8.GetBytes(BaslangicVektoru));
            return aes;
        }

        public static string EncryptRijndael(string plainText)
        {
            using (Aes aes = Olustur())
            {
                byte[] veri = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(veri, 0, veri.Length));
            }
        }

        public static string DecryptRijndael(string cipherText)
        {
            try
            {
                using (Aes aes = Olustur())
                {
                    byte[] veri = Convert.FromBase64String(cipherText);
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(veri, 0, veri.Length));
                }
            }
            catch (Exception)
            {
                return "desifre hatasi";
            }
        }
    }
}
