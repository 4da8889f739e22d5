/*
 * Collects one result per invoice running number when invoices are set back to uncertified. Unlike
 * the other result rows, which are keyed by DocumentNr, these rows are keyed by Loepnr.
 */
using AttestOnlineSync.Helpers;
using Enums.Visma;
using System.Collections.Generic;

namespace AttestOnlineSync.Models
{
    public class SetSupplierInvoiceUncertifiedResultModel
    {
        public SetSupplierInvoiceUncertifiedResultModel()
        {
            Rows = new List<SetSupplierInvoiceUncertifiedResultModelRow>();
        }

        public List<SetSupplierInvoiceUncertifiedResultModelRow> Rows { get; set; }
    }

    public class SetSupplierInvoiceUncertifiedResultModelRow
    {
        public int Loepnr { get; set; }
        public VismaUncertifyInvoiceResults Result { get; set; }
        public string ResultDisplay { get { return EnumHelper.GetDescription(Result); } }
    }
}
