/*
 * Maps a configuration section's "templates" element to a DownloadTemplateCollection, read through
 * the section's indexer.
 */
using System.Configuration;

namespace vDC2
{
    public class DownloadTemplateHandler : ConfigurationSection
    {
        [ConfigurationProperty("templates")]
        public DownloadTemplateCollection templates
        {
            get { return (DownloadTemplateCollection)this["templates"]; }
        }       
    }
}
