/*
 * Fetches the company name for a profile by posting a request whose Data list holds one empty
 * string to the V1 company controller, using the profile's API key and endpoint. Failures are
 * logged and rethrown to the caller.
 */
using MiviMex.Controllers;
using MiviMex.Models;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Models;
using BELNOLIO.Helpers.ODBC;
using BELNOLIO.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.OleDb;
using AttestOnlineSync.Models.ODBC;

namespace AttestOnlineSync.Controllers
{
	public class CompanyController
	{
		internal static async System.Threading.Tasks.Task<CompanyResponseModelV1> GetCompanyName(Profile p)
		{
			try
			{

				CompanyControllerV1 ctlr = new CompanyControllerV1();
				var req = new CompanyRequestModelV1
				{
					Data = new System.Collections.Generic.List<string>() { string.Empty }
				};

				return await ctlr.Post(req, p.APIKey, p.Endpoint);
			}
			catch (Exception e)
			{
				LogController.Instance.ItemError($"Kunde inte hämta företagsnamn", e);
				throw;
			}
		}
	}
}
