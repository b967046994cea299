/*
 * Converts strings to and from Base64 text of DES ciphertext. It uses a key and IV fixed in static
 * fields, so every instance and every run produce the same output for the same input.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace gy
{
    /// <summary>
    /// 加密解密（银行卡密码、VIP信息）：DES，固定密钥，Base64 文本
    /// </summary>
    public class Encryptor
    {
        /// <summary>
        /// Both arrays are 8 bytes, the key and block size DES uses. They are shared by all
        /// instances and never change.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("lcjm2011");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("gy201109");

        /// <summary>
        /// 加密
        /// </summary>
        public string jiami(string str)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                // The CryptoStream must be disposed before ms.ToArray so the final padded block is
                // flushed into ms. Reading ms inside this using would lose that block.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    // null is encrypted like an empty string, as UTF-8 bytes.
                    byte[] b = Encoding.UTF8.GetBytes(str ?? "");
                    cs.Write(b, 0, b.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 解密；不是本类加密的文本返回 ""
        /// </summary>
        public string jiemi(string str)
        {
            try
            {
                byte[] b = Convert.FromBase64String(str ?? "");
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (MemoryStream ms = new MemoryStream())
                {
                    // Disposing here completes the final block and checks its padding. Bad padding
                    // or a ciphertext of the wrong length throws CryptographicException, which is
                    // caught below.
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(Key, IV), CryptoStreamMode.Write))
                    {
                        cs.Write(b, 0, b.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (FormatException)
            {
                // Input that is not valid Base64, or not a whole ciphertext for this key, yields
                // "" rather than an exception.
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }
    }
}
