/*
 * Wraps MiviMex certification responses in this assembly's own row types, one
 * CertifiedResponseModel per entry in the source Data, keeping the order.
 */
using MiviMex.Models;
using System.Collections.Generic;
using System.Linq;

namespace AttestOnlineSync.Models
{
    public class CertifiedResponsesModel
    {
        public CertifiedResponsesModel()
        {
            Rows = new List<CertifiedResponseModel>();
        }

        public List<CertifiedResponseModel> Rows { get; set; }

        /// <summary>
        /// A null t or null Data throws instead of producing an empty model.
        /// </summary>
        public static CertifiedResponsesModel CreateFrom(CertifiedResponsesModelV1 t)
        {
            return new CertifiedResponsesModel()
            {
                Rows = t.Data.Select(x => CertifiedResponseModel.CreateFrom(x)).ToList()
            };
        }
    }

    public class CertifiedResponseModel
    {
        public int Loepnr { get; set; }

        public Enums.AOL.AOLCertifiedResponseResults Result { get; set; }

        public string ResultText { get; set; }

        public string Tag { get; set; }

        public MiviMex.Interfaces.ISupplierInvoiceImportResponseV1 ImportData { get; set; }

        public MiviMex.Interfaces.ISupplierInvoiceModifiedRowResponseV1[] Modified { get; set; }

        public CertifiedResponseModel()
        {
            // ImportData starts as an empty response object so a directly built row never has it
            // null; CreateFrom overwrites it with the source value.
            ImportData = new SupplierInvoiceImportResponseModelV1(); 
        }

        internal static CertifiedResponseModel CreateFrom(CertifiedResponseModelV1 x)
        {
            return new CertifiedResponseModel()
            {
                Loepnr = x.Loepnr,
                Result = (Enums.AOL.AOLCertifiedResponseResults)x.Result,
                ResultText = x.ResultText,
                Tag = x.Tag,
                ImportData = x.ImportData,
                Modified = x.Modified
            };
        }
    }
}
