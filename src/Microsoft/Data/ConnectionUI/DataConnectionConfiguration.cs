using System.IO;
using System.Xml.Linq;

namespace Microsoft.Data.ConnectionUI
{
    /// <summary>
    /// Keeps the data source and provider chosen last in the data connection dialog, in a small
    /// XML file, so that the dialog opens with them selected.
    /// </summary>
    public class DataConnectionConfiguration : IDataConnectionConfiguration
    {
        private string m_strPath;
        private XDocument m_Document;

        public DataConnectionConfiguration(string strPath)
        {
            m_strPath = strPath;
            m_Document = File.Exists(strPath) ? XDocument.Load(strPath) : new XDocument(new XElement("ConnectionConfiguration"));
        }

        private string GetValue(string strName)
        {
            XElement e = m_Document.Root.Element(strName);
            return e == null ? null : e.Value;
        }

        private void SaveValue(string strName, string strValue)
        {
            m_Document.Root.SetElementValue(strName, strValue);
            m_Document.Save(m_strPath);
        }

        public string GetSelectedSource()
        {
            return GetValue("DataSource");
        }

        public void SaveSelectedSource(string provider)
        {
            SaveValue("DataSource", provider);
        }

        public string GetSelectedProvider()
        {
            return GetValue("DataProvider");
        }

        public void SaveSelectedProvider(string provider)
        {
            SaveValue("DataProvider", provider);
        }
    }
}
