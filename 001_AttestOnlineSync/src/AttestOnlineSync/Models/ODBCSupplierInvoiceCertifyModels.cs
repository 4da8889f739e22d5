/*
 * Collects invoice running numbers read from ODBC data rows, one model per row, stored as nullable
 * integers.
 */
using AttestOnlineSync.Helpers;
using System.Collections.Generic;
using System.Data;

namespace AttestOnlineSync.Models
{
    public class ODBCSupplierInvoiceCertifyModels
    {
        public ODBCSupplierInvoiceCertifyModels()
        {
            Rows = new List<ODBCSupplierInvoiceCertifyModel>();
        }

        public List<ODBCSupplierInvoiceCertifyModel> Rows { get; set; }
    }

    public class ODBCSupplierInvoiceCertifyModel
    {
        public int? Loepnr { get; set; }

        internal static ODBCSupplierInvoiceCertifyModel CreateFrom(DataRow r)
        {
            return new ODBCSupplierInvoiceCertifyModel()
            {
                Loepnr = ODBCHelper.TryParseNullable(ODBCHelper.GetVal(r, "Loepnr"))
            };
        }
    }
}
