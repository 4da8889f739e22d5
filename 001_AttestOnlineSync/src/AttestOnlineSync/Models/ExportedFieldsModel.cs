/*
 * Holds one exported field as a name and value pair of strings.
 */
namespace AttestOnlineSync.Models
{
    public class ExportedFieldsModel
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }

        public ExportedFieldsModel()
        {

        }

    }
}
