/*
 * Holds one configured query template and, while it is being constructed, loads every stored
 * instance of it from tbl_QueryInstance. A non-empty encrypted SQL text replaces the plain SQL
 * through util.DecryptString. Each instance is fetched in full through
 * QueryInstanceRecord.FetchFromDb and kept in m_Instances under its instance name.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Security.Cryptography;

namespace vDC2
{
	public class QueryTemplateRecord
	{
        public string Name;
        public string QueryType;
        public string SQL;
        public string Description;
        public string DSN;
        public string DataFile;
        /// <summary>
        /// Kept as the raw configuration string. Scheduling in QuerySetExecutor uses each
        /// instance's own Frequency instead.
        /// </summary>
        public string sFrequency;

        public Dictionary<string, QueryInstanceRecord> m_Instances { get; set; }

        public QueryTemplateRecord(string pstrName, string pstrQueryType, string pstrSQL, string pstrSSQL, string pstrDescription, string pstrDSN, string pstrDataFile, string psFrequency)
        {
            Name = pstrName;
            QueryType = pstrQueryType;
            SQL = pstrSQL;
            Description = pstrDescription;
            DSN = pstrDSN;
            DataFile = pstrDataFile;
            sFrequency = psFrequency;

            // An empty SSQL keeps the plain SQL; any other value overrides it with the decrypted
            // text.
            if (pstrSSQL != "")
            {
                SQL = util.DecryptString(pstrSSQL);
            }

            m_Instances = new Dictionary<string, QueryInstanceRecord>();
            LoadInstances();
        }

        /// <summary>
        /// Reads the instance names in sorted order and fetches each full record while this
        /// reader's connection stays open. Assigning through the indexer means a repeated name
        /// replaces the earlier entry instead of throwing. A SqlCeException is shown and stops the
        /// loading, leaving whatever had been read so far.
        /// </summary>
        private void LoadInstances()
        {
            SqlCeConnection connQLStudyDb = null;
            SqlCeCommand cmdQLStudyDb = null;
            SqlCeDataReader drQLStudyDb = null;

            try
            {
                connQLStudyDb = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                connQLStudyDb.Open();

                cmdQLStudyDb = new SqlCeCommand(@"SELECT QUERYINSTANCE FROM tbl_QueryInstance WHERE QUERYNAME = @QueryName ORDER BY QueryInstance", connQLStudyDb);
                cmdQLStudyDb.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar, 100);
                cmdQLStudyDb.Parameters["@QueryName"].Value = Name;

                drQLStudyDb = cmdQLStudyDb.ExecuteReader();

                while (drQLStudyDb.Read())
                {
                    QueryInstanceRecord qiNew = new QueryInstanceRecord(Name, drQLStudyDb["QUERYINSTANCE"].ToString());
                    qiNew.FetchFromDb();
                    m_Instances[drQLStudyDb["QUERYINSTANCE"].ToString()] = qiNew;
                }
            }
            catch (SqlCeException ex)
            {
                util.ShowErrors(ex);
            }

            if (drQLStudyDb != null) drQLStudyDb.Close();
            if (cmdQLStudyDb != null) cmdQLStudyDb.Dispose();
            if (connQLStudyDb != null)
            {
                connQLStudyDb.Close();
                connQLStudyDb.Dispose();
            }
        }
    }
}
