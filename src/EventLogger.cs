/*
 * Appends timestamped lines to a log file in the application's data storage area, with information
 * entries prefixed "INF: " and errors "ERR: ". A static lock serializes writes across every
 * instance, and a static flag records whether the last write failed, so the next write first notes
 * the gap. The subclass overrides the write to also echo each line into a text box, and it catches
 * no write failures.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace vDC2
{
    class EventLogger
    {
        protected string m_strLogFileName = "";
        private static object EventLock = new object();
        private static bool bFailed = false;

        public EventLogger()
        {
            m_strLogFileName = util.GetApplicationFileStorageDataPathWithName("vDC2.log");
        }

        protected virtual void Log(string strPrefix, string strInformation)
        {
            DateTime d = DateTime.Now;
            string strNow = d.ToShortDateString() + " " + d.ToShortTimeString() + " ";
            strNow = strNow + strPrefix + strInformation + "\r\n";

            lock (EventLock)
            {
                // After a failed write, an "interrupted" error line is tried before the new entry
                // so the log shows that entries were lost.
                if (bFailed)
                {
                    try
                    {
                        File.AppendAllText(m_strLogFileName, d.ToShortDateString() + " " + d.ToShortTimeString() + " ERR: " + strings.LoggingWasInterrupted + "\r\n");
                    }
                    catch
                    {
                        bFailed = true;
                    }
                }
                try
                {
                    File.AppendAllText(m_strLogFileName, strNow);
                    bFailed = false;
                }
                catch
                {
                    bFailed = true;
                }
            }

            return;
        }

        public void LogInformation(string strInformation)
        {
            // Blank or whitespace-only messages are dropped, and a null message throws on Trim.
            if (strInformation.Trim() == "") return;
            Log("INF: ", strInformation);
            return;
        }

        public void LogError(string strError)
        {
            if (strError.Trim() == "") return;
            Log("ERR: ", strError);
            return;
        }
    }

    class EventLoggerCommunicationsCheck : EventLogger
    {
        private TextBox m_tbox;
        public EventLoggerCommunicationsCheck(TextBox tbox)
        {
            m_tbox = tbox;
        }
        protected override void Log(string strPrefix, string strInformation)
        {
            DateTime d = DateTime.Now;
            string strNow = d.ToShortDateString() + " " + d.ToShortTimeString() + " ";
            strNow = strNow + strPrefix + strInformation + "\r\n";

            File.AppendAllText(m_strLogFileName, strNow);

            m_tbox.Text = m_tbox.Text + strNow;
        }
    }
}
