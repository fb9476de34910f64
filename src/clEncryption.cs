using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;

namespace NodeWatch
{
    /// <summary>
    /// Symmetrische Verschlüsselung der gespeicherten Kennwörter: AES (CBC, PKCS7), Schlüssel und
    /// IV werden mit PBKDF2 aus dem Schlüsseltext abgeleitet. Gleicher Text und gleicher Schlüssel
    /// ergeben immer denselben Base64-Text; FormNotification erkennt so ein unverändertes Kennwort.
    /// </summary>
    public class clEncryption
    {
        private static readonly byte[] salt = Encoding.ASCII.GetBytes("NodeWatch.clEncryption");
        private static readonly ConcurrentDictionary<string, byte[]> keys = new ConcurrentDictionary<string, byte[]>();

        protected clEncryption() { }

        private static ICryptoTransform transform(string key, bool encrypt)
        {
            // 32 Byte Schlüssel + 16 Byte IV, je Schlüsseltext nur einmal abgeleitet
            byte[] kv = keys.GetOrAdd(key ?? "", k => { using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(k, salt, 1000)) return kdf.GetBytes(48); });
            byte[] aesKey = new byte[32], iv = new byte[16];
            Array.Copy(kv, aesKey, 32);
            Array.Copy(kv, 32, iv, 0, 16);
            using (Aes aes = Aes.Create())
                return encrypt ? aes.CreateEncryptor(aesKey, iv) : aes.CreateDecryptor(aesKey, iv);
        }

        public static string EncryptString(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            using (ICryptoTransform t = transform(key, true))
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>
        /// Wirft eine Ausnahme, wenn der Text nicht mit diesem Schlüssel verschlüsselt wurde (auch bei
        /// leerem Text).
        /// </summary>
        public static string DecryptString(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) throw new CryptographicException("Kein verschlüsselter Text");
            byte[] data = Convert.FromBase64String(text);
            using (ICryptoTransform t = transform(key, false))
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
        }
    }
}
