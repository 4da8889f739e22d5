/*
 * Carries one supplier invoice request item as three lists: rows, heads and accounts;
 * SupplierInvoiceControllerV1 posts such items ten per batch.
 */
using System.Collections.Generic;

namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoicesRequest
    /// </summary>
    public interface ISupplierInvoicesRequestV1
    {
        List<ISupplierInvoiceRowRequestV1> Rows { get; set; }
        List<ISupplierInvoiceHeadV1> Head { get; set; }
        List<ISupplierInvoiceAccountsV1> Accounts { get; set; }

    }
}
