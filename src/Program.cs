/*
 * Picks a mode from the first argument: CONFIG opens the configuration form with a file queue
 * processor running beside it, REMOVE deletes the scheduled task and local database, and anything
 * else performs one scheduled run. A scheduled run holds a named mutex so overlapping runs exit at
 * once, executes all query and download sets, then waits for the file queue to go idle before
 * stopping it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using vDC2.Properties;

namespace vDC2
{
    class Program
	{
		//Blocking mechanism
		static string programGuid = "0CAA1FAB-3B13-4296-A900-4DAA2D96AF03-vDC2";
		static Mutex mutex = null;
		static bool bGotTheMutex = false;
		static int pid = 0;


		[STAThread]
		static void Main(string[] args)
		{
			pid = Process.GetCurrentProcess().Id;
			string strMod = "";
			if (args.Length > 0)
			{
				strMod = args[0];
				// Trimmed and upper-cased, so " config " selects the same mode as "CONFIG".
				strMod = strMod.Trim().ToUpperInvariant();
			}
			if (strMod.CompareTo("CONFIG") == 0)
			{
				// The && short-circuits, so the folder permissions dialog appears only when the
				// file store directory is not writable, and cancelling it exits.
				if ((!util.IsDirectoryWritable(util.ExpandPathMacros(Settings.Default.FileStoreDirectory)))
				&& (new FolderPermissions().ShowDialog()==DialogResult.Cancel))
				{
					return;
				}
                util.CreateLocalDatabase();
				if(!util.CheckDBAccess())
				{
                    return;
				}
				util.CleanFileUploadQueue(false);			//clear the file upload queue
				util.CleanFileDownloadQueue(false);			//clear the file download queue
				ConfigurationForm f = new ConfigurationForm();
				FileQueueProcessor PQ = new FileQueueProcessor(true,f);
				f.fqu = PQ;
				PQ.Start();
				f.ShowDialog();
				PQ.Stop();
			}
			else if (strMod.CompareTo("REMOVE") == 0)
			{
				util.RemoveCommunicatorTask();
                util.RemoveLocalDatabase();
				MessageBox.Show(strings.ConfigurationDataRemoved);
			}
			else
			{
				try
				{
					bGotTheMutex = false;
					if (mutex == null)
					{
						//Create the mutex.
						mutex = new Mutex(false, programGuid);
					}
					// A zero timeout makes this a non-blocking check: if another process holds the
					// mutex, this run logs that it was blocked and exits.
					if (!mutex.WaitOne(0,false))
					{
						EventLogger e = new EventLogger();
						e.LogInformation(strings.ScheduledExecutionBlocked + " - " + pid.ToString());
						return;
					}
					bGotTheMutex = true;
					EventLogger el = new EventLogger();
					el.LogInformation(strings.ScheduledExecutionStarting + " - " + pid.ToString());
                    util.CreateLocalDatabase();
					util.CleanFileUploadQueue(false);			//clear the file upload queue
					util.CleanFileDownloadQueue(false);			//clear the file download queue
					FileQueueProcessor fq = new FileQueueProcessor();
					fq.Start();
					bool bQuerySetResult = new QuerySetExecutor().QuerySetExecute(false);     //execute all defined queries
					bool bDownloadSetResult = new DownloadSetExecutor().DownloadSetExecute(false);		//download all files
					// Both results are already computed, so the non-short-circuit | just kicks the
					// queue when either set returned true.
					if (bQuerySetResult | bDownloadSetResult)
					{
						fq.Kick();
					}
					fq.WaitForIdle();
					fq.Stop();
					el.LogInformation(strings.ScheduledExecutionFinishing + " - " + pid.ToString());
				}
				catch (Exception e)
				{
					EventLogger l = new EventLogger();
					l.LogError(strings.ScheduledExecutionAborted + " - " + e.Message);			//log any exception from scheduled service
				}
				finally
				{
					if (mutex != null)
					{
						// ReleaseMutex is called only when this process acquired the mutex, since
						// releasing an unowned mutex throws.
						if (bGotTheMutex) mutex.ReleaseMutex();
						mutex.Dispose();
						mutex = null;
					}
				}
			}
		}
	}
}
