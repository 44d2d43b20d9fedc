/*
 * Maps a configuration section's "templates" element to a QueryTemplateCollection, read through
 * the section's indexer.
 */
using System.Configuration;

namespace vDC2
{
    public class QueryTemplateHandler : ConfigurationSection
    {
        [ConfigurationProperty("templates")]
        public QueryTemplateCollection templates
        {
            get { return (QueryTemplateCollection)this["templates"]; }
        }       
    }
}
