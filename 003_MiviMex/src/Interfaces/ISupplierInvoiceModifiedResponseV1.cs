using System.Collections.Generic;

namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoiceModifiedResponseV1
    /// </summary>
    public interface ISupplierInvoiceModifiedResponseV1
    {
        /// <summary>
        /// Rader som har förändrats i fakturan
        /// </summary>
        List<ISupplierInvoiceModifiedRowResponseV1> Rows { get; set; }
    }
}
