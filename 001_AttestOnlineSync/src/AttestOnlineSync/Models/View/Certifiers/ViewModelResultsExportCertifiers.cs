/*
 * Builds the certifier export result: one row per certifier in the AOL response, then one NA row
 * for each Visma certifier the response did not mention.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.ODBC;
using AttestOnlineSync.Models.View.SupplierInvoice;
using Enums.AOL;
using MiviMex.Models;

namespace AttestOnlineSync.Models.View.Certifiers
{
    public class ViewModelResultsExportCertifiers
    {
        public List<ViewModelResultsExportCertifiersRow> Rows { get; set; } = new List<ViewModelResultsExportCertifiersRow>();

        /// <summary>
        /// En rad per attestant i svaret; attestanter utan svar visas som NA
        /// </summary>
        internal static ViewModelResultsExportCertifiers CreateFrom(CertifiersResponseModelV1 resp, ODBCCertifiersModel[] visma)
        {
            var rows = resp.Data.Select(ViewModelResultsSupplierInvoicesRow.CreateFrom).ToList();
            // Matches saeljare against Tag. The filter runs lazily as rows grow, so a saeljare
            // listed twice in visma gets one NA row; e.g. response tags A and B with Visma A, B,
            // C, C add a single row for C.
            rows.AddRange(visma.Where(v => !rows.Any(r => r.Tag == v.saeljare))
                .Select(v => new ViewModelResultsExportCertifiersRow { Attest = v.namn, Tag = v.saeljare, Result = AOLCertifiersResponseResults.NA }));
            return new ViewModelResultsExportCertifiers { Rows = rows };
        }
    }

    public class ViewModelResultsExportCertifiersRow
    {
        [DisplayName("Attestant")]
        public string Attest { get; set; }

        /// <summary>
        /// Shown as its description through ResultDisplay.
        /// </summary>
        [Browsable(false)]
        public AOLCertifiersResponseResults Result { get; set; }

        [DisplayName("Resultat")]
        public string ResultDisplay
        {
            get { return EnumHelper.GetDescription(Result); }
        }

        [DisplayName("Signatur")]
        public string Tag { get; set; }
    }
}
