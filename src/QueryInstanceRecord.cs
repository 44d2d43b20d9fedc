/*
 * Holds one row of tbl_QueryInstance and moves it between memory and the local SQL Server Compact
 * database. A row is identified by the pair of query name and instance name. The constructor fills
 * in defaults, and FetchFromDb overwrites them from the matching row and sets There. SaveToDb
 * calls Exists first and then either inserts a new row or updates the existing one, so a record
 * built with only its key can be saved without fetching it first. Each method opens its own
 * connection from util.GetLocalDatabaseConnectionString and binds both key values as parameters.
 * It passes any SqlCeException to util.ShowErrors instead of rethrowing it, then closes whatever
 * it opened.
 */
using System;
using System.Data.SqlServerCe;
using System.Security.Cryptography;

namespace vDC2
{
	public class QueryInstanceRecord
	{
        /// <summary>
        /// Only FetchFromDb sets this: it is false before that method's query runs and true once a
        /// matching row has been read. The constructor also starts it at false, so a new record
        /// reports There as false until it is fetched.
        /// </summary>
        private bool there;

        /// <summary>
        /// The two key fields are set by the constructor and have no setter. FetchFromDb reads them
        /// back from the row it matched, which has the same key, and every WHERE clause below
        /// filters on both.
        /// </summary>
        private string queryname;
        private string queryinstance;
        /// <summary>
        /// Stored in an int column. QuerySetExecutor runs an instance only when this is 1, and
        /// writes 0 after a one-time run.
        /// </summary>
        private int executequery;
        private string dsn;
        private string datafile;
        /// <summary>
        /// Persisted as the enum's integer value: SaveToDb casts it to int and FetchFromDb casts
        /// the column back to FrequencyType.
        /// </summary>
        private FrequencyType frequency;
        private DateTime lastrundate;
        private DateTime nextrundate;
        /// <summary>
        /// Twelve free-form values that QuerySetExecutor copies into the upload queue entry when a
        /// file is queued. Each is bound as NVarChar(100) on save.
        /// </summary>
        private string param1;
        private string param2;
        private string param3;
        private string param4;
        private string param5;
        private string param6;
        private string param7;
        private string param8;
        private string param9;
        private string param10;
        private string param11;
        private string param12;
    
        /// <summary>
        /// Read-only. It reflects only the outcome of the last FetchFromDb call, not the current
        /// state of the database.
        /// </summary>
        public bool There
        {
            get
            {
                return there;
            }
        }

        /// <summary>
        /// The key properties have no setter, so a record's identity is fixed at construction.
        /// </summary>
        public string QueryName
        {
            get
            {
                return queryname;
            }
        }

        public string QueryInstance
        {
            get
            {
                return queryinstance;
            }
        }

        public int ExecuteQuery
        {
            get
            {
                return executequery;
            }
            set
            {
                executequery = value;
            }
        }

        public string DSN
        {
            get
            {
                return dsn;
            }
            set
            {
                dsn = value;
            }
        }

        public string DataFile
        {
            get
            {
                return datafile;
            }
            set
            {
                datafile = value;
            }
        }

