/*
 * Holds a list of invoice running numbers, one row each, stored as plain non-null integers.
 */
using System.Collections.Generic;

namespace AttestOnlineSync.Models
{
    public class VismaSupplierInvoiceCertifyModels
    {
        public VismaSupplierInvoiceCertifyModels()
        {
            Rows = new List<VismaSupplierInvoiceCertifyModel>();
        }
        public List<VismaSupplierInvoiceCertifyModel> Rows { get; set; }
    }

    public class VismaSupplierInvoiceCertifyModel
    {
        public int Loepnr { get; set; }
    }
}
