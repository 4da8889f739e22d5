/*
 * Maps attachment types one to one between the two enum families. DOCUMENT, PDF and
 * SUPPLEMENTEDPDF go to the member of the same name on the other side, matched by name and not by
 * numeric value.
 */
using Enums.AOL;
using Enums.Visma;

namespace AttestOnlineSync.Helpers
{
    public class EnumConverter
    {
        public static Enums.AOL.AOLAttachmentTypes AttachmentVismaToAOL(VismaAttachmentTypes a)
        {
            switch (a)
            {
                case Enums.Visma.VismaAttachmentTypes.DOCUMENT:
                    return AOLAttachmentTypes.DOCUMENT;
                case Enums.Visma.VismaAttachmentTypes.PDF:
                    return AOLAttachmentTypes.PDF;
                case Enums.Visma.VismaAttachmentTypes.SUPPLEMENTEDPDF:
                    return AOLAttachmentTypes.SUPPLEMENTEDPDF;
                case Enums.Visma.VismaAttachmentTypes.NA:
                // NA and any value outside the named cases, such as an integer cast to the enum,
                // fall back to NA instead of throwing.
                default:
                    return AOLAttachmentTypes.NA;
            }
        }
        public static Enums.Visma.VismaAttachmentTypes AttachmentAOLToVisma(Enums.AOL.AOLAttachmentTypes a)
        {
            switch (a)
            {
                case Enums.AOL.AOLAttachmentTypes.DOCUMENT:
                    return VismaAttachmentTypes.DOCUMENT;
                case Enums.AOL.AOLAttachmentTypes.PDF:
                    return VismaAttachmentTypes.PDF;
                case Enums.AOL.AOLAttachmentTypes.SUPPLEMENTEDPDF:
                    return VismaAttachmentTypes.SUPPLEMENTEDPDF;
                case Enums.AOL.AOLAttachmentTypes.NA:
                // The reverse direction uses the same fallback, so an unknown value becomes NA
                // whichever way it is converted.
                default:
                    return VismaAttachmentTypes.NA;
            }
        }
    }
}
