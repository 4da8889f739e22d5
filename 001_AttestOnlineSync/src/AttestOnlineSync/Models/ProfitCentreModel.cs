/*
 * Copies a profit-centre row read over ODBC into a model, and then into the version-1
 * profit-centre request, field for field with no parsing.
 */
using MiviMex.Models;
using AttestOnlineSync.Models.ODBC;

namespace AttestOnlineSync.Models
{
    public class ProfitCentreModel
    {
        public string Number { get; set; }
        /// <summary>
        /// YearId has a private setter, so outside this class it is set only by building the model
        /// from an ODBC row through CreateFrom.
        /// </summary>
        public string YearId { get; private set; }
        public string Name { get; set; }
        internal static ProfitCentreModel CreateFrom(ODBCProfitCentresModel x)
        {
            return new ProfitCentreModel()
            {
                Name = x.namn,
                Number = x.resenh,
                YearId = x.aar_id
            };
        }

        internal ProfitCentreRequestModelV1 ConvertToAOL()
        {
            return new ProfitCentreRequestModelV1()
            {
                Name = Name,
                Number = Number,
                YearId = YearId,
            };
        }
    }
}
