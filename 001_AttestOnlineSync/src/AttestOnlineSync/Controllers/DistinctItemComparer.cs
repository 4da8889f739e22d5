/*
 * Two AttachmentModel values count as equal when Type, DocumentNr and Filename all match. The hash
 * combines those same three fields with XOR, so equal items get the same hash.
 */
using AttestOnlineSync.Models;
using System.Collections.Generic;

namespace AttestOnlineSync.Controllers
{
    internal class DistinctItemComparer : IEqualityComparer<AttachmentModel>
    {
        public bool Equals(AttachmentModel x, AttachmentModel y)
        {
            return x.Type == y.Type && x.DocumentNr == y.DocumentNr && x.Filename == y.Filename;
        }

        public int GetHashCode(AttachmentModel obj)
        {
            return obj.Type.GetHashCode() ^ obj.DocumentNr.GetHashCode() ^ obj.Filename.GetHashCode();
        }
    }
}
