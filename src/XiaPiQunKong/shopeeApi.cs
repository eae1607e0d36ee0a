/*
 * Computes an HMAC-SHA256 signature of a message under a key, both UTF-8 encoded. The result is 64
 * lowercase hexadecimal characters.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;


namespace XiaPiQunKong
{
    public class shopeeApi
    {
        /// <summary>
        /// HMAC-SHA256 签名
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="key">key</param>
        /// <returns></returns>
        public static string sha256_HMAC(string message, string key)
        {
            try
            {
                UTF8Encoding utf8 = new UTF8Encoding();
                byte[] keyBytes = utf8.GetBytes(key);
                byte[] messageBytes = utf8.GetBytes(message);
                using (HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes))
                {
                    byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashmessage.Length; i++)
                    {
                        // The "x2" format writes two lowercase hex digits per byte, so the 32-byte
                        // hash becomes 64 characters.
                        sb.Append(hashmessage[i].ToString("x2"));
                    }

                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in place of a hash. A null key or
                // message, for example, makes GetBytes throw, and its message comes back as if it
                // were the signature.
                return ex.Message;
            }
        }
    }
}
