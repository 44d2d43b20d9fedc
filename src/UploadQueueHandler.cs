/*
 * Loads and saves records of the local SQL Server Compact table tbl_UploadQueue one at a time,
 * with one private field per column, including a Guid column. A caller builds the object with a
 * row id, or with a negative id for a record not yet stored. FetchFromDb fills the fields from
 * that row. SaveToDb either updates the row or inserts it and then reads the assigned identity
 * back into the object. Each of the two methods opens and closes its own connection, and
 * ExpandMacroParameters changes only in-memory strings that a later SaveToDb stores.
 */
using System;
using System.Data.SqlServerCe;

namespace vDC2
{
    /// <summary>
    /// One row of tbl_UploadQueue: a query output file waiting for, or done with, its upload.
    /// </summary>
    public class UploadQueueHandler
    {
        /// <summary>
        /// Row key; any negative value makes SaveToDb insert, and a successful insert replaces it
        /// with the table's identity. It has no public property, so the constructor and that insert
        /// are its only writers.
        /// </summary>
        private int queueitemid;
        /// <summary>
        /// Nothing in this class generates a Guid. The value stays at the constructor's default
        /// until FileUniqueId is set or FetchFromDb reads the stored one.
        /// </summary>
        private Guid fileuniqueid;
        /// <summary>
        /// Sent through a TinyInt parameter, so only values from 0 to 255 can be saved, although
        /// the field is an int.
        /// </summary>
        private int processed;
        /// <summary>
        /// Starts at the local time of construction and is replaced with the stored value by
        /// FetchFromDb.
        /// </summary>
        private DateTime queued;
        /// <summary>
        /// Assigned only by the constructor, FetchFromDb and the Completed setter; nothing here
        /// marks an upload complete on its own.
        /// </summary>
        private DateTime completed;
        private string filepath;
        /// <summary>
        /// Saved as BigInt, so sizes beyond int's 2,147,483,647 bytes are kept without overflow.
        /// </summary>
        private long filesize;
        /// <summary>
        /// Nothing here checks Uploaded against FileSize; the caller keeps progress within the
        /// file's size.
        /// </summary>
        private long uploaded;
        /// <summary>
        /// Starts at the placeholder date and changes only through LastBlockRead or FetchFromDb.
        /// </summary>
        private DateTime lastblockread;
        private string queryname;
        private string queryinstance;
        /// <summary>
        /// PARAM1 to PARAM12 match these twelve fields by number, and each is saved as an
        /// NVarChar(100) parameter.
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
        /// Stored as a plain Int; this class attaches no meaning to its values.
        /// </summary>
        private int status;
        private string errormessage;

        /// <summary>
        /// Bound as a UniqueIdentifier parameter in SaveToDb and read back with a direct Guid cast
        /// in FetchFromDb.
        /// </summary>
        public Guid FileUniqueId
        {
            get { return this.fileuniqueid; }
            set { this.fileuniqueid = value; }
        }

        public int Processed
        {
            get { return this.processed; }
            set { this.processed = value; }
        }

        public DateTime Queued
        {
            get { return this.queued; }
            set { this.queued = value; }
        }

        public DateTime Completed
        {
            get { return this.completed; }
            set { this.completed = value; }
        }

        public string FilePath
        {
            get { return this.filepath; }
            set { this.filepath = value; }
        }

        public long FileSize
        {
            get { return this.filesize; }
            set { this.filesize = value; }
        }

        public long Uploaded
        {
            get { return this.uploaded; }
            set { this.uploaded = value; }
        }

        public DateTime LastBlockRead
        {
            get { return this.lastblockread; }
            set { this.lastblockread = value; }
        }

        public string QueryName
        {
            get { return this.queryname; }
            set { this.queryname = value; }
        }

        public string QueryInstance
        {
            get { return this.queryinstance; }
            set { this.queryinstance = value; }
        }

        public string Param1
        {
            get { return this.param1; }
            set { this.param1 = value; }
        }

        public string Param2
        {
            get { return this.param2; }
            set { this.param2 = value; }
        }

        public string Param3
        {
            get { return this.param3; }
            set { this.param3 = value; }
        }

        public string Param4
        {
            get { return this.param4; }
            set { this.param4 = value; }
        }

        public string Param5
        {
            get { return this.param5; }
            set { this.param5 = value; }
        }

        public string Param6
        {
            get { return this.param6; }
            set { this.param6 = value; }
        }

        public string Param7
        {
            get { return this.param7; }
            set { this.param7 = value; }
        }

        public string Param8
        {
            get { return this.param8; }
            set { this.param8 = value; }
        }

        public string Param9
        {
            get { return this.param9; }
            set { this.param9 = value; }
        }

        public string Param10
        {
            get { return this.param10; }
            set { this.param10 = value; }
        }

