using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its settings, its local database and its queue mutex per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vDC2.Tests
{
    /// <summary>
    /// A data folder of the test's own, with the local database that the program creates in it.
    /// </summary>
    public sealed class DataFolder : IDisposable
    {
        public string Path { get; private set; }

        public DataFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vDC2Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Properties.Settings.Default["FileStoreDirectory"] = Path;
            util.CreateLocalDatabase();
        }

        public string File(string strName)
        {
            return System.IO.Path.Combine(Path, strName);
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Path, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// Runs program code on a UI thread of its own and closes every message box it shows,
    /// keeping their texts, with a timer on that thread.
    /// </summary>
    public static class Ui
    {
        private static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static List<string> Run(Action action)
        {
            List<string> texts = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)MessageText.GetValue(f));
                        f.Close();
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("On the UI thread: " + error.Message, error);
            return texts;
        }

        /// <summary>
        /// Program.Main, as the program is started with these arguments.
        /// </summary>
        public static void Main(params string[] args)
        {
            typeof(util).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
