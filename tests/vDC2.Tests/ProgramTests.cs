/*
 * Drives the program's own entry points and dialogs on a separate UI thread through Ui.Run, which
 * answers every message box and returns the texts in the order they were shown. The remove test
 * registers a scheduler task under the program's task name. It then checks that Main("remove")
 * deletes both that task and the local database file that DataFolder created. GrantAndClose clicks
 * through the Folder Permissions dialog with a small step counter driven by Ui.Run's timer ticks,
 * and restores PATH afterwards. The second test uses it once on a folder that can be made and once
 * on one that cannot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace vDC2.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void RemoveDeletesTheLocalDatabaseAndTheRegisteredTask()
        {
            using (DataFolder data = new DataFolder())
            {
                TaskService ts = new TaskService();
                // Registers an empty definition so that the remove command has a task to delete;
                // the lookups go through a fresh TaskService each time, so they read the
                // scheduler's state and not this instance's.
                ts.RootFolder.RegisterTaskDefinition(strings.DataCommunicator2Task, ts.NewTask());
                Assert.NotNull(new TaskService().GetTask(strings.DataCommunicator2Task));
                Assert.True(File.Exists(data.File(util.VDCSDFFILENAME)));

                // Main runs on Ui.Run's thread, and any exception there is rethrown here.
                List<string> shown = Ui.Run(() => Ui.Main("remove"));

                // Exactly one message box, with this text, and nothing else.
                Assert.Equal(new[] { "Configuration data removed" }, shown);
                Assert.False(File.Exists(data.File(util.VDCSDFFILENAME)));
                Assert.Null(new TaskService().GetTask(strings.DataCommunicator2Task));
            }
        }

        /// <summary>
        /// The Folder Permissions dialog as Program shows it, with the data folder setting at
        /// strFolder and stubs/Shell on PATH: Create and Grant, then Close once its message box is
        /// answered.
        /// </summary>
        private static DialogResult GrantAndClose(string strFolder, out List<string> shown)
        {
            // The setting is changed in memory for the whole process, which the assembly-wide
            // switch-off of parallel tests makes possible.
            Properties.Settings.Default["FileStoreDirectory"] = strFolder;
            string strPath = Environment.GetEnvironmentVariable("PATH");
            // Climbs five levels from the test output folder to the stubs/Shell folder, which goes
            // first on PATH so that a command looked up by name is found there before a system
            // one.
            string strShell = Path.GetFullPath(Path.Combine(StandIn.BinFolder, "..", "..", "..", "..", "..", "stubs", "Shell"));
            Environment.SetEnvironmentVariable("PATH", strShell + Path.PathSeparator + strPath);
            try
            {
                DialogResult result = DialogResult.None;
                // Steps: 0 nothing done, 1 Grant posted, 2 Grant's click has returned (its modal
                // message box was answered by Ui.Run's own tick), 3 Close clicked.
                int iStep = 0;
                shown = Ui.Run(() => result = new FolderPermissions().ShowDialog(), d =>
                {
                    // The callback is handed every open form that is not a message box, on every
                    // tick, so other forms and a dialog not yet shown are skipped.
                    if (!(d is FolderPermissions) || !d.Visible)
                        return;
                    // Setting 1 straight away makes later ticks do nothing while the posted click
                    // or its message box is still pending.
                    if (iStep == 0)
                    {
                        // Posted, so its message box is not shown from within the timer's tick,
                        // which Mono does not run again until the tick returns.
                        iStep = 1;
                        d.BeginInvoke((Action)(() =>
                        {
                            Ui.Click(d, "btnGrant");
                            iStep = 2;
                        }));
                    }
                    else if (iStep == 2)
                    {
                        // Set before the click so that no later tick clicks Close a second time.
                        iStep = 3;
                        Ui.Click(d, "btnClose");
                    }
                }, DialogResult.OK);
                return result;
            }
            finally
            {
                // PATH is process-wide, so it is put back even when the dialog run throws.
                Environment.SetEnvironmentVariable("PATH", strPath);
            }
        }

        [Fact]
        public void CreateAndGrantMakesTheDataFolderAndOnlyASuccessfulGrantIsAccepted()
        {
            using (DataFolder data = new DataFolder())
            {
                List<string> shown;
                // Neither the "new" folder nor the "data" folder under it exists yet, so the
                // dialog has to create both levels.
                string strFolder = data.File(Path.Combine("new", "data"));
                Assert.Equal(DialogResult.OK, GrantAndClose(strFolder, out shown));
                Assert.Equal(new[] { "The operation succeeded" }, shown);
                Assert.True(util.IsDirectoryWritable(strFolder));

                // A regular file named "file" means "file/data" cannot be made as a folder, so the
                // grant fails.
                File.WriteAllText(data.File("file"), "");
                strFolder = data.File(Path.Combine("file", "data"));
                // A failed grant closes the dialog with Cancel and not OK.
                Assert.Equal(DialogResult.Cancel, GrantAndClose(strFolder, out shown));
                Assert.Equal(new[] { "The operation failed" }, shown);
                Assert.False(Directory.Exists(strFolder));
            }
        }
    }
}
