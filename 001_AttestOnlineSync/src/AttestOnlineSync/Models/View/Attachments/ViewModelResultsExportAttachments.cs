/*
 * Shapes attachment data for display. An AOL attachment export response becomes one row per
 * returned attachment, with its numeric result and type cast to enums and the AOL type converted
 * back to the Visma type; a set of attachment rows becomes one selectable row per document number
 * listing its file names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AttestOnlineSync.Helpers;
using Enums.AOL;
using Enums.Visma;
using MiviMex.Models;

namespace AttestOnlineSync.Models.View.Attachments
{
    public class ViewModelResultsExportAttachments
    {
        public ViewModelResultsExportAttachments()
        {
            // Rows is set here so a result built without a response still has an empty list.
            Rows = new List<ViewModelResultsExportAttachmentsRow>();
        }

        public List<ViewModelResultsExportAttachmentsRow> Rows { get; set; }

        /// <summary>
        /// En rad per bilaga i svaret, i svarets ordning
        /// </summary>
        internal static ViewModelResultsExportAttachments CreateFrom(AttachmentsResponseModelV1 resp)
        {
            // resp.Data must not be null. Result and Typ are cast without a range check, so a
            // number with no matching member stays as an undefined enum value.
            return new ViewModelResultsExportAttachments
            {
                Rows = resp.Data.Select(x => new ViewModelResultsExportAttachmentsRow
                {
                    Filnamn = x.Filnamn,
                    Loepnr = x.Loepnr,
                    Result = (AOLAttachmentsExportResponseResults)x.Result,
                    Tag = x.Tag,
                    Type = Helpers.EnumConverter.AttachmentAOLToVisma((AOLAttachmentTypes)x.Typ)
                }).ToList()
            };
        }
    }

    public class ViewModelResultsExportAttachmentsRow
    {
        [DisplayName("Fakturanummer")]
        public int Loepnr { get; set; }

        [DisplayName("Filnamn")]
        public string Filnamn { get; set; }

        /// <summary>
        /// Hidden from the grid; ResultDisplay shows its description instead.
        /// </summary>
        [Browsable(false)]
        public AOLAttachmentsExportResponseResults Result { get; set; }

        [DisplayName("Resultat")]
        public string ResultDisplay
        {
            get { return EnumHelper.GetDescription(Result); }
        }

        [DisplayName("Typ")]
        public VismaAttachmentTypes Type { get; set; }

        [Browsable(false)]
        public string Tag { get; set; }
    }

    /// <summary>
    /// Exporterade fakturor med bilagor, en rad per faktura, att välja bland
    /// </summary>
    public class SelectAttachmentsToExportModel
    {
        public List<SelectAttachmentsToExportModelItem> Items { get; private set; } = new List<SelectAttachmentsToExportModelItem>();

        internal static SelectAttachmentsToExportModel CreateFrom(AttachmentsModel a)
        {
            // Groups by DocumentNr in ascending order and joins file names in their original
            // order, e.g. rows (7, a.pdf), (3, b.pdf), (7, c.pdf) give 3 with b.pdf and 7 with
            // "a.pdf, c.pdf".
            return new SelectAttachmentsToExportModel
            {
                Items = a.Rows.GroupBy(x => x.DocumentNr).OrderBy(x => x.Key).Select(x => new SelectAttachmentsToExportModelItem
                {
                    DocumentNumber = x.Key,
                    Files = string.Join(", ", x.Select(y => y.Filename))
                }).ToList()
            };
        }
    }

    public class SelectAttachmentsToExportModelItem
    {
        [DisplayName("Vald")]
        public bool Selected { get; set; }

        [DisplayName("Löpnr")]
        public int DocumentNumber { get; set; }

        [DisplayName("Bilagor")]
        public string Files { get; set; }
    }
}
