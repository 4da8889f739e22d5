/*
 * Collects the outcome of exporting supplier invoices: AttestOnline invoice results, attachment
 * results and Visma set-as-exported results. It turns them into a WinForms TreeNode hierarchy for
 * display. CreateFrom is the only place that fills VismaInvoices, since its setter is private.
 * BuildTreeView groups each source by invoice number and merges the numbers into one set, giving
 * one invoice node per number. AsTreeView and AsList catch any exception from their builders and
 * return a fallback instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.View.Attachments;
using BELNOLIO.Logging;
using System.ComponentModel;
using System.Linq;

namespace AttestOnlineSync.Models.View.SupplierInvoice
{
    public class ViewModelExportSupplierInvoicesResult : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with empty holders for the two AttestOnline collections; VismaInvoices is not
        /// assigned here, only in CreateFrom.
        /// </summary>
        public ViewModelExportSupplierInvoicesResult()
        {
            AOLInvoices = new ViewModelResultsSupplierInvoice();
            AOLAttachments = new ViewModelResultsExportAttachments();
        }
        public ViewModelResultsSupplierInvoice AOLInvoices { get; set; }

        public ViewModelResultsExportAttachments AOLAttachments { get; set; }

        public SetSupplierInvoiceAsExportedResultsModel VismaInvoices { get; private set; }

        /// <summary>
        /// Any exception from BuildTreeView is swallowed and replaced by a single node labelled
        /// TOMT.
        /// </summary>
        public TreeNode AsTreeView { get { try { return BuildTreeView(); } catch (Exception) { return new TreeNode("TOMT"); } } }

        public List<object> AsList { get { try { return BuildList(); } catch (Exception) { return new List<object>(); } } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Konvertera till visningsbar lista
        /// </summary>
        internal List<object> BuildList()
        {
            return null;
        }

        /// <summary>
        /// Konvertera till visningsbar TreeView
        /// </summary>
        internal TreeNode BuildTreeView()
        {
            // Each source is grouped by invoice number so that repeated rows for one invoice share
            // one list, and ToDictionary never sees a duplicate key. Example: attachment rows
            // numbered 3, 3 and 8 give {3: two rows, 8: one row}.
            var attrows = this.AOLAttachments.Rows.ToList().GroupBy(x => x.Loepnr).ToDictionary(x => x.Key, y => y.ToList());
            var aolrows = this.AOLInvoices.Rows.GroupBy(x => x.Loepnr).ToDictionary(x => x.Key, y => y.ToList());
            var vismrows = this.VismaInvoices.Rows.GroupBy(x => x.DocumentNr).ToDictionary(x => x.Key, y => y.ToList());
            // The union of all three key sets, so an invoice reported by only one source still
            // gets a node; HashSet enumeration is not guaranteed sorted, so invoice nodes need not
            // be in number order.
            HashSet<int> all = new HashSet<int>(attrows.Keys);
            aolrows.Keys.ToList().ForEach(x => all.Add(x));
            vismrows.Keys.ToList().ForEach(x => all.Add(x));
            var root = new TreeNode("Resultat");
            foreach (var x in all)
            {
                var rtdocnr = new TreeNode("Faktura #"+x);
                root.Nodes.Add(rtdocnr);

                if (aolrows.TryGetValue(x, out var aolres))
                {
                    var rtaol = new TreeNode("AttestOnline");
                    rtdocnr.Nodes.Add(rtaol);

                    // Rows are numbered from 1 by their position in the group, so two AttestOnline
                    // results for invoice 5 become #1 and #2.
                    for(var i = 0; i < aolres.Count; i++ )
                    {
                        var aolrow = aolres[i];
                        var rt = new TreeNode("#" +(i+1));
                        rtaol.Nodes.Add(rt);
                        rt.Nodes.Add(new TreeNode("Resultat:" +aolrow.ResultDisplay));

                    }

                }

                // Visma rows are keyed by DocumentNr and matched to the same number as
                // AttestOnline's Loepnr; this node, like the AttestOnline one, appears only when
                // that source has rows for the invoice.
                if (vismrows.TryGetValue(x, out var specs))
                {
                    var rtvimrows = new TreeNode("Visma");
                    rtdocnr.Nodes.Add(rtvimrows);

                    for (var i = 0; i < specs.Count; i++)
                    {
                        var aolrow = specs[i];
                        var rt = new TreeNode("#" + (i + 1));
                        rtvimrows.Nodes.Add(rt);
                        rt.Nodes.Add(new TreeNode("Resultat:" + aolrow.Result.GetDescription()));

                    }


                }
                // Unlike the other two, Bilagor is added for every invoice, so it stays empty when
                // no attachment rows carry that number.
                var but = new TreeNode("Bilagor");
                
                rtdocnr.Nodes.Add(but);
                if(attrows.TryGetValue(x, out var atts))
                {
                    for (var i = 0; i < atts.Count; i++)
                    {
                        var att = atts[i];
                      var rtatt =  new TreeNode("Bilaga #" + (i + 1));
                        but.Nodes.Add(rtatt);
                        rtatt.Nodes.Add(new TreeNode("Typ: "+att.Type.GetDescription()));
                        rtatt.Nodes.Add(new TreeNode("Filnamn: " + att.Filnamn));
                        rtatt.Nodes.Add(new TreeNode("Resultat: " + att.ResultDisplay));
                        rtatt.Nodes.Add(new TreeNode("Tagg: " +att.Tag));
                    }
                        
                }
                
                
        
            }
            return root;
        }

        /// <summary>
        /// Sammanställ resultatet
        /// </summary>
        internal static ViewModelExportSupplierInvoicesResult CreateFrom(ViewModelResultsSupplierInvoice vminv, SetSupplierInvoiceAsExportedResultsModel vmvinv, ViewModelResultsExportAttachments vma)
        {
            try
            {
                
                return new ViewModelExportSupplierInvoicesResult()
                {
                    AOLInvoices = vminv,
                    AOLAttachments = vma,
                    VismaInvoices = vmvinv
                };
            }
            catch (Exception ex)
            {

                LogController.Instance.ItemError("Kunde inte skapa vymodell för resultat", ex);
                throw;
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the given name only when a handler is attached; nothing in
        /// this class calls it.
        /// </summary>
        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
