/*
 * Downloads an image over plain HTTP and returns it as a Bitmap, or null when any step fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;

namespace ToolBox.DownUnit
{
    public static class Tools
    {

        /// <summary>
        /// 获取图片流
        /// </summary>
        /// <param name="url">图片URL地址</param>
        /// <param name="contentType">可选:图片格式</param>
        /// <returns></returns>
        public static Bitmap GetImage(string url, string contentType = "image/JPEG")
        {
            try
            {
                // Replace changes every "https" in the string, not just the scheme, and a value
                // starting with // then gets "http:" prepended.
                url = url.Replace("https", "http");
                if (!url.Contains("http:"))
                {
                    url = "http:" + url;
                }
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = contentType;
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        //Bitmap要求流在其生命周期内保持打开,故复制到不释放的内存流
                        MemoryStream memoryStream = new MemoryStream();
                        stream.CopyTo(memoryStream);
                        return new Bitmap(memoryStream);
                    }
                }
            }
            catch (Exception)
            {
                // Network, HTTP status and image-format errors all end here, so callers must check
                // for null.
                return null;
            }
        }
    }
}
