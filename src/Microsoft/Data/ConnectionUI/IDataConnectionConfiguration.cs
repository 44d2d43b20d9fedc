/*
 * Declares a contract for reading and storing a selected source and a selected provider, each as a
 * string.
 */
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public interface IDataConnectionConfiguration
    {
        string GetSelectedSource();
        void SaveSelectedSource(string provider);
        string GetSelectedProvider();
        void SaveSelectedProvider(string provider);
    }
}
