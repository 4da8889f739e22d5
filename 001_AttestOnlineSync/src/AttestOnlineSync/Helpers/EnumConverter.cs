using E.AOL;
using E.Visma;

namespace AttestOnlineSync.Helpers
{
    public class EnumConverter
    {
        /// <summary>
        /// Maps by member name; NA and any value without a matching case become NA, so unknown
        /// values never throw.
        /// </summary>
        public static E.AOL.AOLAttachmentTypes AttachmentVismaToAOL(VismaAttachmentTypes a)
        {
            switch (a)
            {
                case E.Visma.VismaAttachmentTypes.DOCUMENT:
                    return AOLAttachmentTypes.DOCUMENT;
                case E.Visma.VismaAttachmentTypes.PDF:
                    return AOLAttachmentTypes.PDF;
                case E.Visma.VismaAttachmentTypes.SUPPLEMENTEDPDF:
                    return AOLAttachmentTypes.SUPPLEMENTEDPDF;
                case E.Visma.VismaAttachmentTypes.NA:
                default:
                    return AOLAttachmentTypes.NA;
            }
        }
        /// <summary>
        /// Mirror of AttachmentVismaToAOL; keep both switches in step when either enum gains a
        /// member.
        /// </summary>
        public static E.Visma.VismaAttachmentTypes AttachmentAOLToVisma(E.AOL.AOLAttachmentTypes a)
        {
            switch (a)
            {
                case E.AOL.AOLAttachmentTypes.DOCUMENT:
                    return VismaAttachmentTypes.DOCUMENT;
                case E.AOL.AOLAttachmentTypes.PDF:
                    return VismaAttachmentTypes.PDF;
                case E.AOL.AOLAttachmentTypes.SUPPLEMENTEDPDF:
                    return VismaAttachmentTypes.SUPPLEMENTEDPDF;
                case E.AOL.AOLAttachmentTypes.NA:
                default:
                    return VismaAttachmentTypes.NA;
            }
        }
    }
}
