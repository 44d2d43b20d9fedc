/*
 * Describes query templates in the application configuration. The collection builds a
 * QueryTemplateElement for each child entry and keys it by name, and each element exposes its
 * attributes as string properties. Besides name and description, an entry carries a type, two
 * query strings (sql and ssql), a DSN, a data file and a frequency. Entries are read back by
 * position through the indexer, and the protected helpers cast an element and return one property.
 */
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace vDC2
{
    //configuration collection
    [ConfigurationCollection(typeof(QueryTemplateElement))]
    public class QueryTemplateCollection : ConfigurationElementCollection
    {
        //required overrides

        protected override ConfigurationElement CreateNewElement()        
        {
            // This gives the base collection an instance for each child entry it reads, matching
            // the type the helpers below cast to.
            return new QueryTemplateElement();
        }

        /// <summary>
        /// Name is the key the base collection uses to identify each entry.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).Name;
        }

        //collection properties

        protected object GetElementName(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).Name;
        }

        /// <summary>
        /// Each helper casts its argument to QueryTemplateElement, so any other element type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        protected object GetElementSQL(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).SQL;
        }

        protected object GetElementSSQL(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).SSQL;
        }

        protected object GetElementDSN(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).DSN;
        }

        protected object GetElementDataFile(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).DataFile;
        }

        /// <summary>
        /// Although it is named for the type attribute, this reads the QueryType property, which
        /// maps to that attribute.
        /// </summary>
        protected object GetElementType(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).QueryType;
        }

        protected object GetElementDescription(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).Description;
        }

        protected object GetElementFrequency(ConfigurationElement element)
        {
            return ((QueryTemplateElement)element).Frequency;
        }

        //the indexer

        public QueryTemplateElement this[int idx]
        {
            // This is a zero-based positional lookup. The cast turns the base class's
            // ConfigurationElement into the typed template.
            get { return (QueryTemplateElement)BaseGet(idx); }
        }
    } //end QueryTemplateCollection class

    //configuration element
    public class QueryTemplateElement : ConfigurationElement
    {
        [ConfigurationProperty("name", DefaultValue = "",
          IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return ((string)this["name"]); }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("description", DefaultValue = "",
          IsKey = false, IsRequired = true)]
        public string Description
        {
            get { return ((string)this["description"]); }
            set { this["description"] = value; }
        }

        /// <summary>
        /// The type attribute is required, so the sql default applies only to elements built in
        /// code, not to loaded entries that omit it.
        /// </summary>
        [ConfigurationProperty("type", DefaultValue = "sql",
          IsKey = false, IsRequired = true)]
        public string QueryType
        {
            get { return ((string)this["type"]); }
            set { this["type"] = value; }
        }

        [ConfigurationProperty("sql", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string SQL
        {
            // The sql and ssql attributes are both optional and default to empty, so an entry may
            // set either, both or neither.
            get { return ((string)this["sql"]); }
            set { this["sql"] = value; }
        }

        [ConfigurationProperty("ssql", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string SSQL
        {
            get { return ((string)this["ssql"]); }
            set { this["ssql"] = value; }
        }

        [ConfigurationProperty("dsn", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string DSN
        {
            get { return ((string)this["dsn"]); }
            set { this["dsn"] = value; }
        }

        /// <summary>
        /// DataFile maps to the attribute spelled file, so configuration entries must use that
        /// name.
        /// </summary>
        [ConfigurationProperty("file", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string DataFile
        {
            get { return ((string)this["file"]); }
            set { this["file"] = value; }
        }

        [ConfigurationProperty("frequency", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string Frequency
        {
            get { return ((string)this["frequency"]); }
            set { this["frequency"] = value; }
        }
    } //end QueryTemplateElement class

} //end namespace
