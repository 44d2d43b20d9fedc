/*
 * Runs one SQL statement against an ODBC data source or SQL Server, chosen by util.IsODBC on the
 * connection string, and appends every result row as a CSV line to a UTF-8 output file. Before
 * running, ::QUERYFROM:: and ::QUERYTO:: are replaced with the last run date and the current time
 * in ISO 8601, then util.ReplaceParameters fills other parameters. Failures are caught and
 * reported through InError and ErrorMessage, while ExecutedSQL and QueriedTo expose the final
 * statement and the upper time bound used.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace vDC2
{
    public class SQLQueryExecutor
    {
        private bool bError;
        private string strErrorMessage;
        private bool bInteractive;
        private string strExecutedSQL;
        private string strQueryTo;

        public SQLQueryExecutor()
        {
            bError = false;
            strErrorMessage = "";
            strExecutedSQL = "";
            bInteractive = false;
        }

        public SQLQueryExecutor(bool pbInteractive)
        {
            bError = false;
            strErrorMessage = "";
            bInteractive = pbInteractive;
        }

        /// <summary>
        /// Wraps a field in double quotes and doubles any embedded quote, so ab"c becomes "ab""c"
        /// and commas inside a field stay part of it.
        /// </summary>
        public string escape(string strInput)
        {
            string strOutput = strInput.Replace("\"", "\"\"");
            strOutput = "\"" + strOutput + "\"";
            return strOutput;
        } 
        public bool InError 
        {
            get { return bError; }
        }
        public string ErrorMessage
        {
            get { return strErrorMessage; }
        }
        public string ExecutedSQL
        {
            get { return strExecutedSQL;}
        }
        public string QueriedTo
        {
            get { return strQueryTo; }
        }
        public void SQLQueryExecute(string strSQL, DateTime dteLastRunDate,string strDSN,string strOutputFile)
        {
            bError = false;
            strErrorMessage = "";
            strQueryTo = "";
            string strLastRun = "";
            strLastRun = util.GetDateAsISO8601(dteLastRunDate);
            // The current time is taken once so the ::QUERYTO:: value in the SQL and the QueriedTo
            // property match.
            strQueryTo = util.GetTimeNowISO8601();
            strExecutedSQL = strSQL;
            strExecutedSQL = strExecutedSQL.Replace("::QUERYTO::", strQueryTo);
            strExecutedSQL = strExecutedSQL.Replace("::QUERYFROM::", strLastRun);
            strExecutedSQL = util.ReplaceParameters(strExecutedSQL);
			// The two branches are identical apart from the ADO.NET provider classes, so a change
			// to one must be mirrored in the other.
			if (util.IsODBC(strDSN))
			{
				OdbcConnection cn = null;
				OdbcCommand cmd = null;
				OdbcDataReader dr = null;
				StreamWriter tw = null;
				try
				{
					cn = new OdbcConnection(strDSN);
					cn.Open();
					cmd = new OdbcCommand(strExecutedSQL);
					cmd.CommandType = System.Data.CommandType.Text;
					cmd.Connection = cn;
					LocalConfigStore config = new LocalConfigStore();
					// An empty or non-numeric stored timeout makes the conversion throw, and the
					// empty catch then keeps the provider's default timeout.
					string strCmdTimeout = config.GetValue("Options", "SQLQueryCommandTimeout");
					try
					{
						cmd.CommandTimeout = Convert.ToInt32(strCmdTimeout);
					}
					catch 
					{
					}
                    // Opened in append mode, so rows are added after any existing content of the
                    // output file rather than replacing it.
                    tw = new StreamWriter(strOutputFile, true, Encoding.UTF8);
                    dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						IDataRecord record = (IDataRecord)dr;
						string strLine = "";
						// Each row becomes one line of quoted fields joined by commas; a row
						// holding 1 and x"y is written as "1","x""y".
						for (int I = 0; I < record.FieldCount; I++)
						{
							if (I > 0)
							{
								strLine += ",";
							}
							strLine += escape(record[I].ToString());
						}
						tw.WriteLine(strLine);
					}
					tw.Flush();
                    tw.Close();
				}
				catch (Exception e)
				{
					// The return still runs the finally block, and rows already written stay in
					// the file because closing the writer flushes them.
					bError = true;
					strErrorMessage = e.Message.ToString();
					return;
				}
				finally
				{
					// Closed on the error paths too, so the output file is not left open.
					if (tw != null)
					{
						tw.Close();
					}
					if (dr != null)
					{
						dr.Close();
						dr.Dispose();
					}
					if (cmd != null)
					{
						cmd.Dispose();
					}
					if (cn != null)
					{
						cn.Close();
						cn.Dispose();
					}
				}
			}
			else
			{
				SqlConnection cn = null;
				SqlCommand cmd = null;
				SqlDataReader dr = null;
				StreamWriter tw = null;
				try
				{
					cn = new SqlConnection(strDSN);
					cn.Open();
					cmd = new SqlCommand(strExecutedSQL);
					cmd.CommandType = System.Data.CommandType.Text;
					cmd.Connection = cn;
					LocalConfigStore config = new LocalConfigStore();
					string strCmdTimeout = config.GetValue("Options", "SQLQueryCommandTimeout");
					try
					{
						cmd.CommandTimeout = Convert.ToInt32(strCmdTimeout);
					}
					catch
					{
					}

                    tw = new StreamWriter(strOutputFile, true, Encoding.UTF8);
                    dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						IDataRecord record = (IDataRecord)dr;
						string strLine = "";
						for (int I = 0; I < record.FieldCount; I++)
						{
							if (I > 0)
							{
								strLine += ",";
							}
							strLine += escape(record[I].ToString());
						}
						tw.WriteLine(strLine);
					}
					tw.Flush();
                    tw.Close();
				}
				catch (Exception e)
				{
					bError = true;
					strErrorMessage = e.Message.ToString();
					return;
				}
				finally
				{
					// Closed on the error paths too, so the output file is not left open.
					if (tw != null)
					{
						tw.Close();
					}
					if (dr != null)
					{
						dr.Close();
						dr.Dispose();
					}
					if (cmd != null)
					{
						cmd.Dispose();
					}
					if (cn != null)
					{
						cn.Close();
						cn.Dispose();
					}
				}
			}

		}
    }
}
