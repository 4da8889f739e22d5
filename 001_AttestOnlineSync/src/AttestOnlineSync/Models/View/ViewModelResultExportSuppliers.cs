/*
 * Reduces a supplier export response to a result for display: Exported when the response reports
 * success and Other otherwise.
 */
using BELNOLIO.Logging;
using System;
using System.ComponentModel;

namespace AttestOnlineSync.Models.View
{
    public class ViewModelResultExportSuppliers 
    {
        public Enums.AOL.AOLSuppliersResponseResult Result { get; set; }

        public ViewModelResultExportSuppliers()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// A null response throws when Success is read; the error is logged and then rethrown, so
        /// callers still receive it.
        /// </summary>
        internal static ViewModelResultExportSuppliers CreateFrom(MiviMex.Models.SuppliersResponseModelV1 resp)
        {
            try
            {
                return new ViewModelResultExportSuppliers()
                {
                    Result = resp.Success ? Enums.AOL.AOLSuppliersResponseResult.Exported : Enums.AOL.AOLSuppliersResponseResult.Other
                };
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte skapa vymodell för leverantörer", ex);
                throw;
            }
        }

   
    }
}
