/*
 * Sends form-encoded POST requests over HttpWebRequest and returns the reply body as a string. A
 * non-success HTTP status surfaces as a WebException from GetResponse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace MoGuJie.common
{
    public class HttpHelper
    {
        /// <summary>
        /// POST 表单字符串，按 encoding（如 "gbk"）读取返回内容
        /// </summary>
        public static string HttpPost(string url, string param, string encoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The request body is always UTF-8, whatever encoding is named for the reply.
            // ContentLength counts bytes, so "授权" adds 6, not 2.
            byte[] data = Encoding.UTF8.GetBytes(param);
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// POST 键值对（UTF-8 表单编码），返回内容
        /// </summary>
        public static string Post(string url, Dictionary<string, object> dict)
        {
            // Keys and values are escaped with EscapeDataString: {a:"x y", b:1} becomes
            // "a=x%20y&b=1", and a null value becomes "a=".
            string param = string.Join("&", dict.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(Convert.ToString(p.Value))));
            return HttpPost(url, param, "utf-8");
        }
    }
}
