/*
 * Lets a user manage scheduled query and download instances built from templates in the
 * application configuration, set account options and watch the transfer queues. The query and
 * download halves work the same way. Load...Instances rebuilds the template dictionary, the list
 * view and the template combo. Selecting a row copies its stored record into the editor, while the
 * New buttons reset the editor so that a template change fills in defaults; Save, Delete and
 * Execute act on the record named by the template combo and instance box, then reload. The fqu
 * processor must be assigned before Load runs, because RefreshQueues and the timer read it on
 * every refresh.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Data.ConnectionUI;
using vDC2.Properties;

namespace vDC2
{
    /// <summary>
    /// The settings screen: the query and download instances of the configured templates, the
    /// transfer queues, the account and options, the communications check and the log.
    /// </summary>
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// The queue processor that Program starts beside this form.
        /// </summary>
        public FileQueueProcessor fqu;

        /// <summary>
        /// Template name to record, rebuilt by LoadQueryInstances. The template combo is filled
        /// from these keys, so the lookup in cboQueryTemplate_SelectedIndexChanged always finds an
        /// entry for a selected item.
        /// </summary>
        private Dictionary<string, QueryTemplateRecord> m_QueryTemplates = new Dictionary<string, QueryTemplateRecord>();
        /// <summary>
        /// Download counterpart of m_QueryTemplates; ShowFileTypes and
        /// cboDownloadTemplate_SelectedIndexChanged look templates up here by the combo's selected
        /// name.
        /// </summary>
        private Dictionary<string, DownloadTemplateRecord> m_DownloadTemplates = new Dictionary<string, DownloadTemplateRecord>();
        // True while the editor holds an instance that is not saved yet.
        private bool bNewQuery = true;
        /// <summary>
        /// Same role as bNewQuery for the download editor: it drives ShowDownloadEditorState and
        /// decides whether a template change may overwrite the parameter boxes.
        /// </summary>
        private bool bNewDownload = true;
        /// <summary>
        /// The twelve query parameter boxes in order, so index i holds Param(i+1); the fill loops
        /// index exactly 0 to 11 and rely on all twelve being present.
        /// </summary>
        private TextBox[] m_QueryParams;
        private TextBox[] m_DownloadParams;

        public ConfigurationForm()
        {
            InitializeComponent();
            m_QueryParams = new TextBox[] { txtQueryParam1, txtQueryParam2, txtQueryParam3, txtQueryParam4, txtQueryParam5, txtQueryParam6,
                txtQueryParam7, txtQueryParam8, txtQueryParam9, txtQueryParam10, txtQueryParam11, txtQueryParam12 };
            m_DownloadParams = new TextBox[] { txtDownloadParam1, txtDownloadParam2, txtDownloadParam3, txtDownloadParam4, txtDownloadParam5, txtDownloadParam6,
                txtDownloadParam7, txtDownloadParam8, txtDownloadParam9, txtDownloadParam10, txtDownloadParam11, txtDownloadParam12 };
            this.Text = strings.DataCommunicator;
            lblRelease.Text = String.Format(strings.DataCommunicatorReleaseText, Assembly.GetExecutingAssembly().GetName().Version);
            chkExecuteQuery.Text = strings.MarkThisQueryForExecution;
            chkExecuteDownload.Text = strings.MarkThisDownloadForExecution;
            lblQueryTemplate.Text = strings.Query;
            // Names are added in the order Enum.GetValues returns them, sorted by value. The
            // handlers cast combo indexes to FrequencyType and back, which matches only while the
            // enum values run 0, 1, 2 and so on with no gaps.
            foreach (FrequencyType frq in Enum.GetValues(typeof(FrequencyType)))
            {
                cboQueryFrequency.Items.Add(FrequencyCalculator.GetName(frq));
                cboDownloadFrequency.Items.Add(FrequencyCalculator.GetName(frq));
            }
        }

        /// <summary>
        /// The unlock check comes first, so that a cancelled unlock closes the form before any
        /// instances, credentials or queues are read.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            LocalConfigStore sic = new LocalConfigStore();
            string strLockingPassword = sic.GetValue("Control", "LockingPassword", true);
            // An empty stored locking password skips the dialog entirely; with one set, only a
            // Cancel result closes the form, and any other result carries on loading.
            if (strLockingPassword != "" && new frmUnlock().ShowDialog(this) == DialogResult.Cancel)
            {
                // The return stops the rest of Load from filling controls and starting the timer
                // on a form that is closing.
                this.Close();
                return;
            }
            // Only the tab page is removed when the setting is false; the download instances are
            // still loaded into its controls below.
            if (!Settings.Default.SiriusReportsAvailable)
            {
                tabControl.TabPages.Remove(tabDownloads);
            }
            LoadQueryInstances();
            LoadDownloadInstances();
            // Running both New handlers leaves each editor in new-instance state, with the first
            // template selected and its defaults filled in.
            btnQueryNew_Click(this, EventArgs.Empty);
            btnDownloadNew_Click(this, EventArgs.Empty);

            string strUsername = "";
            string strPassword = "";
            string strCertificateName = "";
            bool bOptionNoData = false;
            int iSQLQueryCommandTimeout = 0;
            // Each reader fills its local through a ref parameter; the locals start as empty,
            // false or zero before the call.
            util.ReadUserNameAndPasswordFromRegistry(ref strUsername, ref strPassword);
            util.ReadCertificateFromRegistry(ref strCertificateName);
            util.ReadOptionNoData(ref bOptionNoData);
            util.ReadSQLQueryCommandTimeout(ref iSQLQueryCommandTimeout);
            txtUsername.Text = strUsername;
            // Both password boxes receive the same stored value, so saving without edits passes
            // the match check in btnSaveAccount_Click.
            txtPassword.Text = txtPasswordConfirm.Text = strPassword;
            txtCertificateName.Text = strCertificateName;
            chkAbandonNoData.Checked = bOptionNoData;
            txtSQLQueryTimeout.Text = iSQLQueryCommandTimeout.ToString();
            txtLockingPassword.Text = txtLockingPasswordConfirm.Text = strLockingPassword;

            // The grids are filled once here, and the timer started next keeps them current from
            // then on.
            RefreshQueues();
            btnRefreshLog_Click(this, EventArgs.Empty);
            timerRefresh.Start();
        }

        /// <summary>
        /// Builds a six-column row: template, instance, frequency name, "Yes" only when the execute
        /// flag is exactly 1, then the last and next run dates, each formatted to ISO 8601 text and
        /// then to display form.
        /// </summary>
        private static ListViewItem InstanceItem(string strTemplate, string strInstance, FrequencyType frq, int iExecute, DateTime dtLastRun, DateTime dtNextRun)
        {
            return new ListViewItem(new string[] { strTemplate, strInstance, FrequencyCalculator.GetName(frq), iExecute == 1 ? "Yes" : "No",
                util.ISO8601ToDisplay(util.GetDateAsISO8601(dtLastRun)), util.ISO8601ToDisplay(util.GetDateAsISO8601(dtNextRun)) });
        }

        //////////////////////////////////////////////////////////////////////////////
        // Query instances

        private void LoadQueryInstances()
        {
            // Both the dictionary and the list are emptied first, so a reload after a delete drops
            // the removed instance instead of adding rows beside the old ones.
            m_QueryTemplates.Clear();
            lvQueries.Items.Clear();
            // When the configuration has no such section, the cast yields null, and the list,
            // dictionary and combo all stay empty.
            QueryTemplateHandler section = (QueryTemplateHandler)ConfigurationManager.GetSection("QueryTemplates");
            if (section != null)
            {
                foreach (QueryTemplateElement template in section.templates)
                {
                    // Each template record brings its instances in m_Instances; every instance
                    // becomes one row with the record as Tag, which the selection and reselect
                    // code cast back.
                    QueryTemplateRecord qtr = new QueryTemplateRecord(template.Name, template.QueryType, template.SQL, template.SSQL.Trim(), template.Description, template.DSN, template.DataFile, template.Frequency);
                    // Indexer assignment means a later element with the same name replaces the
                    // dictionary entry, although rows already added for the earlier one remain in
                    // the list.
                    m_QueryTemplates[template.Name] = qtr;
                    foreach (QueryInstanceRecord qir in qtr.m_Instances.Values)
                    {
                        ListViewItem item = InstanceItem(qir.QueryName, qir.QueryInstance, qir.Frequency, qir.ExecuteQuery, qir.LastRunDate, qir.NextRunDate);
                        item.Tag = qir;
                        lvQueries.Items.Add(item);
                    }
                }
            }
            // Clearing the items also drops the combo's selection, which the caller's New handler
            // or reselect step then sets again.
            cboQueryTemplate.Items.Clear();
            foreach (string strName in m_QueryTemplates.Keys)
            {
                cboQueryTemplate.Items.Add(strName);
            }
        }

        private void lvQueries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection, as btnQueryNew_Click does, raises this event with nothing
            // selected; the early return leaves the editor as it is.
            if (lvQueries.SelectedItems.Count == 0)
                return;
            QueryInstanceRecord qir = (QueryInstanceRecord)lvQueries.SelectedItems[0].Tag;
            // The flag is cleared before the template combo is set, so that
            // cboQueryTemplate_SelectedIndexChanged returns early and the stored DSN and data file
            // are not overwritten by template defaults.
            bNewQuery = false;
            cboQueryTemplate.SelectedItem = qir.QueryName;
            txtQueryInstance.Text = qir.QueryInstance;
            txtDSN.Text = qir.DSN;
            txtDataFile.Text = qir.DataFile;
            // Direct cast from the stored frequency to a combo index; it relies on the combo order
            // matching the enum values.
            cboQueryFrequency.SelectedIndex = (int)qir.Frequency;
            chkExecuteQuery.Checked = qir.ExecuteQuery == 1;
            string[] parameters = { qir.Param1, qir.Param2, qir.Param3, qir.Param4, qir.Param5, qir.Param6, qir.Param7, qir.Param8, qir.Param9, qir.Param10, qir.Param11, qir.Param12 };
            for (int i = 0; i < 12; i++)
            {
                m_QueryParams[i].Text = parameters[i];
            }
            ShowQueryEditorState();
        }

        /// <summary>
        /// A saved instance keeps its template and name; only a saved one can be deleted or run.
        /// </summary>
        private void ShowQueryEditorState()
        {
            cboQueryTemplate.Enabled = bNewQuery;
            txtQueryInstance.ReadOnly = !bNewQuery;
            btnQueryDelete.Enabled = btnQueryTest.Enabled = btnQueryExecute.Enabled = !bNewQuery;
        }

        /// <summary>
        /// A new instance takes its DSN, data file and frequency from its template.
        /// </summary>
        private void cboQueryTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bNewQuery || cboQueryTemplate.SelectedItem == null)
                return;
            QueryTemplateRecord qtr = m_QueryTemplates[(string)cboQueryTemplate.SelectedItem];
            txtDSN.Text = qtr.DSN;
            txtDataFile.Text = qtr.DataFile;
            // The template keeps its frequency as a name, which is mapped to the enum and then
            // used as the combo index.
            cboQueryFrequency.SelectedIndex = (int)FrequencyCalculator.GetTypeFromName(qtr.sFrequency);
        }

        private void btnQueryNew_Click(object sender, EventArgs e)
        {
            // The flag is set first so the template change below is allowed to fill in defaults.
            bNewQuery = true;
            // This raises lvQueries_SelectedIndexChanged with no selection, which returns without
            // touching the editor.
            lvQueries.SelectedItems.Clear();
            txtQueryInstance.Text = "";
            chkExecuteQuery.Checked = false;
            foreach (TextBox txt in m_QueryParams)
            {
                txt.Text = "";
            }
            // Cleared first, so that the template's defaults are filled in even when it stays selected.
            cboQueryTemplate.SelectedIndex = -1;
            // With three templates, index 0 is selected and its defaults are filled in; with none,
            // the index stays at -1, the handler returns early, and the DSN and data file boxes
            // keep their previous text.
            cboQueryTemplate.SelectedIndex = cboQueryTemplate.Items.Count > 0 ? 0 : -1;
            ShowQueryEditorState();
        }

        private void btnQuerySave_Click(object sender, EventArgs e)
        {
            // An instance is identified by the template name and the instance name, both read from
            // the editor.
            QueryInstanceRecord qir = new QueryInstanceRecord(cboQueryTemplate.Text, txtQueryInstance.Text);
            // The existence check applies only to new instances; a selected one is written over in
            // place, since its name box is read-only.
            if (bNewQuery && qir.Exists())
            {
                MessageBox.Show(this, strings.AQueryInstanceOfThisNameAlreadyExists);
                return;
            }
            // An instance saved before keeps its run dates.
            qir.FetchFromDb();
            qir.DSN = txtDSN.Text;
            qir.DataFile = txtDataFile.Text;
            // Math.Max turns an unselected combo (-1) into 0, the first frequency in the enum.
            qir.Frequency = (FrequencyType)Math.Max(cboQueryFrequency.SelectedIndex, 0);
            qir.ExecuteQuery = chkExecuteQuery.Checked ? 1 : 0;
            qir.Param1 = txtQueryParam1.Text;
            qir.Param2 = txtQueryParam2.Text;
            qir.Param3 = txtQueryParam3.Text;
            qir.Param4 = txtQueryParam4.Text;
            qir.Param5 = txtQueryParam5.Text;
            qir.Param6 = txtQueryParam6.Text;
            qir.Param7 = txtQueryParam7.Text;
            qir.Param8 = txtQueryParam8.Text;
            qir.Param9 = txtQueryParam9.Text;
            qir.Param10 = txtQueryParam10.Text;
            qir.Param11 = txtQueryParam11.Text;
            qir.Param12 = txtQueryParam12.Text;
            qir.SaveToDb();
            // Reselecting raises the list selection event, which clears bNewQuery, so a just-saved
            // instance becomes editable as a saved one.
            ReselectQuery(qir.QueryName, qir.QueryInstance);
        }

        /// <summary>
        /// Loads the list again, with the run dates that a save or a run left, and selects the
        /// instance in the editor.
        /// </summary>
        private void ReselectQuery(string strTemplate, string strInstance)
        {
            // The reload creates new record objects, so matching is done by names. Setting
            // Selected raises lvQueries_SelectedIndexChanged, which fills the editor; when nothing
            // matches, no row is selected and the editor keeps its state.
            LoadQueryInstances();
            foreach (ListViewItem item in lvQueries.Items)
            {
                QueryInstanceRecord qir = (QueryInstanceRecord)item.Tag;
                if (qir.QueryName == strTemplate && qir.QueryInstance == strInstance)
                {
                    item.Selected = true;
                }
            }
        }

        private void btnQueryDelete_Click(object sender, EventArgs e)
        {
            // Deletes by the names in the editor, then reloads the list and resets the editor to a
            // new instance.
            new QueryInstanceRecord(cboQueryTemplate.Text, txtQueryInstance.Text).DeleteFromDb();
            LoadQueryInstances();
            btnQueryNew_Click(this, EventArgs.Empty);
        }

        private void btnQueryTest_Click(object sender, EventArgs e)
        {
            // The last argument is true here and false in btnQueryExecute_Click. The result is not
            // read, and the completion message is shown whatever the outcome.
            new QuerySetExecutor().QueryInstanceExecute(cboQueryTemplate.Text, txtQueryInstance.Text, true, true);
            MessageBox.Show(this, strings.LocalTestCompleted);
        }

        private void btnQueryExecute_Click(object sender, EventArgs e)
        {
            string strTemplate = cboQueryTemplate.Text;
            string strInstance = txtQueryInstance.Text;
            // The processor is kicked and success reported only on a true result; the list is
            // reloaded either way, so that the run dates after the attempt are shown.
            if (new QuerySetExecutor().QueryInstanceExecute(strTemplate, strInstance, true, false))
            {
                fqu.Kick();
                MessageBox.Show(this, strings.QueryExecutionAndTransmissionSucceeded);
            }
            ReselectQuery(strTemplate, strInstance);
        }

        private void btnBuildDSN_Click(object sender, EventArgs e)
        {
            try
            {
                // The last chosen source and provider are kept in a file under the application
                // data path, and are read back to preselect them in the dialog.
                IDataConnectionConfiguration dcc = new DataConnectionConfiguration(util.GetApplicationFileStorageDataPathWithName(util.VDCCONNECTIONXMLSTORE));
                DataConnectionDialog dcd = new DataConnectionDialog();
                dcd.DataSources.Add(DataSource.SqlDataSource);
                dcd.DataSources.Add(DataSource.OdbcDataSource);
                // The dialog preselects the source and provider whose names match the stored ones;
                // with no match, the dialog's own defaults stay in place.
                foreach (DataSource ds in dcd.DataSources)
                {
                    if (ds.Name == dcc.GetSelectedSource())
                    {
                        dcd.SelectedDataSource = ds;
                        foreach (DataProvider dp in ds.Providers)
                        {
                            if (dp.Name == dcc.GetSelectedProvider())
                                dcd.SelectedDataProvider = dp;
                        }
                    }
                }
                // Only an OK result replaces the DSN text and stores the chosen source and
                // provider for next time.
                if (DataConnectionDialog.Show(dcd) == DialogResult.OK)
                {
                    txtDSN.Text = dcd.ConnectionString;
                    dcc.SaveSelectedSource(dcd.SelectedDataSource.Name);
                    dcc.SaveSelectedProvider(dcd.SelectedDataProvider.Name);
                }
            }
            catch (Exception)
            {
                // Any exception while building the dialog, reading the file or saving it ends
                // here, and txtDSN keeps its previous text.
                MessageBox.Show(this, strings.BuildingConnectionStringFailed);
            }
        }

        private void btnBrowseDataFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // The dialog opens on the current data file path, so an existing path acts as the
                // starting point.
                ofd.FileName = txtDataFile.Text;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    txtDataFile.Text = ofd.FileName;
            }
            catch (Exception)
            {
                MessageBox.Show(this, strings.FilePathSelectionFailed);
            }
        }

        //////////////////////////////////////////////////////////////////////////////
        // Download instances

        private void LoadDownloadInstances()
        {
            m_DownloadTemplates.Clear();
            lvDownloads.Items.Clear();
            DownloadTemplateHandler section = (DownloadTemplateHandler)ConfigurationManager.GetSection("DownloadTemplates");
            if (section != null)
            {
                foreach (DownloadTemplateElement detail in section.templates)
                {
                    // The template's twelve parameter values are kept on the record as defaults
                    // for new instances.
                    DownloadTemplateRecord dtr = new DownloadTemplateRecord(detail.Name, detail.Description, detail.FileTypes, detail.Frequency, detail.ParamValue1, detail.ParamValue2, detail.ParamValue3, detail.ParamValue4, detail.ParamValue5, detail.ParamValue6, detail.ParamValue7, detail.ParamValue8, detail.ParamValue9, detail.ParamValue10, detail.ParamValue11, detail.ParamValue12);
                    m_DownloadTemplates[detail.Name] = dtr;
                    foreach (DownloadInstanceRecord dir in dtr.m_Instances.Values)
                    {
                        ListViewItem item = InstanceItem(dir.DownloadName, dir.DownloadInstance, dir.Frequency, dir.ExecuteDownload, dir.LastRunDate, dir.NextRunDate);
                        item.Tag = dir;
                        lvDownloads.Items.Add(item);
                    }
                }
            }
            cboDownloadTemplate.Items.Clear();
            foreach (string strName in m_DownloadTemplates.Keys)
            {
                cboDownloadTemplate.Items.Add(strName);
            }
        }

        private void lvDownloads_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDownloads.SelectedItems.Count == 0)
                return;
            DownloadInstanceRecord dir = (DownloadInstanceRecord)lvDownloads.SelectedItems[0].Tag;
            bNewDownload = false;
            // Because bNewDownload is already false, the template handler returns early, so
            // ShowFileTypes is called directly to fill the file type list before the stored type
            // is selected from it.
            cboDownloadTemplate.SelectedItem = dir.DownloadName;
            ShowFileTypes();
            txtDownloadInstance.Text = dir.DownloadInstance;
            txtDropFolder.Text = dir.DropFolder;
            // When the stored type is not among the template's types, the combo has no selected
            // index, and Save refuses until a listed type is picked.
            cboFileType.SelectedItem = dir.FileType;
            cboDownloadFrequency.SelectedIndex = (int)dir.Frequency;
            chkExecuteDownload.Checked = dir.ExecuteDownload == 1;
            string[] parameters = { dir.Param1, dir.Param2, dir.Param3, dir.Param4, dir.Param5, dir.Param6, dir.Param7, dir.Param8, dir.Param9, dir.Param10, dir.Param11, dir.Param12 };
            for (int i = 0; i < 12; i++)
            {
                m_DownloadParams[i].Text = parameters[i];
            }
            ShowDownloadEditorState();
        }

        private void ShowDownloadEditorState()
        {
            cboDownloadTemplate.Enabled = bNewDownload;
            txtDownloadInstance.ReadOnly = !bNewDownload;
            btnDownloadDelete.Enabled = btnDownloadExecute.Enabled = !bNewDownload;
        }

        /// <summary>
        /// The file types that the template offers, comma-separated in its FileTypes.
        /// </summary>
        private void ShowFileTypes()
        {
            // Clearing first keeps types from the previous template out of the list; with no
            // template selected, the list stays empty.
            cboFileType.Items.Clear();
            if (cboDownloadTemplate.SelectedItem == null)
                return;
            // For example "CSV, XLS,,PDF" gives CSV, XLS and PDF: spaces are trimmed and empty
            // pieces are skipped.
            foreach (string strType in m_DownloadTemplates[(string)cboDownloadTemplate.SelectedItem].FileTypes.Split(','))
            {
                if (strType.Trim() != "")
                    cboFileType.Items.Add(strType.Trim());
            }
        }

        /// <summary>
        /// A new instance takes its parameters and frequency from its template.
        /// </summary>
        private void cboDownloadTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bNewDownload || cboDownloadTemplate.SelectedItem == null)
                return;
            // File types are refreshed first, so that the list matches the new template before its
            // parameters and frequency are filled in.
            ShowFileTypes();
            DownloadTemplateRecord dtr = m_DownloadTemplates[(string)cboDownloadTemplate.SelectedItem];
            string[] parameters = { dtr.Param1, dtr.Param2, dtr.Param3, dtr.Param4, dtr.Param5, dtr.Param6, dtr.Param7, dtr.Param8, dtr.Param9, dtr.Param10, dtr.Param11, dtr.Param12 };
            for (int i = 0; i < 12; i++)
            {
                m_DownloadParams[i].Text = parameters[i];
            }
            cboDownloadFrequency.SelectedIndex = (int)FrequencyCalculator.GetTypeFromName(dtr.sFrequency);
        }

        private void btnDownloadNew_Click(object sender, EventArgs e)
        {
            bNewDownload = true;
            lvDownloads.SelectedItems.Clear();
            txtDownloadInstance.Text = "";
            txtDropFolder.Text = "";
            // Unlike the query editor, the parameter boxes are not cleared here: the template
            // change below overwrites them. With no templates, they keep whatever they held
            // before.
            chkExecuteDownload.Checked = false;
            // Cleared first, so that the template's defaults are filled in even when it stays selected.
            cboDownloadTemplate.SelectedIndex = -1;
            cboDownloadTemplate.SelectedIndex = cboDownloadTemplate.Items.Count > 0 ? 0 : -1;
            ShowDownloadEditorState();
        }

        private void btnDownloadSave_Click(object sender, EventArgs e)
        {
            // The file type check runs before the duplicate-name check, so a missing type is
            // reported even for an instance name that already exists.
            if (cboFileType.SelectedIndex < 0)
            {
                MessageBox.Show(this, strings.PleaseSelectAValidFileDownloadType);
                return;
            }
            DownloadInstanceRecord dir = new DownloadInstanceRecord(cboDownloadTemplate.Text, txtDownloadInstance.Text);
            if (bNewDownload && dir.Exists())
            {
                MessageBox.Show(this, strings.ADownloadInstanceOfThisNameAlreadyExists);
                return;
            }
            // An instance saved before keeps its run dates.
            dir.FetchFromDb();
            dir.DropFolder = txtDropFolder.Text;
            dir.FileType = cboFileType.Text;
            // As in the query save, an unselected frequency (-1) becomes the first enum value.
            dir.Frequency = (FrequencyType)Math.Max(cboDownloadFrequency.SelectedIndex, 0);
            dir.ExecuteDownload = chkExecuteDownload.Checked ? 1 : 0;
            dir.Param1 = txtDownloadParam1.Text;
            dir.Param2 = txtDownloadParam2.Text;
            dir.Param3 = txtDownloadParam3.Text;
            dir.Param4 = txtDownloadParam4.Text;
            dir.Param5 = txtDownloadParam5.Text;
            dir.Param6 = txtDownloadParam6.Text;
            dir.Param7 = txtDownloadParam7.Text;
            dir.Param8 = txtDownloadParam8.Text;
            dir.Param9 = txtDownloadParam9.Text;
            dir.Param10 = txtDownloadParam10.Text;
            dir.Param11 = txtDownloadParam11.Text;
            dir.Param12 = txtDownloadParam12.Text;
            dir.SaveToDb();
            // As with queries, reselecting fills the editor and clears bNewDownload.
            ReselectDownload(dir.DownloadName, dir.DownloadInstance);
        }

        private void ReselectDownload(string strTemplate, string strInstance)
        {
            // Same lookup as ReselectQuery: records are matched by names after the reload, and
            // setting Selected fills the editor through lvDownloads_SelectedIndexChanged.
            LoadDownloadInstances();
            foreach (ListViewItem item in lvDownloads.Items)
            {
                DownloadInstanceRecord dir = (DownloadInstanceRecord)item.Tag;
                if (dir.DownloadName == strTemplate && dir.DownloadInstance == strInstance)
                {
                    item.Selected = true;
                }
            }
        }

        private void btnDownloadDelete_Click(object sender, EventArgs e)
        {
            // Deletes by the names in the editor, then reloads and returns the editor to a new
            // instance.
            new DownloadInstanceRecord(cboDownloadTemplate.Text, txtDownloadInstance.Text).DeleteFromDb();
            LoadDownloadInstances();
            btnDownloadNew_Click(this, EventArgs.Empty);
        }

        private void btnDownloadExecute_Click(object sender, EventArgs e)
        {
            string strTemplate = cboDownloadTemplate.Text;
            string strInstance = txtDownloadInstance.Text;
            // The executor's result is not read: the processor is kicked and the list reloaded
            // whatever the outcome.
            new DownloadSetExecutor().DownloadInstanceExecute(strTemplate, strInstance, true);
            fqu.Kick();
            ReselectDownload(strTemplate, strInstance);
        }

        private void btnBrowseDropFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // The browser opens at the current drop folder when one is entered.
                fbd.SelectedPath = txtDropFolder.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    txtDropFolder.Text = fbd.SelectedPath;
            }
            catch (Exception)
            {
                MessageBox.Show(this, strings.FilePathSelectionFailed);
            }
        }

        //////////////////////////////////////////////////////////////////////////////
        // Queues

        private void RefreshQueues()
        {
            // Fills the four grids through util, then sets the status text from the processor:
            // stopped wins, then Direction 1 means uploading, -1 downloading, and any other value
            // idle.
            util.UpdateQueueGrid(dgvUploadQueue);
            util.UpdateDownloadQueueGrid(dgvDownloadQueue);
            util.UpdateFileUploadHistoryGrid(dgvUploadHistory);
            util.UpdateFileDownloadHistoryGrid(dgvDownloadHistory);
            if (fqu.IsStopped())
                lblStatus.Text = strings.Stopped;
            else if (fqu.Direction == 1)
                lblStatus.Text = strings.Uploading;
            else if (fqu.Direction == -1)
                lblStatus.Text = strings.Downloading;
            else
                lblStatus.Text = strings.Idle;
            // The button's text tracks the stopped state, so the same click handler both pauses
            // and resumes.
            btnPauseResume.Text = fqu.IsStopped() ? strings.Resume : strings.Pause;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Each tick refreshes the grids and status, so changes made by the processor show up
            // without a manual refresh.
            RefreshQueues();
        }

        /// <summary>
        /// Resumes only a processor whose worker has ended, so that two workers never run.
        /// </summary>
        private void btnPauseResume_Click(object sender, EventArgs e)
        {
            if (fqu.IsStopped())
                fqu.Start();
            else
                fqu.Stop();
            // Refreshing straight away updates the status and button text without waiting for the
            // next tick.
            RefreshQueues();
        }

        private void btnClearUploadQueue_Click(object sender, EventArgs e)
        {
            // The queue is cleared only after a Yes answer; any other answer leaves it and the
            // grids untouched.
            if (MessageBox.Show(this, strings.ClearTheQueue, strings.Confirm, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                util.ClearFileUploadQueue();
                RefreshQueues();
            }
        }

        private void btnClearDownloadQueue_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, strings.ClearTheQueue, strings.Confirm, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                util.ClearFileDownloadQueue();
                RefreshQueues();
            }
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            // Both the upload and the download histories are cleaned by the one click, without a
            // confirmation prompt.
            util.CleanFileUploadQueue(true);
            util.CleanFileDownloadQueue(true);
            RefreshQueues();
        }

        //////////////////////////////////////////////////////////////////////////////
        // Account and options

        private void btnSaveAccount_Click(object sender, EventArgs e)
        {
            // Both password pairs are compared before anything is written, so a mismatch in either
            // pair saves nothing.
            if (txtPassword.Text != txtPasswordConfirm.Text || txtLockingPassword.Text != txtLockingPasswordConfirm.Text)
            {
                MessageBox.Show(this, strings.PasswordsNotTheSame);
                return;
            }
            util.WriteUserNameAndPasswordToRegistry(txtUsername.Text, txtPassword.Text);
            util.WriteCertificateToRegistry(txtCertificateName.Text);
            util.WriteOptionNoData(chkAbandonNoData.Checked);
            int iSQLQueryCommandTimeout;
            // For example "30" writes 30, while "abc" or an empty box shows the message, writes 0
            // and resets the box to "0". The credentials, certificate and option have already been
            // written by then.
            if (!int.TryParse(txtSQLQueryTimeout.Text, out iSQLQueryCommandTimeout))
            {
                MessageBox.Show(this, strings.InvalidSQLQueryCommandTimeout);
                iSQLQueryCommandTimeout = 0;
                txtSQLQueryTimeout.Text = "0";
            }
            util.WriteSQLQueryCommandTimeout(iSQLQueryCommandTimeout);
            // The locking password is stored last; an empty one makes ConfigurationForm_Load skip
            // the unlock dialog next time.
            new LocalConfigStore().SetValue("Control", "LockingPassword", txtLockingPassword.Text, true);
        }

        private void btnCreateTask_Click(object sender, EventArgs e)
        {
            util.CreateDataCommunicatorTask();
        }

        //////////////////////////////////////////////////////////////////////////////
        // Communications check and log

        private void btnCommunicationsCheck_Click(object sender, EventArgs e)
        {
            // The check is refused unless the processor reports itself idle.
            if (!fqu.IsIdle())
            {
                MessageBox.Show(this, strings.CannotDoCheckAtThisTime);
                return;
            }
            // The output box is emptied first, so that only this run's check results appear in it.
            txtCommunicationsCheck.Text = "";
            // Mono's web service client hands its replies to the synchronization context, which
            // this thread holds while it waits: the check runs without one.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                util.CommunicationsCheck(txtCommunicationsCheck);
            }
            finally
            {
                // The finally block puts the form's context back even when the check throws.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        private void btnRefreshLog_Click(object sender, EventArgs e)
        {
            // The whole log file is read on every refresh; when it does not exist, a placeholder
            // text is shown instead.
            string strLogPath = util.GetApplicationFileStorageDataPathWithName(util.VDCLOGFILENAME);
            txtLog.Text = File.Exists(strLogPath) ? File.ReadAllText(strLogPath) : strings.LogIsEmpty;
        }
    }
}
