/*
 * Keeps scheduled download instances in a local SQL Server Compact table and puts the ones that
 * are due into a download queue. DownloadInstanceRecord maps one row of tbl_DownloadInstance,
 * keyed by download name plus instance name, and reads, checks, deletes or upserts that row
 * through its own short-lived connection. DownloadTemplateRecord holds one template from
 * application configuration and, when built, loads every instance row stored under its name.
 * DownloadSetExecutor builds all templates from the "DownloadTemplates" configuration section,
 * then decides per instance whether it should run. For each instance that runs it writes a
 * DownloadQueueHandler entry and then saves the instance's updated run dates back to its row.
 */
namespace vDC2
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Configuration;
    using System.Resources;
    /// <summary>
    /// Main class that represents a row in the 
    /// tbl_DownloadInstance table.
    /// </summary>
    public class DownloadInstanceRecord
    {
        /// <summary>
        /// Set to false by the constructor and at the start of FetchFromDb, and to true by
        /// FetchFromDb only when a matching row is read, so it tells whether the last fetch found
        /// the row.
        /// </summary>
        private bool there;
        private string downloadname;
        private string downloadinstance;
        /// <summary>
        /// Compared with 1 in DownloadInstanceExecute: any other value stops the instance from
        /// running, interactively or not.
        /// </summary>
        private int executedownload;
        /// <summary>
        /// Stored in the FREQUENCY column as its int value and cast back from that column when
        /// fetched.
        /// </summary>
        private FrequencyType frequency;
        /// <summary>
        /// Set to the current time after each successful queueing, both for scheduled and
        /// interactive runs.
        /// </summary>
        private DateTime lastrundate;
        /// <summary>
        /// For hourly, daily, weekly and monthly instances, a scheduled pass runs the instance only
        /// once this time has been reached; after a scheduled run it is advanced from its own
        /// previous value, not from the current time.
        /// </summary>
        private DateTime nextrundate;
        /// <summary>
        /// Saved in a DROPFOLDER column sized at 2048 characters, unlike the other text values,
        /// which use 100.
        /// </summary>
        private string dropfolder;
        private string filetype;
        /// <summary>
        /// Param1 to Param12 are copied as they stand onto the queue entry when the instance is
        /// executed.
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
        /// Meaningful only after FetchFromDb; before that it is false even if the row exists, and
        /// Exists queries the table directly instead.
        /// </summary>
        public bool There
        {
            get { return this.there; }
        }

        /// <summary>
        /// Read-only because name and instance together form the row key that every query filters
        /// on; FetchFromDb can overwrite both from the row it reads.
        /// </summary>
        public string DownloadName
        {
            get { return this.downloadname; }
        }

        public string DownloadInstance
        {
            get { return this.downloadinstance; }
        }

        /// <summary>
        /// Cleared to 0 by DownloadInstanceExecute after a scheduled run of a frqOnce instance,
        /// which keeps it from running again.
        /// </summary>
        public int ExecuteDownload
        {
            get { return this.executedownload; }
            set { this.executedownload = value; }
        }

        /// <summary>
        /// Decides, in a non-interactive pass, whether NextRunDate is checked and how
        /// FrequencyCalculator advances it.
        /// </summary>
        public FrequencyType Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }

        public DateTime LastRunDate
        {
            get { return this.lastrundate; }
            set { this.lastrundate = value; }
        }

        /// <summary>
        /// Written by DownloadInstanceExecute only after a scheduled run; interactive runs leave
        /// the schedule where it was.
        /// </summary>
        public DateTime NextRunDate
        {
            get { return this.nextrundate; }
            set { this.nextrundate = value; }
        }

        public string DropFolder
        {
            get { return this.dropfolder; }
            set { this.dropfolder = value; }
        }

        public string FileType
        {
            get { return this.filetype; }
            set { this.filetype = value; }
        }

        /// <summary>
        /// Like the other eleven parameters this starts as an empty string, not null, so a record
        /// that was never fetched still saves a value in every parameter column.
        /// </summary>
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

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="strDownloadName">Download name. (Part of composite primary key)</param>
        /// <param name="strDownloadInstance">Download instance. (Part of composite primary key)</param>
        public DownloadInstanceRecord(string strDownloadName, string strDownloadInstance)
        {
            // Only the key is taken from the caller; nothing is read from the database until
            // FetchFromDb is called.
            downloadname = strDownloadName;
            downloadinstance = strDownloadInstance;
            // No row has been read yet, so There reports false even for a key that is stored.
            there = false;

            /* Initialize to defaults */
            this.frequency = FrequencyType.frqEveryTime;
            // A new record is disabled by default and is not run until ExecuteDownload is set to 1
            // and saved.
            this.executedownload = 0;
            // Empty strings rather than null let SaveToDb bind every text parameter without a null
            // check.
            this.dropfolder = "";
            this.filetype = "";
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

            // The string returned by util.Get1stJan1900ISO8601 is turned into a DateTime, giving a
            // fixed starting value for a record that has never run.
            this.lastrundate = System.Convert.ToDateTime(util.Get1stJan1900ISO8601());
            // Setting the next run to the construction time makes a new hourly, daily, weekly or
            // monthly record due on the first scheduled pass after it is saved.
            this.nextrundate = System.DateTime.Now;
        }

        /// <summary>
        /// Load object from database given the primary key.
        /// </summary>
        public void FetchFromDb()
        {
            // Reset first so a fetch that finds no row, or fails with a SqlCeException, leaves
            // There false while the other fields keep their earlier values.
            this.there = false;
            SqlCeConnection database = null;
            SqlCeCommand command = null;
            SqlCeDataReader reader = null;

            try
            {
                // Each call opens its own connection and closes it at the end, so records share no
                // connection state.
                database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                database.Open();
                command = new SqlCeCommand(
                                            @"SELECT DOWNLOADNAME, 
                                                    DOWNLOADINSTANCE,
                                                    EXECUTEDOWNLOAD,
                                                    DROPFOLDER,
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
                                                    PARAM12,
                                                    FILETYPE
                                             FROM tbl_DownloadInstance
                                             WHERE DOWNLOADNAME = @DownloadName
                                               AND DOWNLOADINSTANCE = @DownloadInstance
                                            ", database);
                // Both key values are bound as NVarChar(100) parameters, matching the INSERT and
                // UPDATE statements below.
                command.Parameters.Add("@DownloadName", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@DownloadInstance", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters["@DownloadName"].Value = this.DownloadName;
                command.Parameters["@DownloadInstance"].Value = this.DownloadInstance;

                // With name and instance forming the key, the loop below is expected to see zero
                // rows or one; if several came back, the last would win.
                reader = command.ExecuteReader();

                // When no row matches, the loop body never runs, so There stays false and the
                // defaults or earlier values stay as they were.
                while (reader.Read())
                {
                    this.there =  true;
                    this.downloadname = reader["DOWNLOADNAME"].ToString();
                    this.downloadinstance = reader["DOWNLOADINSTANCE"].ToString();
                    // An unboxing cast, so the column value must be a boxed int; a DBNull value
                    // would throw InvalidCastException here.
                    this.executedownload = (int)reader["EXECUTEDOWNLOAD"];
                    this.dropfolder = reader["DROPFOLDER"].ToString();
                    // Both dates are read as text and parsed back with Convert.ToDateTime under
                    // the current culture, so fractions of a second are not carried over.
                    this.lastrundate =  System.Convert.ToDateTime(reader["LASTRUNDATE"].ToString());
                    this.nextrundate = System.Convert.ToDateTime(reader["NEXTRUNDATE"].ToString());
                    // The stored int is cast straight to the enum, so a number with no matching
                    // member is kept as it is and is handled by the default branch of
                    // DownloadInstanceExecute.
                    this.frequency = (FrequencyType)reader["FREQUENCY"];
                    // ToString on a DBNull value yields an empty string, so a NULL parameter
                    // column comes back as "" rather than null.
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
                    this.filetype = reader["FILETYPE"].ToString();
                }
            }
            catch (SqlCeException ex)
            {
                // Database errors are reported through util.ShowErrors and not passed on, so
                // callers get no exception for them.
                util.ShowErrors(ex);
            }

            // Cleanup runs after the try block: the reader is closed first, then the command is
            // disposed, then the connection, since the reader keeps the connection busy until it
            // is closed.
            if (reader != null)
            {
                reader.Close();
            }

            if (command != null)
            {
                command.Dispose();
            }

            if (database != null)
            {
                // Close then Dispose releases the connection; the null check covers the case where
                // the constructor itself threw.
                database.Close();
                database.Dispose();
            }
        }

        /// <summary>
        /// Check for the existence of the current object using the primary key.
        /// </summary>
        /// <returns>Full object exists in database</returns>
        public bool Exists()
        {
            // Starts false, so a query that returns no row, or fails with a SqlCeException,
            // reports the record as missing.
            bool bExists = false;
            SqlCeConnection database = null;
            SqlCeCommand command = null;
            SqlCeDataReader reader = null;

            try
            {
                database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                database.Open();
                command = new SqlCeCommand(
                                            @"SELECT COUNT(*) AS CNT
                                             FROM tbl_DownloadInstance
                                             WHERE DOWNLOADNAME = @DownloadName
                                               AND DOWNLOADINSTANCE = @DownloadInstance
                                            ", database);
                command.Parameters.Add("@DownloadName", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@DownloadInstance", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters["@DownloadName"].Value = this.DownloadName;
                command.Parameters["@DownloadInstance"].Value = this.DownloadInstance;

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // COUNT(*) always returns exactly one row; any count of one or more means the
                    // key is stored, for example a count of 1 gives true and 0 gives false.
                    bExists = (((int)reader["CNT"]) >= 1);
                }
            }
            catch (SqlCeException ex)
            {
                util.ShowErrors(ex);
            }
       
            if (reader != null)
            {
                reader.Close();
            }

            if (command != null)
            {
                command.Dispose();
            }

            if (database != null)
            {
                database.Close();
                database.Dispose();
            }

            // SaveToDb relies on this result to choose between INSERT and UPDATE.
            return (bExists);
        }

        /// <summary>
        /// Delete this object from the database using the primary key.
        /// </summary>
        public void DeleteFromDb()
        {
            // Deleting a key with no matching row affects zero rows and is not treated as an
            // error.
            SqlCeConnection database = null;
            SqlCeCommand command = null;

            try
            {
                database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                database.Open();
                command = new SqlCeCommand(
                                            @"DELETE
                                             FROM tbl_DownloadInstance
                                             WHERE DOWNLOADNAME = @DownloadName
                                               AND DOWNLOADINSTANCE = @DownloadInstance
                                            ", database);
                // Only the key parameters are bound, so exactly the row with this name and
                // instance is removed.
                command.Parameters.Add("@DownloadName", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters.Add("@DownloadInstance", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters["@DownloadName"].Value = this.DownloadName;
                command.Parameters["@DownloadInstance"].Value = this.DownloadInstance;
                /* run the SqlCeCommand object using ExecuteNonQuery */
                command.ExecuteNonQuery();
            }
            catch (SqlCeException ex)
            {
                util.ShowErrors(ex);
            }
       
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
        /// Save this object to database using the primary key.
        /// </summary>
        public void SaveToDb()
        {
            // The choice between INSERT and UPDATE comes from Exists, which opens its own
            // connection before this method opens another; if Exists meets a database error it
            // returns false and the INSERT branch runs.
            SqlCeConnection database = null;
            SqlCeCommand command = null;
            
            /* If the object does not exist then we insert it, otherwise we update it.
               Note, this is not the same as Insert if new and Update if not new.
               It means that if a object with this primary key does not
               exist we create this new instance, otherwise we update
               the instance stored in the database. It may appear 
               that the object is new as we may not have read it from
               the database.
             */
            if (!this.Exists())
            {
                /* Need to insert using the database using the primary key. */
                try
                {
                    // The connection is assigned in whichever branch runs, so the single cleanup
                    // block after the if/else covers both.
                    database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                    database.Open();
                    // All twenty columns are written, the key included, so the new row holds every
                    // current field of this object.
                    command = new SqlCeCommand(@"INSERT INTO tbl_DownloadInstance
                                             (      DOWNLOADNAME, 
                                                    DOWNLOADINSTANCE,
                                                    EXECUTEDOWNLOAD,
                                                    DROPFOLDER,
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
                                                    PARAM12,
                                                    FILETYPE
                                             ) VALUES (
                                                    @DownloadName, 
                                                    @DownloadInstance,
                                                    @ExecuteDownload,
                                                    @DropFolder,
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
                                                    @Param12,
                                                    @FileType
                                             )
                                            ", database);
                            // Each parameter is declared with a type and size that match the
                            // columns read in FetchFromDb: NVarChar(100) for text, NVarChar(2048)
                            // for the drop folder, Int for the flag and frequency, DateTime for
                            // both dates.
                            command.Parameters.Add("@DownloadName", System.Data.SqlDbType.NVarChar, 100);
                            command.Parameters.Add("@DownloadInstance", System.Data.SqlDbType.NVarChar, 100);
                            command.Parameters.Add("@ExecuteDownload", System.Data.SqlDbType.Int);
                            command.Parameters.Add("@DropFolder", System.Data.SqlDbType.NVarChar, 2048);
                            command.Parameters.Add("@LastRunDate", System.Data.SqlDbType.DateTime);
                            command.Parameters.Add("@NextRunDate", System.Data.SqlDbType.DateTime);
                            command.Parameters.Add("@Frequency", System.Data.SqlDbType.Int);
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
                            command.Parameters.Add("@FileType", System.Data.SqlDbType.NVarChar, 100);
                            command.Parameters["@DownloadName"].Value = this.DownloadName;
                            command.Parameters["@DownloadInstance"].Value = this.DownloadInstance;
                            // Values are read through the public properties, so any changes made
                            // through the setters after construction or fetch are what gets
                            // stored.
                            command.Parameters["@ExecuteDownload"].Value = this.ExecuteDownload;
                            command.Parameters["@DropFolder"].Value = this.DropFolder;
                            command.Parameters["@LastRunDate"].Value = this.LastRunDate;
                            command.Parameters["@NextRunDate"].Value = this.NextRunDate;
                            // The enum is stored as its int value, the same form that FetchFromDb
                            // casts back from FREQUENCY.
                            command.Parameters["@Frequency"].Value = (int)this.Frequency;
                            command.Parameters["@Param1"].Value = this.Param1;
                            command.Parameters["@Param2"].Value = this.Param2;
                            command.Parameters["@Param3"].Value = this.Param3;
                            command.Parameters["@Param4"].Value = this.Param4;
                            command.Parameters["@Param5"].Value = this.Param5;
                            command.Parameters["@Param6"].Value = this.Param6;
                            command.Parameters["@Param7"].Value = this.Param7;
                            command.Parameters["@Param8"].Value = this.Param8;
                            command.Parameters["@Param9"].Value = this.Param9;
                            command.Parameters["@Param10"].Value = this.Param10;
                            command.Parameters["@Param11"].Value = this.Param11;
                            command.Parameters["@Param12"].Value = this.Param12;
                            command.Parameters["@FileType"].Value = this.FileType;
                    /* run the SqlCeCommand object using ExecuteNonQuery */
                    command.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    // As in the other methods, a SqlCeException is shown through util.ShowErrors
                    // and the method still goes on to the cleanup below.
                    util.ShowErrors(ex);
                }
            }
            else
            {
                /* Need to update database using the primary key. */
                try
                {
                    // This branch runs when Exists found at least one row with this key.
                    database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                    database.Open();
                    // The key columns are only used in the WHERE clause, so an update never moves
                    // a row to another key; it rewrites all eighteen other columns.
                    command = new SqlCeCommand(@"UPDATE tbl_DownloadInstance
                                             SET
                                                    EXECUTEDOWNLOAD = @ExecuteDownload,
                                                    DROPFOLDER = @DropFolder,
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
                                                    PARAM12 = @Param12,
                                                    FILETYPE = @FileType
                                             WHERE DOWNLOADNAME = @DownloadName
                                               AND DOWNLOADINSTANCE = @DownloadInstance
                                            ", database);
                            command.Parameters.Add("@ExecuteDownload", System.Data.SqlDbType.Int);
                            command.Parameters.Add("@DropFolder", System.Data.SqlDbType.NVarChar, 2048);
                            command.Parameters.Add("@LastRunDate", System.Data.SqlDbType.DateTime);
                            command.Parameters.Add("@NextRunDate", System.Data.SqlDbType.DateTime);
                            command.Parameters.Add("@Frequency", System.Data.SqlDbType.Int);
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
                            command.Parameters.Add("@FileType", System.Data.SqlDbType.NVarChar, 100);
                            // The key parameters are added after the SET parameters here, unlike
                            // the INSERT branch, but each value is still bound to its named
                            // parameter.
                            command.Parameters.Add("@DownloadName", System.Data.SqlDbType.NVarChar, 100);
                            command.Parameters.Add("@DownloadInstance", System.Data.SqlDbType.NVarChar, 100);
                            command.Parameters["@DownloadName"].Value = this.DownloadName;
                            command.Parameters["@DownloadInstance"].Value = this.DownloadInstance;
                            command.Parameters["@ExecuteDownload"].Value = this.ExecuteDownload;
                            command.Parameters["@DropFolder"].Value = this.DropFolder;
                            command.Parameters["@LastRunDate"].Value = this.LastRunDate;
                            command.Parameters["@NextRunDate"].Value = this.NextRunDate;
                            command.Parameters["@Frequency"].Value = (int)this.Frequency;
                            command.Parameters["@Param1"].Value = this.Param1;
                            command.Parameters["@Param2"].Value = this.Param2;
                            command.Parameters["@Param3"].Value = this.Param3;
                            command.Parameters["@Param4"].Value = this.Param4;
                            command.Parameters["@Param5"].Value = this.Param5;
                            command.Parameters["@Param6"].Value = this.Param6;
                            command.Parameters["@Param7"].Value = this.Param7;
                            command.Parameters["@Param8"].Value = this.Param8;
                            command.Parameters["@Param9"].Value = this.Param9;
                            command.Parameters["@Param10"].Value = this.Param10;
                            command.Parameters["@Param11"].Value = this.Param11;
                            command.Parameters["@Param12"].Value = this.Param12;
                            command.Parameters["@FileType"].Value = this.FileType;
                    /* run the SqlCeCommand object using ExecuteNonQuery */
                    command.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    util.ShowErrors(ex);
                }
            }
            
            // A single cleanup block serves both branches because each branch assigns the same two
            // locals.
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
    }

    /// <summary>
    /// Class of download template.
    /// </summary>
    public class DownloadTemplateRecord
    {
        /// <summary>
        /// Fields are public and assigned once in the constructor from a DownloadTemplateElement in
        /// configuration.
        /// </summary>
        public string Name;
        public string Description;
        public string FileTypes;
        /// <summary>
        /// The template's parameters are stored here as read from configuration;
        /// DownloadInstanceExecute takes the queued parameters from the instance row instead.
        /// </summary>
        public string Param1;
        public string Param2;
        public string Param3;
        public string Param4;
        public string Param5;
        public string Param6;
        public string Param7;
        public string Param8;
        public string Param9;
        public string Param10;
        public string Param11;
        public string Param12;
        /// <summary>
        /// Frequency as the configuration string; no conversion to FrequencyType happens in this
        /// class.
        /// </summary>
        public string sFrequency;

        /// <summary>
        /// Instance records keyed by instance name, filled once by LoadInstances during
        /// construction; DownloadSetExecutor reads this to find and run instances.
        /// </summary>
        public Dictionary<string, DownloadInstanceRecord> m_Instances { get; set; }

        /// <summary>
        /// Constructor of DownloadTemplateRecord
        /// </summary>
        /// <param name="pstrName">Primary key</param>
        /// <param name="pstrDescription">Description</param>
        /// <param name="strFileTypes">Constructed download file types</param>
        /// <param name="psFrequency">Frequency</param>
        /// <param name="pParam1">Parameter 1</param>
        /// <param name="pParam2">Parameter 2</param>
        /// <param name="pParam3">Parameter 3</param>
        /// <param name="pParam4">Parameter 4</param>
        /// <param name="pParam5">Parameter 5</param>
        /// <param name="pParam6">Parameter 6</param>
        /// <param name="pParam7">Parameter 7</param>
        /// <param name="pParam8">Parameter 8</param>
        /// <param name="pParam9">Parameter 9</param>
        /// <param name="pParam10">Parameter 10</param>
        /// <param name="pParam11">Parameter 11</param>
        /// <param name="pParam12">Parameter 12</param>
        public DownloadTemplateRecord(string pstrName,
            string pstrDescription, 
            string strFileTypes,
            string psFrequency,
            string pParam1,
            string pParam2,
            string pParam3,
            string pParam4,
            string pParam5,
            string pParam6,
            string pParam7,
            string pParam8,
            string pParam9,
            string pParam10,
            string pParam11,
            string pParam12)
        {
            // pstrName also selects which instance rows are loaded, since LoadInstances filters on
            // it.
            this.Name = pstrName;
            this.Description = pstrDescription;
            this.FileTypes = strFileTypes;
            this.sFrequency = psFrequency;
            this.Param1=pParam1;
            this.Param2=pParam2;
            this.Param3=pParam3;
            this.Param4=pParam4;
            this.Param5=pParam5;
            this.Param6=pParam6;
            this.Param7=pParam7;
            this.Param8=pParam8;
            this.Param9=pParam9;
            this.Param10=pParam10;
            this.Param11=pParam11;
            this.Param12=pParam12;
            // The dictionary has to exist before LoadInstances runs, because that method adds to
            // it.
            m_Instances = new Dictionary<string, DownloadInstanceRecord>();
            // Building a template hits the database at once, so a template is only ever seen with
            // its instances already loaded.
            this.LoadInstances();
        }

        /// <summary>
        /// Load instances from database.
        /// </summary>
        private void LoadInstances()
        {
            // Like the record methods, this uses its own connection and reports SqlCeException
            // through util.ShowErrors instead of throwing.
            SqlCeConnection database = null;
            SqlCeCommand command = null;
            SqlCeDataReader reader = null;

            try
            {
                database = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                database.Open();
                // Only instance names are read here; each full row is read afterwards by the
                // record's own FetchFromDb.
                command = new SqlCeCommand(
                    @"SELECT DOWNLOADINSTANCE FROM tbl_DownloadInstance WHERE DOWNLOADNAME = @DownloadName ORDER BY DownloadInstance", database);
                command.Parameters.Add("@DownloadName", System.Data.SqlDbType.NVarChar, 100);
                command.Parameters["@DownloadName"].Value = this.Name;

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // The record is keyed by this template's name and the instance name from the
                    // current row.
                    DownloadInstanceRecord oDownloadInstanceRecord = new DownloadInstanceRecord(this.Name, reader["DOWNLOADINSTANCE"].ToString());
                    // Each row opens one further connection while this reader is still open, so a
                    // template with five instances uses six connections in turn.
                    oDownloadInstanceRecord.FetchFromDb();
                    // The indexer assignment replaces an earlier entry with the same key instead
                    // of throwing, and the Dictionary does not promise to enumerate in the ORDER
                    // BY order.
                    m_Instances[reader["DOWNLOADINSTANCE"].ToString()] = oDownloadInstanceRecord;
                }
            }
            catch (SqlCeException ex)
            {
                util.ShowErrors(ex);
            }
            
            if (reader != null)
            {
                reader.Close();
            }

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
    }

    /// <summary>
    /// Download set defines all the downloads.
    /// </summary>
    public class DownloadSetExecutor
    {
        /// <summary>
        /// Templates keyed by their configured name; DownloadInstanceExecute looks up templates
        /// here and DownloadSetExecute walks every key.
        /// </summary>
        private Dictionary<string, DownloadTemplateRecord> m_dd;
        /// <summary>
        /// Receives an error entry for every failure to queue a download, whether the run is
        /// interactive or not.
        /// </summary>
        private EventLogger m_el;

        /// <summary>
        /// Constructor - processes config for DownloadTemplates to
        /// build the underlying download set.
        /// </summary>
        public DownloadSetExecutor()
        {
            // Both collaborators are created before the configuration is read, so an executor with
            // no templates is still usable and simply runs nothing.
            m_dd = new Dictionary<string, DownloadTemplateRecord>();
            m_el = new EventLogger();
            
            // GetSection returns null when the section is not defined; casting null gives null,
            // which the check below handles.
            DownloadTemplateHandler oDownloadTemplateHandler = (DownloadTemplateHandler)
                 ConfigurationManager.GetSection("DownloadTemplates");
            
            // With the section missing, m_dd stays empty and DownloadSetExecute returns false.
            if (oDownloadTemplateHandler != null)
            {
                foreach (DownloadTemplateElement detail in oDownloadTemplateHandler.templates)
                {
                    DownloadTemplateRecord x = new DownloadTemplateRecord(detail.Name, detail.Description, detail.FileTypes, detail.Frequency, detail.ParamValue1, detail.ParamValue2, detail.ParamValue3, detail.ParamValue4, detail.ParamValue5, detail.ParamValue6, detail.ParamValue7, detail.ParamValue8, detail.ParamValue9, detail.ParamValue10, detail.ParamValue11, detail.ParamValue12);
                    // Dictionary.Add throws ArgumentException if two configured templates share a
                    // name, which stops construction.
                    m_dd.Add(detail.Name, x);
                }
            }
        }
        /// <summary>
        /// Execute the download instance.
        /// </summary>
        /// <param name="strDownload">Download template</param>
        /// <param name="strInstance">Instance of download.</param>
        /// <param name="bInteractive">
        /// false - Logs errors to eventlog
        /// true - Pops up message box.</param>
        /// <returns>true on success, false on failure.</returns>
        public bool DownloadInstanceExecute(string strDownload, string strInstance, bool bInteractive)
        {
            // Set to -1 only when queueing throws; the schedule update below runs only while it
            // stays at 0.
            int result = 0;
            bool bExec;
            bool bExecuted;
            DownloadInstanceRecord repo;

            // Stays false unless the queue entry is saved without an exception, and becomes the
            // return value.
            bExecuted = false;
            // Both names must already be loaded keys; a name that is not configured, or an
            // instance not read from the table, makes the indexer throw KeyNotFoundException
            // before any other work.
            repo = m_dd[strDownload].m_Instances[strInstance];
            // The enable flag is checked in both modes, so even an interactive request does
            // nothing for an instance whose ExecuteDownload is not 1.
            if (repo.ExecuteDownload == 1)
            {
                if (!bInteractive)
                {
                    // In a scheduled pass the frequency decides: frqOnce and frqEveryTime always
                    // run, while the four periodic kinds run only when due.
                    switch (repo.Frequency)
                    {
                        // A once-only instance runs on the first scheduled pass that finds it
                        // enabled; its flag is cleared afterwards, so it does not run again.
                        case FrequencyType.frqOnce:
                            bExec = true;
                            break;
                        case FrequencyType.frqEveryTime:
                            bExec = true;
                            break;
                        // The hourly to monthly branches share one test, for example with
                        // NextRunDate at 08:00 a pass at 09:30 runs the instance and a pass at
                        // 07:00 skips it.
                        case FrequencyType.frqHourly:
                            bExec = (repo.NextRunDate <= DateTime.Now) ? true : false;
                            break;
                        case FrequencyType.frqDaily:
                            bExec = (repo.NextRunDate <= DateTime.Now) ? true : false;
                            break;
                        case FrequencyType.frqWeekly:
                            bExec = (repo.NextRunDate <= DateTime.Now) ? true : false;
                            break;
                        case FrequencyType.frqMonthly:
                            bExec = (repo.NextRunDate <= DateTime.Now) ? true : false;
                            break;
                        // A stored frequency value with no case above is never run on schedule.
                        default:
                            bExec = false;
                            break;
                    }
                }
                else
                {
                    // An interactive request runs an enabled instance straight away, regardless of
                    // frequency or NextRunDate.
                    bExec = true;
                }
            }
            else
            {
                // A disabled instance is skipped in both modes and the method returns false.
                bExec = false;
            }
                    
            
            // Nothing below happens for a skipped instance, so its row is neither queued nor
            // saved.
            if (bExec)
            {
                try
                {
                    // The queue entry receives the download and instance names, all twelve
                    // parameters and the file type from the instance record.
                    DownloadQueueHandler o = new DownloadQueueHandler(-1);
                    o.DownloadName = strDownload;
                    o.DownloadInstance = strInstance;
                    o.Param1 = repo.Param1;
                    o.Param2 = repo.Param2;
                    o.Param3 = repo.Param3;
                    o.Param4 = repo.Param4;
                    o.Param5 = repo.Param5;
                    o.Param6 = repo.Param6;
                    o.Param7 = repo.Param7;
                    o.Param8 = repo.Param8;
                    o.Param9 = repo.Param9;
                    o.Param10 = repo.Param10;
                    o.Param11 = repo.Param11;
                    o.Param12 = repo.Param12;
                    o.FileType = repo.FileType;
                    // The queued time is taken when the entry is built, before it is saved.
                    o.Queued = DateTime.Now;
                    // Called after every parameter has been copied and before SaveToDb, so it sees
                    // the full set and the saved entry includes whatever it changes.
                    o.ExpandMacroParameters();
                    o.SaveToDb();
                    bExecuted = true;
                }
                catch (Exception ex)
                {
                    // Any exception from building or saving the queue entry is caught here, so one
                    // failing instance does not stop DownloadSetExecute from moving on to the
                    // rest.
                    result = -1;
                    string strEx = ex.Message.ToString();
                    if (bInteractive)
                    {
                        System.Windows.Forms.MessageBox.Show(strEx);
                    }
                    // The message is written to the event log in both modes, with the download
                    // name in parentheses in front of it.
                    m_el.LogError("(" + strDownload + "):" + strEx);
                }

                // On failure the instance row is left untouched, so NextRunDate is not advanced
                // and the same instance is still due on the next scheduled pass.
                if (result >= 0)
                {
                    // LastRunDate records every successful queueing, interactive runs included.
                    repo.LastRunDate = DateTime.Now;
                    if (!bInteractive)
                    {
                        // The next date is worked out from the previous NextRunDate rather than
                        // from the current time, so the schedule keeps its original time of day or
                        // week.
                        repo.NextRunDate = FrequencyCalculator.GetNextRunDate(repo.NextRunDate, repo.Frequency);
                        // Clearing the flag after a scheduled frqOnce run makes the check on
                        // ExecuteDownload skip this instance from then on; an interactive run
                        // leaves the flag set.
                        if (repo.Frequency == FrequencyType.frqOnce)
                        {
                            repo.ExecuteDownload = 0;
                        }
                    }
                    // The changes are written through SaveToDb; since the record came from the
                    // table, Exists normally finds it and the UPDATE branch runs.
                    repo.SaveToDb();
                }
            }
            
            // True only when the queue entry was saved; a skipped or failed instance returns
            // false.
            return bExecuted;
        }

        /// <summary>
        /// Execute the complete download set.
        /// </summary>
        /// <param name="bInteractive">
        /// false - Logs error to Event Log.
        /// true - Pops up message box.</param>
        /// <returns>true is scheduled downloads were executed</returns>
        public bool DownloadSetExecute(bool bInteractive)
        {
            // Becomes true when at least one instance is queued; a set with no templates or no
            // instances returns false.
            bool result = false;
            
            // Runs every instance of every configured template in one pass, in the order the
            // dictionaries enumerate their keys.
            foreach (var strDownload in m_dd.Keys)
            {
                // DownloadInstanceExecute changes the records themselves and not the dictionaries,
                // so enumerating the keys while it runs does not break the loop.
                foreach (var strInstance in m_dd[strDownload].m_Instances.Keys)
                {
                    // The same interactive flag is passed to each instance, so an interactive pass
                    // runs every enabled instance whether or not it is due.
                    if (this.DownloadInstanceExecute(strDownload, strInstance, bInteractive))
                    {
                        result = true;       
                    }
                }
            }

            // Failures are logged by DownloadInstanceExecute rather than reported here, so false
            // means nothing was queued, not that something failed.
            return result;
        }
    } /* End of DownloadSetExecutor */
}
