/*
 * Fetches an image over HTTP into a new MemoryStream. It returns false and leaves the stream null
 * when the address is blank, when the request throws, or when the response is not an image.
 */
using System;
using System.IO;

namespace minoTec.Utility
{
    public static class NetImageDownloader
    {
        public static bool DownloadImage(string uri, out MemoryStream outputStream)
        {
            bool isOk = false;
            outputStream = null;

            if (string.IsNullOrWhiteSpace(uri))
                return false;

            System.Net.HttpWebRequest request = NetworkHelper.CreateHttpWebRequest(uri);
            System.Net.HttpWebResponse response = null;
            try
            {
                response = (System.Net.HttpWebResponse)request.GetResponse();
            }
            catch (Exception)
            {
                return false;
            }
            // Accepts status 200, 301 or 302 only together with a Content-Type that begins with
            // "image" in any letter case. Any other response leaves the stream null and the result
            // false, but the response is still closed.
            if ((response.StatusCode == System.Net.HttpStatusCode.OK ||
                response.StatusCode == System.Net.HttpStatusCode.MovedPermanently 
                || response.StatusCode == System.Net.HttpStatusCode.Found) &&
                response.ContentType.StartsWith("image", StringComparison.OrdinalIgnoreCase))
            {
                outputStream = new MemoryStream();
                byte[] buff = new byte[16384]; // 16kb

                // Download in chuncks
                using (Stream stream = response.GetResponseStream())
                {
                    int cBytes;
                    // Copies 16 KB at a time until Read returns 0; the final zero-length Write
                    // adds nothing. The stream's position is left at the end, so callers must
                    // rewind it before reading.
                    do
                    {
                        cBytes = stream.Read(buff, 0, buff.Length);
                        outputStream.Write(buff, 0, cBytes);
                    } while (cBytes != 0);
                }
                isOk = true;

            }
            response.Close();
            return isOk;
        }
    }
}
