// Stand-in for the data connection dialog of Microsoft.Data.ConnectionUI.Dialog.dll, which no
// registry here serves. A plain dialog with only the members vDC2 calls: pick a data source and
// its provider, enter the connection's properties as one "name=value" a line, and get back the
// ConnectionString built from them by the provider's connection string builder.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public class DataProvider
    {
        public static readonly DataProvider SqlDataProvider = new DataProvider("System.Data.SqlClient", ".NET Framework Data Provider for SQL Server");
        public static readonly DataProvider OdbcDataProvider = new DataProvider("System.Data.Odbc", ".NET Framework Data Provider for ODBC");

        private DataProvider(string strName, string strDisplayName)
        {
            Name = strName;
            DisplayName = strDisplayName;
        }

        public string Name { get; private set; }
        private string DisplayName { get; set; }

        internal DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return this == SqlDataProvider ? (DbConnectionStringBuilder)new SqlConnectionStringBuilder() : new OdbcConnectionStringBuilder();
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class DataSource
    {
        public static readonly DataSource SqlDataSource = new DataSource("MicrosoftSqlServer", "Microsoft SQL Server", DataProvider.SqlDataProvider);
        public static readonly DataSource OdbcDataSource = new DataSource("MicrosoftOdbcDsn", "Microsoft ODBC Data Source", DataProvider.OdbcDataProvider);

        private DataSource(string strName, string strDisplayName, DataProvider provider)
        {
            Name = strName;
            DisplayName = strDisplayName;
            Providers = new List<DataProvider> { provider };
        }

        public string Name { get; private set; }
        private string DisplayName { get; set; }
        public ICollection<DataProvider> Providers { get; private set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class DataConnectionDialog : Form
    {
        private ComboBox cboSource = new ComboBox();
        private ComboBox cboProvider = new ComboBox();
        private TextBox txtProperties = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public DataConnectionDialog()
        {
            DataSources = new List<DataSource>();
            Text = "Connection Properties";
            ClientSize = new Size(420, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AddLabel("Data source:", 12);
            AddLabel("Data provider:", 42);
            AddLabel("Properties (one name=value a line):", 72);
            cboSource.Name = "cboSource";
            cboProvider.Name = "cboProvider";
            cboSource.SetBounds(110, 10, 298, 21);
            cboProvider.SetBounds(110, 40, 298, 21);
            cboSource.DropDownStyle = cboProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            txtProperties.Name = "txtProperties";
            txtProperties.Multiline = true;
            txtProperties.AcceptsReturn = true;
            txtProperties.SetBounds(12, 90, 396, 112);
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(252, 214, 75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(333, 214, 75, 23);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { cboSource, cboProvider, txtProperties, btnOK, btnCancel });
            cboSource.SelectedIndexChanged += (s, e) =>
            {
                SelectedDataSource = (DataSource)cboSource.SelectedItem;
                cboProvider.Items.Clear();
                foreach (DataProvider dp in SelectedDataSource.Providers)
                    cboProvider.Items.Add(dp);
                cboProvider.SelectedItem = SelectedDataSource.Providers.Contains(SelectedDataProvider) ? SelectedDataProvider : cboProvider.Items[0];
            };
            cboProvider.SelectedIndexChanged += (s, e) => SelectedDataProvider = (DataProvider)cboProvider.SelectedItem;
            Load += (s, e) =>
            {
                foreach (DataSource ds in DataSources)
                    cboSource.Items.Add(ds);
                if (cboSource.Items.Count > 0)
                    cboSource.SelectedItem = DataSources.Contains(SelectedDataSource) ? SelectedDataSource : cboSource.Items[0];
            };
        }

        private void AddLabel(string strText, int iTop)
        {
            Label lbl = new Label();
            lbl.Text = strText;
            lbl.AutoSize = true;
            lbl.Location = new Point(12, iTop);
            Controls.Add(lbl);
        }

        public ICollection<DataSource> DataSources { get; private set; }
        public DataSource SelectedDataSource { get; set; }
        public DataProvider SelectedDataProvider { get; set; }

        /// <summary>
        /// Built from the entered properties; a line that is not name=value, or a name that the
        /// provider does not know, throws.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = SelectedDataProvider.CreateConnectionStringBuilder();
                foreach (string strLine in txtProperties.Lines)
                {
                    if (strLine.Trim() == "")
                        continue;
                    int iEquals = strLine.IndexOf('=');
                    if (iEquals <= 0)
                        throw new ArgumentException("Not name=value: " + strLine);
                    builder[strLine.Substring(0, iEquals).Trim()] = strLine.Substring(iEquals + 1).Trim();
                }
                return builder.ConnectionString;
            }
        }

        public static DialogResult Show(DataConnectionDialog dialog)
        {
            return dialog.ShowDialog();
        }
    }
}