        public FrequencyType Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
            }
        }

        public DateTime LastRunDate
        {
            get
            {
                return lastrundate;
            }
            set
            {
                lastrundate = value;
            }
        }

        public DateTime NextRunDate
        {
            get
            {
                return nextrundate;
            }
            set
            {
                nextrundate = value;
            }
        }

        public string Param1
        {
            get
            {
                return param1;
            }
            set
            {
                param1 = value;
            }
        }

        public string Param2
        {
            get
            {
                return param2;
            }
            set
            {
                param2 = value;
            }
        }

        public string Param3
        {
            get
            {
                return param3;
            }
            set
            {
                param3 = value;
            }
        }

        public string Param4
        {
            get
            {
                return param4;
            }
            set
            {
                param4 = value;
            }
        }

        public string Param5
        {
            get
            {
                return param5;
            }
            set
            {
                param5 = value;
            }
        }

        public string Param6
        {
            get
            {
                return param6;
            }
            set
            {
                param6 = value;
            }
        }

        public string Param7
        {
            get
            {
                return param7;
            }
            set
            {
                param7 = value;
            }
        }

        public string Param8
        {
            get
            {
                return param8;
            }
            set
            {
                param8 = value;
            }
        }

        public string Param9
        {
            get
            {
                return param9;
            }
            set
            {
                param9 = value;
            }
        }

        public string Param10
        {
            get
            {
                return param10;
            }
            set
            {
                param10 = value;
            }
        }

        public string Param11
        {
            get
            {
                return param11;
            }
            set
            {
                param11 = value;
            }
        }

        public string Param12
        {
            get
            {
                return param12;
            }
            set
            {
                param12 = value;
            }
        }

        /// <summary>
        /// Sets the key and gives every other field a default, so SaveToDb can write a complete row
        /// even when nothing was fetched. The defaults are: frequency frqEveryTime, execution
        /// disabled (0), empty strings for DSN, data file and all twelve parameters, and
        /// NextRunDate at the construction time. A later check of NextRunDate &lt;= DateTime.Now on
        /// an unfetched record is therefore already true.
        /// </summary>
        public QueryInstanceRecord(string strQueryName, string strQueryInstance)
        {
            queryname = strQueryName;
            queryinstance = strQueryInstance;
            there = false;
            frequency = FrequencyType.frqEveryTime;
            executequery = 0;
            dsn = "";
            datafile = "";
            param1 = "";
            param2 = "";
            param3 = "";
            param4 = "";
            param5 = "";
            param6 = "";
            param7 = "";
            param8 = "";
            param9 = "";
            param10 = "";
            param11 = "";
            param12 = "";
            // The helper returns a string that Convert.ToDateTime parses. For a record saved
            // without a fetch, this becomes the LastRunDate that QuerySetExecutor passes to
            // SQLQueryExecute.
            lastrundate = System.Convert.ToDateTime(util.Get1stJan1900ISO8601());
            nextrundate = System.DateTime.Now;
        }

		/// <summary>
		/// Loads the row matching QueryName and QueryInstance into the fields. If no row matches,
		/// the constructor defaults or earlier values stay in place and There stays false. No
		/// exception reaches the caller for database errors, so There is the only sign of whether a
		/// row was read.
		/// </summary>
		public void FetchFromDb()
		{			
			// Reset before querying, so a true left over from an earlier fetch cannot survive a
			// miss.
			there = false;

			// Declared outside the try, so the cleanup after the catch can release whatever was
			// created before a failure.
			SqlCeConnection connQLStudyDb = null;
			SqlCeCommand cmdQLStudyDb = null;
			SqlCeDataReader drQLStudyDb = null;
			
			try
			{
				connQLStudyDb = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
				connQLStudyDb.Open();

				cmdQLStudyDb = new SqlCeCommand(
					              @"SELECT QUERYNAME, 
                                                    QUERYINSTANCE,
                                                    EXECUTEQUERY,
                                                    DSN,
                                                    DATAFILE,
                                                    LASTRUNDATE,
                                                    NEXTRUNDATE,
                                                    FREQUENCY,
                                                    PARAM1,
                                                    PARAM2,
                                                    PARAM3,
                                                    PARAM4,
                                                    PARAM5,
                                                    PARAM6,
                                                    PARAM7,
                                                    PARAM8,
                                                    PARAM9,
                                                    PARAM10,
                                                    PARAM11,
                                                    PARAM12
                                             FROM tbl_QueryInstance
                                             WHERE QUERYNAME = @QueryName
                                               AND QUERYINSTANCE = @QueryInstance
                                            ", connQLStudyDb);

				// Both keys are bound as NVarChar(100), the size every statement in this class and
				// in QueryTemplateRecord uses for them.
				cmdQLStudyDb.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar,100);
                cmdQLStudyDb.Parameters.Add("@QueryInstance", System.Data.SqlDbType.NVarChar, 100);

				cmdQLStudyDb.Parameters["@QueryName"].Value = QueryName;
                cmdQLStudyDb.Parameters["@QueryInstance"].Value = QueryInstance;

				drQLStudyDb = cmdQLStudyDb.ExecuteReader();
				
				// A loop rather than a single Read: if several rows shared the key, each would be
				// copied in turn and the last one read would win.
				while (drQLStudyDb.Read())
				{
					there = true;

					queryname = drQLStudyDb["QUERYNAME"].ToString();
                    queryinstance = drQLStudyDb["QUERYINSTANCE"].ToString();
                    // These direct casts require EXECUTEQUERY, and FREQUENCY below, to come back
                    // as ints. Any other value, including DBNull, raises InvalidCastException,
                    // which the catch below does not handle because it catches only
                    // SqlCeException.
                    executequery = (int)(drQLStudyDb["EXECUTEQUERY"]);
                    dsn = drQLStudyDb["DSN"].ToString();
                    datafile = drQLStudyDb["DATAFILE"].ToString();
                    // The dates go to their string form and back. Convert.ToDateTime parses with
                    // the current culture, so this relies on parsing the same format that ToString
                    // produced.
                    lastrundate = System.Convert.ToDateTime(drQLStudyDb["LASTRUNDATE"].ToString());
                    nextrundate = System.Convert.ToDateTime(drQLStudyDb["NEXTRUNDATE"].ToString());
                    frequency = (FrequencyType)(drQLStudyDb["FREQUENCY"]);
                    // ToString turns a DBNull column into an empty string, the same value the
                    // constructor uses for an unset parameter.
                    param1 = drQLStudyDb["PARAM1"].ToString();
                    param2 = drQLStudyDb["PARAM2"].ToString();
                    param3 = drQLStudyDb["PARAM3"].ToString();
                    param4 = drQLStudyDb["PARAM4"].ToString();
                    param5 = drQLStudyDb["PARAM5"].ToString();
                    param6 = drQLStudyDb["PARAM6"].ToString();
                    param7 = drQLStudyDb["PARAM7"].ToString();
                    param8 = drQLStudyDb["PARAM8"].ToString();
                    param9 = drQLStudyDb["PARAM9"].ToString();
                    param10 = drQLStudyDb["PARAM10"].ToString();
                    param11 = drQLStudyDb["PARAM11"].ToString();
                    param12 = drQLStudyDb["PARAM12"].ToString();
				}				
			}
			catch (SqlCeException ex)
			{
				// The error is reported and swallowed: fields read before the failure keep their
				// new values, and There may already be true.
				util.ShowErrors(ex);
			}

			// Released in reverse order of creation. Each null check covers a failure that
			// happened before that object was created.
			if (drQLStudyDb != null) drQLStudyDb.Close();
			if (cmdQLStudyDb != null) cmdQLStudyDb.Dispose();
			if (connQLStudyDb != null)
			{
				connQLStudyDb.Close();
				connQLStudyDb.Dispose();
			}
		}

        /// <summary>
        /// Counts the rows with this key and returns true for one or more. Unlike FetchFromDb, it
        /// changes neither There nor any field. If the query raises a SqlCeException, the error is
        /// shown and false is returned.
        /// </summary>
        public bool Exists()
		{
            bool recordExists = false;
            SqlCeConnection connQLStudyDb = null;
            SqlCeCommand cmdQLStudyDb = null;
            SqlCeDataReader drQLStudyDb = null;

			try
			{
				connQLStudyDb = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
				connQLStudyDb.Open();

                cmdQLStudyDb = new SqlCeCommand(
                                  @"SELECT COUNT(*) AS CNT
                                             FROM tbl_QueryInstance
                                             WHERE QUERYNAME = @QueryName
                                               AND QUERYINSTANCE = @QueryInstance
                                            ", connQLStudyDb);

                cmdQLStudyDb.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar, 100);
                cmdQLStudyDb.Parameters.Add("@QueryInstance", System.Data.SqlDbType.NVarChar, 100);

                cmdQLStudyDb.Parameters["@QueryName"].Value = QueryName;
                cmdQLStudyDb.Parameters["@QueryInstance"].Value = QueryInstance;

                drQLStudyDb = cmdQLStudyDb.ExecuteReader();

                while (drQLStudyDb.Read())
                {
                    // COUNT(*) yields exactly one row. The (int) cast expects the provider to
                    // return the count as an Int32.
                    recordExists = ((int)(drQLStudyDb["CNT"]) >= 1);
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
            return recordExists;
		}

        /// <summary>
        /// Deletes every row with this key. A missing row is not an error, because ExecuteNonQuery
        /// simply affects zero rows. The in-memory fields, including There, are left unchanged.
        /// </summary>
        public void DeleteFromDb()
        {
            SqlCeConnection connQLStudyDb = null;
            SqlCeCommand cmdQLStudyDb = null;

            try
            {
                connQLStudyDb = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                connQLStudyDb.Open();

                cmdQLStudyDb = new SqlCeCommand(
                                  @"DELETE
                                             FROM tbl_QueryInstance
                                             WHERE QUERYNAME = @QueryName
                                               AND QUERYINSTANCE = @QueryInstance
                                            ", connQLStudyDb);

                cmdQLStudyDb.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar, 100);
                cmdQLStudyDb.Parameters.Add("@QueryInstance", System.Data.SqlDbType.NVarChar, 100);

                cmdQLStudyDb.Parameters["@QueryName"].Value = QueryName;
                cmdQLStudyDb.Parameters["@QueryInstance"].Value = QueryInstance;

                cmdQLStudyDb.ExecuteNonQuery();
            }
            catch (SqlCeException ex)
            {
                util.ShowErrors(ex);
            }

            if (cmdQLStudyDb != null) cmdQLStudyDb.Dispose();
            if (connQLStudyDb != null)
            {
                connQLStudyDb.Close();
                connQLStudyDb.Dispose();
            }
        }

        /// <summary>
        /// An insert-or-update done in two round trips. Exists opens and closes its own connection,
        /// then a second connection runs either an INSERT of all twenty columns or an UPDATE of the
        /// eighteen non-key columns filtered by key. Every value is taken from the properties, so
        /// callers set them before saving, as QuerySetExecutor does with LastRunDate, NextRunDate
        /// and ExecuteQuery.
        /// </summary>
        public void SaveToDb()
        {
            SqlCeConnection connQLStudyDb = null;
            SqlCeCommand cmdQLStudyDb = null;

            // The choice is based on what Exists reads from the database, not on There, so the
            // right statement is chosen even for a record that was never fetched.
            if (!Exists())
            {
                try
                {
                    connQLStudyDb = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                    connQLStudyDb.Open();

                    cmdQLStudyDb = new SqlCeCommand(
                                     @"INSERT INTO tbl_QueryInstance
                                             (      QUERYNAME, 
                                                    QUERYINSTANCE,
                                                    EXECUTEQUERY,
                                                    DSN,
                                                    DATAFILE,
                                                    LASTRUNDATE,
                                                    NEXTRUNDATE,
                                                    FREQUENCY,
                                                    PARAM1,
                                                    PARAM2,
                                                    PARAM3,
                                                    PARAM4,
                                                    PARAM5,
                                                    PARAM6,
                                                    PARAM7,
                                                    PARAM8,
                                                    PARAM9,
                                                    PARAM10,
                                                    PARAM11,
                                                    PARAM12
                                             ) VALUES (
                                                    @QueryName, 
                                                    @QueryInstance,
                                                    @ExecuteQuery,
                                                    @DSN,
                                                    @DataFile,
                                                    @LastRunDate,
                                                    @NextRunDate,
                                                    @Frequency,
                                                    @Param1,
                                                    @Param2,
                                                    @Param3,
                                                    @Param4,
                                                    @Param5,
                                                    @Param6,
                                                    @Param7,
                                                    @Param8,
                                                    @Param9,
                                                    @Param10,
                                                    @Param11,
                                                    @Param12
                                             )
                                            ", connQLStudyDb);

                    // Parameters are added in the same order as the column list and then bound by
                    // name, so the order of the value assignments does not matter.
                    cmdQLStudyDb.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar,100);
                    cmdQLStudyDb.Parameters.Add("@QueryInstance", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@ExecuteQuery", System.Data.SqlDbType.Int);
                    cmdQLStudyDb.Parameters.Add("@DSN", System.Data.SqlDbType.NVarChar, 2048);
                    cmdQLStudyDb.Parameters.Add("@DataFile", System.Data.SqlDbType.NVarChar, 2048);
                    cmdQLStudyDb.Parameters.Add("@LastRunDate", System.Data.SqlDbType.DateTime);
                    cmdQLStudyDb.Parameters.Add("@NextRunDate", System.Data.SqlDbType.DateTime);
                    cmdQLStudyDb.Parameters.Add("@Frequency", System.Data.SqlDbType.Int);
                    cmdQLStudyDb.Parameters.Add("@Param1", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param2", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param3", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param4", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param5", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param6", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param7", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param8", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param9", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param10", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param11", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param12", System.Data.SqlDbType.NVarChar, 100);

                    cmdQLStudyDb.Parameters["@QueryName"].Value = QueryName;
                    cmdQLStudyDb.Parameters["@QueryInstance"].Value = QueryInstance;
                    cmdQLStudyDb.Parameters["@ExecuteQuery"].Value = ExecuteQuery;
                    cmdQLStudyDb.Parameters["@DSN"].Value = DSN;
                    cmdQLStudyDb.Parameters["@DataFile"].Value = DataFile;
                    cmdQLStudyDb.Parameters["@LastRunDate"].Value = LastRunDate;
                    cmdQLStudyDb.Parameters["@NextRunDate"].Value = NextRunDate;
                    // Written as the enum's integer value, which FetchFromDb casts back to
                    // FrequencyType.
                    cmdQLStudyDb.Parameters["@Frequency"].Value = (int)Frequency;
                    cmdQLStudyDb.Parameters["@Param1"].Value = Param1;
                    cmdQLStudyDb.Parameters["@Param2"].Value = Param2;
                    cmdQLStudyDb.Parameters["@Param3"].Value = Param3;
                    cmdQLStudyDb.Parameters["@Param4"].Value = Param4;
                    cmdQLStudyDb.Parameters["@Param5"].Value = Param5;
                    cmdQLStudyDb.Parameters["@Param6"].Value = Param6;
                    cmdQLStudyDb.Parameters["@Param7"].Value = Param7;
                    cmdQLStudyDb.Parameters["@Param8"].Value = Param8;
                    cmdQLStudyDb.Parameters["@Param9"].Value = Param9;
                    cmdQLStudyDb.Parameters["@Param10"].Value = Param10;
                    cmdQLStudyDb.Parameters["@Param11"].Value = Param11;
                    cmdQLStudyDb.Parameters["@Param12"].Value = Param12;

                    cmdQLStudyDb.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    // An insert failure is shown and swallowed like every other database error in
                    // this class; the caller is not told.
                    util.ShowErrors(ex);
				}
			}
			else
			{
				try
				{
					connQLStudyDb = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
					connQLStudyDb.Open();
									
					cmdQLStudyDb = new SqlCeCommand(
						              @"UPDATE tbl_QueryInstance
                                             SET
                                                    EXECUTEQUERY = @ExecuteQuery,
                                                    DSN = @DSN,
                                                    DATAFILE = @DataFile,
                                                    LASTRUNDATE = @LastRunDate,
                                                    NEXTRUNDATE = @NextRunDate,
                                                    FREQUENCY = @Frequency,
                                                    PARAM1 = @Param1,
                                                    PARAM2 = @Param2,
                                                    PARAM3 = @Param3,
                                                    PARAM4 = @Param4,
                                                    PARAM5 = @Param5,
                                                    PARAM6 = @Param6,
                                                    PARAM7 = @Param7,
                                                    PARAM8 = @Param8,
                                                    PARAM9 = @Param9,
                                                    PARAM10 = @Param10,
                                                    PARAM11 = @Param11,
                                                    PARAM12 = @Param12
                                             WHERE QUERYNAME = @QueryName
                                               AND QUERYINSTANCE = @QueryInstance
                                            ", connQLStudyDb);

                    // Added in the order they appear in the SQL text, with the two WHERE keys
                    // last. Values are then bound by name, so the assignments below may come in
                    // any order.
                    cmdQLStudyDb.Parameters.Add("@ExecuteQuery", System.Data.SqlDbType.Int);
                    cmdQLStudyDb.Parameters.Add("@DSN", System.Data.SqlDbType.NVarChar, 2048);
                    cmdQLStudyDb.Parameters.Add("@DataFile", System.Data.SqlDbType.NVarChar, 2048);
                    cmdQLStudyDb.Parameters.Add("@LastRunDate", System.Data.SqlDbType.DateTime);
                    cmdQLStudyDb.Parameters.Add("@NextRunDate", System.Data.SqlDbType.DateTime);
                    cmdQLStudyDb.Parameters.Add("@Frequency", System.Data.SqlDbType.Int);
                    cmdQLStudyDb.Parameters.Add("@Param1", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param2", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param3", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param4", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param5", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param6", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param7", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param8", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param9", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param10", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param11", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@Param12", System.Data.SqlDbType.NVarChar, 100);
                    // The key columns are only filtered on, never set, so an update cannot change
                    // a row's identity.
                    cmdQLStudyDb.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar, 100);
                    cmdQLStudyDb.Parameters.Add("@QueryInstance", System.Data.SqlDbType.NVarChar, 100);

                    cmdQLStudyDb.Parameters["@QueryName"].Value = QueryName;
                    cmdQLStudyDb.Parameters["@QueryInstance"].Value = QueryInstance;
                    cmdQLStudyDb.Parameters["@ExecuteQuery"].Value = ExecuteQuery;
                    cmdQLStudyDb.Parameters["@DSN"].Value = DSN;
                    cmdQLStudyDb.Parameters["@DataFile"].Value = DataFile;
                    cmdQLStudyDb.Parameters["@LastRunDate"].Value = LastRunDate;
                    cmdQLStudyDb.Parameters["@NextRunDate"].Value = NextRunDate;
                    cmdQLStudyDb.Parameters["@Frequency"].Value = (int)Frequency;
                    cmdQLStudyDb.Parameters["@Param1"].Value = Param1;
                    cmdQLStudyDb.Parameters["@Param2"].Value = Param2;
                    cmdQLStudyDb.Parameters["@Param3"].Value = Param3;
                    cmdQLStudyDb.Parameters["@Param4"].Value = Param4;
                    cmdQLStudyDb.Parameters["@Param5"].Value = Param5;
                    cmdQLStudyDb.Parameters["@Param6"].Value = Param6;
                    cmdQLStudyDb.Parameters["@Param7"].Value = Param7;
                    cmdQLStudyDb.Parameters["@Param8"].Value = Param8;
                    cmdQLStudyDb.Parameters["@Param9"].Value = Param9;
                    cmdQLStudyDb.Parameters["@Param10"].Value = Param10;
                    cmdQLStudyDb.Parameters["@Param11"].Value = Param11;
                    cmdQLStudyDb.Parameters["@Param12"].Value = Param12;

                    cmdQLStudyDb.ExecuteNonQuery();
				}
				catch (SqlCeException ex)
				{
					util.ShowErrors(ex);
				}
			}	
	
			// One cleanup serves both branches, because each branch assigns the same two
			// variables.
			if (cmdQLStudyDb != null) cmdQLStudyDb.Dispose();
			if (connQLStudyDb != null)
			{
				connQLStudyDb.Close();
				connQLStudyDb.Dispose();
			}
        }
	}
}
