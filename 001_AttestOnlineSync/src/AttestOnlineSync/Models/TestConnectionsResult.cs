/*
 * Holds a company name and the result texts of its OLEDB and API connection tests.
 */
namespace AttestOnlineSync.Models
{
    public class TestConnectionsResult
    {
        public string CompanyName { get; set; }
        public string OLEDBResult { get; set; }
        public string APIResult { get; set; }
    }
}
