/*
 * Reads active suppliers from the lev table over an OleDb connection configured from the profile,
 * and maps each row to a SupplierModel. GetQuery assembles the SQL from constant fragments.
 * GetSuppliers first initializes the default SQL helper with the resolved profile, then obtains a
 * helper, fills a DataTable and converts its rows. Null columns become empty strings and every
 * value is trimmed. Any failure surfaces as a general Exception whose message wraps the original
 * one.
 */
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using BELNOLIO.Helpers.ODBC;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Text;

namespace AttestOnlineSync.Controllers
{
    public class SuppliersController
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The column list ends with the FROM clause, because GetQuery places this fragment
        /// directly after select and appends the where clause right after it.
        /// </summary>
        private const string SQL_SELECT = @" levnr, namn, orgnr, postadr, postadr2, postnr, ort, land, tel, tel2, mbtel, fax, bgiro, pgiro, epost from lev ";
        /// <summary>
        /// A supplier counts as active when inaktiv is 0 or null.
        /// </summary>
        private const string SQL_WHERE_BASE = @"((inaktiv = 0) or (inaktiv is null))";
        /// <summary>
        /// Orders results by supplier number.
        /// </summary>
        private const string SQL_ORDER = @" levnr ";

        /// <summary>
        /// Returnerar strängen för SQL-frågan
        /// </summary>
        /// <returns></returns>
        internal static string GetQuery()
        {
            // The result reads as select <columns> from lev where <active filter> order by levnr.
            // The extra spaces around each fragment do not affect the SQL.
            StringBuilder sql = new StringBuilder();

            sql.Append($" select {SQL_SELECT} ");
            sql.Append($" where {SQL_WHERE_BASE}");
            sql.Append($" order by {SQL_ORDER} ");

            return sql.ToString();
        }
        /// <summary>
        /// Hämta leverantörer från Asset/Visma
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        public static List<SupplierModel> GetSuppliers(DataTypes.Profile profile)
        {
            List<SupplierModel> res = new List<SupplierModel>();
            try
            {
                //Init av SQLHelper with profile
                InitDefaultSQLHelperProfile.InitDefaultSQLHelper(ProfileHelper.GetProfile(profile));

                string sql = GetQuery();

                using (DataTable dt = new DataTable())
                {
                    using (BELNOLIO.Helpers.ODBC.ODBCHelper odbc = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
                    {
                        var parameters = new List<OleDbParameter>();
                        using (OleDbCommand cmd = new OleDbCommand(sql, odbc.Connection))
                        {
                            if (parameters.Count > 0)
                                cmd.Parameters.AddRange(parameters.ToArray());

                            using (OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmd))
                            {
                                // The table is named before Fill loads every matching row into it.
                                // The helper is disposed once the fill completes, and the mapping
                                // below works only on the in-memory table.
                                dt.TableName = "Suppliers";
                                dataAdapter.Fill(dt);
                            }
                        }
                    }

                    // When no supplier matches, the method returns an empty list, never null.
                    if (dt.Rows.Count == 0)
                        return res;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        SupplierModel m = new SupplierModel();

                        // Every column is mapped the same way: DBNull becomes string.Empty, any
                        // other value is converted with ToString, and the result is trimmed. For
                        // example, a levnr of "  1001 " becomes "1001".
                        m.SupplierNr = (row["levnr"] == System.DBNull.Value ? string.Empty : row["levnr"].ToString()).Trim();
                        m.SupplierName = (row["namn"] == System.DBNull.Value ? string.Empty : row["namn"].ToString()).Trim();
                        m.OrgNr = (row["orgnr"] == System.DBNull.Value ? string.Empty : row["orgnr"].ToString()).Trim();
                        m.Adress1 = (row["postadr"] == System.DBNull.Value ? string.Empty : row["postadr"].ToString()).Trim();
                        m.Adress2 = (row["postadr2"] == System.DBNull.Value ? string.Empty : row["postadr2"].ToString()).Trim();
                        m.ZipCode = (row["postnr"] == System.DBNull.Value ? string.Empty : row["postnr"].ToString()).Trim();
                        m.City = (row["ort"] == System.DBNull.Value ? string.Empty : row["ort"].ToString()).Trim();
                        m.Country = (row["land"] == System.DBNull.Value ? string.Empty : row["land"].ToString()).Trim();
                        m.Telephone = (row["tel"] == System.DBNull.Value ? string.Empty : row["tel"].ToString()).Trim();
                        m.Telephone2 = (row["tel2"] == System.DBNull.Value ? string.Empty : row["tel2"].ToString()).Trim();
                        m.Mobile = (row["mbtel"] == System.DBNull.Value ? string.Empty : row["mbtel"].ToString()).Trim();
                        m.Fax = (row["fax"] == System.DBNull.Value ? string.Empty : row["fax"].ToString()).Trim();
                        m.BankGiro = (row["bgiro"] == System.DBNull.Value ? string.Empty : row["bgiro"].ToString()).Trim();
                        m.PGiro = (row["pgiro"] == System.DBNull.Value ? string.Empty : row["pgiro"].ToString()).Trim();
                        m.Email = (row["epost"] == System.DBNull.Value ? string.Empty : row["epost"].ToString()).Trim();
                        res.Add(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from setup, the query or the mapping all end up here and are rethrown
                // with the prefix followed by the original message.
                throw new Exception("SQL query-GetSuppliers fel:" + ex.Message);
            }

            return res;
        }
    }
}
