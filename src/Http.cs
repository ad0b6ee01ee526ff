/*
 * Holds three HTTP POST helpers. The first posts a form and returns the body bytes, the second
 * posts a url-encoded string and returns the response, and the third uploads one file plus form
 * fields as multipart and returns the body as text.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace SelreTor
{
    public static class Http
    {
        /// <summary>
        /// WebClient throws WebException on connection failures and on non-success statuses, so
        /// null here means either one. Other exceptions propagate.
        /// </summary>
        public static byte[] Post(string url, NameValueCollection values)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.UploadValues(url, "POST", values);
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// postData must already be url-encoded. The caller owns the returned response and must
        /// dispose it. WebException, including an error status, gives null.
        /// </summary>
        public static HttpWebResponse PostMethod(string postData, string url)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(postData);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the UTF-8 byte count, not the string length: "a=é" is 3
                // characters but 4 bytes.
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException)
            {
                return null;
            }
        }

        public static string HttpUploadFile(string url, string file, string paramName, string contentType, NameValueCollection values)
        {
            // The boundary ends with the current ticks in hex, so it varies between calls.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;

            using (Stream stream = request.GetRequestStream())
            {
                // Each field is one part, and the file part always comes last. The trailer's extra
                // "--" closes the body.
                foreach (string key in values.Keys)
                {
                    stream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    byte[] field = Encoding.UTF8.GetBytes(String.Format(
                        "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}", key, values[key]));
                    stream.Write(field, 0, field.Length);
                }
                stream.Write(boundaryBytes, 0, boundaryBytes.Length);
                byte[] header = Encoding.UTF8.GetBytes(String.Format(
                    "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n",
                    paramName, Path.GetFileName(file), contentType));
                stream.Write(header, 0, header.Length);
                byte[] content = File.ReadAllBytes(file);
                stream.Write(content, 0, content.Length);
                byte[] trailer = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                stream.Write(trailer, 0, trailer.Length);
            }

            // Unlike the other helpers this one catches nothing, so connection or status errors
            // and a missing file throw to the caller.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
