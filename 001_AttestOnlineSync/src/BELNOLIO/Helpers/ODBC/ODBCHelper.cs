using System;
using System.Data.OleDb;

namespace BELNOLIO.Helpers.ODBC
{
    /// <summary>
    /// En OLE DB-anslutning till företagets databas, stängs vid Dispose
    /// </summary>
    public class ODBCHelper : IDisposable
    {
        public ODBCHelper(string connectionString, bool open)
        {
            Connection = new OleDbConnection(connectionString);
            if (open)
                Connection.Open();
        }

        public OleDbConnection Connection { get; }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
