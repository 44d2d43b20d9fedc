/*
 * Drives the settings screen through its controls in xunit facts, each inside a DataFolder and,
 * where the web service is needed, a StandIn. Each fact stores some state, opens the screen with
 * Ui.Screen, acts on the form in one callback and answers dialogs in a second. It then compares
 * the list Ui.Screen returns, in order, with the message strings expected from the clicks. After
 * the screen closes, the stored records, registry values and transferred files are read back to
 * show that the clicks took effect.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Data.ConnectionUI;
using Xunit;

namespace vDC2.Tests
{
    /// <summary>
    /// The settings screen, a test for each of its groups, through its controls.
    /// </summary>
    public class ConfigurationFormTests
    {
        [Fact]
        public void ALockedScreenOpensOnlyWithItsLockingPassword()
        {
            using (new DataFolder())
            {
                new LocalConfigStore().SetValue("Control", "LockingPassword", "pw", true);
                bool bVisible = true;
                // bVisible starts true, so the Assert.False below passes only if this callback ran
                // and saw the form hidden after the unlock dialog was cancelled.
                Ui.Screen(false, f => bVisible = f.Visible, d =>
                {
                    if (d is frmUnlock)
                        Ui.Click(d, "btnCancel");
                });
                Assert.False(bVisible);

                // The first pass left bVisible false, so Assert.True here passes only if this
                // callback ran and saw the form shown after unlocking with the same password.
                List<string> shown = Ui.Screen(false, f => bVisible = f.Visible, d =>
                {
                    if (d is frmUnlock)
                    {
                        d.Controls["txtLockingPassword"].Text = "pw";
                        Ui.Click(d, "btnUnlock");
                    }
                });
                Assert.True(bVisible);
                // A correct unlock raises no message at all.
                Assert.Empty(shown);
            }
        }

        [Fact]
        public void AQueryInstanceIsSavedExecutedNowAndShownInTheUploadHistory()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                // An SQLite database reached through ODBC in the data folder holds one row, (7,
                // 'Eve'). The upload is later compared with that row quoted and comma-separated.
                string strDsn = "Driver=SQLite3;Database=" + data.File("source.db");
                using (OdbcConnection cn = new OdbcConnection(strDsn))
                {
                    cn.Open();
                    new OdbcCommand("CREATE TABLE patients(id INTEGER, name TEXT); INSERT INTO patients VALUES (7, 'Eve')", cn).ExecuteNonQuery();
                }
                List<string> shown = Ui.Screen(true, f =>
                {
                    // A new instance takes its template's DSN and frequency.
                    Assert.Equal("Patients", f.cboQueryTemplate.Text);
                    // The template's DSN points at /nowhere.db, so it is replaced with the real
                    // database before saving.
                    Assert.Equal("Driver=SQLite3;Database=/nowhere.db", f.txtDSN.Text);
                    Assert.Equal(FrequencyCalculator.GetName(FrequencyType.frqWeekly), f.cboQueryFrequency.Text);
                    f.txtQueryInstance.Text = "Main";
                    f.txtDSN.Text = strDsn;
                    f.txtQueryParam3.Text = "p3";
                    f.chkExecuteQuery.Checked = true;
                    f.btnQuerySave.PerformClick();
                    Assert.Single(f.lvQueries.Items.Cast<ListViewItem>());

                    // A second instance saved under the same name "Main" is refused, which gives
                    // the first expected message, AQueryInstanceOfThisNameAlreadyExists.
                    f.btnQueryNew.PerformClick();
                    f.txtQueryInstance.Text = "Main";
                    f.btnQuerySave.PerformClick();

                    // Ui.Until holds the callback until the upload history has one row. This means
                    // the transmission has finished, with its success message and file in place,
                    // before anything is checked.
                    f.lvQueries.Items[0].Selected = true;
                    f.btnQueryExecute.PerformClick();
                    f.tabControl.SelectedTab = f.tabQueues;
                    Ui.Until(() => f.dgvUploadHistory.Rows.Count == 1);
                });

                // The order matters: the duplicate-name refusal comes first, then the success of
                // the executed instance.
                Assert.Equal(new[] { strings.AQueryInstanceOfThisNameAlreadyExists, strings.QueryExecutionAndTransmissionSucceeded }, shown);
                QueryInstanceRecord qir = new QueryInstanceRecord("Patients", "Main");
                qir.FetchFromDb();
                Assert.Equal(strDsn, qir.DSN);
                Assert.Equal(1, qir.ExecuteQuery);
                Assert.Equal("p3", qir.Param3);
                string strUpload = Directory.GetFiles(Path.Combine(ws.Folder, "uploads"), "*.dat").Single();
                Assert.Equal("\"7\",\"Eve\"\n", File.ReadAllText(strUpload));
            }
        }

        [Fact]
        public void BuildPutsTheDialogsConnectionStringIntoTheDSNAndRemembersTheSource()
        {
            using (DataFolder data = new DataFolder())
            {
                // The dialog callback reads strProperties each time the build dialog opens. The
                // first time, the two lines "Driver=SQLite3" and "Database=/srv/clinic.db" become
                // "Driver={SQLite3};Database=/srv/clinic.db". The second time, text with no
                // name-value pair gives BuildingConnectionStringFailed.
                string strProperties = "Driver=SQLite3\nDatabase=/srv/clinic.db";
                DataSource preselected = null;
                List<string> shown = Ui.Screen(false, f =>
                {
                    f.btnBuildDSN.PerformClick();
                    Assert.Equal("Driver={SQLite3};Database=/srv/clinic.db", f.txtDSN.Text);
                    strProperties = "no name-value pair";
                    f.btnBuildDSN.PerformClick();
                }, d =>
                {
                    DataConnectionDialog dcd = d as DataConnectionDialog;
                    // The callback also receives other dialogs, and this one before it is visible;
                    // those calls are skipped.
                    if (dcd == null || !dcd.Visible)
                        return;
                    // The first time, the source is switched to ODBC through the combo box. The
                    // second time, preselected records what the dialog chose on its own, so the
                    // assertion below shows that the ODBC choice was remembered between openings.
                    if (preselected == null)
                    {
                        preselected = dcd.SelectedDataSource;
                        ((ComboBox)dcd.Controls["cboSource"]).SelectedItem = DataSource.OdbcDataSource;
                    }
                    else
                    {
                        preselected = dcd.SelectedDataSource;
                    }
                    ((TextBox)dcd.Controls["txtProperties"]).Text = strProperties;
                    Ui.Click(dcd, "btnOK");
                });

                Assert.Equal(DataSource.OdbcDataSource, preselected);
                Assert.Equal(new[] { strings.BuildingConnectionStringFailed }, shown);
                // The remembered source is written to the connection XML store in the data folder,
                // naming the System.Data.Odbc provider.
                Assert.Contains("System.Data.Odbc", File.ReadAllText(data.File(util.VDCCONNECTIONXMLSTORE)));
            }
        }

        [Fact]
        public void ADownloadInstanceNeedsAFileTypeAndIsFetchedByExecuteNow()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                ws.Offer("Report", "pdf", new byte[] { 37, 80, 68, 70 });
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                List<string> shown = Ui.Screen(true, f =>
                {
                    f.tabControl.SelectedTab = f.tabDownloads;
                    // A new instance takes its template's parameters, file types and frequency.
                    Assert.Equal("::TODAY::", f.txtDownloadParam1.Text);
                    Assert.Equal(new object[] { "csv", "pdf" }, f.cboFileType.Items.Cast<object>());
                    Assert.Equal(FrequencyCalculator.GetName(FrequencyType.frqMonthly), f.cboDownloadFrequency.Text);
                    f.txtDownloadInstance.Text = "Monthly";
                    f.txtDropFolder.Text = data.Path;
                    f.chkExecuteDownload.Checked = true;
                    // This first save has no file type chosen and is refused with
                    // PleaseSelectAValidFileDownloadType. Choosing pdf lets the second save
                    // through.
                    f.btnDownloadSave.PerformClick();
                    f.cboFileType.SelectedItem = "pdf";
                    f.btnDownloadSave.PerformClick();
                    f.btnDownloadExecute.PerformClick();
                    // The wait matches a single file in the drop folder named Report_Monthly_
                    // followed by anything, with extension .PDF. The name carries template,
                    // instance and the upper-cased file type.
                    Ui.Until(() => Directory.GetFiles(data.Path, "Report_Monthly_*.PDF").Length == 1);
                });

                Assert.Equal(new[] { strings.PleaseSelectAValidFileDownloadType }, shown);
                DownloadInstanceRecord dir = new DownloadInstanceRecord("Report", "Monthly");
                dir.FetchFromDb();
                Assert.Equal("pdf", dir.FileType);
                Assert.Equal("::TODAY::", dir.Param1);
                Assert.Equal(1, dir.ExecuteDownload);
            }
        }

        [Fact]
        public void TheQueuesAreShownClearedAndPausedOrResumed()
        {
            using (new DataFolder())
            {
                // One upload entry and one download entry are stored before the screen opens, so
                // both queue grids start with a row.
                UploadQueueHandler uqh = new UploadQueueHandler(-1);
                uqh.FileUniqueId = Guid.NewGuid();
                uqh.FilePath = "/nowhere.TMP";
                uqh.QueryName = "Patients";
                uqh.SaveToDb();
                DownloadQueueHandler dqh = new DownloadQueueHandler(-1);
                dqh.DownloadName = "Report";
                dqh.SaveToDb();
                // Another holder of the queue's named mutex, as another vDC2 running its queue.
                ManualResetEvent held = new ManualResetEvent(false);
                ManualResetEvent release = new ManualResetEvent(false);
                Thread holder = new Thread(() =>
                {
                    // The mutex name is read by reflection from FileQueueProcessor's private
                    // static field threadGuid, so the holder takes the same named mutex the queue
                    // uses.
                    using (Mutex mutex = new Mutex(false, (string)typeof(FileQueueProcessor).GetField("threadGuid", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)))
                    {
                        mutex.WaitOne();
                        held.Set();
                        release.WaitOne();
                        mutex.ReleaseMutex();
                    }
                });
                // As a background thread, a holder still waiting on release cannot keep the test
                // process alive.
                holder.IsBackground = true;

                List<string> shown = Ui.Screen(false, f =>
                {
                    f.tabControl.SelectedTab = f.tabQueues;
                    Assert.Equal("Patients", f.dgvUploadQueue.Rows[0].Cells[1].Value);
                    Assert.Equal("Report", f.dgvDownloadQueue.Rows[0].Cells[1].Value);
                    // Nothing is running yet, so the status is Stopped and the button offers
                    // Resume.
                    Assert.Equal(strings.Stopped, f.lblStatus.Text);
                    Assert.Equal(strings.Resume, f.btnPauseResume.Text);

                    // Each clear raises ClearTheQueue, the first two expected messages. The
                    // cleared entries appear in the histories as Cancelled, in upload column 10
                    // and download column 8.
                    f.btnClearUploadQueue.PerformClick();
                    f.btnClearDownloadQueue.PerformClick();
                    Assert.Empty(f.dgvUploadQueue.Rows.Cast<DataGridViewRow>());
                    Assert.Equal(strings.Cancelled, f.dgvUploadHistory.Rows[0].Cells[10].Value);
                    Assert.Equal(strings.Cancelled, f.dgvDownloadHistory.Rows[0].Cells[8].Value);
                    f.btnClearHistory.PerformClick();
                    Assert.Empty(f.dgvUploadHistory.Rows.Cast<DataGridViewRow>());
                    Assert.Empty(f.dgvDownloadHistory.Rows.Cast<DataGridViewRow>());

                    // The first click starts the queue, which reaches Idle and turns the button
                    // into Pause. The second click stops it, and the button returns to Resume.
                    f.btnPauseResume.PerformClick();
                    Ui.Until(() => f.lblStatus.Text == strings.Idle);
                    Assert.Equal(strings.Pause, f.btnPauseResume.Text);
                    f.btnPauseResume.PerformClick();
                    Ui.Until(() => f.btnPauseResume.Text == strings.Resume);

                    // While another holds the mutex, Resume is refused, and the screen still closes.
                    holder.Start();
                    // Waiting on held makes sure the holder owns the mutex before the click.
                    // Without it, Resume could take the mutex first, and AlreadyRunning would not
                    // be raised.
                    held.WaitOne();
                    f.btnPauseResume.PerformClick();
                    Assert.Equal(strings.Stopped, f.lblStatus.Text);
                }, null, DialogResult.Yes);
                // Only after the screen has closed does release let the holder give up the mutex.
                release.Set();

                Assert.Equal(new[] { strings.ClearTheQueue, strings.ClearTheQueue, strings.AlreadyRunning }, shown);
            }
        }

        [Fact]
        public void TheAccountAndOptionsAreSavedOnlyWhenThePasswordsAgree()
        {
            using (new DataFolder())
            {
                List<string> shown = Ui.Screen(false, f =>
                {
                    f.tabControl.SelectedTab = f.tabAccount;
                    f.txtUsername.Text = "alice";
                    f.txtPassword.Text = "secret";
                    // The confirmation differs only in letter case and is refused, so nothing is
                    // stored, as the empty Username shows.
                    f.txtPasswordConfirm.Text = "secreT";
                    f.btnSaveAccount.PerformClick();
                    Assert.Equal("", new LocalConfigStore().GetValue("UserDetails", "Username"));

                    f.txtPasswordConfirm.Text = "secret";
                    f.txtCertificateName.Text = "CN=Alice";
                    f.chkAbandonNoData.Checked = true;
                    // "ten" is not a number, so it raises InvalidSQLQueryCommandTimeout. The
                    // account and the other options are saved anyway, and the timeout is read back
                    // as 0.
                    f.txtSQLQueryTimeout.Text = "ten";
                    f.txtLockingPassword.Text = f.txtLockingPasswordConfirm.Text = "lock";
                    f.btnSaveAccount.PerformClick();
                });

                Assert.Equal(new[] { strings.PasswordsNotTheSame, strings.InvalidSQLQueryCommandTimeout }, shown);
                // These start values differ from every expected one, so the assertion below passes
                // only if each read overwrote its variable.
                string strUsername = "", strPassword = "", strCertificateName = "";
                bool bNoData = false;
                int iTimeout = -1;
                util.ReadUserNameAndPasswordFromRegistry(ref strUsername, ref strPassword);
                util.ReadCertificateFromRegistry(ref strCertificateName);
                util.ReadOptionNoData(ref bNoData);
                util.ReadSQLQueryCommandTimeout(ref iTimeout);
                Assert.Equal(new object[] { "alice", "secret", "CN=Alice", true, 0 }, new object[] { strUsername, strPassword, strCertificateName, bNoData, iTimeout });
                Assert.Equal("lock", new LocalConfigStore().GetValue("Control", "LockingPassword", true));

                // They are read back when the screen opens again.
                string strShownUsername = null;
                // The screen is now locked with "lock", so the unlock dialog must be answered
                // before the callback can read the shown user name.
                Ui.Screen(false, f => strShownUsername = f.txtUsername.Text, d =>
                {
                    if (d is frmUnlock)
                    {
                        d.Controls["txtLockingPassword"].Text = "lock";
                        Ui.Click(d, "btnUnlock");
                    }
                });
                Assert.Equal("alice", strShownUsername);
            }
        }

        [Fact]
        public void TheCommunicationsCheckReportsEachStepInItsTextBox()
        {
            using (new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                string strReport = null;
                List<string> shown = Ui.Screen(false, f =>
                {
                    f.tabControl.SelectedTab = f.tabCommunications;
                    // The report is read from the text box right after the click. Of its steps,
                    // the credentials step and the file closure step are checked.
                    f.btnCommunicationsCheck.PerformClick();
                    strReport = f.txtCommunicationsCheck.Text;
                });

                Assert.Equal(new[] { strings.CommunicationsCheckSucceeded }, shown);
                Assert.Contains(strings.UserCredentialsSucceeded, strReport);
                Assert.Contains(strings.FileClosureSucceeded, strReport);
            }
        }

        [Fact]
        public void TheTitleReleaseTextAndLogAreShown()
        {
            using (new DataFolder())
            {
                Ui.Screen(false, f =>
                {
                    Assert.Equal(strings.DataCommunicator, f.Text);
                    // The release label ends with the version of the assembly that holds util.
                    Assert.EndsWith(typeof(util).Assembly.GetName().Version.ToString(), f.lblRelease.Text);
                    Assert.Equal(strings.LogIsEmpty, f.txtLog.Text);
                    // A line logged after the screen opened is read back by Refresh. It ends the
                    // log prefixed with "INF: " and followed by CRLF.
                    new EventLogger().LogInformation("a line of the log");
                    f.tabControl.SelectedTab = f.tabLog;
                    f.btnRefreshLog.PerformClick();
                    Assert.EndsWith("INF: a line of the log\r\n", f.txtLog.Text);
                });
            }
        }
    }
}
