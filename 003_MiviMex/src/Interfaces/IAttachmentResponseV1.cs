namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för AttachmentResponse   
    /// </summary>
    public interface IAttachmentResponseV1
    {
        /// <summary>
        /// Raden i fakturan som bilagan korresponderar med
        /// </summary>
        int Loepnr { get; set; }
        /// <summary>
        /// Bilagetypen som gavs med
        /// </summary>
        int Typ { get; set; }
        /// <summary>
        /// 0 – Ok
        /// 1 – Felaktigt Loepnr (finns ingen faktura med detta Loepnr) 
        /// 2 – Bilaga finns redan för fakturan 
        /// 3 – Felaktig bilagetyp 
        /// 4 – Bilaga saknas (data-parametern var tom) 
        /// 5 – Bilagan kunde inte avkodas (mall eller data-parametern innehåller felaktigt formatterad data) 
        /// 6 – Fakturan är certifierad och kan inte ändras
        /// </summary>
        int Result { get; set; }
        /// <summary>
        /// Beskrivande text om resultatet (“Ok“ om OK).
        /// </summary>
        string ResultText { get; set; }
        /// <summary>
        /// Tagg som returnerades med begäran.
        /// </summary>
        string Tag { get; set; }
    }
}
