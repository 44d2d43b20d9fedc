/*
 * Runs one pass of the program end to end as a separate mono process against a SQLite ODBC source
 * and the StandIn web service. InstallProgram gives that process its own folder and config, which
 * point it at this test's data folder, its templates and the service address. The test seeds query
 * and download instances in the shared local database, runs the program with no arguments and
 * waits for it to exit. It then checks four things: what the service received, the local upload
 * queue, the instances' run dates and the drop folder and log. A second test calls
 * SQLQueryExecutor directly with a failing query.
 */
using System;
using System.Data.Odbc;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace vDC2.Tests
{
    public class ScheduledPassTests
    {
        /// <summary>
        /// The program and a vDC2.exe.config of the test's own: its data folder, the templates
        /// and the stand-in's address.
        /// </summary>
        private static string InstallProgram(DataFolder data, XElement queryTemplates, XElement downloadTemplates)
        {
            // The app folder sits inside the data folder, so it is removed along with it.
            string strApp = data.File("app");
            Directory.CreateDirectory(strApp);
            // The executable and the two libraries it loads are copied so that the program starts
            // from its own folder and reads its own config.
            foreach (string strFile in new[] { "vDC2.exe", "System.Data.SqlServerCe.dll", "Microsoft.Win32.TaskScheduler.dll" })
            {
                File.Copy(Path.Combine(StandIn.BinFolder, strFile), Path.Combine(strApp, strFile));
            }
            XDocument config = XDocument.Load(Path.Combine(StandIn.BinFolder, "vDC2.exe.config"));
            // Single throws unless there is exactly one FileStoreDirectory setting; the program
            // gets the test's data folder, so it uses the same local database the test fills.
            config.Descendants("setting").Single(e => (string)e.Attribute("name") == "FileStoreDirectory").Element("value").Value = data.Path;
            // Only the children of each wrapper element are added, so the wrapper's name does not
            // matter.
            config.Root.Element("QueryTemplates").Element("templates").Add(queryTemplates.Elements());
            config.Root.Element("DownloadTemplates").Element("templates").Add(downloadTemplates.Elements());
            config.Descendants("endpoint").Single().Attribute("address").Value = StandIn.Address;
            config.Save(Path.Combine(strApp, "vDC2.exe.config"));
            return strApp;
        }

        [Fact]
        public void ThePassUploadsDueQueriesAndFetchesDueDownloadsIntoTheirDropFolders()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                // Uses the SQLite3 ODBC driver on a file in the data folder; opening a SQLite
                // database creates the file if it is missing.
                string strDsn = "Driver=SQLite3;Database=" + data.File("source.db");
                using (OdbcConnection cn = new OdbcConnection(strDsn))
                {
                    cn.Open();
                    new OdbcCommand("CREATE TABLE patients(id INTEGER, name TEXT, seen TEXT)", cn).ExecuteNonQuery();
                    // The double quotes inside a name test the CSV quoting checked after the pass.
                    new OdbcCommand("INSERT INTO patients VALUES (1, 'Ann \"A\"', '2026-01-01'), (2, 'Bob', '2026-02-01')", cn).ExecuteNonQuery();
                }
                File.WriteAllText(data.File("extract.txt"), "file contents");
                string strDrop = data.File("drop");
                Directory.CreateDirectory(strDrop);
                // Query templates: a daily SQL query that uses the ::QUERYFROM:: and ::QUERYTO::
                // macros, and a file-type template; the download template allows csv and pdf.
                string strApp = InstallProgram(data,
                    new XElement("t",
                        new XElement("add", new XAttribute("name", "Patients"), new XAttribute("description", ""), new XAttribute("type", "sql"),
                            new XAttribute("sql", "SELECT id, name FROM patients WHERE seen >= '::QUERYFROM::' AND seen < '::QUERYTO::' ORDER BY id"), new XAttribute("frequency", "Daily")),
                        new XElement("add", new XAttribute("name", "Extract"), new XAttribute("description", ""), new XAttribute("type", "file"))),
                    new XElement("t",
                        new XElement("add", new XAttribute("name", "Report"), new XAttribute("description", ""), new XAttribute("filetypes", "csv,pdf"))));

                ws.AddAccount("alice:secret");
                // The service account and the program's stored credentials are the same pair, so
                // the program can sign in.
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                util.WriteOptionNoData(true);
                // 70000 bytes whose values cycle from 0 to 250, so any truncated or reordered
                // download fails the byte comparison.
                byte[] report = Enumerable.Range(0, 70000).Select(i => (byte)(i % 251)).ToArray();
                ws.Offer("Report", "csv", report);
                // An empty pdf, which the pass abandons, as the log check below shows.
                ws.Offer("Report", "pdf", new byte[0]);

                // Main is enabled, daily and has a macro in Param1; Later is not due until
                // tomorrow; Off is disabled.
                QueryInstanceRecord sql = new QueryInstanceRecord("Patients", "Main") { ExecuteQuery = 1, DSN = strDsn, Frequency = FrequencyType.frqDaily, Param1 = "::TODAY::" };
                sql.SaveToDb();
                new QueryInstanceRecord("Patients", "Later") { ExecuteQuery = 1, DSN = strDsn, Frequency = FrequencyType.frqDaily, NextRunDate = DateTime.Now.AddDays(1) }.SaveToDb();
                new QueryInstanceRecord("Patients", "Off") { ExecuteQuery = 0, DSN = strDsn }.SaveToDb();
                // A once-only file query that copies extract.txt, and below it two downloads into
                // the same drop folder, the csv one also once-only.
                new QueryInstanceRecord("Extract", "Copy") { ExecuteQuery = 1, DataFile = data.File("extract.txt"), Frequency = FrequencyType.frqOnce }.SaveToDb();
                new DownloadInstanceRecord("Report", "Csv") { ExecuteDownload = 1, DropFolder = strDrop, FileType = "csv", Frequency = FrequencyType.frqOnce }.SaveToDb();
                new DownloadInstanceRecord("Report", "Pdf") { ExecuteDownload = 1, DropFolder = strDrop, FileType = "pdf" }.SaveToDb();

                // Started from the app folder, so the program reads the config written above; the
                // pass must exit with code 0 within two minutes.
                ProcessStartInfo psi = new ProcessStartInfo("mono", "vDC2.exe");
                psi.WorkingDirectory = strApp;
                psi.UseShellExecute = false;
                Process pass = Process.Start(psi);
                Assert.True(pass.WaitForExit(120000));
                Assert.Equal(0, pass.ExitCode);

                // What the stand-in received: the query's rows as quoted CSV, and the copied file.
                string[] received = Directory.GetFiles(Path.Combine(ws.Folder, "uploads"), "*.txt");
                // Two uploads, one from Main and one from Copy; Later and Off send nothing.
                Assert.Equal(2, received.Length);
                // Each upload is a .txt metadata file beside a .dat data file with the same name,
                // and the query's upload is the one with a Query=Patients line.
                string strQueryUpload = received.Single(f => File.ReadAllText(f).Contains("Query=Patients"));
                string strFileUpload = received.Single(f => f != strQueryUpload);
                Assert.Contains("Instance=Main\nFileSize=", File.ReadAllText(strQueryUpload));
                Assert.Contains("Param1=" + util.GetDateAsISO8601(DateTime.Today) + "\n", File.ReadAllText(strQueryUpload));
                // Every field is quoted and inner quotes are doubled; there is no header line, and
                // lines end in "\n".
                Assert.Equal("\"1\",\"Ann \"\"A\"\"\"\n\"2\",\"Bob\"\n", File.ReadAllText(Path.ChangeExtension(strQueryUpload, ".dat")));
                Assert.Equal("file contents", File.ReadAllText(Path.ChangeExtension(strFileUpload, ".dat")));
                Assert.All(received, f => Assert.Contains("Completed=", File.ReadAllText(f)));

                // The local files are gone, and every queued item is processed.
                using (SqlCeConnection conn = new SqlCeConnection(util.GetLocalDatabaseConnectionString()))
                {
                    conn.Open();
                    // PROCESSED reads back as a byte here, hence the (byte)1 comparison.
                    SqlCeDataReader rdr = new SqlCeCommand("SELECT FILEPATH, PROCESSED FROM tbl_UploadQueue", conn).ExecuteReader();
                    while (rdr.Read())
                    {
                        // The local copy of each uploaded file is deleted.
                        Assert.False(File.Exists(rdr["FILEPATH"].ToString()));
                        Assert.Equal((byte)1, rdr["PROCESSED"]);
                    }
                    rdr.Close();
                }

                // The run dates: the query's window ends at its QUERYTO, a once-only instance is
                // switched off, an instance not due is left alone.
                QueryInstanceRecord after = new QueryInstanceRecord("Patients", "Main");
                after.FetchFromDb();
                // LastRunDate falls within the last two minutes, the longest the pass is allowed
                // to run.
                Assert.InRange(after.LastRunDate, DateTime.Now.AddMinutes(-2), DateTime.Now);
                // NextRunDate moves on by one day from the saved value, compared in "s" format
                // down to the second.
                Assert.Equal(sql.NextRunDate.AddDays(1).ToString("s"), after.NextRunDate.ToString("s"));
                QueryInstanceRecord later = new QueryInstanceRecord("Patients", "Later");
                later.FetchFromDb();
                // Year 1900 is the value that an instance that has never run reads back with.
                Assert.Equal(1900, later.LastRunDate.Year);
                QueryInstanceRecord copy = new QueryInstanceRecord("Extract", "Copy");
                copy.FetchFromDb();
                Assert.Equal(0, copy.ExecuteQuery);
                DownloadInstanceRecord csv = new DownloadInstanceRecord("Report", "Csv");
                csv.FetchFromDb();
                Assert.Equal(0, csv.ExecuteDownload);

                // The drop folder: the offered file under its new name; the empty one abandoned.
                string[] dropped = Directory.GetFiles(strDrop);
                Assert.Single(dropped);
                // The file is named after the template, instance, 14 digits and the upper-case
                // extension.
                Assert.Matches(@"^Report_Csv_\d{14}\.CSV$", Path.GetFileName(dropped[0]));
                Assert.Equal(report, File.ReadAllBytes(dropped[0]));

                string strLog = File.ReadAllText(data.File(util.VDCLOGFILENAME));
                Assert.Contains(strings.ScheduledExecutionStarting, strLog);
                Assert.Contains(strings.ScheduledExecutionFinishing, strLog);
                // Splitting on "\n" leaves "\r" at each line end; exactly one line ends with the
                // abandoned text, and it names the Pdf instance's file.
                Assert.Contains("Report_Pdf_", strLog.Split('\n').Single(l => l.EndsWith(strings.Abandoned + "\r")));
            }
        }

        [Fact]
        public void AQueryThatFailsLeavesItsOutputFileClosed()
        {
            using (DataFolder data = new DataFolder())
            {
                string strOutput = data.File("output.TMP");
                SQLQueryExecutor sqe = new SQLQueryExecutor();
                // source.db does not exist yet, so the driver opens a new empty database and the
                // SELECT fails with "no such table".
                sqe.SQLQueryExecute("SELECT id FROM nosuchtable", DateTime.Now, "Driver=SQLite3;Database=" + data.File("source.db"), strOutput);

                Assert.True(sqe.InError);
                Assert.Contains("no such table", sqe.ErrorMessage);
                // The file was opened before the query failed; nothing holds it now.
                new FileStream(strOutput, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }
    }
}
