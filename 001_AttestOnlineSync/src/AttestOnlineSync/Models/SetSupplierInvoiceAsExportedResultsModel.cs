/*
 * Collects one result per document number when supplier invoices are marked as exported. Each
 * row's display text is read from the result enum's description every time it is accessed.
 */
using AttestOnlineSync.Helpers;
using Enums.Visma;
using System.Collections.Generic;

namespace AttestOnlineSync.Models
{
    public class SetSupplierInvoiceAsExportedResultsModel
    {
        public SetSupplierInvoiceAsExportedResultsModel()
        {
            Rows = new List<SetSupplierInvoiceAsExportedResultsModelRow>();
        }

        public List<SetSupplierInvoiceAsExportedResultsModelRow> Rows { get; set; }
    }

    public class SetSupplierInvoiceAsExportedResultsModelRow
    {
        public VismaExportResults Result { get; set; }
        public string ResultDisplay { get { return EnumHelper.GetDescription(Result); } }
        public int DocumentNr { get; set; }
    }
}
