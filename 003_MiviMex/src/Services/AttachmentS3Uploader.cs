using System;
using System.IO;
using System.Net;

namespace MiviMex.Services
{
    public class AttachmentS3Uploader
    {
        /// <summary>
        /// Sends the file as the body of an HTTP PUT to url, copying 8000 bytes at a time rather
        /// than loading it whole.
        /// </summary>
        public void UploadObject(string url, string filePath)
        {
            HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
            req.Method = "PUT";
            using (System.IO.Stream fileStream = req.GetRequestStream())
            {
                byte[] buffer = new Byte[8000];
                using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    int bytesRead = 0;
                    while ((bytesRead = file.Read(buffer, 0, buffer.Length)) > 0)
                        fileStream.Write(buffer, 0, bytesRead);
                }
            }
            // The request is only completed here; an error status surfaces as a WebException. The
            // response is closed so its connection is free for the next upload.
            req.GetResponse().Close();
        }
    }
}
