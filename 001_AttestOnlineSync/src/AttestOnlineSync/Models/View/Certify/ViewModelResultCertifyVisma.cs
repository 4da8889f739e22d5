/*
 * Holds the per-loepnr outcome of a Visma certify import as a list of rows, each with a result
 * value and a text. Both classes expose FirePropertyChanged, but only the row property setters
 * call it, so replacing the Rows list on the container raises nothing.
 */
using Enums.Visma;
using System.Collections.Generic;
using System.ComponentModel;

namespace AttestOnlineSync.Models.View.Certify
{
    public class ViewModelResultCertifyVisma : INotifyPropertyChanged
    {

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            // With no subscribers attached the notification is skipped, so setting a property
            // before any binding exists is harmless.
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
        }

        #endregion

        public List<ViewModelResultCertifyVismaRow> Rows { get; set; }
        public ViewModelResultCertifyVisma()
        {
            Rows = new List<ViewModelResultCertifyVismaRow>();
        }


    }

    public class ViewModelResultCertifyVismaRow : INotifyPropertyChanged
    {
        int loepnr;
        VismaCertifyImportResults result;
        /// <summary>
        /// Writing this public field directly skips the ResultText setter, so bound views get no
        /// change notification.
        /// </summary>
        public string resultText;
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
        }

        #endregion

        public int Loepnr
        {
            get { return loepnr; }
            set { loepnr = value; FirePropertyChanged("Loepnr"); }
        }

        public VismaCertifyImportResults Result
        {
            get { return result; }
            set { result = value; FirePropertyChanged("Result"); }
        }

        public string ResultText
        {
            get { return resultText; }
            set { resultText = value; FirePropertyChanged("ResultText"); }
        }
    }
}
