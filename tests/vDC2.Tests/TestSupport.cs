using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    /// The web service stand-in (stubs/WebService) as a process of its own, at the address that
    /// the tests' App.config names, with a state folder of its own.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Address = "http://localhost:8741/DataCommunicatorWebService2.asmx";
        public static readonly string BinFolder = System.IO.Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath);

        private Process m_Process;

        public string Folder { get; private set; }

        public StandIn()
        {
            Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vDC2Tests", "ws-" + Guid.NewGuid().ToString("N"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "WebService.exe \"" + Folder + "\" " + Address);
            psi.WorkingDirectory = BinFolder;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            m_Process = Process.Start(psi);
            string strLine = m_Process.StandardOutput.ReadLine();
            Assert.StartsWith("Serving", strLine);
        }

        public void AddAccount(string strAccountLine)
        {
            System.IO.File.AppendAllText(System.IO.Path.Combine(Folder, "accounts.txt"), strAccountLine + "\n");
        }

        public void Set(string strFile, string strValue)
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(Folder, strFile), strValue);
        }

        public void Offer(string strTemplate, string strFileType, byte[] content)
        {
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(Folder, "downloads", strTemplate + "." + strFileType), content);
        }

        public string Uploaded(Guid uid, string strExt)
        {
            return System.IO.Path.Combine(Folder, "uploads", uid.ToString() + strExt);
        }

        public void Dispose()
        {
            m_Process.Kill();
            m_Process.WaitForExit();
            Directory.Delete(Folder, true);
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
            return Run(action, null, DialogResult.OK);
        }

        /// <summary>
        /// As Run; every message box is answered with answer, and onDialog is handed each other
        /// open form on every tick, to fill and close the dialogs it knows.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onDialog, DialogResult answer)
        {
            List<string> texts = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)MessageText.GetValue(f));
                            f.DialogResult = answer;
                        }
                        else if (onDialog != null)
                        {
                            try
                            {
                                onDialog(f);
                            }
                            catch (Exception e2)
                            {
                                error = error ?? e2;
                                f.Close();
                            }
                        }
                    }
                };
                timer.Start();
                // An exception in an event handler would otherwise open an error dialog.
                Application.ThreadException += (s, e) => error = error ?? e.Exception;
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = error ?? e;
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
        /// Clicks the dialog's button of that name.
        /// </summary>
        public static void Click(Form dialog, string strButton)
        {
            ((Button)dialog.Controls[strButton]).PerformClick();
        }

        /// <summary>
        /// One run of the scheduled queue processor, as Program runs it, until it is idle or halts.
        /// </summary>
        public static void RunQueue()
        {
            FileQueueProcessor fq = new FileQueueProcessor();
            fq.Start();
            // WaitForIdle returns at once until the worker thread is running.
            while (fq.IsStopped())
                Thread.Sleep(10);
            fq.Kick();
            fq.WaitForIdle();
            fq.Stop();
            while (!fq.IsStopped())
                Thread.Sleep(100);
        }

        /// <summary>
        /// Lets the UI thread work until the condition holds; fails after 30 seconds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.Elapsed.TotalSeconds < 30, "Timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The settings screen as Program opens it, with its queue processor, shown on a UI thread;
        /// the message boxes it shows are returned.
        /// </summary>
        public static List<string> Screen(bool bStartQueue, Action<ConfigurationForm> body, Action<Form> onDialog = null, DialogResult answer = DialogResult.OK)
        {
            return Run(() =>
            {
                ConfigurationForm f = new ConfigurationForm();
                FileQueueProcessor fq = new FileQueueProcessor(true, f);
                f.fqu = fq;
                if (bStartQueue)
                {
                    fq.Start();
                }
                try
                {
                    f.Show();
                    Application.DoEvents();
                    body(f);
                }
                finally
                {
                    fq.Stop();
                    Until(() => fq.IsStopped());
                    f.Dispose();
                }
            }, onDialog, answer);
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
