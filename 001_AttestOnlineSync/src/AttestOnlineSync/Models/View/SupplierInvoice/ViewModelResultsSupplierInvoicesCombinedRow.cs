using System.ComponentModel;
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Models.View.SupplierInvoice
{
    /// <summary>
    /// Holds one merged invoice row for grid binding. Each notifying setter raises PropertyChanged
    /// with its own property name. DisplayName sets the column headers, and Browsable(false) hides
    /// the raw Result enum.
    /// </summary>
    public class ViewModelResultsSupplierInvoicesCombinedRow : INotifyPropertyChanged
    {
        private int loepnr;
        private Enums.AOL.AOLSupplierInvoiceExportResponseResults result;
        private string responseFromAOL;
        private string setAsExportedVisma;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
        [DisplayName("Fakturanummer")]

        public int DocumentNumber { get => loepnr; set { loepnr = value; FirePropertyChanged("DocumentNumber"); } }
        [Browsable(false)]
        public Enums.AOL.AOLSupplierInvoiceExportResponseResults Result { get => result; set { result = value; FirePropertyChanged("Result"); } }
        /// <summary>
        /// Computed from the result field on each read; setting Result raises only "Result", so no
        /// change event names ResultDisplay.
        /// </summary>
        public string ResultDisplay { get => result.GetDescription(); }

        /// <summary>
        /// Plain auto-property, raising no change notification.
        /// </summary>
        public string Tag { get; internal set; }

        [DisplayName("AOL")]
        public string ResponseFromAOL { get => responseFromAOL; set { responseFromAOL = value; FirePropertyChanged("ResponseFromAOL"); } }
        [DisplayName("Visma")]
        public string SetAsExportedVisma { get => setAsExportedVisma; set { setAsExportedVisma = value; FirePropertyChanged("SetAsExportedVisma"); } }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
