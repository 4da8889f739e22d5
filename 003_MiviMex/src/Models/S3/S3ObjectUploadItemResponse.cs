using Newtonsoft.Json;
using System;
using System.Linq;

namespace MiviMex.Models.S3
{
    /// <summary>
    /// One signed link returned per requested file; Uuid is what gets sent back to tie the upload
    /// to an invoice.
    /// </summary>
    public class S3ObjectUploadItemResponse
    {
        /// <summary>
        /// Filename property from our request, or set automatically if we request uploads for new invoices
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// A uuid that our system will recognize once you call "_attachSignedUploadToInvoice(<Uuids[]>, <Invoice Number>)" method
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// Signed url to use for making upload
        /// </summary>
        [JsonProperty("url")]
        public string SignedUrl { get; set; }

        /// <summary>
        /// <para>Type of upload.</para>
        /// <para>0 = ATTACHMENT</para>
        /// <para>1 = ATTACHMENT_INBOX</para>
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// Invoice id, or 0 if it's a new invoice
        /// </summary>
        [JsonProperty("loepnr")]
        public int DocumentNumber { get; set; }
    }
}
