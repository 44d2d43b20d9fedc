using System.Collections.Generic;
using System.IO;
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
                ts.RootFolder.RegisterTaskDefinition(strings.DataCommunicator2Task, ts.NewTask());
                Assert.NotNull(new TaskService().GetTask(strings.DataCommunicator2Task));
                Assert.True(File.Exists(data.File(util.VDCSDFFILENAME)));

                List<string> shown = Ui.Run(() => Ui.Main("remove"));

                Assert.Equal(new[] { "Configuration data removed" }, shown);
                Assert.False(File.Exists(data.File(util.VDCSDFFILENAME)));
                Assert.Null(new TaskService().GetTask(strings.DataCommunicator2Task));
            }
        }
    }
}
