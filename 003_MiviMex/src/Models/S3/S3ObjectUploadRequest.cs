using Newtonsoft.Json;
using System;

namespace MiviMex.Models.S3
{
    /// <summary>
    /// One entry per file for which a signed upload link is requested.
    /// </summary>
    public class S3ObjectUploadRequest
    {
        /// <summary>
        /// Attachment filename - "filename.jpg", "filename.txt", "filename.pdf", etc
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// <para>Type of upload.</para>
        /// <para>0 = ATTACHMENT</para>
        /// <para>1 = ATTACHMENT_INBOX</para>
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// <para>invoice id; push as '0' if it's new invoice, server will rename the property</para>
        /// </summary>
        [JsonProperty("loepnr")]
        public int DocumentNumber { get; set; }
    }
}
