namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoiceHead
    /// </summary>
    public interface ISupplierInvoiceHeadV1
    {


        /// <summary>
        /// num32	Ja	Fakturanr internt i systemet.
        /// </summary>
        string loepnr { get; set; }

        /// <summary>
        /// char30	Nej	Leverantörens ev.kundnr
        /// </summary>
        string levnr { get; set; }

        /// <summary>
        /// char40	Nej	Namn
        /// </summary>
        string namn { get; set; }

        /// <summary>
        /// Nej	Postgironr
        /// </summary>
        string pgiro { get; set; }
    

        /// <summary>
        /// char30	Nej	Ev. OCR-nr
        /// </summary>
        string ocr { get; set; }
     
        /// <summary>
        /// char30	Nej	Ev. bankgiro
        /// </summary>
        string bgiro { get; set; }
       

        /// <summary>
        /// char30	Nej	Fakturanr
        /// </summary>
        string fkt_nr { get; set; }
       

        /// <summary>
        /// char30	Nej	Kundnr
        /// </summary>
        string kundnr { get; set; }
      

        /// <summary>
        /// num8	Nej	Fakturadatum, (ÅÅMMDD).
        /// </summary>
        string fdatum { get; set; }
       

        /// <summary>
        /// num8	Nej	Förfallodatum, (ÅÅMMDD).
        /// </summary>
        string ffdatum { get; set; }
      

        /// <summary>
        /// char30	Nej	Valutakod. (Tomt fält accepteras också).
        /// </summary>
        string valutakod { get; set; }

        /// <summary>
        /// char10	Nej	Valutakurs. (Tomt fält accepteras också).
        /// </summary>
        string vkurs { get; set; }
      

        /// <summary>
        /// Tecken	1	Ja	Fakturatyp
        /// </summary>
        string fkt_typ { get; set; }
        
        /// <summary>
        /// num33:2	Ja	Totalt belopp.
        /// </summary>
        string total { get; set; }
      

        /// <summary>
        /// num33:2	Ja	Belopp som kvarstår att betala.
        /// </summary>
        string saldo { get; set; }
      

        /// <summary>
        /// num10:2	Ja	Belopp som är på väg.
        /// </summary>
        string paavaeg { get; set; }
       

        /// <summary>
        /// num33:2	Ja	Momsbelopp.
        /// </summary>
        string momsbel { get; set; }
      

        /// <summary>
        /// num33:2	Ja	Fraktbelopp
        /// </summary>
        string frakt { get; set; }
        
        /// <summary>
        /// Tecken	1	ja	Lagerförd
        /// </summary>
        string lagerfoer { get; set; }
      

        /// <summary>
        /// Tecken	1	ja	Förslag till förstanivåattestansvarig
        /// </summary>
        string fattest { get; set; }
       

        /// <summary>
        /// Tecken	1	ja	Förslag till attestansvarig
        /// </summary>
        string attest { get; set; }
      

        /// <summary>
        /// Tecken	1	ja	Makuleringskod för leverantörsfaktura
        /// </summary>
        string makul { get; set; }


        /// <summary>
        /// char30	Nej	Projektnr
        /// </summary>
        string projekt { get; set; }
    

        /// <summary>
        /// char30	Nej	Resultatenhet
        /// </summary>
        string resenh { get; set; }

        /// <summary>
        /// char30	Nej	Text för leverantörsfaktura
        /// </summary>
        string anm1 { get; set; }
    

        /// <summary>
        /// char50	Nej	Text för leverantörsfaktura
        /// </summary>
        string anm2 { get; set; }
       

        /// <summary>
        /// char50	Nej	Text för leverantörsfaktura
        /// </summary>
        string anm3 { get; set; }
      

        /// <summary>
        /// num3	Nej	Enhet
        /// </summary>
        string venhet { get; set; }
        
        /// <summary>
        /// char16	Nej	Ev. kopplat till dokumentnr.
        /// </summary>
        string koppl_dok { get; set; }
     

        /// <summary>
        /// num16	Nej	Dokument
        /// </summary>
        string dokument { get; set; }
    

        /// <summary>
        /// char35	Nej	Ev. EDI-dokumentnr.
        /// </summary>
        string edidoknr { get; set; }
      

        /// <summary>
        /// num4	Nej	Ev. EDI-koppling
        /// </summary>
        string koppl_edi { get; set; }
    

        /// <summary>
        /// char16	Nej	Ev. kopplat till inköpsspecifikationsnr
        /// </summary>
        string koppl_spec { get; set; }
      

        /// <summary>
        /// num13	Nej	Betalning
        /// </summary>
        string betalning { get; set; }
      

        /// <summary>
        /// char10	Nej	Bilaga
        /// </summary>
        string bilaga { get; set; }
      

        /// <summary>
        /// num5	Nej	Autogiro
        /// </summary>
        string autogiro { get; set; }
      

        /// <summary>
        /// Tecken	1	Nej	Betalningsspärr
        /// </summary>
        string betspaerr { get; set; }
        
        /// <summary>
        /// char30	Nej	Ev. fritext
        /// </summary>
        string traninfo { get; set; }
       

        /// <summary>
        /// Tom	Nej	Typ av SupplierInvoice.
        /// </summary>
        string utyp { get; set; }

        /// <summary>
        /// num20	Tom	Nej	Lokal anmärkning
        /// </summary>
        string lokalanm { get; set; }


        /// <summary>
        /// Tom	Nej	Tagg som eventuellt skickades med.
        /// </summary>
        string tag { get; set; }


    }
}
