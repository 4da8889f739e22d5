/*
 * Collects one remark-clearing result per document number. ResultDisplay is recomputed from the
 * result's enum description on every read, so it cannot drift from Result.
 */
using AttestOnlineSync.Helpers;
using Enums.Visma;
using System.Collections.Generic;

namespace AttestOnlineSync.Models
{
    public class ClearRemarkResultsModel
    {
        public ClearRemarkResultsModel()
        {
            Rows = new List<ClearRemarkResultsModelRow>();
        }

        public List<ClearRemarkResultsModelRow> Rows { get; set; }
    }

    public class ClearRemarkResultsModelRow
    {
        public VismaClearRemarkResults Result { get; set; }
        public string ResultDisplay { get { return EnumHelper.GetDescription(Result); } }
        public int DocumentNr { get; set; }
    }
}
