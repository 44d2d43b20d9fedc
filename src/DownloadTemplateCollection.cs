/*
 * Maps a section of the application configuration onto typed objects. The configuration system
 * reads each child entry into a DownloadTemplateElement that the collection creates, and keys it
 * by its name attribute. Each element exposes its attributes (name, description, twelve parameter
 * values, frequency and file types) as string properties that read and write the underlying
 * configuration values. Callers get entries back by position through the indexer, and the
 * protected helpers return a single property of an element passed in.
 */
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace vDC2
{
    //configuration collection
    [ConfigurationCollection(typeof(DownloadTemplateElement))]
    public class DownloadTemplateCollection : ConfigurationElementCollection
    {
        //collection element properties

        protected override ConfigurationElement CreateNewElement()
        {
            // The base collection calls this for each child entry it reads, so the items it builds
            // are DownloadTemplateElement instances, which is the type the casts below expect.
            return new DownloadTemplateElement();
        }

        /// <summary>
        /// The name attribute is the lookup key, so names rather than positions identify entries to
        /// the base class.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).Name;
        }

        /// <summary>
        /// Each helper below casts the given element to DownloadTemplateElement and returns one of
        /// its properties as object. Passing an element of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected object GetElementName(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).Name;
        }

        protected object GetElementDescription(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).Description;
        }

        /// <summary>
        /// The parameter values come back as strings boxed in object, so a caller must cast them
        /// back to string before using them as text.
        /// </summary>
        protected object GetElementParamValue1(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).ParamValue1;
        }
        protected object GetElementParamValue2(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).ParamValue2;
        }
        protected object GetElementParamValue3(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).ParamValue3;
        }
        protected object GetElementParamValue4(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).ParamValue4;
        }
        protected object GetElementParamValue5(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).ParamValue5;
        }
        protected object GetElementParamValue6(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).ParamValue6;
        }

        /// <summary>
        /// Frequency is returned as the raw attribute string, and nothing here parses or checks it.
        /// </summary>
        protected object GetElementFrequency(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).Frequency;
        }
        protected object GetElementFileTypes(ConfigurationElement element)
        {
            return ((DownloadTemplateElement)element).FileTypes;
        }

        //the indexer
        public DownloadTemplateElement this[int idx]
        {
            // This gives read-only access by zero-based position. BaseGet returns a plain
            // ConfigurationElement, so the cast hands callers the typed element.
            get { return (DownloadTemplateElement)BaseGet(idx); }
        }
    } //end DownloadTemplateCollection class

    //configuration element
    public class DownloadTemplateElement : ConfigurationElement
    {
        /// <summary>
        /// Name is a required key attribute, so an entry without it fails when the section loads.
        /// The empty default only shows on elements created in code.
        /// </summary>
        [ConfigurationProperty("name", DefaultValue = "",
          IsKey = true, IsRequired = true)]
        public string Name
        {
            // The value is read through the base class indexer, keyed by the attribute name. That
            // string must match the one in the attribute above, or the lookup finds no property.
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
        /// The parameters are optional. A missing attribute reads as the empty-string default
        /// rather than null, so callers can test for empty text without a null check.
        /// </summary>
        [ConfigurationProperty("paramvalue1", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string ParamValue1
        {
            get { return ((string)this["paramvalue1"]); }
            set { this["paramvalue1"] = value; }
        }

        [ConfigurationProperty("paramvalue2", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue2
        {
            get { return ((string)this["paramvalue2"]); }
            set { this["paramvalue2"] = value; }
        }

        [ConfigurationProperty("paramvalue3", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue3
        {
            get { return ((string)this["paramvalue3"]); }
            set { this["paramvalue3"] = value; }
        }

        [ConfigurationProperty("paramvalue4", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue4
        {
            get { return ((string)this["paramvalue4"]); }
            set { this["paramvalue4"] = value; }
        }

        [ConfigurationProperty("paramvalue5", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue5
        {
            get { return ((string)this["paramvalue5"]); }
            set { this["paramvalue5"] = value; }
        }

        [ConfigurationProperty("paramvalue6", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue6
        {
            get { return ((string)this["paramvalue6"]); }
            set { this["paramvalue6"] = value; }
        }

        [ConfigurationProperty("paramvalue7", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue7
        {
            get { return ((string)this["paramvalue7"]); }
            set { this["paramvalue7"] = value; }
        }

        [ConfigurationProperty("paramvalue8", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue8
        {
            get { return ((string)this["paramvalue8"]); }
            set { this["paramvalue8"] = value; }
        }

        [ConfigurationProperty("paramvalue9", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue9
        {
            get { return ((string)this["paramvalue9"]); }
            set { this["paramvalue9"] = value; }
        }

        [ConfigurationProperty("paramvalue10", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue10
        {
            get { return ((string)this["paramvalue10"]); }
            set { this["paramvalue10"] = value; }
        }

        [ConfigurationProperty("paramvalue11", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue11
        {
            get { return ((string)this["paramvalue11"]); }
            set { this["paramvalue11"] = value; }
        }

        [ConfigurationProperty("paramvalue12", DefaultValue = "",
                  IsKey = false, IsRequired = false)]
        public string ParamValue12
        {
            get { return ((string)this["paramvalue12"]); }
            set { this["paramvalue12"] = value; }
        }

        /// <summary>
        /// Like the parameters, frequency and file types are kept as plain text with an empty
        /// default.
        /// </summary>
        [ConfigurationProperty("frequency", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string Frequency
        {
            get { return ((string)this["frequency"]); }
            set { this["frequency"] = value; }
        }

        [ConfigurationProperty("filetypes", DefaultValue = "",
          IsKey = false, IsRequired = false)]
        public string FileTypes
        {
            get { return ((string)this["filetypes"]); }
            set { this["filetypes"] = value; }
        }
    } //end DownloadTemplateElement class
} //end namespace
