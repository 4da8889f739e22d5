/*
 * JSON date converter that uses a date-only year-month-day pattern, so the time of day is not
 * written.
 */
using Newtonsoft.Json.Converters;

namespace MiviMex.Json
{
    //https://stackoverflow.com/questions/6499170/what-is-the-correct-way-to-retrieve-a-date-using-json-net
    internal class CustomDateTimeConverter : IsoDateTimeConverter
    {
        public CustomDateTimeConverter()
        {
            base.DateTimeFormat = "yyyy-MM-dd";
        }
    }

}
