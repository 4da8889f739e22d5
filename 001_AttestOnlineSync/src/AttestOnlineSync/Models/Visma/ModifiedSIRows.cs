using MiviMex.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AttestOnlineSync.Models.Visma
{
    /// <summary>
    /// One approved invoice from the approval service together with the coding changes made to its
    /// rows.
    /// </summary>
    public class ModifiedSIRows
    {
        /// <summary>
        /// För debugging, inte max begränsat.
        /// </summary>
        public CertifiedResponseModel Invoice { get; private set; }
        /// <summary>
        /// Aldrig null
        /// </summary>
        public List<ModifiedSIRow> Rows { get; set; } = new List<ModifiedSIRow>();
        public int? SupplierInvoiceNr { get; set; }

        public List<string> LastErrors = new List<string>();
        /// <summary>
        /// Invoices whose Modified is null or empty are skipped entirely. The result can therefore
        /// be shorter than resp, and it only holds invoices with at least one changed row.
        /// </summary>
        internal static ModifiedSIRows[] CreateFrom(CertifiedResponseModel[] resp)
        {
            var coll = new List<ModifiedSIRows>();
            foreach (var x in resp)
            {
                var invrows = new ModifiedSIRows();
                invrows.Invoice = x;
                invrows.SupplierInvoiceNr = x.Loepnr;
                if (x.Modified != null && x.Modified.Count() != 0)
                {
                    foreach (var y in x.Modified)
                    {
                        var row = new ModifiedSIRow()
                        {
                            AccountCode = y.AccountCode,
                            ProfitCentreCode = y.ProfitCentre,
                            ProjectCode = y.ProjectCode,
                            VismaRowNr = y.VismaRowNr,
                            Text = y.Text
                        };
                        invrows.Rows.Add(row);
                    }
                    coll.Add(invrows);
                }
            }

            return coll.ToArray();

        }

        /// <summary>
        /// Validera att indeterminem är tillräcklig information för postning
        /// </summary>
        public bool Validate()
        {
            // Clears errors from earlier calls, so LastErrors only describes this run.
            LastErrors.Clear();

            if (!SupplierInvoiceNr.HasValue)
            {
                LastErrors.Add(@"Inget fakturanummer angivet");
            }

            // Each row without VismaRowNr gets its own message. An empty Rows list passes as long
            // as the invoice number is set.
            foreach (var row in Rows)
            {
                // Vilken rad ska konterinformationen läggas på med avseende på projekt eller account eller profitcentres
                if (!row.VismaRowNr.HasValue)
                {
                    LastErrors.Add("Inget radnummer angivet på rad " + row.ToString() + ". Går inte att koppla till Visma. ");
                }
             

            }

            return !LastErrors.Any();
        }

        public class ModifiedSIRow
        {
            public long? VismaRowNr { get; set; } // Radnr i fakturan, om systemet behöver lägga till en ny rad behöver det balanseras med en radnnr som pekar på rad i faktutran
            public string ProjectCode { get; set; }
            public string ProfitCentreCode { get; set; } // Resultatenhet
            public string AccountCode { get; set; } // Konto

            public string Text { get; internal set; }

            public override string ToString()
            {
                // A missing row number prints as -1.
                return $"{this.VismaRowNr.GetValueOrDefault(-1)};{ProjectCode};{ProfitCentreCode};{AccountCode}";
            }
        }
    }
}
