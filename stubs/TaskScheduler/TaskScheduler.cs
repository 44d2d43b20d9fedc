// Stand-in for the TaskScheduler package (Microsoft.Win32.TaskScheduler.dll), which only wraps
// the Windows Task Scheduler service through COM, and Mono has no COM. It keeps just what vDC2
// calls. Each registered task (name, description, trigger start and interval, action path) is a
// file in the folder TaskScheduler under the user's application data folder (~/.config on
// Linux), so that a later process finds it with GetTask and DeleteTask removes it. Nothing is run
// on a schedule: here the scheduled pass is started by hand.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
    public sealed class TaskService : IDisposable
    {
        private TaskFolder m_RootFolder = new TaskFolder();

        public TaskFolder RootFolder
        {
            get { return m_RootFolder; }
        }

        /// <summary>
        /// The registered task of that name, or null when there is none.
        /// </summary>
        public Task GetTask(string strName)
        {
            return File.Exists(TaskFolder.GetTaskPath(strName)) ? new Task(strName) : null;
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public void Dispose()
        {
        }
    }

    public sealed class TaskFolder
    {
        internal static string GetTaskPath(string strName)
        {
            string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler");
            return Path.Combine(strFolder, strName + ".task");
        }

        public Task RegisterTaskDefinition(string strName, TaskDefinition td)
        {
            string strPath = GetTaskPath(strName);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            List<string> lines = new List<string>();
            lines.Add("Name=" + strName);
            lines.Add("Description=" + td.RegistrationInfo.Description);
            foreach (TimeTrigger tt in td.Triggers)
            {
                lines.Add("Start=" + tt.StartBoundary.ToString("s", CultureInfo.InvariantCulture));
                lines.Add("Interval=" + tt.Repetition.Interval.ToString());
            }
            foreach (ExecAction ea in td.Actions)
            {
                lines.Add("Action=" + ea.Path);
            }
            File.WriteAllLines(strPath, lines);
            return new Task(strName);
        }

        public void DeleteTask(string strName, bool bExceptionOnNotExists)
        {
            string strPath = GetTaskPath(strName);
            if (!File.Exists(strPath))
            {
                if (bExceptionOnNotExists)
                    throw new FileNotFoundException("The task does not exist.", strName);
                return;
            }
            File.Delete(strPath);
        }
    }

    public sealed class Task
    {
        internal Task(string strName)
        {
        }
    }

    public sealed class TaskDefinition
    {
        private RegistrationInfo m_RegistrationInfo = new RegistrationInfo();
        private List<TimeTrigger> m_Triggers = new List<TimeTrigger>();
        private ActionCollection m_Actions = new ActionCollection();

        public RegistrationInfo RegistrationInfo
        {
            get { return m_RegistrationInfo; }
        }

        public List<TimeTrigger> Triggers
        {
            get { return m_Triggers; }
        }

        public ActionCollection Actions
        {
            get { return m_Actions; }
        }
    }

    public sealed class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public sealed class TimeTrigger
    {
        private RepetitionPattern m_Repetition = new RepetitionPattern();

        public TimeTrigger(DateTime dtStartBoundary)
        {
            StartBoundary = dtStartBoundary;
        }

        public DateTime StartBoundary { get; private set; }

        public RepetitionPattern Repetition
        {
            get { return m_Repetition; }
        }
    }

    public sealed class RepetitionPattern
    {
        public TimeSpan Interval { get; set; }
    }

    public sealed class ExecAction
    {
        internal ExecAction(string strPath, string strArguments, string strWorkingDirectory)
        {
            Path = strPath;
        }

        public string Path { get; private set; }
    }

    public sealed class ActionCollection : List<ExecAction>
    {
        public ExecAction Add(string strPath, string strArguments, string strWorkingDirectory)
        {
            ExecAction ea = new ExecAction(strPath, strArguments, strWorkingDirectory);
            Add(ea);
            return ea;
        }
    }
}
