/*
 * Gathers the result view models of every step of one synchronization run into a single object.
 * Every property starts as an empty instance, so a step that never runs still leaves a readable,
 * empty result rather than null.
 */
using System.Collections.Generic;
using AttestOnlineSync.Models.View.Attachments;
using AttestOnlineSync.Models.View.Certifiers;
using AttestOnlineSync.Models.View.Certify;
using AttestOnlineSync.Models.View.Projects;
using AttestOnlineSync.Models.View.SupplierInvoice;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Models.View
{
    /// <summary>
    /// Klass som håller i alla scenarion i en synkronisering
    /// </summary>
    public class ViewModelResultSynchronize
    {
        public ViewModelResultsCertifyCombined ImportCertified { get; set; } = new ViewModelResultsCertifyCombined();

        public ViewModelResultsSupplierInvoicesCombined ExportInvoices { get; set; } = new ViewModelResultsSupplierInvoicesCombined();

        public ViewModelResultsExportAttachments ExportAttachments { get; set; } = new ViewModelResultsExportAttachments();

        /// <summary>
        /// From here down every setter except the one on ExportSuppliers is internal, so only code
        /// in this assembly can replace these results.
        /// </summary>
        public ViewModelProjectsExports ExportProjects { get; internal set; } = new ViewModelProjectsExports();

        public ViewModelResultsExportCertifiers ExportCertifiers { get; internal set; } = new ViewModelResultsExportCertifiers();
        public ViewModelResultsExportBookingYear ExportBookingYears { get; internal set; } = new ViewModelResultsExportBookingYear();
        public ViewModelResultsExportAccounts ExportAccounts { get; internal set; } = new ViewModelResultsExportAccounts();
        public ViewModelResultsExportProfitCentres ExportProfitCentres { get; internal set; } = new ViewModelResultsExportProfitCentres();
        /// <summary>
        /// A list rather than a single result, so each supplier export response can add its own
        /// entry.
        /// </summary>
        public List<ViewModelResultExportSuppliers> ExportSuppliers { get; set; } = new List<ViewModelResultExportSuppliers>();
    }
}
