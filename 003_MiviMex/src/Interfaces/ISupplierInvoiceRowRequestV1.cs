namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoiceRowRequest
    /// </summary>
    public interface ISupplierInvoiceRowRequestV1
    {

        /// <summary>
        /// Datum, (ÅÅMMDD)
        /// </summary>
        string dat { get; set; }

        /// <summary>
        /// Tecken1	Nej	Makuleringskod för fakturarad
        /// </summary>
        string makul { get; set; }

        /// <summary>
        /// Tecken1	Nej	Typkod för fakturarad
        /// </summary>
        string typ { get; set; }

        /// <summary>
        /// char20	Nej	Dokumentnr
        /// </summary>
        string doknr { get; set; }

        /// <summary>
        /// Tecken5	Nej	Signatur
        /// </summary>
        string sign { get; set; }

        /// <summary>
        /// char30 Nej	Artikelnr
        /// </summary>
        string artnr { get; set; }

        /// <summary>
        /// char30	Nej	Leverantörens artikelnr
        /// </summary>
        string levartnr { get; set; }

        /// <summary>
        /// Tecken1	Nej	Antalsflagga
        /// </summary>
        string antut_fl { get; set; }

        /// <summary>
        /// num15:5	Ja	Antal
        /// </summary>
        string antal1 { get; set; }

        /// <summary>
        /// num15:5	Ja	Antal2
        /// </summary>
        string antal2 { get; set; }

        /// <summary>
        /// num15:5	Ja	Antal3
        /// </summary>
        string antal3 { get; set; }

        /// <summary>
        /// num17:5	Ja	Styckpris
        /// </summary>
        string pris_st_i { get; set; }

        /// <summary>
        /// num17:5	Ja	Fraktpris per styck
        /// </summary>
        string frakt_st_i { get; set; }

        /// <summary>
        /// num17:5	Ja	Styckpris i valuta
        /// </summary>
        string pris_st_v { get; set; }

        /// <summary>
        /// Pris2
        /// </summary>
        string pris2 { get; set; }

        /// <summary>
        /// Tecken1	Nej	Kreditflagga
        /// </summary>
        string kredit_fl { get; set; }

        /// <summary>
        /// num33:2	Ja	Radbelopp i valuta
        /// </summary>
        string belopp_v { get; set; }

        /// <summary>
        /// num13:2	Ja	Radbelopp
        /// </summary>
        string belopp_i { get; set; }

        /// <summary>
        /// num20	Nej	Kontokod
        /// </summary>
        string konto { get; set; }

        /// <summary>
        /// num20	Nej	Resultatenhetskod
        /// </summary>
        string resenh { get; set; }

        /// <summary>
        /// num20	Nej	Projektkod
        /// </summary>
        string projekt { get; set; }

        /// <summary>
        /// char20	Ja	Text
        /// </summary>
        string txt { get; set; }

        /// <summary>
        /// char3	Nej	Enhet
        /// </summary>
        string enhet { get; set; }

        /// <summary>
        /// Tecken 1	Nej	Radtyp
        /// </summary>
        string radtyp { get; set; }

        /// <summary>
        /// num13	Nej	Radnr
        /// </summary>
        string radnr { get; set; }

        /// <summary>
        /// char4	Nej	Kopplingstyp
        /// </summary>
        string koppl_typ { get; set; }

        /// <summary>
        /// char16	Nej	Kopplat dokument
        /// </summary>
        string koppl_dok { get; set; }

        /// <summary>
        /// num13	Nej	Kopplad rad
        /// </summary>
        string koppl_rad { get; set; }

        /// <summary>
        /// char4	Nej	Kopplingstyp 2
        /// </summary>
        string res_typ { get; set; }

        /// <summary>
        /// char16	Nej	Kopplat dokument 2
        /// </summary>
        string koppl_dok2 { get; set; }

        /// <summary>
        /// num13	Nej	Kopplad rad 2
        /// </summary>
        string koppl_rad2 { get; set; }

        /// <summary>
        /// char20	Nej	EDI
        /// </summary>
        string edi { get; set; }


    }
}
