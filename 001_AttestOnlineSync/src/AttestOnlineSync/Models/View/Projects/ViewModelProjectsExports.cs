/*
 * Builds a per-project grid model by merging the project results in a response with the project
 * rows read over ODBC. Every project key found in either source gets one row. A project missing
 * from the response gets Result -1 and empty texts, and ExportedVisma records whether the project
 * was among the ODBC rows. The row class turns Result into an enum description and ExportedVisma
 * into fixed Swedish text for display.
 */
using MiviMex.Models;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.ODBC;
using BELNOLIO.Logging;
using Enums.AOL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;

namespace AttestOnlineSync.Models.View.Projects
{
    public class ViewModelProjectsExports
    {
        public ViewModelProjectsExports()
        {
            this.Rows = new List<ViewModelProjectsExportsRow>();
        }

        public List<ViewModelProjectsExportsRow> Rows { get; set; }

        /// <summary>
        /// The method ignores the instance it is called on and returns a new model. A null resp
        /// gives an empty model even when ODBC rows exist, and vismaprojects must be non-null past
        /// that check.
        /// </summary>
        internal ViewModelProjectsExports CreateFrom(ProjectsResponseModelV1 resp, ODBCProjectsModel vismaprojects)
        {
            try
            {
                if (resp == null)
                {
                    return new ViewModelProjectsExports();
                }
                // ToDictionary throws on a duplicate or null projekt, and the same applies to
                // Project below; the catch logs the exception and rethrows it.
                var vp = vismaprojects.Rows.ToDictionary(x => x.projekt);

                var pq = resp.Data.ToDictionary(x => x.Project);

                // The union of keys, for example ODBC {P1,P2} and response {P2,P3}, gives rows P1,
                // P2 and P3. P1 gets Result -1 and ExportedVisma true, and P3 gets ExportedVisma
                // false.
                var allprojs = new HashSet<string>(vp.Keys);

                pq.Keys.ToList().ForEach(x => allprojs.Add(x));

                var m = new ViewModelProjectsExports();

                foreach (var p in allprojs)
                {

                    ODBCProjectModel vismaProject = null;

                    vp.TryGetValue(p, out vismaProject);


                    ProjectResponseModelV1 projectResponse = null;

                    pq.TryGetValue(p, out projectResponse);

                    var row = new ViewModelProjectsExportsRow()
                    {
                        Project = p,
                        Result = projectResponse == null ? -1 : projectResponse.Result,
                        ResultText = projectResponse == null ? string.Empty : projectResponse.ResultText,
                        Tag = projectResponse == null ? string.Empty : projectResponse.Tag,
                        ExportedVisma = vismaProject != null,
                    };

                    m.Rows.Add(row);
                }

                return m;
            }
            catch (Exception x)
            {
                // The plain throw below keeps the original stack trace for the caller after the
                // failure is logged.
                LogController.Instance.ItemError("Kunde inte konveretera till projektvy", x);
                throw;
            }
        }
    }

    public class ViewModelProjectsExportsRow
    {
        [DisplayName("Projekt")]
        public string Project { get; set; }

        [Browsable(false)]
        public int Result { get; set; }

        [Browsable(false)]
        public string ResultText { get; set; }

        [DisplayName("ResultatAOL")]
        public string ResultDisplayAOL
        {
            get 
            { 
                // The -1 given to projects absent from the response goes through the same enum
                // cast.
                return EnumHelper.GetDescription((AOLAttachmentsExportResponseResults)Result); 
            }
        }

        [Browsable(false)]
        public bool? ExportedVisma { get; set; }

        [DisplayName("ResultatVisma")]
        public string ResultDisplayVisma
        {
            get
            {
                // A null ExportedVisma is shown the same as false.
                return (ExportedVisma.GetValueOrDefault(false) ? "Exporterad" : "Inte exporterad");
            }
        }

        [Browsable(false)]
        public string Tag { get; set; }
    }
}
