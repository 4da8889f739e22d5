/*
 * Merges per-invoice results from AttestOnline export rows and Visma set-as-exported rows into one
 * flat list, with one row per invoice number, for grid display. CreateFrom matches export rows by
 * Loepnr and import rows by DocumentNr. It takes the first result text from each side and leaves a
 * side's text empty when that side has no row for the number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiviMex.Models;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Models.View.SupplierInvoice
{
    public class ViewModelResultsSupplierInvoicesCombined
    {
        public ViewModelResultsSupplierInvoicesCombined()
        {
            Rows = new List<ViewModelResultsSupplierInvoicesCombinedRow>();
        }
        public List<ViewModelResultsSupplierInvoicesCombinedRow> Rows { get; private set; }

        internal static ViewModelResultsSupplierInvoicesCombined CreateFrom(
            ViewModelResultsSupplierInvoicesRow[] export, SetSupplierInvoiceAsExportedResultsModelRow[] import)
        {
            try
            {
                var mappedExport =
                    export.GroupBy(x => x.Loepnr).ToDictionary(x => x.Key, y => y.ToList());
                var mappedImport =
                    import.GroupBy(x => x.DocumentNr).ToDictionary(x => x.Key, y => y.ToList());
                // The union of both key sets, so an invoice present on only one side still gets a
                // row.
                var allitems = new HashSet<int>(mappedExport.Select(x => x.Key).ToList());
                mappedImport.Keys.ToList().ForEach(x => allitems.Add(x));

                var rows = new List<ViewModelResultsSupplierInvoicesCombinedRow>();
                foreach (var k in allitems)
                {
                    try
                    {

                        // TryGetValue leaves the list null for a number missing on that side,
                        // which the checks below turn into an empty string. Example: export has
                        // Loepnr 7 twice and import only has 9. Row 7 gets the first export row's
                        // text and empty Visma text, and row 9 the reverse.
                        mappedExport.TryGetValue(k, out var exportrows);
                        mappedImport.TryGetValue(k, out var importrows);
                        var combinedRow = new ViewModelResultsSupplierInvoicesCombinedRow();
                        combinedRow.DocumentNumber = k;
                        combinedRow.ResponseFromAOL = exportrows != null && exportrows.Any() ? exportrows.FirstOrDefault().ResultDisplay : string.Empty;
                        combinedRow.SetAsExportedVisma = importrows != null && importrows.Any() ? importrows.FirstOrDefault().ResultDisplay : string.Empty;
                        rows.Add(combinedRow);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged here and rethrown into the outer catch, which logs
                        // it once more before passing it on.
                        LogController.Instance.ItemError("Kunde inte lägga till rad i vymodell", ex);
                        throw;
                    }
                }

      
                return new ViewModelResultsSupplierInvoicesCombined()
                {
                    Rows = rows
                };
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte skapa vymodell", ex);
                throw;
            }
        }
    }
}
