namespace vDC2
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRelease = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabQueries = new System.Windows.Forms.TabPage();
            this.tabDownloads = new System.Windows.Forms.TabPage();
            this.tabQueues = new System.Windows.Forms.TabPage();
            this.tabAccount = new System.Windows.Forms.TabPage();
            this.tabCommunications = new System.Windows.Forms.TabPage();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.lvQueries = new System.Windows.Forms.ListView();
            this.colQueryTemplate = new System.Windows.Forms.ColumnHeader();
            this.colQueryInstance = new System.Windows.Forms.ColumnHeader();
            this.colQueryFrequency = new System.Windows.Forms.ColumnHeader();
            this.colQueryExecute = new System.Windows.Forms.ColumnHeader();
            this.colQueryLastRun = new System.Windows.Forms.ColumnHeader();
            this.colQueryNextRun = new System.Windows.Forms.ColumnHeader();
            this.lblQueryTemplate = new System.Windows.Forms.Label();
            this.cboQueryTemplate = new System.Windows.Forms.ComboBox();
            this.lblQueryInstance = new System.Windows.Forms.Label();
            this.txtQueryInstance = new System.Windows.Forms.TextBox();
            this.lblDSN = new System.Windows.Forms.Label();
            this.txtDSN = new System.Windows.Forms.TextBox();
            this.btnBuildDSN = new System.Windows.Forms.Button();
            this.lblDataFile = new System.Windows.Forms.Label();
            this.txtDataFile = new System.Windows.Forms.TextBox();
            this.btnBrowseDataFile = new System.Windows.Forms.Button();
            this.lblQueryFrequency = new System.Windows.Forms.Label();
            this.cboQueryFrequency = new System.Windows.Forms.ComboBox();
            this.chkExecuteQuery = new System.Windows.Forms.CheckBox();
            this.lblQueryParam1 = new System.Windows.Forms.Label();
            this.txtQueryParam1 = new System.Windows.Forms.TextBox();
            this.lblQueryParam2 = new System.Windows.Forms.Label();
            this.txtQueryParam2 = new System.Windows.Forms.TextBox();
            this.lblQueryParam3 = new System.Windows.Forms.Label();
            this.txtQueryParam3 = new System.Windows.Forms.TextBox();
            this.lblQueryParam4 = new System.Windows.Forms.Label();
            this.txtQueryParam4 = new System.Windows.Forms.TextBox();
            this.lblQueryParam5 = new System.Windows.Forms.Label();
            this.txtQueryParam5 = new System.Windows.Forms.TextBox();
            this.lblQueryParam6 = new System.Windows.Forms.Label();
            this.txtQueryParam6 = new System.Windows.Forms.TextBox();
            this.lblQueryParam7 = new System.Windows.Forms.Label();
            this.txtQueryParam7 = new System.Windows.Forms.TextBox();
            this.lblQueryParam8 = new System.Windows.Forms.Label();
            this.txtQueryParam8 = new System.Windows.Forms.TextBox();
            this.lblQueryParam9 = new System.Windows.Forms.Label();
            this.txtQueryParam9 = new System.Windows.Forms.TextBox();
            this.lblQueryParam10 = new System.Windows.Forms.Label();
            this.txtQueryParam10 = new System.Windows.Forms.TextBox();
            this.lblQueryParam11 = new System.Windows.Forms.Label();
            this.txtQueryParam11 = new System.Windows.Forms.TextBox();
            this.lblQueryParam12 = new System.Windows.Forms.Label();
            this.txtQueryParam12 = new System.Windows.Forms.TextBox();
            this.btnQueryNew = new System.Windows.Forms.Button();
            this.btnQuerySave = new System.Windows.Forms.Button();
            this.btnQueryDelete = new System.Windows.Forms.Button();
            this.btnQueryTest = new System.Windows.Forms.Button();
            this.btnQueryExecute = new System.Windows.Forms.Button();
            this.lvDownloads = new System.Windows.Forms.ListView();
            this.colDownloadTemplate = new System.Windows.Forms.ColumnHeader();
            this.colDownloadInstance = new System.Windows.Forms.ColumnHeader();
            this.colDownloadFrequency = new System.Windows.Forms.ColumnHeader();
            this.colDownloadExecute = new System.Windows.Forms.ColumnHeader();
            this.colDownloadLastRun = new System.Windows.Forms.ColumnHeader();
            this.colDownloadNextRun = new System.Windows.Forms.ColumnHeader();
            this.lblDownloadTemplate = new System.Windows.Forms.Label();
            this.cboDownloadTemplate = new System.Windows.Forms.ComboBox();
            this.lblDownloadInstance = new System.Windows.Forms.Label();
            this.txtDownloadInstance = new System.Windows.Forms.TextBox();
            this.lblDropFolder = new System.Windows.Forms.Label();
            this.txtDropFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseDropFolder = new System.Windows.Forms.Button();
            this.lblFileType = new System.Windows.Forms.Label();
            this.cboFileType = new System.Windows.Forms.ComboBox();
            this.lblDownloadFrequency = new System.Windows.Forms.Label();
            this.cboDownloadFrequency = new System.Windows.Forms.ComboBox();
            this.chkExecuteDownload = new System.Windows.Forms.CheckBox();
            this.lblDownloadParam1 = new System.Windows.Forms.Label();
            this.txtDownloadParam1 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam2 = new System.Windows.Forms.Label();
            this.txtDownloadParam2 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam3 = new System.Windows.Forms.Label();
            this.txtDownloadParam3 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam4 = new System.Windows.Forms.Label();
            this.txtDownloadParam4 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam5 = new System.Windows.Forms.Label();
            this.txtDownloadParam5 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam6 = new System.Windows.Forms.Label();
            this.txtDownloadParam6 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam7 = new System.Windows.Forms.Label();
            this.txtDownloadParam7 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam8 = new System.Windows.Forms.Label();
            this.txtDownloadParam8 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam9 = new System.Windows.Forms.Label();
            this.txtDownloadParam9 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam10 = new System.Windows.Forms.Label();
            this.txtDownloadParam10 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam11 = new System.Windows.Forms.Label();
            this.txtDownloadParam11 = new System.Windows.Forms.TextBox();
            this.lblDownloadParam12 = new System.Windows.Forms.Label();
            this.txtDownloadParam12 = new System.Windows.Forms.TextBox();
            this.btnDownloadNew = new System.Windows.Forms.Button();
            this.btnDownloadSave = new System.Windows.Forms.Button();
            this.btnDownloadDelete = new System.Windows.Forms.Button();
            this.btnDownloadExecute = new System.Windows.Forms.Button();
            this.lblUploadQueue = new System.Windows.Forms.Label();
            this.dgvUploadQueue = new System.Windows.Forms.DataGridView();
            this.colUploadQueue0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadQueue7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDownloadQueue = new System.Windows.Forms.Label();
            this.dgvDownloadQueue = new System.Windows.Forms.DataGridView();
            this.colDownloadQueue0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadQueue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadQueue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadQueue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadQueue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblUploadHistory = new System.Windows.Forms.Label();
            this.dgvUploadHistory = new System.Windows.Forms.DataGridView();
            this.colUploadHistory0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadHistory10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDownloadHistory = new System.Windows.Forms.Label();
            this.dgvDownloadHistory = new System.Windows.Forms.DataGridView();
            this.colDownloadHistory0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadHistory9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnPauseResume = new System.Windows.Forms.Button();
            this.btnClearUploadQueue = new System.Windows.Forms.Button();
            this.btnClearDownloadQueue = new System.Windows.Forms.Button();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordConfirm = new System.Windows.Forms.Label();
            this.txtPasswordConfirm = new System.Windows.Forms.TextBox();
            this.lblCertificateName = new System.Windows.Forms.Label();
            this.txtCertificateName = new System.Windows.Forms.TextBox();
            this.chkAbandonNoData = new System.Windows.Forms.CheckBox();
            this.lblSQLQueryTimeout = new System.Windows.Forms.Label();
            this.txtSQLQueryTimeout = new System.Windows.Forms.TextBox();
            this.lblLockingPassword = new System.Windows.Forms.Label();
            this.txtLockingPassword = new System.Windows.Forms.TextBox();
            this.lblLockingPasswordConfirm = new System.Windows.Forms.Label();
            this.txtLockingPasswordConfirm = new System.Windows.Forms.TextBox();
            this.btnSaveAccount = new System.Windows.Forms.Button();
            this.btnCreateTask = new System.Windows.Forms.Button();
            this.btnCommunicationsCheck = new System.Windows.Forms.Button();
            this.txtCommunicationsCheck = new System.Windows.Forms.TextBox();
            this.btnRefreshLog = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabQueries.SuspendLayout();
            this.tabDownloads.SuspendLayout();
            this.tabQueues.SuspendLayout();
            this.tabAccount.SuspendLayout();
            this.tabCommunications.SuspendLayout();
            this.tabLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRelease
            // 
            this.lblRelease.Location = new System.Drawing.Point(12, 9);
            this.lblRelease.Name = "lblRelease";
            this.lblRelease.Size = new System.Drawing.Size(776, 56);
            this.lblRelease.TabIndex = 0;
            this.lblRelease.Text = "lblRelease";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabQueries);
            this.tabControl.Controls.Add(this.tabDownloads);
            this.tabControl.Controls.Add(this.tabQueues);
            this.tabControl.Controls.Add(this.tabAccount);
            this.tabControl.Controls.Add(this.tabCommunications);
            this.tabControl.Controls.Add(this.tabLog);
            this.tabControl.Location = new System.Drawing.Point(8, 70);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(784, 562);
            this.tabControl.TabIndex = 1;
            // 
            // tabQueries
            // 
            this.tabQueries.Controls.Add(this.lvQueries);
            this.tabQueries.Controls.Add(this.lblQueryTemplate);
            this.tabQueries.Controls.Add(this.cboQueryTemplate);
            this.tabQueries.Controls.Add(this.lblQueryInstance);
            this.tabQueries.Controls.Add(this.txtQueryInstance);
            this.tabQueries.Controls.Add(this.lblDSN);
            this.tabQueries.Controls.Add(this.txtDSN);
            this.tabQueries.Controls.Add(this.btnBuildDSN);
            this.tabQueries.Controls.Add(this.lblDataFile);
            this.tabQueries.Controls.Add(this.txtDataFile);
            this.tabQueries.Controls.Add(this.btnBrowseDataFile);
            this.tabQueries.Controls.Add(this.lblQueryFrequency);
            this.tabQueries.Controls.Add(this.cboQueryFrequency);
            this.tabQueries.Controls.Add(this.chkExecuteQuery);
            this.tabQueries.Controls.Add(this.lblQueryParam1);
            this.tabQueries.Controls.Add(this.txtQueryParam1);
            this.tabQueries.Controls.Add(this.lblQueryParam2);
            this.tabQueries.Controls.Add(this.txtQueryParam2);
            this.tabQueries.Controls.Add(this.lblQueryParam3);
            this.tabQueries.Controls.Add(this.txtQueryParam3);
            this.tabQueries.Controls.Add(this.lblQueryParam4);
            this.tabQueries.Controls.Add(this.txtQueryParam4);
            this.tabQueries.Controls.Add(this.lblQueryParam5);
            this.tabQueries.Controls.Add(this.txtQueryParam5);
            this.tabQueries.Controls.Add(this.lblQueryParam6);
            this.tabQueries.Controls.Add(this.txtQueryParam6);
            this.tabQueries.Controls.Add(this.lblQueryParam7);
            this.tabQueries.Controls.Add(this.txtQueryParam7);
            this.tabQueries.Controls.Add(this.lblQueryParam8);
            this.tabQueries.Controls.Add(this.txtQueryParam8);
            this.tabQueries.Controls.Add(this.lblQueryParam9);
            this.tabQueries.Controls.Add(this.txtQueryParam9);
            this.tabQueries.Controls.Add(this.lblQueryParam10);
            this.tabQueries.Controls.Add(this.txtQueryParam10);
            this.tabQueries.Controls.Add(this.lblQueryParam11);
            this.tabQueries.Controls.Add(this.txtQueryParam11);
            this.tabQueries.Controls.Add(this.lblQueryParam12);
            this.tabQueries.Controls.Add(this.txtQueryParam12);
            this.tabQueries.Controls.Add(this.btnQueryNew);
            this.tabQueries.Controls.Add(this.btnQuerySave);
            this.tabQueries.Controls.Add(this.btnQueryDelete);
            this.tabQueries.Controls.Add(this.btnQueryTest);
            this.tabQueries.Controls.Add(this.btnQueryExecute);
            this.tabQueries.Location = new System.Drawing.Point(4, 22);
            this.tabQueries.Name = "tabQueries";
            this.tabQueries.Padding = new System.Windows.Forms.Padding(3);
            this.tabQueries.Size = new System.Drawing.Size(776, 536);
            this.tabQueries.TabIndex = 0;
            this.tabQueries.Text = "Query instances";
            this.tabQueries.UseVisualStyleBackColor = true;
            // 
            // tabDownloads
            // 
            this.tabDownloads.Controls.Add(this.lvDownloads);
            this.tabDownloads.Controls.Add(this.lblDownloadTemplate);
            this.tabDownloads.Controls.Add(this.cboDownloadTemplate);
            this.tabDownloads.Controls.Add(this.lblDownloadInstance);
            this.tabDownloads.Controls.Add(this.txtDownloadInstance);
            this.tabDownloads.Controls.Add(this.lblDropFolder);
            this.tabDownloads.Controls.Add(this.txtDropFolder);
            this.tabDownloads.Controls.Add(this.btnBrowseDropFolder);
            this.tabDownloads.Controls.Add(this.lblFileType);
            this.tabDownloads.Controls.Add(this.cboFileType);
            this.tabDownloads.Controls.Add(this.lblDownloadFrequency);
            this.tabDownloads.Controls.Add(this.cboDownloadFrequency);
            this.tabDownloads.Controls.Add(this.chkExecuteDownload);
            this.tabDownloads.Controls.Add(this.lblDownloadParam1);
            this.tabDownloads.Controls.Add(this.txtDownloadParam1);
            this.tabDownloads.Controls.Add(this.lblDownloadParam2);
            this.tabDownloads.Controls.Add(this.txtDownloadParam2);
            this.tabDownloads.Controls.Add(this.lblDownloadParam3);
            this.tabDownloads.Controls.Add(this.txtDownloadParam3);
            this.tabDownloads.Controls.Add(this.lblDownloadParam4);
            this.tabDownloads.Controls.Add(this.txtDownloadParam4);
            this.tabDownloads.Controls.Add(this.lblDownloadParam5);
            this.tabDownloads.Controls.Add(this.txtDownloadParam5);
            this.tabDownloads.Controls.Add(this.lblDownloadParam6);
            this.tabDownloads.Controls.Add(this.txtDownloadParam6);
            this.tabDownloads.Controls.Add(this.lblDownloadParam7);
            this.tabDownloads.Controls.Add(this.txtDownloadParam7);
            this.tabDownloads.Controls.Add(this.lblDownloadParam8);
            this.tabDownloads.Controls.Add(this.txtDownloadParam8);
            this.tabDownloads.Controls.Add(this.lblDownloadParam9);
            this.tabDownloads.Controls.Add(this.txtDownloadParam9);
            this.tabDownloads.Controls.Add(this.lblDownloadParam10);
            this.tabDownloads.Controls.Add(this.txtDownloadParam10);
            this.tabDownloads.Controls.Add(this.lblDownloadParam11);
            this.tabDownloads.Controls.Add(this.txtDownloadParam11);
            this.tabDownloads.Controls.Add(this.lblDownloadParam12);
            this.tabDownloads.Controls.Add(this.txtDownloadParam12);
            this.tabDownloads.Controls.Add(this.btnDownloadNew);
            this.tabDownloads.Controls.Add(this.btnDownloadSave);
            this.tabDownloads.Controls.Add(this.btnDownloadDelete);
            this.tabDownloads.Controls.Add(this.btnDownloadExecute);
            this.tabDownloads.Location = new System.Drawing.Point(4, 22);
            this.tabDownloads.Name = "tabDownloads";
            this.tabDownloads.Padding = new System.Windows.Forms.Padding(3);
            this.tabDownloads.Size = new System.Drawing.Size(776, 536);
            this.tabDownloads.TabIndex = 1;
            this.tabDownloads.Text = "Download instances";
            this.tabDownloads.UseVisualStyleBackColor = true;
            // 
            // tabQueues
            // 
            this.tabQueues.Controls.Add(this.lblUploadQueue);
            this.tabQueues.Controls.Add(this.dgvUploadQueue);
            this.tabQueues.Controls.Add(this.lblDownloadQueue);
            this.tabQueues.Controls.Add(this.dgvDownloadQueue);
            this.tabQueues.Controls.Add(this.lblUploadHistory);
            this.tabQueues.Controls.Add(this.dgvUploadHistory);
            this.tabQueues.Controls.Add(this.lblDownloadHistory);
            this.tabQueues.Controls.Add(this.dgvDownloadHistory);
            this.tabQueues.Controls.Add(this.lblStatus);
            this.tabQueues.Controls.Add(this.btnPauseResume);
            this.tabQueues.Controls.Add(this.btnClearUploadQueue);
            this.tabQueues.Controls.Add(this.btnClearDownloadQueue);
            this.tabQueues.Controls.Add(this.btnClearHistory);
            this.tabQueues.Location = new System.Drawing.Point(4, 22);
            this.tabQueues.Name = "tabQueues";
            this.tabQueues.Padding = new System.Windows.Forms.Padding(3);
            this.tabQueues.Size = new System.Drawing.Size(776, 536);
            this.tabQueues.TabIndex = 2;
            this.tabQueues.Text = "Queues";
            this.tabQueues.UseVisualStyleBackColor = true;
            // 
            // tabAccount
            // 
            this.tabAccount.Controls.Add(this.lblUsername);
            this.tabAccount.Controls.Add(this.txtUsername);
            this.tabAccount.Controls.Add(this.lblPassword);
            this.tabAccount.Controls.Add(this.txtPassword);
            this.tabAccount.Controls.Add(this.lblPasswordConfirm);
            this.tabAccount.Controls.Add(this.txtPasswordConfirm);
            this.tabAccount.Controls.Add(this.lblCertificateName);
            this.tabAccount.Controls.Add(this.txtCertificateName);
            this.tabAccount.Controls.Add(this.chkAbandonNoData);
            this.tabAccount.Controls.Add(this.lblSQLQueryTimeout);
            this.tabAccount.Controls.Add(this.txtSQLQueryTimeout);
            this.tabAccount.Controls.Add(this.lblLockingPassword);
            this.tabAccount.Controls.Add(this.txtLockingPassword);
            this.tabAccount.Controls.Add(this.lblLockingPasswordConfirm);
            this.tabAccount.Controls.Add(this.txtLockingPasswordConfirm);
            this.tabAccount.Controls.Add(this.btnSaveAccount);
            this.tabAccount.Controls.Add(this.btnCreateTask);
            this.tabAccount.Location = new System.Drawing.Point(4, 22);
            this.tabAccount.Name = "tabAccount";
            this.tabAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabAccount.Size = new System.Drawing.Size(776, 536);
            this.tabAccount.TabIndex = 3;
            this.tabAccount.Text = "Account and options";
            this.tabAccount.UseVisualStyleBackColor = true;
            // 
            // tabCommunications
            // 
            this.tabCommunications.Controls.Add(this.btnCommunicationsCheck);
            this.tabCommunications.Controls.Add(this.txtCommunicationsCheck);
            this.tabCommunications.Location = new System.Drawing.Point(4, 22);
            this.tabCommunications.Name = "tabCommunications";
            this.tabCommunications.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommunications.Size = new System.Drawing.Size(776, 536);
            this.tabCommunications.TabIndex = 4;
            this.tabCommunications.Text = "Communications check";
            this.tabCommunications.UseVisualStyleBackColor = true;
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.btnRefreshLog);
            this.tabLog.Controls.Add(this.txtLog);
            this.tabLog.Location = new System.Drawing.Point(4, 22);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabLog.Size = new System.Drawing.Size(776, 536);
            this.tabLog.TabIndex = 5;
            this.tabLog.Text = "Log";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // lvQueries
            // 
            this.lvQueries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colQueryTemplate,
            this.colQueryInstance,
            this.colQueryFrequency,
            this.colQueryExecute,
            this.colQueryLastRun,
            this.colQueryNextRun});
            this.lvQueries.FullRowSelect = true;
            this.lvQueries.HideSelection = false;
            this.lvQueries.Location = new System.Drawing.Point(6, 6);
            this.lvQueries.MultiSelect = false;
            this.lvQueries.Name = "lvQueries";
            this.lvQueries.Size = new System.Drawing.Size(764, 170);
            this.lvQueries.TabIndex = 0;
            this.lvQueries.UseCompatibleStateImageBehavior = false;
            this.lvQueries.View = System.Windows.Forms.View.Details;
            this.lvQueries.SelectedIndexChanged += new System.EventHandler(this.lvQueries_SelectedIndexChanged);
            // 
            // colQueryTemplate
            // 
            this.colQueryTemplate.Text = "Template";
            this.colQueryTemplate.Width = 140;
            // 
            // colQueryInstance
            // 
            this.colQueryInstance.Text = "Instance";
            this.colQueryInstance.Width = 140;
            // 
            // colQueryFrequency
            // 
            this.colQueryFrequency.Text = "Frequency";
            this.colQueryFrequency.Width = 90;
            // 
            // colQueryExecute
            // 
            this.colQueryExecute.Text = "Execute";
            this.colQueryExecute.Width = 60;
            // 
            // colQueryLastRun
            // 
            this.colQueryLastRun.Text = "Last run";
            this.colQueryLastRun.Width = 150;
            // 
            // colQueryNextRun
            // 
            this.colQueryNextRun.Text = "Next run";
            this.colQueryNextRun.Width = 150;
            // 
            // lblQueryTemplate
            // 
            this.lblQueryTemplate.AutoSize = true;
            this.lblQueryTemplate.Location = new System.Drawing.Point(6, 189);
            this.lblQueryTemplate.Name = "lblQueryTemplate";
            this.lblQueryTemplate.Size = new System.Drawing.Size(80, 13);
            this.lblQueryTemplate.TabIndex = 1;
            this.lblQueryTemplate.Text = "Template";
            // 
            // cboQueryTemplate
            // 
            this.cboQueryTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQueryTemplate.FormattingEnabled = true;
            this.cboQueryTemplate.Location = new System.Drawing.Point(90, 186);
            this.cboQueryTemplate.Name = "cboQueryTemplate";
            this.cboQueryTemplate.Size = new System.Drawing.Size(200, 21);
            this.cboQueryTemplate.TabIndex = 2;
            this.cboQueryTemplate.SelectedIndexChanged += new System.EventHandler(this.cboQueryTemplate_SelectedIndexChanged);
            // 
            // lblQueryInstance
            // 
            this.lblQueryInstance.AutoSize = true;
            this.lblQueryInstance.Location = new System.Drawing.Point(310, 189);
            this.lblQueryInstance.Name = "lblQueryInstance";
            this.lblQueryInstance.Size = new System.Drawing.Size(80, 13);
            this.lblQueryInstance.TabIndex = 3;
            this.lblQueryInstance.Text = "Instance";
            // 
            // txtQueryInstance
            // 
            this.txtQueryInstance.Location = new System.Drawing.Point(380, 186);
            this.txtQueryInstance.Name = "txtQueryInstance";
            this.txtQueryInstance.Size = new System.Drawing.Size(200, 20);
            this.txtQueryInstance.TabIndex = 4;
            // 
            // lblDSN
            // 
            this.lblDSN.AutoSize = true;
            this.lblDSN.Location = new System.Drawing.Point(6, 217);
            this.lblDSN.Name = "lblDSN";
            this.lblDSN.Size = new System.Drawing.Size(80, 13);
            this.lblDSN.TabIndex = 5;
            this.lblDSN.Text = "DSN";
            // 
            // txtDSN
            // 
            this.txtDSN.Location = new System.Drawing.Point(90, 214);
            this.txtDSN.Name = "txtDSN";
            this.txtDSN.Size = new System.Drawing.Size(590, 20);
            this.txtDSN.TabIndex = 6;
            // 
            // btnBuildDSN
            // 
            this.btnBuildDSN.Location = new System.Drawing.Point(690, 212);
            this.btnBuildDSN.Name = "btnBuildDSN";
            this.btnBuildDSN.Size = new System.Drawing.Size(80, 23);
            this.btnBuildDSN.TabIndex = 7;
            this.btnBuildDSN.Text = "Build...";
            this.btnBuildDSN.UseVisualStyleBackColor = true;
            this.btnBuildDSN.Click += new System.EventHandler(this.btnBuildDSN_Click);
            // 
            // lblDataFile
            // 
            this.lblDataFile.AutoSize = true;
            this.lblDataFile.Location = new System.Drawing.Point(6, 245);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.Size = new System.Drawing.Size(80, 13);
            this.lblDataFile.TabIndex = 8;
            this.lblDataFile.Text = "Data file";
            // 
            // txtDataFile
            // 
            this.txtDataFile.Location = new System.Drawing.Point(90, 242);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.Size = new System.Drawing.Size(590, 20);
            this.txtDataFile.TabIndex = 9;
            // 
            // btnBrowseDataFile
            // 
            this.btnBrowseDataFile.Location = new System.Drawing.Point(690, 240);
            this.btnBrowseDataFile.Name = "btnBrowseDataFile";
            this.btnBrowseDataFile.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseDataFile.TabIndex = 10;
            this.btnBrowseDataFile.Text = "Browse...";
            this.btnBrowseDataFile.UseVisualStyleBackColor = true;
            this.btnBrowseDataFile.Click += new System.EventHandler(this.btnBrowseDataFile_Click);
            // 
            // lblQueryFrequency
            // 
            this.lblQueryFrequency.AutoSize = true;
            this.lblQueryFrequency.Location = new System.Drawing.Point(6, 273);
            this.lblQueryFrequency.Name = "lblQueryFrequency";
            this.lblQueryFrequency.Size = new System.Drawing.Size(80, 13);
            this.lblQueryFrequency.TabIndex = 11;
            this.lblQueryFrequency.Text = "Frequency";
            // 
            // cboQueryFrequency
            // 
            this.cboQueryFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQueryFrequency.FormattingEnabled = true;
            this.cboQueryFrequency.Location = new System.Drawing.Point(90, 270);
            this.cboQueryFrequency.Name = "cboQueryFrequency";
            this.cboQueryFrequency.Size = new System.Drawing.Size(200, 21);
            this.cboQueryFrequency.TabIndex = 12;
            // 
            // chkExecuteQuery
            // 
            this.chkExecuteQuery.Location = new System.Drawing.Point(310, 268);
            this.chkExecuteQuery.Name = "chkExecuteQuery";
            this.chkExecuteQuery.Size = new System.Drawing.Size(360, 24);
            this.chkExecuteQuery.TabIndex = 13;
            this.chkExecuteQuery.Text = "chkExecuteQuery";
            this.chkExecuteQuery.UseVisualStyleBackColor = true;
            // 
            // lblQueryParam1
            // 
            this.lblQueryParam1.AutoSize = true;
            this.lblQueryParam1.Location = new System.Drawing.Point(6, 303);
            this.lblQueryParam1.Name = "lblQueryParam1";
            this.lblQueryParam1.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam1.TabIndex = 14;
            this.lblQueryParam1.Text = "Param1";
            // 
            // txtQueryParam1
            // 
            this.txtQueryParam1.Location = new System.Drawing.Point(90, 300);
            this.txtQueryParam1.Name = "txtQueryParam1";
            this.txtQueryParam1.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam1.TabIndex = 15;
            // 
            // lblQueryParam2
            // 
            this.lblQueryParam2.AutoSize = true;
            this.lblQueryParam2.Location = new System.Drawing.Point(6, 329);
            this.lblQueryParam2.Name = "lblQueryParam2";
            this.lblQueryParam2.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam2.TabIndex = 16;
            this.lblQueryParam2.Text = "Param2";
            // 
            // txtQueryParam2
            // 
            this.txtQueryParam2.Location = new System.Drawing.Point(90, 326);
            this.txtQueryParam2.Name = "txtQueryParam2";
            this.txtQueryParam2.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam2.TabIndex = 17;
            // 
            // lblQueryParam3
            // 
            this.lblQueryParam3.AutoSize = true;
            this.lblQueryParam3.Location = new System.Drawing.Point(6, 355);
            this.lblQueryParam3.Name = "lblQueryParam3";
            this.lblQueryParam3.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam3.TabIndex = 18;
            this.lblQueryParam3.Text = "Param3";
            // 
            // txtQueryParam3
            // 
            this.txtQueryParam3.Location = new System.Drawing.Point(90, 352);
            this.txtQueryParam3.Name = "txtQueryParam3";
            this.txtQueryParam3.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam3.TabIndex = 19;
            // 
            // lblQueryParam4
            // 
            this.lblQueryParam4.AutoSize = true;
            this.lblQueryParam4.Location = new System.Drawing.Point(6, 381);
            this.lblQueryParam4.Name = "lblQueryParam4";
            this.lblQueryParam4.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam4.TabIndex = 20;
            this.lblQueryParam4.Text = "Param4";
            // 
            // txtQueryParam4
            // 
            this.txtQueryParam4.Location = new System.Drawing.Point(90, 378);
            this.txtQueryParam4.Name = "txtQueryParam4";
            this.txtQueryParam4.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam4.TabIndex = 21;
            // 
            // lblQueryParam5
            // 
            this.lblQueryParam5.AutoSize = true;
            this.lblQueryParam5.Location = new System.Drawing.Point(6, 407);
            this.lblQueryParam5.Name = "lblQueryParam5";
            this.lblQueryParam5.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam5.TabIndex = 22;
            this.lblQueryParam5.Text = "Param5";
            // 
            // txtQueryParam5
            // 
            this.txtQueryParam5.Location = new System.Drawing.Point(90, 404);
            this.txtQueryParam5.Name = "txtQueryParam5";
            this.txtQueryParam5.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam5.TabIndex = 23;
            // 
            // lblQueryParam6
            // 
            this.lblQueryParam6.AutoSize = true;
            this.lblQueryParam6.Location = new System.Drawing.Point(6, 433);
            this.lblQueryParam6.Name = "lblQueryParam6";
            this.lblQueryParam6.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam6.TabIndex = 24;
            this.lblQueryParam6.Text = "Param6";
            // 
            // txtQueryParam6
            // 
            this.txtQueryParam6.Location = new System.Drawing.Point(90, 430);
            this.txtQueryParam6.Name = "txtQueryParam6";
            this.txtQueryParam6.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam6.TabIndex = 25;
            // 
            // lblQueryParam7
            // 
            this.lblQueryParam7.AutoSize = true;
            this.lblQueryParam7.Location = new System.Drawing.Point(396, 303);
            this.lblQueryParam7.Name = "lblQueryParam7";
            this.lblQueryParam7.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam7.TabIndex = 26;
            this.lblQueryParam7.Text = "Param7";
            // 
            // txtQueryParam7
            // 
            this.txtQueryParam7.Location = new System.Drawing.Point(480, 300);
            this.txtQueryParam7.Name = "txtQueryParam7";
            this.txtQueryParam7.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam7.TabIndex = 27;
            // 
            // lblQueryParam8
            // 
            this.lblQueryParam8.AutoSize = true;
            this.lblQueryParam8.Location = new System.Drawing.Point(396, 329);
            this.lblQueryParam8.Name = "lblQueryParam8";
            this.lblQueryParam8.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam8.TabIndex = 28;
            this.lblQueryParam8.Text = "Param8";
            // 
            // txtQueryParam8
            // 
            this.txtQueryParam8.Location = new System.Drawing.Point(480, 326);
            this.txtQueryParam8.Name = "txtQueryParam8";
            this.txtQueryParam8.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam8.TabIndex = 29;
            // 
            // lblQueryParam9
            // 
            this.lblQueryParam9.AutoSize = true;
            this.lblQueryParam9.Location = new System.Drawing.Point(396, 355);
            this.lblQueryParam9.Name = "lblQueryParam9";
            this.lblQueryParam9.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam9.TabIndex = 30;
            this.lblQueryParam9.Text = "Param9";
            // 
            // txtQueryParam9
            // 
            this.txtQueryParam9.Location = new System.Drawing.Point(480, 352);
            this.txtQueryParam9.Name = "txtQueryParam9";
            this.txtQueryParam9.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam9.TabIndex = 31;
            // 
            // lblQueryParam10
            // 
            this.lblQueryParam10.AutoSize = true;
            this.lblQueryParam10.Location = new System.Drawing.Point(396, 381);
            this.lblQueryParam10.Name = "lblQueryParam10";
            this.lblQueryParam10.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam10.TabIndex = 32;
            this.lblQueryParam10.Text = "Param10";
            // 
            // txtQueryParam10
            // 
            this.txtQueryParam10.Location = new System.Drawing.Point(480, 378);
            this.txtQueryParam10.Name = "txtQueryParam10";
            this.txtQueryParam10.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam10.TabIndex = 33;
            // 
            // lblQueryParam11
            // 
            this.lblQueryParam11.AutoSize = true;
            this.lblQueryParam11.Location = new System.Drawing.Point(396, 407);
            this.lblQueryParam11.Name = "lblQueryParam11";
            this.lblQueryParam11.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam11.TabIndex = 34;
            this.lblQueryParam11.Text = "Param11";
            // 
            // txtQueryParam11
            // 
            this.txtQueryParam11.Location = new System.Drawing.Point(480, 404);
            this.txtQueryParam11.Name = "txtQueryParam11";
            this.txtQueryParam11.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam11.TabIndex = 35;
            // 
            // lblQueryParam12
            // 
            this.lblQueryParam12.AutoSize = true;
            this.lblQueryParam12.Location = new System.Drawing.Point(396, 433);
            this.lblQueryParam12.Name = "lblQueryParam12";
            this.lblQueryParam12.Size = new System.Drawing.Size(80, 13);
            this.lblQueryParam12.TabIndex = 36;
            this.lblQueryParam12.Text = "Param12";
            // 
            // txtQueryParam12
            // 
            this.txtQueryParam12.Location = new System.Drawing.Point(480, 430);
            this.txtQueryParam12.Name = "txtQueryParam12";
            this.txtQueryParam12.Size = new System.Drawing.Size(290, 20);
            this.txtQueryParam12.TabIndex = 37;
            // 
            // btnQueryNew
            // 
            this.btnQueryNew.Location = new System.Drawing.Point(6, 470);
            this.btnQueryNew.Name = "btnQueryNew";
            this.btnQueryNew.Size = new System.Drawing.Size(90, 23);
            this.btnQueryNew.TabIndex = 38;
            this.btnQueryNew.Text = "New";
            this.btnQueryNew.UseVisualStyleBackColor = true;
            this.btnQueryNew.Click += new System.EventHandler(this.btnQueryNew_Click);
            // 
            // btnQuerySave
            // 
            this.btnQuerySave.Location = new System.Drawing.Point(102, 470);
            this.btnQuerySave.Name = "btnQuerySave";
            this.btnQuerySave.Size = new System.Drawing.Size(90, 23);
            this.btnQuerySave.TabIndex = 39;
            this.btnQuerySave.Text = "Save";
            this.btnQuerySave.UseVisualStyleBackColor = true;
            this.btnQuerySave.Click += new System.EventHandler(this.btnQuerySave_Click);
            // 
            // btnQueryDelete
            // 
            this.btnQueryDelete.Location = new System.Drawing.Point(198, 470);
            this.btnQueryDelete.Name = "btnQueryDelete";
            this.btnQueryDelete.Size = new System.Drawing.Size(90, 23);
            this.btnQueryDelete.TabIndex = 40;
            this.btnQueryDelete.Text = "Delete";
            this.btnQueryDelete.UseVisualStyleBackColor = true;
            this.btnQueryDelete.Click += new System.EventHandler(this.btnQueryDelete_Click);
            // 
            // btnQueryTest
            // 
            this.btnQueryTest.Location = new System.Drawing.Point(294, 470);
            this.btnQueryTest.Name = "btnQueryTest";
            this.btnQueryTest.Size = new System.Drawing.Size(90, 23);
            this.btnQueryTest.TabIndex = 41;
            this.btnQueryTest.Text = "Test";
            this.btnQueryTest.UseVisualStyleBackColor = true;
            this.btnQueryTest.Click += new System.EventHandler(this.btnQueryTest_Click);
            // 
            // btnQueryExecute
            // 
            this.btnQueryExecute.Location = new System.Drawing.Point(390, 470);
            this.btnQueryExecute.Name = "btnQueryExecute";
            this.btnQueryExecute.Size = new System.Drawing.Size(90, 23);
            this.btnQueryExecute.TabIndex = 42;
            this.btnQueryExecute.Text = "Execute now";
            this.btnQueryExecute.UseVisualStyleBackColor = true;
            this.btnQueryExecute.Click += new System.EventHandler(this.btnQueryExecute_Click);
            // 
            // lvDownloads
            // 
            this.lvDownloads.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDownloadTemplate,
            this.colDownloadInstance,
            this.colDownloadFrequency,
            this.colDownloadExecute,
            this.colDownloadLastRun,
            this.colDownloadNextRun});
            this.lvDownloads.FullRowSelect = true;
            this.lvDownloads.HideSelection = false;
            this.lvDownloads.Location = new System.Drawing.Point(6, 6);
            this.lvDownloads.MultiSelect = false;
            this.lvDownloads.Name = "lvDownloads";
            this.lvDownloads.Size = new System.Drawing.Size(764, 170);
            this.lvDownloads.TabIndex = 0;
            this.lvDownloads.UseCompatibleStateImageBehavior = false;
            this.lvDownloads.View = System.Windows.Forms.View.Details;
            this.lvDownloads.SelectedIndexChanged += new System.EventHandler(this.lvDownloads_SelectedIndexChanged);
            // 
            // colDownloadTemplate
            // 
            this.colDownloadTemplate.Text = "Template";
            this.colDownloadTemplate.Width = 140;
            // 
            // colDownloadInstance
            // 
            this.colDownloadInstance.Text = "Instance";
            this.colDownloadInstance.Width = 140;
            // 
            // colDownloadFrequency
            // 
            this.colDownloadFrequency.Text = "Frequency";
            this.colDownloadFrequency.Width = 90;
            // 
            // colDownloadExecute
            // 
            this.colDownloadExecute.Text = "Execute";
            this.colDownloadExecute.Width = 60;
            // 
            // colDownloadLastRun
            // 
            this.colDownloadLastRun.Text = "Last run";
            this.colDownloadLastRun.Width = 150;
            // 
            // colDownloadNextRun
            // 
            this.colDownloadNextRun.Text = "Next run";
            this.colDownloadNextRun.Width = 150;
            // 
            // lblDownloadTemplate
            // 
            this.lblDownloadTemplate.AutoSize = true;
            this.lblDownloadTemplate.Location = new System.Drawing.Point(6, 189);
            this.lblDownloadTemplate.Name = "lblDownloadTemplate";
            this.lblDownloadTemplate.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadTemplate.TabIndex = 1;
            this.lblDownloadTemplate.Text = "Template";
            // 
            // cboDownloadTemplate
            // 
            this.cboDownloadTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadTemplate.FormattingEnabled = true;
            this.cboDownloadTemplate.Location = new System.Drawing.Point(90, 186);
            this.cboDownloadTemplate.Name = "cboDownloadTemplate";
            this.cboDownloadTemplate.Size = new System.Drawing.Size(200, 21);
            this.cboDownloadTemplate.TabIndex = 2;
            this.cboDownloadTemplate.SelectedIndexChanged += new System.EventHandler(this.cboDownloadTemplate_SelectedIndexChanged);
            // 
            // lblDownloadInstance
            // 
            this.lblDownloadInstance.AutoSize = true;
            this.lblDownloadInstance.Location = new System.Drawing.Point(310, 189);
            this.lblDownloadInstance.Name = "lblDownloadInstance";
            this.lblDownloadInstance.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadInstance.TabIndex = 3;
            this.lblDownloadInstance.Text = "Instance";
            // 
            // txtDownloadInstance
            // 
            this.txtDownloadInstance.Location = new System.Drawing.Point(380, 186);
            this.txtDownloadInstance.Name = "txtDownloadInstance";
            this.txtDownloadInstance.Size = new System.Drawing.Size(200, 20);
            this.txtDownloadInstance.TabIndex = 4;
            // 
            // lblDropFolder
            // 
            this.lblDropFolder.AutoSize = true;
            this.lblDropFolder.Location = new System.Drawing.Point(6, 217);
            this.lblDropFolder.Name = "lblDropFolder";
            this.lblDropFolder.Size = new System.Drawing.Size(80, 13);
            this.lblDropFolder.TabIndex = 5;
            this.lblDropFolder.Text = "Drop folder";
            // 
            // txtDropFolder
            // 
            this.txtDropFolder.Location = new System.Drawing.Point(90, 214);
            this.txtDropFolder.Name = "txtDropFolder";
            this.txtDropFolder.Size = new System.Drawing.Size(590, 20);
            this.txtDropFolder.TabIndex = 6;
            // 
            // btnBrowseDropFolder
            // 
            this.btnBrowseDropFolder.Location = new System.Drawing.Point(690, 212);
            this.btnBrowseDropFolder.Name = "btnBrowseDropFolder";
            this.btnBrowseDropFolder.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseDropFolder.TabIndex = 7;
            this.btnBrowseDropFolder.Text = "Browse...";
            this.btnBrowseDropFolder.UseVisualStyleBackColor = true;
            this.btnBrowseDropFolder.Click += new System.EventHandler(this.btnBrowseDropFolder_Click);
            // 
            // lblFileType
            // 
            this.lblFileType.AutoSize = true;
            this.lblFileType.Location = new System.Drawing.Point(6, 245);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(80, 13);
            this.lblFileType.TabIndex = 8;
            this.lblFileType.Text = "File type";
            // 
            // cboFileType
            // 
            this.cboFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileType.FormattingEnabled = true;
            this.cboFileType.Location = new System.Drawing.Point(90, 242);
            this.cboFileType.Name = "cboFileType";
            this.cboFileType.Size = new System.Drawing.Size(200, 21);
            this.cboFileType.TabIndex = 9;
            // 
            // lblDownloadFrequency
            // 
            this.lblDownloadFrequency.AutoSize = true;
            this.lblDownloadFrequency.Location = new System.Drawing.Point(6, 273);
            this.lblDownloadFrequency.Name = "lblDownloadFrequency";
            this.lblDownloadFrequency.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadFrequency.TabIndex = 10;
            this.lblDownloadFrequency.Text = "Frequency";
            // 
            // cboDownloadFrequency
            // 
            this.cboDownloadFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFrequency.FormattingEnabled = true;
            this.cboDownloadFrequency.Location = new System.Drawing.Point(90, 270);
            this.cboDownloadFrequency.Name = "cboDownloadFrequency";
            this.cboDownloadFrequency.Size = new System.Drawing.Size(200, 21);
            this.cboDownloadFrequency.TabIndex = 11;
            // 
            // chkExecuteDownload
            // 
            this.chkExecuteDownload.Location = new System.Drawing.Point(310, 268);
            this.chkExecuteDownload.Name = "chkExecuteDownload";
            this.chkExecuteDownload.Size = new System.Drawing.Size(360, 24);
            this.chkExecuteDownload.TabIndex = 12;
            this.chkExecuteDownload.Text = "chkExecuteDownload";
            this.chkExecuteDownload.UseVisualStyleBackColor = true;
            // 
            // lblDownloadParam1
            // 
            this.lblDownloadParam1.AutoSize = true;
            this.lblDownloadParam1.Location = new System.Drawing.Point(6, 303);
            this.lblDownloadParam1.Name = "lblDownloadParam1";
            this.lblDownloadParam1.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam1.TabIndex = 13;
            this.lblDownloadParam1.Text = "Param1";
            // 
            // txtDownloadParam1
            // 
            this.txtDownloadParam1.Location = new System.Drawing.Point(90, 300);
            this.txtDownloadParam1.Name = "txtDownloadParam1";
            this.txtDownloadParam1.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam1.TabIndex = 14;
            // 
            // lblDownloadParam2
            // 
            this.lblDownloadParam2.AutoSize = true;
            this.lblDownloadParam2.Location = new System.Drawing.Point(6, 329);
            this.lblDownloadParam2.Name = "lblDownloadParam2";
            this.lblDownloadParam2.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam2.TabIndex = 15;
            this.lblDownloadParam2.Text = "Param2";
            // 
            // txtDownloadParam2
            // 
            this.txtDownloadParam2.Location = new System.Drawing.Point(90, 326);
            this.txtDownloadParam2.Name = "txtDownloadParam2";
            this.txtDownloadParam2.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam2.TabIndex = 16;
            // 
            // lblDownloadParam3
            // 
            this.lblDownloadParam3.AutoSize = true;
            this.lblDownloadParam3.Location = new System.Drawing.Point(6, 355);
            this.lblDownloadParam3.Name = "lblDownloadParam3";
            this.lblDownloadParam3.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam3.TabIndex = 17;
            this.lblDownloadParam3.Text = "Param3";
            // 
            // txtDownloadParam3
            // 
            this.txtDownloadParam3.Location = new System.Drawing.Point(90, 352);
            this.txtDownloadParam3.Name = "txtDownloadParam3";
            this.txtDownloadParam3.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam3.TabIndex = 18;
            // 
            // lblDownloadParam4
            // 
            this.lblDownloadParam4.AutoSize = true;
            this.lblDownloadParam4.Location = new System.Drawing.Point(6, 381);
            this.lblDownloadParam4.Name = "lblDownloadParam4";
            this.lblDownloadParam4.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam4.TabIndex = 19;
            this.lblDownloadParam4.Text = "Param4";
            // 
            // txtDownloadParam4
            // 
            this.txtDownloadParam4.Location = new System.Drawing.Point(90, 378);
            this.txtDownloadParam4.Name = "txtDownloadParam4";
            this.txtDownloadParam4.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam4.TabIndex = 20;
            // 
            // lblDownloadParam5
            // 
            this.lblDownloadParam5.AutoSize = true;
            this.lblDownloadParam5.Location = new System.Drawing.Point(6, 407);
            this.lblDownloadParam5.Name = "lblDownloadParam5";
            this.lblDownloadParam5.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam5.TabIndex = 21;
            this.lblDownloadParam5.Text = "Param5";
            // 
            // txtDownloadParam5
            // 
            this.txtDownloadParam5.Location = new System.Drawing.Point(90, 404);
            this.txtDownloadParam5.Name = "txtDownloadParam5";
            this.txtDownloadParam5.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam5.TabIndex = 22;
            // 
            // lblDownloadParam6
            // 
            this.lblDownloadParam6.AutoSize = true;
            this.lblDownloadParam6.Location = new System.Drawing.Point(6, 433);
            this.lblDownloadParam6.Name = "lblDownloadParam6";
            this.lblDownloadParam6.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam6.TabIndex = 23;
            this.lblDownloadParam6.Text = "Param6";
            // 
            // txtDownloadParam6
            // 
            this.txtDownloadParam6.Location = new System.Drawing.Point(90, 430);
            this.txtDownloadParam6.Name = "txtDownloadParam6";
            this.txtDownloadParam6.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam6.TabIndex = 24;
            // 
            // lblDownloadParam7
            // 
            this.lblDownloadParam7.AutoSize = true;
            this.lblDownloadParam7.Location = new System.Drawing.Point(396, 303);
            this.lblDownloadParam7.Name = "lblDownloadParam7";
            this.lblDownloadParam7.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam7.TabIndex = 25;
            this.lblDownloadParam7.Text = "Param7";
            // 
            // txtDownloadParam7
            // 
            this.txtDownloadParam7.Location = new System.Drawing.Point(480, 300);
            this.txtDownloadParam7.Name = "txtDownloadParam7";
            this.txtDownloadParam7.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam7.TabIndex = 26;
            // 
            // lblDownloadParam8
            // 
            this.lblDownloadParam8.AutoSize = true;
            this.lblDownloadParam8.Location = new System.Drawing.Point(396, 329);
            this.lblDownloadParam8.Name = "lblDownloadParam8";
            this.lblDownloadParam8.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam8.TabIndex = 27;
            this.lblDownloadParam8.Text = "Param8";
            // 
            // txtDownloadParam8
            // 
            this.txtDownloadParam8.Location = new System.Drawing.Point(480, 326);
            this.txtDownloadParam8.Name = "txtDownloadParam8";
            this.txtDownloadParam8.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam8.TabIndex = 28;
            // 
            // lblDownloadParam9
            // 
            this.lblDownloadParam9.AutoSize = true;
            this.lblDownloadParam9.Location = new System.Drawing.Point(396, 355);
            this.lblDownloadParam9.Name = "lblDownloadParam9";
            this.lblDownloadParam9.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam9.TabIndex = 29;
            this.lblDownloadParam9.Text = "Param9";
            // 
            // txtDownloadParam9
            // 
            this.txtDownloadParam9.Location = new System.Drawing.Point(480, 352);
            this.txtDownloadParam9.Name = "txtDownloadParam9";
            this.txtDownloadParam9.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam9.TabIndex = 30;
            // 
            // lblDownloadParam10
            // 
            this.lblDownloadParam10.AutoSize = true;
            this.lblDownloadParam10.Location = new System.Drawing.Point(396, 381);
            this.lblDownloadParam10.Name = "lblDownloadParam10";
            this.lblDownloadParam10.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam10.TabIndex = 31;
            this.lblDownloadParam10.Text = "Param10";
            // 
            // txtDownloadParam10
            // 
            this.txtDownloadParam10.Location = new System.Drawing.Point(480, 378);
            this.txtDownloadParam10.Name = "txtDownloadParam10";
            this.txtDownloadParam10.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam10.TabIndex = 32;
            // 
            // lblDownloadParam11
            // 
            this.lblDownloadParam11.AutoSize = true;
            this.lblDownloadParam11.Location = new System.Drawing.Point(396, 407);
            this.lblDownloadParam11.Name = "lblDownloadParam11";
            this.lblDownloadParam11.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam11.TabIndex = 33;
            this.lblDownloadParam11.Text = "Param11";
            // 
            // txtDownloadParam11
            // 
            this.txtDownloadParam11.Location = new System.Drawing.Point(480, 404);
            this.txtDownloadParam11.Name = "txtDownloadParam11";
            this.txtDownloadParam11.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam11.TabIndex = 34;
            // 
            // lblDownloadParam12
            // 
            this.lblDownloadParam12.AutoSize = true;
            this.lblDownloadParam12.Location = new System.Drawing.Point(396, 433);
            this.lblDownloadParam12.Name = "lblDownloadParam12";
            this.lblDownloadParam12.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadParam12.TabIndex = 35;
            this.lblDownloadParam12.Text = "Param12";
            // 
            // txtDownloadParam12
            // 
            this.txtDownloadParam12.Location = new System.Drawing.Point(480, 430);
            this.txtDownloadParam12.Name = "txtDownloadParam12";
            this.txtDownloadParam12.Size = new System.Drawing.Size(290, 20);
            this.txtDownloadParam12.TabIndex = 36;
            // 
            // btnDownloadNew
            // 
            this.btnDownloadNew.Location = new System.Drawing.Point(6, 470);
            this.btnDownloadNew.Name = "btnDownloadNew";
            this.btnDownloadNew.Size = new System.Drawing.Size(90, 23);
            this.btnDownloadNew.TabIndex = 37;
            this.btnDownloadNew.Text = "New";
            this.btnDownloadNew.UseVisualStyleBackColor = true;
            this.btnDownloadNew.Click += new System.EventHandler(this.btnDownloadNew_Click);
            // 
            // btnDownloadSave
            // 
            this.btnDownloadSave.Location = new System.Drawing.Point(102, 470);
            this.btnDownloadSave.Name = "btnDownloadSave";
            this.btnDownloadSave.Size = new System.Drawing.Size(90, 23);
            this.btnDownloadSave.TabIndex = 38;
            this.btnDownloadSave.Text = "Save";
            this.btnDownloadSave.UseVisualStyleBackColor = true;
            this.btnDownloadSave.Click += new System.EventHandler(this.btnDownloadSave_Click);
            // 
            // btnDownloadDelete
            // 
            this.btnDownloadDelete.Location = new System.Drawing.Point(198, 470);
            this.btnDownloadDelete.Name = "btnDownloadDelete";
            this.btnDownloadDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDownloadDelete.TabIndex = 39;
            this.btnDownloadDelete.Text = "Delete";
            this.btnDownloadDelete.UseVisualStyleBackColor = true;
            this.btnDownloadDelete.Click += new System.EventHandler(this.btnDownloadDelete_Click);
            // 
            // btnDownloadExecute
            // 
            this.btnDownloadExecute.Location = new System.Drawing.Point(294, 470);
            this.btnDownloadExecute.Name = "btnDownloadExecute";
            this.btnDownloadExecute.Size = new System.Drawing.Size(90, 23);
            this.btnDownloadExecute.TabIndex = 40;
            this.btnDownloadExecute.Text = "Execute now";
            this.btnDownloadExecute.UseVisualStyleBackColor = true;
            this.btnDownloadExecute.Click += new System.EventHandler(this.btnDownloadExecute_Click);
            // 
            // lblUploadQueue
            // 
            this.lblUploadQueue.AutoSize = true;
            this.lblUploadQueue.Location = new System.Drawing.Point(6, 6);
            this.lblUploadQueue.Name = "lblUploadQueue";
            this.lblUploadQueue.Size = new System.Drawing.Size(80, 13);
            this.lblUploadQueue.TabIndex = 0;
            this.lblUploadQueue.Text = "Upload queue";
            // 
            // dgvUploadQueue
            // 
            this.dgvUploadQueue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUploadQueue0,
            this.colUploadQueue1,
            this.colUploadQueue2,
            this.colUploadQueue3,
            this.colUploadQueue4,
            this.colUploadQueue5,
            this.colUploadQueue6,
            this.colUploadQueue7});
            this.dgvUploadQueue.AllowUserToAddRows = false;
            this.dgvUploadQueue.AllowUserToDeleteRows = false;
            this.dgvUploadQueue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUploadQueue.Location = new System.Drawing.Point(6, 22);
            this.dgvUploadQueue.Name = "dgvUploadQueue";
            this.dgvUploadQueue.ReadOnly = true;
            this.dgvUploadQueue.RowHeadersVisible = false;
            this.dgvUploadQueue.Size = new System.Drawing.Size(764, 100);
            this.dgvUploadQueue.TabIndex = 1;
            // 
            // colUploadQueue0
            // 
            this.colUploadQueue0.HeaderText = "ID";
            this.colUploadQueue0.Name = "colUploadQueue0";
            this.colUploadQueue0.ReadOnly = true;
            // 
            // colUploadQueue1
            // 
            this.colUploadQueue1.HeaderText = "Query";
            this.colUploadQueue1.Name = "colUploadQueue1";
            this.colUploadQueue1.ReadOnly = true;
            // 
            // colUploadQueue2
            // 
            this.colUploadQueue2.HeaderText = "Instance";
            this.colUploadQueue2.Name = "colUploadQueue2";
            this.colUploadQueue2.ReadOnly = true;
            // 
            // colUploadQueue3
            // 
            this.colUploadQueue3.HeaderText = "Queued";
            this.colUploadQueue3.Name = "colUploadQueue3";
            this.colUploadQueue3.ReadOnly = true;
            // 
            // colUploadQueue4
            // 
            this.colUploadQueue4.HeaderText = "File size";
            this.colUploadQueue4.Name = "colUploadQueue4";
            this.colUploadQueue4.ReadOnly = true;
            // 
            // colUploadQueue5
            // 
            this.colUploadQueue5.HeaderText = "Uploaded";
            this.colUploadQueue5.Name = "colUploadQueue5";
            this.colUploadQueue5.ReadOnly = true;
            // 
            // colUploadQueue6
            // 
            this.colUploadQueue6.HeaderText = "%";
            this.colUploadQueue6.Name = "colUploadQueue6";
            this.colUploadQueue6.ReadOnly = true;
            // 
            // colUploadQueue7
            // 
            this.colUploadQueue7.HeaderText = "File unique ID";
            this.colUploadQueue7.Name = "colUploadQueue7";
            this.colUploadQueue7.ReadOnly = true;
            // 
            // lblDownloadQueue
            // 
            this.lblDownloadQueue.AutoSize = true;
            this.lblDownloadQueue.Location = new System.Drawing.Point(6, 128);
            this.lblDownloadQueue.Name = "lblDownloadQueue";
            this.lblDownloadQueue.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadQueue.TabIndex = 2;
            this.lblDownloadQueue.Text = "Download queue";
            // 
            // dgvDownloadQueue
            // 
            this.dgvDownloadQueue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDownloadQueue0,
            this.colDownloadQueue1,
            this.colDownloadQueue2,
            this.colDownloadQueue3,
            this.colDownloadQueue4});
            this.dgvDownloadQueue.AllowUserToAddRows = false;
            this.dgvDownloadQueue.AllowUserToDeleteRows = false;
            this.dgvDownloadQueue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDownloadQueue.Location = new System.Drawing.Point(6, 144);
            this.dgvDownloadQueue.Name = "dgvDownloadQueue";
            this.dgvDownloadQueue.ReadOnly = true;
            this.dgvDownloadQueue.RowHeadersVisible = false;
            this.dgvDownloadQueue.Size = new System.Drawing.Size(764, 100);
            this.dgvDownloadQueue.TabIndex = 3;
            // 
            // colDownloadQueue0
            // 
            this.colDownloadQueue0.HeaderText = "ID";
            this.colDownloadQueue0.Name = "colDownloadQueue0";
            this.colDownloadQueue0.ReadOnly = true;
            // 
            // colDownloadQueue1
            // 
            this.colDownloadQueue1.HeaderText = "Download";
            this.colDownloadQueue1.Name = "colDownloadQueue1";
            this.colDownloadQueue1.ReadOnly = true;
            // 
            // colDownloadQueue2
            // 
            this.colDownloadQueue2.HeaderText = "Instance";
            this.colDownloadQueue2.Name = "colDownloadQueue2";
            this.colDownloadQueue2.ReadOnly = true;
            // 
            // colDownloadQueue3
            // 
            this.colDownloadQueue3.HeaderText = "Queued";
            this.colDownloadQueue3.Name = "colDownloadQueue3";
            this.colDownloadQueue3.ReadOnly = true;
            // 
            // colDownloadQueue4
            // 
            this.colDownloadQueue4.HeaderText = "Downloaded";
            this.colDownloadQueue4.Name = "colDownloadQueue4";
            this.colDownloadQueue4.ReadOnly = true;
            // 
            // lblUploadHistory
            // 
            this.lblUploadHistory.AutoSize = true;
            this.lblUploadHistory.Location = new System.Drawing.Point(6, 250);
            this.lblUploadHistory.Name = "lblUploadHistory";
            this.lblUploadHistory.Size = new System.Drawing.Size(80, 13);
            this.lblUploadHistory.TabIndex = 4;
            this.lblUploadHistory.Text = "Upload history";
            // 
            // dgvUploadHistory
            // 
            this.dgvUploadHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUploadHistory0,
            this.colUploadHistory1,
            this.colUploadHistory2,
            this.colUploadHistory3,
            this.colUploadHistory4,
            this.colUploadHistory5,
            this.colUploadHistory6,
            this.colUploadHistory7,
            this.colUploadHistory8,
            this.colUploadHistory9,
            this.colUploadHistory10});
            this.dgvUploadHistory.AllowUserToAddRows = false;
            this.dgvUploadHistory.AllowUserToDeleteRows = false;
            this.dgvUploadHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUploadHistory.Location = new System.Drawing.Point(6, 266);
            this.dgvUploadHistory.Name = "dgvUploadHistory";
            this.dgvUploadHistory.ReadOnly = true;
            this.dgvUploadHistory.RowHeadersVisible = false;
            this.dgvUploadHistory.Size = new System.Drawing.Size(764, 100);
            this.dgvUploadHistory.TabIndex = 5;
            // 
            // colUploadHistory0
            // 
            this.colUploadHistory0.HeaderText = "ID";
            this.colUploadHistory0.Name = "colUploadHistory0";
            this.colUploadHistory0.ReadOnly = true;
            // 
            // colUploadHistory1
            // 
            this.colUploadHistory1.HeaderText = "Query";
            this.colUploadHistory1.Name = "colUploadHistory1";
            this.colUploadHistory1.ReadOnly = true;
            // 
            // colUploadHistory2
            // 
            this.colUploadHistory2.HeaderText = "Instance";
            this.colUploadHistory2.Name = "colUploadHistory2";
            this.colUploadHistory2.ReadOnly = true;
            // 
            // colUploadHistory3
            // 
            this.colUploadHistory3.HeaderText = "Queued";
            this.colUploadHistory3.Name = "colUploadHistory3";
            this.colUploadHistory3.ReadOnly = true;
            // 
            // colUploadHistory4
            // 
            this.colUploadHistory4.HeaderText = "Completed";
            this.colUploadHistory4.Name = "colUploadHistory4";
            this.colUploadHistory4.ReadOnly = true;
            // 
            // colUploadHistory5
            // 
            this.colUploadHistory5.HeaderText = "File size";
            this.colUploadHistory5.Name = "colUploadHistory5";
            this.colUploadHistory5.ReadOnly = true;
            // 
            // colUploadHistory6
            // 
            this.colUploadHistory6.HeaderText = "Uploaded";
            this.colUploadHistory6.Name = "colUploadHistory6";
            this.colUploadHistory6.ReadOnly = true;
            // 
            // colUploadHistory7
            // 
            this.colUploadHistory7.HeaderText = "%";
            this.colUploadHistory7.Name = "colUploadHistory7";
            this.colUploadHistory7.ReadOnly = true;
            // 
            // colUploadHistory8
            // 
            this.colUploadHistory8.HeaderText = "File unique ID";
            this.colUploadHistory8.Name = "colUploadHistory8";
            this.colUploadHistory8.ReadOnly = true;
            // 
            // colUploadHistory9
            // 
            this.colUploadHistory9.HeaderText = "Status";
            this.colUploadHistory9.Name = "colUploadHistory9";
            this.colUploadHistory9.ReadOnly = true;
            // 
            // colUploadHistory10
            // 
            this.colUploadHistory10.HeaderText = "Error";
            this.colUploadHistory10.Name = "colUploadHistory10";
            this.colUploadHistory10.ReadOnly = true;
            // 
            // lblDownloadHistory
            // 
            this.lblDownloadHistory.AutoSize = true;
            this.lblDownloadHistory.Location = new System.Drawing.Point(6, 372);
            this.lblDownloadHistory.Name = "lblDownloadHistory";
            this.lblDownloadHistory.Size = new System.Drawing.Size(80, 13);
            this.lblDownloadHistory.TabIndex = 6;
            this.lblDownloadHistory.Text = "Download history";
            // 
            // dgvDownloadHistory
            // 
            this.dgvDownloadHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDownloadHistory0,
            this.colDownloadHistory1,
            this.colDownloadHistory2,
            this.colDownloadHistory3,
            this.colDownloadHistory4,
            this.colDownloadHistory5,
            this.colDownloadHistory6,
            this.colDownloadHistory7,
            this.colDownloadHistory8,
            this.colDownloadHistory9});
            this.dgvDownloadHistory.AllowUserToAddRows = false;
            this.dgvDownloadHistory.AllowUserToDeleteRows = false;
            this.dgvDownloadHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDownloadHistory.Location = new System.Drawing.Point(6, 388);
            this.dgvDownloadHistory.Name = "dgvDownloadHistory";
            this.dgvDownloadHistory.ReadOnly = true;
            this.dgvDownloadHistory.RowHeadersVisible = false;
            this.dgvDownloadHistory.Size = new System.Drawing.Size(764, 100);
            this.dgvDownloadHistory.TabIndex = 7;
            // 
            // colDownloadHistory0
            // 
            this.colDownloadHistory0.HeaderText = "ID";
            this.colDownloadHistory0.Name = "colDownloadHistory0";
            this.colDownloadHistory0.ReadOnly = true;
            // 
            // colDownloadHistory1
            // 
            this.colDownloadHistory1.HeaderText = "Download";
            this.colDownloadHistory1.Name = "colDownloadHistory1";
            this.colDownloadHistory1.ReadOnly = true;
            // 
            // colDownloadHistory2
            // 
            this.colDownloadHistory2.HeaderText = "Instance";
            this.colDownloadHistory2.Name = "colDownloadHistory2";
            this.colDownloadHistory2.ReadOnly = true;
            // 
            // colDownloadHistory3
            // 
            this.colDownloadHistory3.HeaderText = "Queued";
            this.colDownloadHistory3.Name = "colDownloadHistory3";
            this.colDownloadHistory3.ReadOnly = true;
            // 
            // colDownloadHistory4
            // 
            this.colDownloadHistory4.HeaderText = "Completed";
            this.colDownloadHistory4.Name = "colDownloadHistory4";
            this.colDownloadHistory4.ReadOnly = true;
            // 
            // colDownloadHistory5
            // 
            this.colDownloadHistory5.HeaderText = "File size";
            this.colDownloadHistory5.Name = "colDownloadHistory5";
            this.colDownloadHistory5.ReadOnly = true;
            // 
            // colDownloadHistory6
            // 
            this.colDownloadHistory6.HeaderText = "Downloaded";
            this.colDownloadHistory6.Name = "colDownloadHistory6";
            this.colDownloadHistory6.ReadOnly = true;
            // 
            // colDownloadHistory7
            // 
            this.colDownloadHistory7.HeaderText = "Status";
            this.colDownloadHistory7.Name = "colDownloadHistory7";
            this.colDownloadHistory7.ReadOnly = true;
            // 
            // colDownloadHistory8
            // 
            this.colDownloadHistory8.HeaderText = "Error";
            this.colDownloadHistory8.Name = "colDownloadHistory8";
            this.colDownloadHistory8.ReadOnly = true;
            // 
            // colDownloadHistory9
            // 
            this.colDownloadHistory9.HeaderText = "File path";
            this.colDownloadHistory9.Name = "colDownloadHistory9";
            this.colDownloadHistory9.ReadOnly = true;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 501);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 13);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "lblStatus";
            // 
            // btnPauseResume
            // 
            this.btnPauseResume.Location = new System.Drawing.Point(290, 496);
            this.btnPauseResume.Name = "btnPauseResume";
            this.btnPauseResume.Size = new System.Drawing.Size(90, 23);
            this.btnPauseResume.TabIndex = 9;
            this.btnPauseResume.Text = "Pause";
            this.btnPauseResume.UseVisualStyleBackColor = true;
            this.btnPauseResume.Click += new System.EventHandler(this.btnPauseResume_Click);
            // 
            // btnClearUploadQueue
            // 
            this.btnClearUploadQueue.Location = new System.Drawing.Point(386, 496);
            this.btnClearUploadQueue.Name = "btnClearUploadQueue";
            this.btnClearUploadQueue.Size = new System.Drawing.Size(120, 23);
            this.btnClearUploadQueue.TabIndex = 10;
            this.btnClearUploadQueue.Text = "Clear upload queue";
            this.btnClearUploadQueue.UseVisualStyleBackColor = true;
            this.btnClearUploadQueue.Click += new System.EventHandler(this.btnClearUploadQueue_Click);
            // 
            // btnClearDownloadQueue
            // 
            this.btnClearDownloadQueue.Location = new System.Drawing.Point(512, 496);
            this.btnClearDownloadQueue.Name = "btnClearDownloadQueue";
            this.btnClearDownloadQueue.Size = new System.Drawing.Size(130, 23);
            this.btnClearDownloadQueue.TabIndex = 11;
            this.btnClearDownloadQueue.Text = "Clear download queue";
            this.btnClearDownloadQueue.UseVisualStyleBackColor = true;
            this.btnClearDownloadQueue.Click += new System.EventHandler(this.btnClearDownloadQueue_Click);
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Location = new System.Drawing.Point(648, 496);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(122, 23);
            this.btnClearHistory.TabIndex = 12;
            this.btnClearHistory.Text = "Clear history";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(6, 9);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(80, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "User name";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(160, 6);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(250, 20);
            this.txtUsername.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 35);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 32);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // lblPasswordConfirm
            // 
            this.lblPasswordConfirm.AutoSize = true;
            this.lblPasswordConfirm.Location = new System.Drawing.Point(6, 61);
            this.lblPasswordConfirm.Name = "lblPasswordConfirm";
            this.lblPasswordConfirm.Size = new System.Drawing.Size(80, 13);
            this.lblPasswordConfirm.TabIndex = 4;
            this.lblPasswordConfirm.Text = "Confirm password";
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.Location = new System.Drawing.Point(160, 58);
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.Size = new System.Drawing.Size(250, 20);
            this.txtPasswordConfirm.TabIndex = 5;
            // 
            // lblCertificateName
            // 
            this.lblCertificateName.AutoSize = true;
            this.lblCertificateName.Location = new System.Drawing.Point(6, 87);
            this.lblCertificateName.Name = "lblCertificateName";
            this.lblCertificateName.Size = new System.Drawing.Size(80, 13);
            this.lblCertificateName.TabIndex = 6;
            this.lblCertificateName.Text = "Certificate name";
            // 
            // txtCertificateName
            // 
            this.txtCertificateName.Location = new System.Drawing.Point(160, 84);
            this.txtCertificateName.Name = "txtCertificateName";
            this.txtCertificateName.Size = new System.Drawing.Size(250, 20);
            this.txtCertificateName.TabIndex = 7;
            // 
            // chkAbandonNoData
            // 
            this.chkAbandonNoData.Location = new System.Drawing.Point(160, 108);
            this.chkAbandonNoData.Name = "chkAbandonNoData";
            this.chkAbandonNoData.Size = new System.Drawing.Size(300, 24);
            this.chkAbandonNoData.TabIndex = 8;
            this.chkAbandonNoData.Text = "Abandon downloads with no data";
            this.chkAbandonNoData.UseVisualStyleBackColor = true;
            // 
            // lblSQLQueryTimeout
            // 
            this.lblSQLQueryTimeout.AutoSize = true;
            this.lblSQLQueryTimeout.Location = new System.Drawing.Point(6, 143);
            this.lblSQLQueryTimeout.Name = "lblSQLQueryTimeout";
            this.lblSQLQueryTimeout.Size = new System.Drawing.Size(80, 13);
            this.lblSQLQueryTimeout.TabIndex = 9;
            this.lblSQLQueryTimeout.Text = "SQL query timeout (s)";
            // 
            // txtSQLQueryTimeout
            // 
            this.txtSQLQueryTimeout.Location = new System.Drawing.Point(160, 140);
            this.txtSQLQueryTimeout.Name = "txtSQLQueryTimeout";
            this.txtSQLQueryTimeout.Size = new System.Drawing.Size(80, 20);
            this.txtSQLQueryTimeout.TabIndex = 10;
            // 
            // lblLockingPassword
            // 
            this.lblLockingPassword.AutoSize = true;
            this.lblLockingPassword.Location = new System.Drawing.Point(6, 169);
            this.lblLockingPassword.Name = "lblLockingPassword";
            this.lblLockingPassword.Size = new System.Drawing.Size(80, 13);
            this.lblLockingPassword.TabIndex = 11;
            this.lblLockingPassword.Text = "Locking password";
            // 
            // txtLockingPassword
            // 
            this.txtLockingPassword.Location = new System.Drawing.Point(160, 166);
            this.txtLockingPassword.Name = "txtLockingPassword";
            this.txtLockingPassword.PasswordChar = '*';
            this.txtLockingPassword.Size = new System.Drawing.Size(250, 20);
            this.txtLockingPassword.TabIndex = 12;
            // 
            // lblLockingPasswordConfirm
            // 
            this.lblLockingPasswordConfirm.AutoSize = true;
            this.lblLockingPasswordConfirm.Location = new System.Drawing.Point(6, 195);
            this.lblLockingPasswordConfirm.Name = "lblLockingPasswordConfirm";
            this.lblLockingPasswordConfirm.Size = new System.Drawing.Size(80, 13);
            this.lblLockingPasswordConfirm.TabIndex = 13;
            this.lblLockingPasswordConfirm.Text = "Confirm locking password";
            // 
            // txtLockingPasswordConfirm
            // 
            this.txtLockingPasswordConfirm.Location = new System.Drawing.Point(160, 192);
            this.txtLockingPasswordConfirm.Name = "txtLockingPasswordConfirm";
            this.txtLockingPasswordConfirm.PasswordChar = '*';
            this.txtLockingPasswordConfirm.Size = new System.Drawing.Size(250, 20);
            this.txtLockingPasswordConfirm.TabIndex = 14;
            // 
            // btnSaveAccount
            // 
            this.btnSaveAccount.Location = new System.Drawing.Point(160, 224);
            this.btnSaveAccount.Name = "btnSaveAccount";
            this.btnSaveAccount.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAccount.TabIndex = 15;
            this.btnSaveAccount.Text = "Save";
            this.btnSaveAccount.UseVisualStyleBackColor = true;
            this.btnSaveAccount.Click += new System.EventHandler(this.btnSaveAccount_Click);
            // 
            // btnCreateTask
            // 
            this.btnCreateTask.Location = new System.Drawing.Point(241, 224);
            this.btnCreateTask.Name = "btnCreateTask";
            this.btnCreateTask.Size = new System.Drawing.Size(169, 23);
            this.btnCreateTask.TabIndex = 16;
            this.btnCreateTask.Text = "Create scheduled task";
            this.btnCreateTask.UseVisualStyleBackColor = true;
            this.btnCreateTask.Click += new System.EventHandler(this.btnCreateTask_Click);
            // 
            // btnCommunicationsCheck
            // 
            this.btnCommunicationsCheck.Location = new System.Drawing.Point(6, 6);
            this.btnCommunicationsCheck.Name = "btnCommunicationsCheck";
            this.btnCommunicationsCheck.Size = new System.Drawing.Size(169, 23);
            this.btnCommunicationsCheck.TabIndex = 0;
            this.btnCommunicationsCheck.Text = "Check communications";
            this.btnCommunicationsCheck.UseVisualStyleBackColor = true;
            this.btnCommunicationsCheck.Click += new System.EventHandler(this.btnCommunicationsCheck_Click);
            // 
            // txtCommunicationsCheck
            // 
            this.txtCommunicationsCheck.Location = new System.Drawing.Point(6, 35);
            this.txtCommunicationsCheck.Multiline = true;
            this.txtCommunicationsCheck.Name = "txtCommunicationsCheck";
            this.txtCommunicationsCheck.ReadOnly = true;
            this.txtCommunicationsCheck.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCommunicationsCheck.Size = new System.Drawing.Size(764, 495);
            this.txtCommunicationsCheck.TabIndex = 1;
            // 
            // btnRefreshLog
            // 
            this.btnRefreshLog.Location = new System.Drawing.Point(6, 6);
            this.btnRefreshLog.Name = "btnRefreshLog";
            this.btnRefreshLog.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshLog.TabIndex = 0;
            this.btnRefreshLog.Text = "Refresh";
            this.btnRefreshLog.UseVisualStyleBackColor = true;
            this.btnRefreshLog.Click += new System.EventHandler(this.btnRefreshLog_Click);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(6, 35);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(764, 495);
            this.txtLog.TabIndex = 1;
            this.txtLog.WordWrap = false;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.lblRelease);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "vDC2";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadHistory)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabQueries.ResumeLayout(false);
            this.tabQueries.PerformLayout();
            this.tabDownloads.ResumeLayout(false);
            this.tabDownloads.PerformLayout();
            this.tabQueues.ResumeLayout(false);
            this.tabQueues.PerformLayout();
            this.tabAccount.ResumeLayout(false);
            this.tabAccount.PerformLayout();
            this.tabCommunications.ResumeLayout(false);
            this.tabCommunications.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblRelease;
        internal System.Windows.Forms.TabControl tabControl;
        internal System.Windows.Forms.TabPage tabQueries;
        internal System.Windows.Forms.TabPage tabDownloads;
        internal System.Windows.Forms.TabPage tabQueues;
        internal System.Windows.Forms.TabPage tabAccount;
        internal System.Windows.Forms.TabPage tabCommunications;
        internal System.Windows.Forms.TabPage tabLog;
        internal System.Windows.Forms.ListView lvQueries;
        internal System.Windows.Forms.ColumnHeader colQueryTemplate;
        internal System.Windows.Forms.ColumnHeader colQueryInstance;
        internal System.Windows.Forms.ColumnHeader colQueryFrequency;
        internal System.Windows.Forms.ColumnHeader colQueryExecute;
        internal System.Windows.Forms.ColumnHeader colQueryLastRun;
        internal System.Windows.Forms.ColumnHeader colQueryNextRun;
        internal System.Windows.Forms.Label lblQueryTemplate;
        internal System.Windows.Forms.ComboBox cboQueryTemplate;
        internal System.Windows.Forms.Label lblQueryInstance;
        internal System.Windows.Forms.TextBox txtQueryInstance;
        internal System.Windows.Forms.Label lblDSN;
        internal System.Windows.Forms.TextBox txtDSN;
        internal System.Windows.Forms.Button btnBuildDSN;
        internal System.Windows.Forms.Label lblDataFile;
        internal System.Windows.Forms.TextBox txtDataFile;
        internal System.Windows.Forms.Button btnBrowseDataFile;
        internal System.Windows.Forms.Label lblQueryFrequency;
        internal System.Windows.Forms.ComboBox cboQueryFrequency;
        internal System.Windows.Forms.CheckBox chkExecuteQuery;
        internal System.Windows.Forms.Label lblQueryParam1;
        internal System.Windows.Forms.TextBox txtQueryParam1;
        internal System.Windows.Forms.Label lblQueryParam2;
        internal System.Windows.Forms.TextBox txtQueryParam2;
        internal System.Windows.Forms.Label lblQueryParam3;
        internal System.Windows.Forms.TextBox txtQueryParam3;
        internal System.Windows.Forms.Label lblQueryParam4;
        internal System.Windows.Forms.TextBox txtQueryParam4;
        internal System.Windows.Forms.Label lblQueryParam5;
        internal System.Windows.Forms.TextBox txtQueryParam5;
        internal System.Windows.Forms.Label lblQueryParam6;
        internal System.Windows.Forms.TextBox txtQueryParam6;
        internal System.Windows.Forms.Label lblQueryParam7;
        internal System.Windows.Forms.TextBox txtQueryParam7;
        internal System.Windows.Forms.Label lblQueryParam8;
        internal System.Windows.Forms.TextBox txtQueryParam8;
        internal System.Windows.Forms.Label lblQueryParam9;
        internal System.Windows.Forms.TextBox txtQueryParam9;
        internal System.Windows.Forms.Label lblQueryParam10;
        internal System.Windows.Forms.TextBox txtQueryParam10;
        internal System.Windows.Forms.Label lblQueryParam11;
        internal System.Windows.Forms.TextBox txtQueryParam11;
        internal System.Windows.Forms.Label lblQueryParam12;
        internal System.Windows.Forms.TextBox txtQueryParam12;
        internal System.Windows.Forms.Button btnQueryNew;
        internal System.Windows.Forms.Button btnQuerySave;
        internal System.Windows.Forms.Button btnQueryDelete;
        internal System.Windows.Forms.Button btnQueryTest;
        internal System.Windows.Forms.Button btnQueryExecute;
        internal System.Windows.Forms.ListView lvDownloads;
        internal System.Windows.Forms.ColumnHeader colDownloadTemplate;
        internal System.Windows.Forms.ColumnHeader colDownloadInstance;
        internal System.Windows.Forms.ColumnHeader colDownloadFrequency;
        internal System.Windows.Forms.ColumnHeader colDownloadExecute;
        internal System.Windows.Forms.ColumnHeader colDownloadLastRun;
        internal System.Windows.Forms.ColumnHeader colDownloadNextRun;
        internal System.Windows.Forms.Label lblDownloadTemplate;
        internal System.Windows.Forms.ComboBox cboDownloadTemplate;
        internal System.Windows.Forms.Label lblDownloadInstance;
        internal System.Windows.Forms.TextBox txtDownloadInstance;
        internal System.Windows.Forms.Label lblDropFolder;
        internal System.Windows.Forms.TextBox txtDropFolder;
        internal System.Windows.Forms.Button btnBrowseDropFolder;
        internal System.Windows.Forms.Label lblFileType;
        internal System.Windows.Forms.ComboBox cboFileType;
        internal System.Windows.Forms.Label lblDownloadFrequency;
        internal System.Windows.Forms.ComboBox cboDownloadFrequency;
        internal System.Windows.Forms.CheckBox chkExecuteDownload;
        internal System.Windows.Forms.Label lblDownloadParam1;
        internal System.Windows.Forms.TextBox txtDownloadParam1;
        internal System.Windows.Forms.Label lblDownloadParam2;
        internal System.Windows.Forms.TextBox txtDownloadParam2;
        internal System.Windows.Forms.Label lblDownloadParam3;
        internal System.Windows.Forms.TextBox txtDownloadParam3;
        internal System.Windows.Forms.Label lblDownloadParam4;
        internal System.Windows.Forms.TextBox txtDownloadParam4;
        internal System.Windows.Forms.Label lblDownloadParam5;
        internal System.Windows.Forms.TextBox txtDownloadParam5;
        internal System.Windows.Forms.Label lblDownloadParam6;
        internal System.Windows.Forms.TextBox txtDownloadParam6;
        internal System.Windows.Forms.Label lblDownloadParam7;
        internal System.Windows.Forms.TextBox txtDownloadParam7;
        internal System.Windows.Forms.Label lblDownloadParam8;
        internal System.Windows.Forms.TextBox txtDownloadParam8;
        internal System.Windows.Forms.Label lblDownloadParam9;
        internal System.Windows.Forms.TextBox txtDownloadParam9;
        internal System.Windows.Forms.Label lblDownloadParam10;
        internal System.Windows.Forms.TextBox txtDownloadParam10;
        internal System.Windows.Forms.Label lblDownloadParam11;
        internal System.Windows.Forms.TextBox txtDownloadParam11;
        internal System.Windows.Forms.Label lblDownloadParam12;
        internal System.Windows.Forms.TextBox txtDownloadParam12;
        internal System.Windows.Forms.Button btnDownloadNew;
        internal System.Windows.Forms.Button btnDownloadSave;
        internal System.Windows.Forms.Button btnDownloadDelete;
        internal System.Windows.Forms.Button btnDownloadExecute;
        internal System.Windows.Forms.Label lblUploadQueue;
        internal System.Windows.Forms.DataGridView dgvUploadQueue;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue0;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue2;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue3;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue4;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue5;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue6;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadQueue7;
        internal System.Windows.Forms.Label lblDownloadQueue;
        internal System.Windows.Forms.DataGridView dgvDownloadQueue;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadQueue0;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadQueue1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadQueue2;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadQueue3;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadQueue4;
        internal System.Windows.Forms.Label lblUploadHistory;
        internal System.Windows.Forms.DataGridView dgvUploadHistory;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory0;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory2;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory3;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory4;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory5;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory6;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory7;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory8;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory9;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colUploadHistory10;
        internal System.Windows.Forms.Label lblDownloadHistory;
        internal System.Windows.Forms.DataGridView dgvDownloadHistory;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory0;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory2;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory3;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory4;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory5;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory6;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory7;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory8;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colDownloadHistory9;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Button btnPauseResume;
        internal System.Windows.Forms.Button btnClearUploadQueue;
        internal System.Windows.Forms.Button btnClearDownloadQueue;
        internal System.Windows.Forms.Button btnClearHistory;
        internal System.Windows.Forms.Label lblUsername;
        internal System.Windows.Forms.TextBox txtUsername;
        internal System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.Label lblPasswordConfirm;
        internal System.Windows.Forms.TextBox txtPasswordConfirm;
        internal System.Windows.Forms.Label lblCertificateName;
        internal System.Windows.Forms.TextBox txtCertificateName;
        internal System.Windows.Forms.CheckBox chkAbandonNoData;
        internal System.Windows.Forms.Label lblSQLQueryTimeout;
        internal System.Windows.Forms.TextBox txtSQLQueryTimeout;
        internal System.Windows.Forms.Label lblLockingPassword;
        internal System.Windows.Forms.TextBox txtLockingPassword;
        internal System.Windows.Forms.Label lblLockingPasswordConfirm;
        internal System.Windows.Forms.TextBox txtLockingPasswordConfirm;
        internal System.Windows.Forms.Button btnSaveAccount;
        internal System.Windows.Forms.Button btnCreateTask;
        internal System.Windows.Forms.Button btnCommunicationsCheck;
        internal System.Windows.Forms.TextBox txtCommunicationsCheck;
        internal System.Windows.Forms.Button btnRefreshLog;
        internal System.Windows.Forms.TextBox txtLog;
        internal System.Windows.Forms.Timer timerRefresh;
    }
}
