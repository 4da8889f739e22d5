/*
 * Concrete classes behind the interfaces of CertifiedResponseModelV1: the import result read from
 * loepnr, kommentar and tag, and each modified row with account, project, profit centre, row
 * number and text.
 */
using MiviMex.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiviMex.Models
{
    public class SupplierInvoiceImportModifiedResponseModelV1 : ISupplierInvoiceModifiedRowResponseV1
    {
        public SupplierInvoiceImportModifiedResponseModelV1()
        { }

        [JsonProperty("account")]
        public string AccountCode { get; set; }

        [JsonProperty("project")]
        public string ProjectCode { get; set; }

        [JsonProperty("profit_center")]
        public string ProfitCentre { get; set; }

        /// <summary>
        /// Nullable, so a missing or null row_number stays null.
        /// </summary>
        [JsonProperty("row_number")]
        public long? VismaRowNr { get; set; }

        [JsonProperty("txt")]
        public string Text { get; set; }
    }

    public class SupplierInvoiceImportResponseModelV1 : ISupplierInvoiceImportResponseV1
    {
        public SupplierInvoiceImportResponseModelV1()
        { }
        
        [JsonProperty("loepnr")]
        public int  Loepnr { get; set; }

        /// <summary>
        /// LocalRemark is read from the key "kommentar".
        /// </summary>
        [JsonProperty("kommentar")]
        public string LocalRemark { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }
}
