/*
 * Reads the first Prm record for the company name (field 0), and the first Prm2 record for four
 * VAT values that Init stores in VatCodes. Each helper exists only inside its using block.
 * VatCodes stays null until Init has run.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using System;

namespace AttestOnlineSync.Controllers
{
    public class PrmController
    {
        public PrmController()
        {
            this.VatCodes = null;
        }

        public int[] VatCodes { get; set; }

        public void Init()
        {
            using (var prm2helper = new Prm2())
            {
                prm2helper.AdkNavFirst();
                SetVatCodes(prm2helper);
            }
        }

        internal string GetCompanyName()
        {
            using (var prmhelper = new Prm())
            {
                prmhelper.AdkNavFirst();
                return prmhelper.AsString(0);
            }
        }

        private void SetVatCodes(Prm2 prm2helper)
        {
            // Slot 0 is set to zero so that slots 1 to 4 line up with Vat1 to Vat4.
            VatCodes = new int[5];
            VatCodes[0] = 0;
            VatCodes[1] = Convert.ToInt32(prm2helper.Vat1);
            VatCodes[2] = Convert.ToInt32(prm2helper.Vat2);
            VatCodes[3] = Convert.ToInt32(prm2helper.Vat3);
            VatCodes[4] = Convert.ToInt32(prm2helper.Vat4);
        }
    }
}
