/*
 * Builds a cache of query templates from the QueryTemplates configuration section, each template
 * with its stored instances, and runs instances to produce temp files queued for upload.
 * QuerySetExecute walks every instance of every template and calls QueryInstanceExecute. That
 * method decides whether the instance is due and runs it through SQLQueryExecutor or
 * FileQueryExecutor into a temp file. It then records the file in the upload queue, and only after
 * that advances the run dates and saves the instance. Failures are logged through EventLogger,
 * shown in a message box in interactive mode, and reported to the caller as a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Configuration;



using System.Windows.Forms;

namespace vDC2
{
	public class QuerySetExecutor
	{
		/// <summary>
		/// Keyed by template name. It is filled once in the constructor and not changed afterwards,
		/// so instances added to the database later are seen only by a new executor.
		/// </summary>
		private Dictionary<string, QueryTemplateRecord> m_dc;
        private EventLogger m_el;

        public QuerySetExecutor()
		{
            m_dc = new Dictionary<string, QueryTemplateRecord>();
            m_el = new EventLogger();

            // Create database query cache

            QueryTemplateHandler section = (QueryTemplateHandler)ConfigurationManager.GetSection("QueryTemplates");
            // A missing section leaves the cache empty, so QuerySetExecute finds nothing to run
            // and returns false.
            if (section != null)
            {
                foreach (QueryTemplateElement template in section.templates)
                {
                    // Building each template also loads its instances from the local database.
                    // SSQL is trimmed first, so a whitespace-only value becomes empty and the
                    // plain SQL is kept. Dictionary.Add throws on a duplicate template name.
                    QueryTemplateRecord qrNew = new QueryTemplateRecord(template.Name, template.QueryType, template.SQL, template.SSQL.Trim(), template.Description, template.DSN, template.DataFile, template.Frequency);
                    m_dc.Add(template.Name, qrNew);
                }
            }
		}

        /// <summary>
        /// Returns true only when a file was queued; a skipped, failed or local-only run returns
        /// false. Both lookups index the dictionaries directly, so an unknown query or instance
        /// name throws KeyNotFoundException. With bTestLocalOnly, the query still runs into the
        /// temp file, but nothing is queued and the run dates are neither updated nor saved.
        /// </summary>
        public bool QueryInstanceExecute(string strQuery, string strInstance, bool bInteractive, bool bTestLocalOnly)
		{
            // Set to -1 by any failure. Each later stage runs only while it is still 0.
            int nError = 0;
			string strLastRunDate = "";
            bool bContinueForUpload1 = false;
            bool bContinueForUpload2 = false;

            QueryTemplateRecord qrRec = m_dc[strQuery];
            QueryInstanceRecord qirRec = qrRec.m_Instances[strInstance];

            // First see if the query should be executed and uploaded

            if (qirRec.ExecuteQuery == 1)
            {
                // Scheduled runs follow the frequency: frqOnce and frqEveryTime always run, the
                // four periodic kinds run only once NextRunDate has been reached, and any other
                // value is skipped. For example, an hourly instance with NextRunDate 10:00 is
                // skipped at 09:59 and runs at 10:00 or later. Interactive runs ignore the
                // schedule.
                if (!bInteractive)
                {
                    switch (qirRec.Frequency)
                    {
                        case FrequencyType.frqOnce:
                            bContinueForUpload1 = true;
                            break;

                        case FrequencyType.frqEveryTime:
                            bContinueForUpload1 = true;
                            break;

                        case FrequencyType.frqHourly:
                        case FrequencyType.frqDaily:
                        case FrequencyType.frqWeekly:
                        case FrequencyType.frqMonthly:
                            if (qirRec.NextRunDate <= DateTime.Now)
                            {
                                bContinueForUpload1 = true;
                            }
                            break;

                        default:
                            bContinueForUpload1 = false;
                            break;
                    }
                }
                else
                {
                    bContinueForUpload1 = true;
                }
            }

            if (bContinueForUpload1)
            {
                // Create temp file and give it a unique file name

                string strFilePath = "";
                // Passed by ref so the helper can supply both the temp path and the id that later
                // identifies the file in the upload queue.
                Guid fileUniqueId = new Guid();
                util.GetFullTempPathAndGuid(ref strFilePath, ref fileUniqueId, ".TMP");

                // QueryType is compared case-sensitively. A type other than "sql" or "file" runs
                // no executor, but the temp path still goes on to the existence check below.
                if (qrRec.QueryType == "sql")
                {
                    m_el.LogInformation(strings.InitiatingSQLQueryExecution + "(" + strQuery + "," + strInstance + ")");

                    SQLQueryExecutor sqe = new SQLQueryExecutor(bInteractive);
                    // The instance's LastRunDate and DSN are passed to the executor. Its QueriedTo
                    // text is kept and, after a successful queueing, becomes the new LastRunDate.
                    sqe.SQLQueryExecute(qrRec.SQL, qirRec.LastRunDate, qirRec.DSN, strFilePath);
                    if (Properties.Settings.Default.LogSQL)
                    {
                        m_el.LogInformation(strings.SQLQuerySQL + "(" + strQuery + "," + strInstance + "):" + sqe.ExecutedSQL);
                    }
                    if (sqe.InError)
                    {
                        if (bInteractive)
                        {
                            MessageBox.Show(sqe.ErrorMessage, strings.SQLQueryExecutionError);
                        }
                        m_el.LogError(strings.SQLQueryExecutionError + " (" + strQuery + "," + strInstance + "):" + sqe.ErrorMessage);

                        nError = -1;
                    }
                    else
                    {
                        m_el.LogInformation(strings.FinalisingSQLQueryExecution + " (" + strQuery + "," + strInstance + ")");

                        strLastRunDate = sqe.QueriedTo;
                    }
                }

                // Not an else-if: both checks run, but only one can match a given type.
                if (qrRec.QueryType == "file")
                {
                    m_el.LogInformation(strings.InitiatingFileQueryExecution + " (" + strQuery + "," + strInstance + ")");

                    FileQueryExecutor fqe = new FileQueryExecutor(bInteractive);
                    fqe.FileQueryExecute(qirRec.DataFile, strFilePath);

                    if (fqe.InError)
                    {
                        if (bInteractive)
                        {
                            MessageBox.Show(fqe.ErrorMessage, strings.FileQueryExecutionError);
                        }
                        m_el.LogError(strings.FileQueryExecutionError + "(" + strQuery + "):" + fqe.ErrorMessage);

                        nError = -1;
                    }
                    else
                    {
                        m_el.LogInformation(strings.FinalisingFileQueryExecution + "(" + strQuery + "," + strInstance + ")");
                    }
                }

                if (nError >= 0)
                {
                    // In local-test mode the method ends after the executor and returns false.
                    if (!bTestLocalOnly)
                    {
                        // Successfully stored a query file in the temp directory
                        // So add the file to the query upload queue

                        try
                        {
                            // Check the file exists and determine its size

                            FileInfo fiUpload = new FileInfo(strFilePath);

                            // A run that reported no error but left no file at the path counts as
                            // a failure.
                            if (fiUpload.Exists)
                            {
                                // File exists so add it to the upload queue for uploading

                                UploadQueueHandler uqh = new UploadQueueHandler(-1);
                                uqh.FileUniqueId = fileUniqueId;
                                uqh.FileSize = fiUpload.Length;
                                uqh.FilePath = strFilePath;
                                uqh.QueryName = strQuery;
                                uqh.QueryInstance = strInstance;
                                uqh.Param1 = qirRec.Param1;
                                uqh.Param2 = qirRec.Param2;
                                uqh.Param3 = qirRec.Param3;
                                uqh.Param4 = qirRec.Param4;
                                uqh.Param5 = qirRec.Param5;
                                uqh.Param6 = qirRec.Param6;
                                uqh.Param7 = qirRec.Param7;
                                uqh.Param8 = qirRec.Param8;
                                uqh.Param9 = qirRec.Param9;
                                uqh.Param10 = qirRec.Param10;
                                uqh.Param11 = qirRec.Param11;
                                uqh.Param12 = qirRec.Param12;
                                uqh.Queued = DateTime.Now;

                                // Expand the macros in the parameter values
                                uqh.ExpandMacroParameters();

                                uqh.SaveToDb();
                                bContinueForUpload2 = true;
                            }
                            else
                            {
                                nError = -1;
                                string strMessage = strings.TempFileDoesNotExist;
                                if (bInteractive)
                                {
                                    MessageBox.Show(strMessage);
                                }
                                m_el.LogError("(" + strQuery + "):" + strMessage);
                            }
                        }
                        catch (Exception ex)
                        {
                            nError = -1;
                            string strMessage = ex.Message.ToString();
                            if (bInteractive)
                            {
                                MessageBox.Show(strMessage);
                            }

                            m_el.LogError("(" + strQuery + "):" + strMessage);
                        }

                        // The run dates advance only after the file was queued, so a failure to
                        // queue leaves the instance with its old dates.
                        if (nError >= 0)
                        {
                            // Everything was ok, so update the query date

                            if (qrRec.QueryType == "sql")
                            {
                                // For SQL queries, the new LastRunDate is parsed from the
                                // executor's QueriedTo string, not taken from the clock.
                                qirRec.LastRunDate = System.Convert.ToDateTime(strLastRunDate);
                            }
                            else
                            {
                                qirRec.LastRunDate = System.DateTime.Now;
                            }

                            // If this is an invocation of the application from the command line (task scheduler),
                            // then we need to update the NextRunDate according to frequency, and also possibly set
                            // execute query to false

                            if (!bInteractive)
                            {
                                // The next date is computed from the previous NextRunDate, not
                                // from the current time. Interactive runs leave NextRunDate and
                                // ExecuteQuery unchanged.
                                qirRec.NextRunDate = FrequencyCalculator.GetNextRunDate(qirRec.NextRunDate, qirRec.Frequency);

                                if (qirRec.Frequency == FrequencyType.frqOnce)
                                {
                                    // A one-time instance disables itself after a successful
                                    // scheduled run, so the ExecuteQuery check above skips it from
                                    // then on.
                                    qirRec.ExecuteQuery = 0;
                                }
                            }

                            qirRec.SaveToDb();
                        }
                    }
                }
            }
            return bContinueForUpload2;
		}

        /// <summary>
        /// Runs every instance of every cached template with bTestLocalOnly false. It returns true
        /// if at least one of them queued a file, and an instance returning false does not stop the
        /// loop.
        /// </summary>
        public bool QuerySetExecute(bool bInteractive)
		{
            bool bFoundAFileToUpload = false;

            // Call for each query instance of each query template

            foreach (string strQueryKey in m_dc.Keys)
            {
                foreach (string strInstanceKey in m_dc[strQueryKey].m_Instances.Keys)
                {
                    if (QueryInstanceExecute(strQueryKey, strInstanceKey, bInteractive, false))
                    {
                        bFoundAFileToUpload = true;
                    }
                }
            }
            return bFoundAFileToUpload;
		}
	}
}
