/*
 * Holds the three stages of a certification import and merges the AOL response with the Visma
 * report-back into one row per invoice number, each side's result shown as description text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;
using Enums.AOL;
using MiviMex.Models;

namespace AttestOnlineSync.Models.View.Certify
{
    /// <summary>
    /// Import av attest: fakturorna från Visma, svaret från AOL och återrapporteringen till Visma
    /// </summary>
    public class ViewModelResultsCertify
    {
        public ODBCSupplierInvoiceCertifyModels ExportFromVisma { get; set; }
        public CertifiedResponsesModelV1 CertifiedAOL { get; set; }
        public ViewModelResultCertifyVisma CertifiedVisma { get; set; }
    }

    public class ViewModelResultsCertifyCombined
    {
        public ViewModelResultsCertifyCombined()
        {
            Rows = new List<ViewModelResultsCertifyCombinedRow>();
        }

        /// <summary>
        /// Only set by CreateFrom, thanks to the private setter; starts empty.
        /// </summary>
        public List<ViewModelResultsCertifyCombinedRow> Rows { get; private set; }

        /// <summary>
        /// Slår ihop svaret från AOL och återrapporteringen till Visma per fakturanummer, en rad per nummer.
        /// </summary>
        internal static ViewModelResultsCertifyCombined CreateFrom(ViewModelResultsCertify vm)
        {
            try
            {
                // A missing AOL response or Visma report counts as empty; a repeated Loepnr keeps
                // its first entry, since ToDictionary alone would throw on duplicate keys.
                var aol = (vm.CertifiedAOL?.Data ?? new List<CertifiedResponseModelV1>())
                    .GroupBy(x => x.Loepnr).ToDictionary(x => x.Key, x => x.First());
                var visma = (vm.CertifiedVisma?.Rows ?? new List<ViewModelResultCertifyVismaRow>())
                    .GroupBy(x => x.Loepnr).ToDictionary(x => x.Key, x => x.First());

                // Rows cover the union of numbers in ascending order, with an empty string where a
                // side has no entry; e.g. AOL {5, 9} and Visma {9, 12} give rows 5, 9 and 12,
                // where 5 lacks a Visma text and 12 an AOL text.
                return new ViewModelResultsCertifyCombined()
                {
                    Rows = aol.Keys.Union(visma.Keys).OrderBy(x => x).Select(k => new ViewModelResultsCertifyCombinedRow()
                    {
                        DocumentNumber = k,
                        ResponseFromAOL = aol.TryGetValue(k, out var a) ? ((AOLCertifiedResponseResults)a.Result).GetDescription() : string.Empty,
                        SetAsExportedVisma = visma.TryGetValue(k, out var v) ? v.Result.GetDescription() : string.Empty
                    }).ToList()
                };
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown with its original stack trace.
                LogController.Instance.ItemError("Kunde inte skapa vymodell", ex);
                throw;
            }
        }
    }

    public class ViewModelResultsCertifyCombinedRow
    {
        [DisplayName("Fakturanummer")]
        public int DocumentNumber { get; set; }

        [DisplayName("AOL")]
        public string ResponseFromAOL { get; set; }

        [DisplayName("Visma")]
        public string SetAsExportedVisma { get; set; }
    }
}
