using System;
using System.Windows.Forms;

namespace vDC2
{
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// The queue processor that Program starts beside this form.
        /// </summary>
        public FileQueueProcessor fqu;

        public ConfigurationForm()
        {
            InitializeComponent();
        }
    }
}
