/*
 * Turns a supplier invoice export response into grid rows, one per response item in the same
 * order. Each row copies Loepnr and Tag and casts the raw result to the AOL supplier invoice
 * result enum. The Loepnr and Result setters raise PropertyChanged. ResultDisplay reads the
 * backing field, and no notification is raised for ResultDisplay itself when Result changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.View.Certifiers;
using MiviMex.Models;

namespace AttestOnlineSync.Models.View.SupplierInvoice
{
    public class ViewModelResultsSupplierInvoice
    {
        public ViewModelResultsSupplierInvoice()
        {
            Rows = new List<ViewModelResultsSupplierInvoicesRow>();
        }

        public List<ViewModelResultsSupplierInvoicesRow> Rows
        {
            get;
            private set;
        }

        /// <summary>
        /// res and res.Data must be non-null. ToList copies every item at once, so an empty Data
        /// gives an empty Rows. The private setter is reachable here because the initializer runs
        /// inside the class.
        /// </summary>
        internal static ViewModelResultsSupplierInvoice CreateFrom(SupplierInvoiceResponseModelV1 res)
        {
            return 
                new ViewModelResultsSupplierInvoice()
                {
                    Rows = res.Data.Select(x => { return new ViewModelResultsSupplierInvoicesRow() { Loepnr = x.Loepnr, Result = (Enums.AOL.AOLSupplierInvoiceExportResponseResults)x.Result, Tag = x.Tag }; }).ToList()
                };
        }
    }

    public class ViewModelResultsSupplierInvoicesRow : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
        }

        #endregion

        int loepnr;
        Enums.AOL.AOLSupplierInvoiceExportResponseResults result;

        /// <summary>
        /// Returns a certifier result row built from a certifier response item, not an invoice row,
        /// and touches no state of this class.
        /// </summary>
        internal static ViewModelResultsExportCertifiersRow CreateFrom(CertifierResponseModelV1 x)
        {
            return new ViewModelResultsExportCertifiersRow()
            { Attest = x.Attest, Result = (Enums.AOL.AOLCertifiersResponseResults)x.Result, Tag = x.Tag };
        }

        [DisplayName("Fakturanummer")]
        public int Loepnr 
        { 
            get { return loepnr; } 
            set { loepnr = value; FirePropertyChanged("Loepnr"); }
        }

        [Browsable(false)]
        public Enums.AOL.AOLSupplierInvoiceExportResponseResults Result 
        {
            get { return result; } 
            set { result = value; FirePropertyChanged("Result"); }
        }

        [DisplayName("Resultat")]
        public string ResultDisplay
        {
            // Reads the field rather than the property, so the description always matches the last
            // value set.
            get { return EnumHelper.GetDescription(result); }
        }

        /// <summary>
        /// Only code in this assembly can set Tag, as CreateFrom above does.
        /// </summary>
        [Browsable(false)]
        public string Tag { get; internal set; }
    }
}
