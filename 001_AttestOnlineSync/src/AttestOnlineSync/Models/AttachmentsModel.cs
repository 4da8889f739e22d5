/*
 * Holds a list of attachment rows, created empty so callers can add to Rows without a null check.
 */
using MiviMex.Models;
using AttestOnlineSync.Helpers;
using System.Collections.Generic;
using static AttestOnlineSync.Defs;

namespace AttestOnlineSync.Models
{
    public class AttachmentsModel
    {
        public List<AttachmentModel> Rows { get;set; }
        public AttachmentsModel()
        {
            Rows = new List<AttachmentModel>();
        }
    }
}