        public string Param11
        {
            get { return this.param11; }
            set { this.param11 = value; }
        }

        public string Param12
        {
            get { return this.param12; }
            set { this.param12 = value; }
        }

        public int Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// Saved with a declared size of 2048 characters. A NULL column reads back as an empty
        /// string.
        /// </summary>
        public string ErrorMessage
        {
            get { return this.errormessage; }
            set { this.errormessage = value; }
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="iQueueItemId">QUEUEITEMID of the row, or -1 for a row not yet saved.</param>
        public UploadQueueHandler(int iQueueItemId)
        {
            // Only the key is taken from the caller. A fresh object saved straight away inserts
            // empty strings, zeros, the current time, the placeholder dates and the default Guid.
            this.queueitemid = iQueueItemId;

            /* Initialize to defaults: a date not yet known is 1 January 1900 */
            this.fileuniqueid = Guid.Empty;
            this.processed = 0;
            this.queued = System.DateTime.Now;
            this.completed = System.Convert.ToDateTime(util.Get1stJan1900ISO8601());
            // Strings start empty rather than null, so SaveToDb sends no null text unless a setter
            // assigns one.
            this.filepath = "";
            this.filesize = 0;
            this.uploaded = 0;
            this.lastblockread = System.Convert.ToDateTime(util.Get1stJan1900ISO8601());
            this.queryname = "";
            this.queryinstance = "";
            this.param1 = "";
            this.param2 = "";
            this.param3 = "";
            this.param4 = "";
            this.param5 = "";
            this.param6 = "";
            this.param7 = "";
            this.param8 = "";
            this.param9 = "";
            this.param10 = "";
            this.param11 = "";
            this.param12 = "";
            this.status = 0;
            this.errormessage = "";
        }

        /// <summary>
        /// Load object from database given the QUEUEITEMID.
        /// </summary>
        public void FetchFromDb()
        {
            // Declared outside the try so the cleanup after the catch can see whatever was created
            // before a failure.
            SqlCeConnection database = null;
            SqlCeCommand command = null;
            SqlCeDataReader reader = null;

            try
            {
                // A fresh connection is opened for this call alone and released at the end of the
                // method.
                database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                database.Open();
                command = new SqlCeCommand(
                                            @"SELECT FILEUNIQUEID,
                                                    PROCESSED,
                                                    QUEUED,
                                                    COMPLETED,
                                                    FILEPATH,
                                                    FILESIZE,
                                                    UPLOADED,
                                                    LASTBLOCKREAD,
                                                    QUERYNAME,
                                                    QUERYINSTANCE,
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
                                                    PARAM12,
                                                    STATUS,
                                                    ERRORMESSAGE
                                             FROM tbl_UploadQueue
                                             WHERE QUEUEITEMID = @QueueItemId
                                            ", database);
                // The id goes in as an Int parameter rather than being joined into the SQL text.
                command.Parameters.Add("@QueueItemId", System.Data.SqlDbType.Int);
                command.Parameters["@QueueItemId"].Value = this.queueitemid;

                reader = command.ExecuteReader();

                // When no row carries this id, the loop body never runs and nothing signals it.
                // The fields keep their previous values, for example the constructor defaults.
                while (reader.Read())
                {
                    // A direct cast, unlike the Convert calls around it. The column must hold a
                    // uniqueidentifier, and a NULL throws InvalidCastException, which the
                    // SqlCeException catch below does not handle.
                    this.fileuniqueid = (Guid)reader["FILEUNIQUEID"];
                    // Convert.ToInt32 takes any numeric column type; a NULL throws
                    // InvalidCastException instead of reading as zero.
                    this.processed = Convert.ToInt32(reader["PROCESSED"]);
                    // Each date passes through its current-culture string form before
                    // Convert.ToDateTime parses it. A NULL becomes an empty string, which fails
                    // with a FormatException.
                    this.queued = System.Convert.ToDateTime(reader["QUEUED"].ToString());
                    this.completed = System.Convert.ToDateTime(reader["COMPLETED"].ToString());
                    // ToString() on a NULL text column yields an empty string, so text fields
                    // never fail to load.
                    this.filepath = reader["FILEPATH"].ToString();
                    // Convert.ToInt64 widens the stored value; a NULL size or progress value
                    // throws instead of loading.
                    this.filesize = Convert.ToInt64(reader["FILESIZE"]);
                    this.uploaded = Convert.ToInt64(reader["UPLOADED"]);
                    this.lastblockread = System.Convert.ToDateTime(reader["LASTBLOCKREAD"].ToString());
                    this.queryname = reader["QUERYNAME"].ToString();
                    this.queryinstance = reader["QUERYINSTANCE"].ToString();
                    this.param1 = reader["PARAM1"].ToString();
                    this.param2 = reader["PARAM2"].ToString();
                    this.param3 = reader["PARAM3"].ToString();
                    this.param4 = reader["PARAM4"].ToString();
                    this.param5 = reader["PARAM5"].ToString();
                    this.param6 = reader["PARAM6"].ToString();
                    this.param7 = reader["PARAM7"].ToString();
                    this.param8 = reader["PARAM8"].ToString();
                    this.param9 = reader["PARAM9"].ToString();
                    this.param10 = reader["PARAM10"].ToString();
                    this.param11 = reader["PARAM11"].ToString();
                    this.param12 = reader["PARAM12"].ToString();
                    this.status = Convert.ToInt32(reader["STATUS"]);
                    this.errormessage = reader["ERRORMESSAGE"].ToString();
                }
            }
            catch (SqlCeException ex)
            {
                // util.ShowErrors receives the database error, and nothing is rethrown. A failure
                // partway through the row leaves the fields assigned before it already changed.
                util.ShowErrors(ex);
            }

            // Cleanup follows the try and catch rather than a finally block, so it runs after
            // success or after a handled SqlCeException.
            if (command != null)
            {
                command.Dispose();
            }

            if (database != null)
            {
                // The connection is released after the command that used it.
                database.Close();
                database.Dispose();
            }
        }

        /// <summary>
        /// Save this object to database: a new row is inserted and keeps the QUEUEITEMID it
        /// was given, so a later save updates the same row.
        /// </summary>
        public void SaveToDb()
        {
            SqlCeConnection database = null;
            SqlCeCommand command = null;
            SqlCeDataReader reader = null;

            try
            {
                database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                database.Open();
                // Any negative id means INSERT; zero or above means an UPDATE keyed on that id.
                // The affected-row count is ignored, so updating an id with no row is silent.
                if (this.queueitemid < 0)
                {
                    // The key column is absent here because the table supplies it; it is fetched
                    // after the statement runs.
                    command = new SqlCeCommand(@"INSERT INTO tbl_UploadQueue
                                             (      FILEUNIQUEID,
                                                    PROCESSED,
                                                    QUEUED,
                                                    COMPLETED,
                                                    FILEPATH,
                                                    FILESIZE,
                                                    UPLOADED,
                                                    LASTBLOCKREAD,
                                                    QUERYNAME,
                                                    QUERYINSTANCE,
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
                                                    PARAM12,
                                                    STATUS,
                                                    ERRORMESSAGE
                                             ) VALUES (
                                                    @FileUniqueId,
                                                    @Processed,
                                                    @Queued,
                                                    @Completed,
                                                    @FilePath,
                                                    @FileSize,
                                                    @Uploaded,
                                                    @LastBlockRead,
                                                    @QueryName,
                                                    @QueryInstance,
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
                                                    @Param12,
                                                    @Status,
                                                    @ErrorMessage
                                             )
                                            ", database);
                }
                else
                {
                    // All columns but the key are overwritten. Load the row with FetchFromDb
                    // before changing some fields, or unloaded fields replace stored data with
                    // their defaults.
                    command = new SqlCeCommand(@"UPDATE tbl_UploadQueue
                                             SET
                                                    FILEUNIQUEID = @FileUniqueId,
                                                    PROCESSED = @Processed,
                                                    QUEUED = @Queued,
                                                    COMPLETED = @Completed,
                                                    FILEPATH = @FilePath,
                                                    FILESIZE = @FileSize,
                                                    UPLOADED = @Uploaded,
                                                    LASTBLOCKREAD = @LastBlockRead,
                                                    QUERYNAME = @QueryName,
                                                    QUERYINSTANCE = @QueryInstance,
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
                                                    PARAM12 = @Param12,
                                                    STATUS = @Status,
                                                    ERRORMESSAGE = @ErrorMessage
                                             WHERE QUEUEITEMID = @QueueItemId
                                            ", database);
                    // Only the UPDATE text names @QueueItemId, so it is added only on this branch.
                    command.Parameters.Add("@QueueItemId", System.Data.SqlDbType.Int);
                    command.Parameters["@QueueItemId"].Value = this.queueitemid;
                }
                // Added after the branch so both statements share one set. A column change must be
                // made in the INSERT, the UPDATE, these declarations, the assignments below and
                // the SELECT in FetchFromDb.
                command.Parameters.Add("@FileUniqueId", System.Data.SqlDbType.UniqueIdentifier);
                command.Parameters.Add("@Processed", System.Data.SqlDbType.TinyInt);
                command.Parameters.Add("@Queued", System.Data.SqlDbType.DateTime);
                command.Parameters.Add("@Completed", System.Data.SqlDbType.DateTime);
                // FilePath and ErrorMessage are declared with 2048 characters; the query name, the
                // instance and the twelve parameters are declared with 100.
                command.Parameters.Add("@FilePath", System.Data.SqlDbType.NVarChar, 2048);
                command.Parameters.Add("@FileSize", System.Data.SqlDbType.BigInt);
                command.Parameters.Add("@Uploaded", System.Data.SqlDbType.BigInt);
                command.Parameters.Add("@LastBlockRead", System.Data.SqlDbType.DateTime);
                command.Parameters.Add("@QueryName", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@QueryInstance", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param1", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param2", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param3", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param4", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param5", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param6", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param7", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param8", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param9", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param10", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param11", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Param12", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@Status", System.Data.SqlDbType.Int);
                command.Parameters.Add("@ErrorMessage", System.Data.SqlDbType.NVarChar, 2048);
                // Assigned by parameter name once every declaration exists, so reordering these
                // lines changes nothing.
                command.Parameters["@FileUniqueId"].Value = this.fileuniqueid;
                command.Parameters["@Processed"].Value = this.processed;
                command.Parameters["@Queued"].Value = this.queued;
                command.Parameters["@Completed"].Value = this.completed;
                command.Parameters["@FilePath"].Value = this.filepath;
                command.Parameters["@FileSize"].Value = this.filesize;
                command.Parameters["@Uploaded"].Value = this.uploaded;
                command.Parameters["@LastBlockRead"].Value = this.lastblockread;
                command.Parameters["@QueryName"].Value = this.queryname;
                command.Parameters["@QueryInstance"].Value = this.queryinstance;
                command.Parameters["@Param1"].Value = this.param1;
                command.Parameters["@Param2"].Value = this.param2;
                command.Parameters["@Param3"].Value = this.param3;
                command.Parameters["@Param4"].Value = this.param4;
                command.Parameters["@Param5"].Value = this.param5;
                command.Parameters["@Param6"].Value = this.param6;
                command.Parameters["@Param7"].Value = this.param7;
                command.Parameters["@Param8"].Value = this.param8;
                command.Parameters["@Param9"].Value = this.param9;
                command.Parameters["@Param10"].Value = this.param10;
                command.Parameters["@Param11"].Value = this.param11;
                command.Parameters["@Param12"].Value = this.param12;
                command.Parameters["@Status"].Value = this.status;
                command.Parameters["@ErrorMessage"].Value = this.errormessage;
                /* run the SqlCeCommand object using ExecuteNonQuery */
                command.ExecuteNonQuery();

                // Checked after the statement ran, so only a successful INSERT gets here with the
                // negative marker. A failed insert goes to the catch with the id still negative,
                // and the next save inserts again.
                if (this.queueitemid < 0)
                {
                    /* keep the identity given to the new row, on the connection that inserted it */
                    command.Dispose();
                    // Example: when the table numbers the new row 17, this query returns 17 and
                    // queueitemid becomes 17, so later saves update that row.
                    command = new SqlCeCommand("SELECT @@IDENTITY AS QUEUEITEMID", database);
                    reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Convert.ToInt32 is used rather than a cast, so the identity may arrive
                        // as any numeric type.
                        this.queueitemid = Convert.ToInt32(reader["QUEUEITEMID"]);
                    }
                }
            }
            catch (SqlCeException ex)
            {
                // No result or exception reaches the caller, so a failed save looks the same as a
                // successful one from outside.
                util.ShowErrors(ex);
            }

            // After an insert, this disposes the identity query, since the variable was reassigned
            // to it.
            if (command != null)
            {
                command.Dispose();
            }

            if (database != null)
            {
                database.Close();
                database.Dispose();
            }
        }

        /// <summary>
        /// Replaces the date macros (::TODAY:: and the like) in the twelve parameters.
        /// </summary>
        public void ExpandMacroParameters()
        {
            // Each parameter is replaced by util.ReplaceParameters' result on it, so a second call
            // works on already replaced text. Run it after FetchFromDb and before SaveToDb for the
            // results to persist.
            this.param1 = util.ReplaceParameters(this.param1);
            this.param2 = util.ReplaceParameters(this.param2);
            this.param3 = util.ReplaceParameters(this.param3);
            this.param4 = util.ReplaceParameters(this.param4);
            this.param5 = util.ReplaceParameters(this.param5);
            this.param6 = util.ReplaceParameters(this.param6);
            this.param7 = util.ReplaceParameters(this.param7);
            this.param8 = util.ReplaceParameters(this.param8);
            this.param9 = util.ReplaceParameters(this.param9);
            this.param10 = util.ReplaceParameters(this.param10);
            this.param11 = util.ReplaceParameters(this.param11);
            this.param12 = util.ReplaceParameters(this.param12);
        }
    }
}
