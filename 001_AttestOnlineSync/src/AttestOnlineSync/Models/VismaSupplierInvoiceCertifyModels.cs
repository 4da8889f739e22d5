using System.Collections.Generic;

namespace AttestOnlineSync.Models
{
    public class VismaSupplierInvoiceCertifyModels
    {
        public VismaSupplierInvoiceCertifyModels()
        {
            // The list holds the collection type itself, not VismaSupplierInvoiceCertifyModel.
            Rows = new List<VismaSupplierInvoiceCertifyModels>();
        }
        public List<VismaSupplierInvoiceCertifyModels> Rows { get; set; }
    }

    public class VismaSupplierInvoiceCertifyModel
    {
        public int Loepnr { get; set; }
    }
}
