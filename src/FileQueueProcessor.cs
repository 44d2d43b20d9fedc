/*
 * Runs one background worker that drains two local SQL Server Compact queues: it sends pending
 * upload files to a SOAP web service in blocks and fetches pending downloads from it into a drop
 * folder. Start takes a named system mutex shared with other processes, then runs Work on a new
 * thread. Stop clears the continue flag and releases the mutex. Each pass, Work asks
 * GetNextQueueItem and GetNextDownloadQueueItem for the lowest unprocessed ids and handles at most
 * one item, uploads first. It publishes bIdle, bStopped and iDirection for IsIdle, IsStopped,
 * Direction and WaitForIdle to poll. A failed transfer in either direction records the error on
 * the queue row and clears the flag, which ends the worker.
 */
using System;
using System.Linq;
using System.Data.SqlServerCe;
using System.Threading;
using System.Windows.Forms;
using vDC2.DataCommunicatorWebService2;
using System.IO;

namespace vDC2
{
    public class FileQueueProcessor
    {
        /// <summary>
        /// Must equal the value vdc_GetVersion returns, or both the upload and the download path
        /// throw before any session is opened.
        /// </summary>
        private const int VDCMAJORVERSION = 3;

        /// <summary>
        /// Cleared by Stop, by the finalizer and by any failed transfer. Work checks it at the top
        /// of each pass, between upload blocks and between download chunks, so clearing it ends the
        /// worker at the next check rather than at once.
        /// </summary>
        private volatile Boolean bContinue;
        protected Thread m_thread; 
        /// <summary>
        /// Starts true and is set false only when Work begins, then true again when Work's loop
        /// exits. IsStopped therefore reads true both before the thread runs and after it ends.
        /// </summary>
        private volatile bool bStopped = true;
        /// <summary>
        /// True while the latest pass found neither queue with work. Kick sets it false, and so
        /// does Work whenever it takes an item.
        /// </summary>
        private volatile bool bIdle = true;
        /// <summary>
        /// Holds 1 while uploading, -1 while downloading and 0 when idle; read through Direction.
        /// </summary>
        private volatile int iDirection;

        /* this GUID needs to be unique for vDC2 across multiple users */
        private static String threadGuid = "AF62F7FD-6887-424F-B0F9-778186E317D1-vDC2";
        /* this should be held as a class attribute otherwise the C# garbage collector will not tolerate the mutex being held by one thread and released by another */
        private static Mutex mutex = null;
        /// <summary>
        /// Static like the mutex, so it tracks whether this process currently owns the named mutex
        /// regardless of which instance called Start. Kick and Stop both consult it.
        /// </summary>
        private static bool bGotTheMutex = false;


        private EventLogger m_el;
        /// <summary>
        /// When true, Start reports an already-held mutex with a message box; when false it returns
        /// silently.
        /// </summary>
        private Boolean bInteractive;
        private ConfigurationForm frm;

        /// <summary>
        /// Creates a processor that shows nothing on screen when another holder already has the
        /// mutex.
        /// </summary>
        public FileQueueProcessor()
        {
            m_el = new EventLogger();
            bInteractive = false;
            frm = null;
        }

        /// <summary>
        /// Creates a processor whose Start reports a held mutex to the user when pbInteractive is
        /// true.
        /// </summary>
        public FileQueueProcessor(Boolean pbInteractive, ConfigurationForm pfrmConfig)
        {
            m_el = new EventLogger();
            bInteractive = pbInteractive;
            frm = pfrmConfig;
        }

        /// <summary>
        /// Asks the worker to stop if the object is collected without Stop being called. The mutex
        /// is left alone: only the thread that called Start owns it, never the finalizer thread.
        /// </summary>
        ~FileQueueProcessor()
        {
            bContinue = false;
        }

        /// <summary>
        /// Tries the mutex with a zero timeout, so a caller returns at once while another thread or
        /// process holds it instead of blocking. Only after the mutex is taken does Start set the
        /// flag and launch Work. A refused Start leaves bStopped true and bGotTheMutex unchanged.
        /// </summary>
        public void Start()
        {
            if (mutex == null)
            {
                // Created unowned; ownership comes only from the WaitOne below, taken by the
                // thread that calls Start.
                mutex = new Mutex(false, threadGuid);
            }
            // A zero timeout makes this a test-and-take with no wait. A false result means some
            // other thread or process holds the mutex.
            if (!mutex.WaitOne(0, false))
            {
                /* there's another thread processing - so give up and get out of here */
                if (bInteractive)
                    MessageBox.Show(strings.AlreadyRunning);
                return;
            }
            else
            {
                bGotTheMutex = true;
            }
            // Set before the thread starts, so Work's loop condition is already true when the
            // thread first runs.
            bContinue = true;
            ThreadStart threadStart = new ThreadStart(this.Work);
            m_thread = new Thread(threadStart);
            m_thread.Start();
        }

        /// <summary>
        /// Only signals the worker and returns without waiting for it; a caller that needs the
        /// worker gone polls IsStopped or WaitForIdle. ReleaseMutex succeeds only on the owning
        /// thread, so Stop is expected on the thread that ran Start.
        /// </summary>
        public void Stop()
        {
            bContinue = false;
            if (mutex != null)
            {
                if (bGotTheMutex)
                {
                    mutex.ReleaseMutex();
                    bGotTheMutex = false;
                }
                // Disposing and nulling the shared mutex lets a later Start create it afresh.
                mutex.Dispose();
                mutex = null;
            }

        }

        public Boolean IsStopped()
        {
            return bStopped;
        }

        public Boolean IsIdle()
        {
            return bIdle;
        }

        public int Direction
        {
            get { return iDirection; }
        }

        /// <summary>
        /// Marks the worker busy so that WaitForIdle blocks until the worker's next pass finds both
        /// queues empty and sets idle again. It does nothing unless the mutex is held, between a
        /// Start that acquired it and Stop.
        /// </summary>
        public void Kick()
        {
            if (bGotTheMutex)
            {
                bIdle = false;
            }
            return;
        }

        /// <summary>
        /// Returns the smallest QUEUEITEMID in tbl_UploadQueue whose PROCESSED flag is 0, opening
        /// and closing its own connection on every call. MIN over no matching rows still yields one
        /// row with a NULL value, which is read through util.ZeroIfNull. A database error returns
        /// -1, and Work acts only on ids above zero.
        /// </summary>
        private int GetNextQueueItem()
        {
            Boolean bError = false;
            int iQueueItemId = -1; 

            SqlCeConnection conn = null;
            SqlCeCommand cmd = null;
            SqlCeDataReader rs = null;

            try
            {
                conn = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();
                cmd = new SqlCeCommand(
                            @"SELECT MIN(QUEUEITEMID) AS QUEUEITEMID
                                         FROM tbl_UploadQueue
                                         WHERE PROCESSED = 0", conn);
                rs = cmd.ExecuteReader();
                // An aggregate without GROUP BY returns exactly one row, so this loop body runs
                // once.
                while (rs.Read())
                {
                    iQueueItemId = util.ZeroIfNull(rs, "QUEUEITEMID");
                }
            }
            catch (SqlCeException er)
            {
                // The error is shown through util.ShowErrors and then reported to the caller as
                // -1.
                bError = true;
                util.ShowErrors(er);
            }
            // Disposes the reader, the command and the connection in reverse order of creation,
            // whether or not the query failed.
            if (rs != null)
            {
                rs.Close();
                rs.Dispose();
            }
            if (cmd != null)
            {
                cmd.Dispose();
            }
            if (conn != null)
            {
                conn.Close();
                conn.Dispose();
            }
            if (!bError)
                return iQueueItemId;
            else
                return -1;
        }

        /// <summary>
        /// Works like GetNextQueueItem but over tbl_DownloadQueue. Work calls it only when the
        /// reports setting it checks is on.
        /// </summary>
        private int GetNextDownloadQueueItem()
        {
            Boolean bError = false;
            int iQueueItemId = -1;

            SqlCeConnection conn = null;
            SqlCeCommand cmd = null;
            SqlCeDataReader rs = null;

            try
            {
                conn = new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();
                cmd = new SqlCeCommand(
                            @"SELECT MIN(QUEUEITEMID) AS QUEUEITEMID
                                         FROM tbl_DownloadQueue
                                         WHERE PROCESSED = 0", conn);
                rs = cmd.ExecuteReader();
                while (rs.Read())
                {
                    iQueueItemId = util.ZeroIfNull(rs, "QUEUEITEMID");
                }
            }
            catch (SqlCeException er)
            {
                bError = true;
                util.ShowErrors(er);
            }
            if (rs != null)
            {
                rs.Close();
                rs.Dispose();
            }
            if (cmd != null)
            {
                cmd.Dispose();
            }
            if (conn != null)
            {
                conn.Close();
                conn.Dispose();
            }
            if (!bError)
                return iQueueItemId;
            else
                return -1;
        }
        

        /// <summary>
        /// Polls every 500 ms and returns once the worker is idle, has stopped, or has been told to
        /// stop. Because bStopped starts true, it returns at once on a processor that was never
        /// started. Calling Kick first makes it wait for the worker's next empty pass instead of
        /// returning on an idle flag left over from an earlier pass.
        /// </summary>
        public void WaitForIdle()
        {
            while (!bIdle && !bStopped && bContinue)
            {
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Loops on the worker thread until bContinue is cleared. Each pass re-queries both queues,
        /// processes at most one item (an upload if any is pending), then loops again; when both
        /// queues are empty it marks itself idle and sleeps 500 ms. Since the lowest unprocessed id
        /// is chosen every pass, an upload that failed without being marked processed comes first
        /// again at the next Start.
        /// </summary>
        private void Work()
        {
            this.bStopped = false;
            int iUploadQueueItemId = (int)-1;
            int iDownloadQueueItemId = (int)-1;
            while (bContinue)
            {
                // Per-pass download outcome: any failed download step sets it to -1, and that
                // value later chooses between the success handling and the failure handling.
                int iWebRC = 0;
                iUploadQueueItemId = this.GetNextQueueItem();
                // With the setting off, the download id keeps its initial -1, so only uploads are
                // ever processed.
                if (vDC2.Properties.Settings.Default.SiriusReportsAvailable)
                {
                    iDownloadQueueItemId = this.GetNextDownloadQueueItem();
                }
                if (iUploadQueueItemId > 0)
                {
                    /* upload data queue items take priority over download data queue items */
                    bIdle = false;
                    iDirection = 1;
                    UploadQueueHandler qh = new UploadQueueHandler(iUploadQueueItemId);
                    // Loads this id's file path, size, bytes already uploaded and query parameters
                    // from the local database.
                    qh.FetchFromDb();
                    // A missing local file is not retried: the else branch marks the row processed
                    // with an error, and the worker moves on without stopping.
                    if (new System.IO.FileInfo(qh.FilePath).Exists)
                    {
                        try
                        {
                            m_el.LogInformation(strings.InitiatingFileUpload + " (" + qh.QueryName + "," + qh.QueryInstance + ") " + qh.FileUniqueId.ToString());
                            DataCommunicatorWebService2.DataCommunicatorWebService2SoapClient dc = new DataCommunicatorWebService2.DataCommunicatorWebService2SoapClient();
                            int iWebServiceVersion = dc.vdc_GetVersion(); /* major version must be handled the same by web services and applications */
                            if (iWebServiceVersion != VDCMAJORVERSION)
                            {
                                throw new Exception(String.Format(strings.VersionError, iWebServiceVersion, VDCMAJORVERSION));
                            }
                            // When the service answers 1, the local configuration file's signature
                            // must verify before any credentials are read and sent.
                            Int32 iRequireVersionCheck = dc.vdc_GetRequireClientConfigCheck();
                            if (iRequireVersionCheck == 1)
                            {
                                if (!util.ConfigFileCheck())
                                {
                                    throw new Exception(strings.ConfigurationFileSignatureNotVerified);
                                }
                            }
                            string strUserName = "";
                            string strPassword = "";
                            util.ReadUserNameAndPasswordFromRegistry(ref strUserName, ref strPassword);
                            int iSessionHandle = dc.vdc_OpenSession(strUserName, strPassword);
                            // A result of -25 triggers a second attempt through vdc_OpenSessionEx,
                            // with user name plus password passed through util.Sign. If that
                            // yields a positive handle, the new password it returns is confirmed
                            // with vdc_ConfirmSession, and any answer other than 1 aborts.
                            if (iSessionHandle == -25)
                            {
                                string newPassword = "";
                                iSessionHandle = dc.vdc_OpenSessionEx(strUserName, strPassword, util.Sign(strUserName + strPassword), out newPassword);
                                if (iSessionHandle > 0)
                                {
                                    int iConfirmSessionResult = dc.vdc_ConfirmSession(iSessionHandle, newPassword, util.Sign(newPassword));
                                    if (iConfirmSessionResult != 1)
                                    {
                                        throw new Exception(strings.WebServiceConnectionError + " " + iConfirmSessionResult.ToString());
                                    }
                                }
                            }
                            // Covers both attempts: a -25 that the second attempt did not turn
                            // into a positive handle also ends up here.
                            if (iSessionHandle < 0)
                            {
                                throw new Exception(strings.WebServiceConnectionError + " " + iSessionHandle.ToString());
                            }
                            // Asks the server how many bytes of this file it already holds. A
                            // positive answer replaces the local Uploaded count, so an earlier
                            // interrupted transfer resumes at the server's position. For example,
                            // an answer of 512000 makes the reader seek to byte 512000. Zero or a
                            // negative answer keeps the local count.
                            long lRemoteUploadPosition = dc.vdc_QueryFilePosition(iSessionHandle, qh.FileUniqueId);
                            if (lRemoteUploadPosition > 0)
                            {
                                qh.Uploaded = lRemoteUploadPosition;
                                qh.SaveToDb();
                            }
                            // The resume offset in qh.Uploaded goes with the open call and matches
                            // the seek made on the local file below.
                            int iUploadHandle = dc.vdc_OpenUploadFile(iSessionHandle, qh.QueryName, qh.QueryInstance, qh.FileUniqueId, qh.FileSize, qh.Uploaded,
                                qh.Param1, qh.Param2, qh.Param3, qh.Param4, qh.Param5, qh.Param6, qh.Param7, qh.Param8, qh.Param9, qh.Param10, qh.Param11, qh.Param12); 
                            if (iUploadHandle < 0)
                            {
                                throw new Exception(strings.WebServiceConnectionError + " " + iUploadHandle.ToString());
                            }
                            else
                            {
                                // Each vdc_WriteUploadFile call carries at most 256000 bytes. For
                                // example, a 600000-byte file started at 0 goes as 256000, 256000
                                // and 88000.
                                const int BLOCKSIZE = 256000;
                                byte[] pbBuffer = new byte[BLOCKSIZE]; 
                                int iUploadRC = 0;
                                using (FileStream fs = new FileStream(qh.FilePath, FileMode.Open, FileAccess.Read))
                                {
                                    using (BinaryReader reader = new BinaryReader(fs))
                                    {
                                        if (qh.Uploaded > 0)
                                        {
                                            /* if resuming partial upload, reposition pointer in local file accordingly */
                                            reader.BaseStream.Seek(qh.Uploaded, SeekOrigin.Begin);
                                        }
                                        // Read may return fewer bytes than requested; only
                                        // iReadResult bytes of the buffer are sent and counted,
                                        // and a result of 0 means end of file.
                                        int iReadResult = reader.Read(pbBuffer, 0, BLOCKSIZE);
                                        while (iReadResult != 0)
                                        {
                                            iUploadRC = dc.vdc_WriteUploadFile(iSessionHandle, iUploadHandle, pbBuffer, iReadResult);
                                            if (iUploadRC >= 0)
                                            {
                                                /* update progress in local database only if upload actually succeeded */
                                                qh.Uploaded = qh.Uploaded + iReadResult;
                                                // The count is persisted after every accepted block,
                                                // so the stored Uploaded value follows what the
                                                // server has acknowledged.
                                                qh.LastBlockRead = System.DateTime.Now;
                                                qh.SaveToDb(); 
                                            }
                                            // A stop request is honoured between blocks. The file
                                            // is then not closed on the server and Processed stays
                                            // 0, so the item is resumed from the server's position
                                            // next time.
                                            if (iUploadRC < 0 || bContinue == false)
                                                break;
                                            iReadResult = reader.Read(pbBuffer, 0, BLOCKSIZE);
                                        }
                                    }
                                }
                                if (iUploadRC < 0)
                                {
                                    /* web service upload error - don't attempt to close file - just exit */
                                    throw new Exception(strings.WebServiceUploadError + " " + iUploadRC.ToString());
                                }
                                if (bContinue)
                                {
                                    /* uploaded complete - close upload file */
                                    iUploadRC = dc.vdc_CloseUploadFile(iSessionHandle, iUploadHandle);
                                    if (iUploadRC < 0)
                                    {
                                        throw new Exception(strings.WebServiceCloseError + " " + iUploadRC.ToString());
                                    }
                                    m_el.LogInformation(strings.FinalisingFileUpload + " (" + qh.QueryName + "," + qh.QueryInstance + ") " + qh.FileUniqueId.ToString());
                                    // Marked processed and saved before the local file is deleted;
                                    // this flag is what keeps the row from being picked again.
                                    qh.Processed = 1;
                                    qh.Completed = System.DateTime.Now;
                                    qh.SaveToDb();
                                    System.IO.File.Delete(qh.FilePath);
                                }
                                else
                                {
                                    /* file upload ended by service stop request */
                                    m_el.LogInformation(strings.FileUploadProcessInterrupted + " (" + qh.QueryName + "," + qh.QueryInstance + ") " + qh.FileUniqueId.ToString());
                                }
                                /* close the session */
                                iUploadRC = dc.vdc_CloseSession(iSessionHandle);
                                if (iUploadRC < 0)
                                {
                                    throw new Exception(strings.WebServiceCloseConnectionError + " " + iUploadRC.ToString());
                                }
                                dc.Close();
                            }

                        }
                        catch (Exception er)
                        {
                            // Catches every failure in the transfer above, including the version,
                            // signature and session checks. The row gets status -1 and the message
                            // but keeps Processed 0, and clearing bContinue ends the worker.
                            m_el.LogError(strings.WebServiceCommunicationError + "(" + qh.QueryName + "," + qh.QueryInstance + "): " + er.Message + " uid:" + qh.FileUniqueId.ToString());
                            qh.Status = -1;
                            qh.ErrorMessage = er.Message;
                            qh.SaveToDb();
                            bContinue = false;
                        }
                    }
                    else
                    {
                        // The same text is both logged and stored as the row's error message.
                        string strMessage = strings.LocalFileDoesNotExist + "(" + qh.QueryName + "," + qh.QueryInstance + "):  uid:" + qh.FileUniqueId.ToString();
                        m_el.LogError(strMessage);
                        qh.Status = -1;
                        qh.ErrorMessage = strMessage;
                        // Unlike a transfer failure, a missing file is marked processed, so it is
                        // not picked again and the worker carries on with the next item.
                        qh.Processed = 1;
                        qh.Completed = System.DateTime.Now;
                        qh.SaveToDb();
                    }
                }
                else if (iDownloadQueueItemId > 0)
                {
                    // Reached only when no upload is pending, because uploads are checked first on
                    // every pass.
                    bIdle = false;
                    iDirection = -1;
                    DownloadQueueHandler qh = new DownloadQueueHandler(iDownloadQueueItemId);
                    qh.FetchFromDb();
                    // The download instance record supplies the drop folder for the output file.
                    DownloadInstanceRecord di = new DownloadInstanceRecord(qh.DownloadName, qh.DownloadInstance);
                    di.FetchFromDb();
                    try
                    {
                        int i = 0;
                        int iWebServiceResult = 0;
                        string strTempPathAndName = "";
                        /* create unique file name */
                        string strFilePath = "";
                        // Builds DropFolder\Name_Instance_<timestamp>.TYPE and, while a file of
                        // that name already exists, retries with a counter after the timestamp:
                        // <timestamp>1, <timestamp>2 and so on. The timestamp is re-read on each
                        // try, so a retry can also pick up a later second.
                        do
                        {
                            strFilePath = 
                                util.AppendBackSlash(di.DropFolder)
                                + util.RemoveInvalidCharacters(qh.DownloadName) 
                                + "_" + util.RemoveInvalidCharacters(qh.DownloadInstance) + "_" 
                                + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                            if (i > 0)
                                strFilePath = strFilePath + i.ToString();
                            // The extension is the queue row's file type, upper-cased and trimmed.
                            strFilePath = strFilePath + "." + qh.FileType.ToUpper().Trim();
                            i = i + 1;
                        } while (System.IO.File.Exists(strFilePath));

                        /* update database with intended download path */
                        qh.FilePath = strFilePath;
                        qh.SaveToDb();

                        m_el.LogInformation(strings.InitiatingFileDownload + " (" + qh.DownloadName + "," + qh.DownloadInstance + ") " + qh.FilePath);
                        iWebRC = 0;
                        // The upload path's checks repeat here: version match first, then the
                        // optional configuration signature check, then session opening with the
                        // same -25 retry and confirmation.
                        DataCommunicatorWebService2.DataCommunicatorWebService2SoapClient dc = new DataCommunicatorWebService2.DataCommunicatorWebService2SoapClient();
                        Int32 iWebServiceVersion = dc.vdc_GetVersion();
                        if (iWebServiceVersion != VDCMAJORVERSION)
                        {
                            iWebRC = -1;
                            throw new Exception(String.Format(strings.VersionError, iWebServiceVersion, VDCMAJORVERSION));
                        }
                        // As for uploads, the local configuration file must pass its signature
                        // check before any credentials are sent, when the service asks for it.
                        Int32 iRequireVersionCheck = dc.vdc_GetRequireClientConfigCheck();
                        if (iRequireVersionCheck == 1)
                        {
                            if (!util.ConfigFileCheck())
                            {
                                throw new Exception(strings.ConfigurationFileSignatureNotVerified);
                            }
                        }
                        string strUserName = "";
                        string strPassword = "";
                        util.ReadUserNameAndPasswordFromRegistry(ref strUserName, ref strPassword);
                        int iSessionHandle = dc.vdc_OpenSession(strUserName, strPassword);
                        if (iSessionHandle == -25)
                        {
                            string newPassword = "";
                            iSessionHandle = dc.vdc_OpenSessionEx(strUserName, strPassword, util.Sign(strUserName + strPassword), out newPassword);
                            if (iSessionHandle > 0)
                            {
                                int iConfirmSessionResult = dc.vdc_ConfirmSession(iSessionHandle, newPassword, util.Sign(newPassword));
                                if (iConfirmSessionResult != 1)
                                {
                                    throw new Exception(strings.WebServiceConnectionError + " " + iConfirmSessionResult.ToString());
                                }
                            }
                        }
                        if (iSessionHandle < 0)
                        {
                            iWebRC = -1;
                            throw new Exception(strings.WebServiceConnectionError + " " + iSessionHandle.ToString());
                        }

                        /* open the download file */
                        long lSize = qh.FileSize;
                        int iDownloadHandle = dc.vdc_OpenDownloadFile(iSessionHandle, qh.DownloadName, qh.Param1, qh.Param2, qh.Param3, qh.Param4, qh.Param5, qh.Param6, 
                                qh.Param7, qh.Param8, qh.Param9, qh.Param10, qh.Param11, qh.Param12, qh.FileType, out lSize); 
                        // A failed open does not throw: iWebRC records the failure, the session is
                        // still closed, and the failure branch below marks the row.
                        if (iDownloadHandle < 0)
                        {
                            iWebRC = -1;
                            m_el.LogError(strings.WebServiceCommunicationError + "(" + qh.DownloadName + "," + qh.DownloadInstance + "): " + strings.CouldNotOpenDownloadFile + " " + iDownloadHandle.ToString()); 
                        }
                        else
                        {
                            // If a stop arrived meanwhile, nothing is read; the session is closed
                            // and the interrupted branch below handles the row.
                            if (bContinue)
                            {
                                byte[] buffer = new byte[32768];
                                int iBufferLength = 0;
                                int iEndOfChunks = 0;
                                long lTotal = 0;
                                qh.FileSize = lSize;
                                qh.SaveToDb();
                                // Chunks go to a temporary file first; it is moved into the drop
                                // folder only when the whole transfer, the file close and the
                                // session close all succeed.
                                strTempPathAndName = util.GetFullTempPathAndName();
                                // Ends when the server flags the last chunk (iEndOfChunks 1), on a
                                // negative read result, or on a stop request.
                                while (iEndOfChunks != 1 && iWebServiceResult >=0 && bContinue)
                                {
                                    iWebServiceResult = dc.vdc_ReadDownloadFile(iSessionHandle, iDownloadHandle, 32768, out buffer, out iBufferLength, out iEndOfChunks);
                                    if (iWebServiceResult < 0)
                                    {
                                        iWebRC = -1;
                                        m_el.LogError(strings.WebServiceCommunicationError + "(" + qh.DownloadName + "," + qh.DownloadInstance + "): " + strings.CouldNotReadDownloadFile + " " + iDownloadHandle.ToString() + " " + iWebServiceResult.ToString()); 
                                    }
                                    if (iWebServiceResult >= 0)
                                    {
                                        // Each non-empty chunk reopens the temporary file in
                                        // append mode, so chunks land in order and nothing stays
                                        // open between calls. Downloaded is saved after each
                                        // chunk; for example, chunks of 32768 and 1000 bytes leave
                                        // it at 33768.
                                        if (iBufferLength > 0)
                                        {
                                            using (FileStream fs = new FileStream(strTempPathAndName, FileMode.Append,
                                               FileAccess.Write, FileShare.None))
                                            {
                                                using (BinaryWriter writer = new BinaryWriter(fs))
                                                {
                                                    writer.Write(buffer, 0, iBufferLength);
                                                    lTotal = lTotal + iBufferLength;
                                                    qh.Downloaded = lTotal;
                                                    qh.SaveToDb();
                                                }
                                            } /* end fs using */
                                        }
                                    }
                                } /* end while */
                                /* close download file */
                                iWebServiceResult = dc.vdc_CloseDownloadFile(iSessionHandle, iDownloadHandle);
                                if (iWebServiceResult < 0)
                                {
                                    iWebRC = -1;
                                    m_el.LogError(strings.WebServiceCommunicationError + "(" + qh.DownloadName + "," + qh.DownloadInstance + "): " + strings.CouldNotCloseDownloadFile + " " + iDownloadHandle.ToString() + " " + iWebServiceResult.ToString());
                                }
                            } /* end if bContinue */
                        }
                        /* close the session */
                        iWebServiceResult = dc.vdc_CloseSession(iSessionHandle);
                        if (iWebServiceResult < 0)
                        {
                            iWebRC = -1;
                            m_el.LogError(strings.WebServiceCommunicationError + "(" + qh.DownloadName + "," + qh.DownloadInstance + "): " + strings.WebServiceCloseConnectionError + " " + iWebServiceResult.ToString());
                        }
                        dc.Close();
                        Boolean bAllowZeroData = false;
                        // The no-data option decides whether a zero-size result is discarded or
                        // still moved into the drop folder.
                        util.ReadOptionNoData(ref bAllowZeroData);
                        // The success branch needs both no stop request and no failed step along
                        // the way.
                        if (bContinue && (iWebRC >= 0))
                        {
                            /* successful communication with remote server */
                            Boolean bDownloadAccepted = false;

                            // The temporary file is moved when the server reported a positive
                            // size, or a zero size with the option off. A zero size with the
                            // option on, or a negative size, leaves it unmoved, and the file is
                            // logged as abandoned.
                            if ((lSize > 0) || ((lSize == 0) && (bAllowZeroData == false)))
                            {
                                /* download was successful - move it to the destination */
                                System.IO.File.Move(strTempPathAndName, strFilePath);
                                bDownloadAccepted = true;
                            }

                            // Processed 1 and status 0 are recorded even when the file was
                            // abandoned.
                            qh.Completed = System.DateTime.Now; 
                            qh.Processed = 1;
                            qh.Status = 0;
                            qh.FilePath = strFilePath;
                            qh.SaveToDb();
                            m_el.LogInformation(strings.FinalisingFileDownload + " (" + qh.DownloadName + "," + qh.DownloadInstance + ") " + qh.FilePath);
                            m_el.LogInformation(strings.File + " " + strTempPathAndName + " " + strings.Written);
                            if (bDownloadAccepted == true)
                            {
                                m_el.LogInformation(strings.File + " " + strFilePath + " " + strings.Written);
                            }
                            else
                            {
                                m_el.LogInformation(strings.File + " " + strFilePath + " " + strings.Abandoned);
                            }
                        }
                        else
                        {
                            // Failure or interruption: the row is marked processed with status -1
                            // either way, so a failed or interrupted download is not picked again.
                            qh.Processed = 1;
                            qh.Status = -1;
                            if (bContinue == false)
                            {
                                qh.ErrorMessage = strings.DownloadWasInterrupted;
                                m_el.LogInformation(strings.DownloadWasInterrupted + " (" + qh.DownloadName + "," + qh.DownloadInstance + ") " + qh.FilePath);
                            }
                            // Only a genuine failure clears bContinue here. When a stop request
                            // and a failed step coincide, the row keeps the interruption message.
                            if ((iWebRC < 0) && bContinue)
                            {
                                bContinue = false;
                                qh.ErrorMessage = strings.DownloadFailed;
                                m_el.LogInformation(strings.DownloadFailed + " (" + qh.DownloadName + "," + qh.DownloadInstance + ") " + qh.FilePath);
                            }
                            qh.SaveToDb();
                            // The partial temporary file is removed; in this branch nothing was
                            // moved into the drop folder.
                            if (System.IO.File.Exists(strTempPathAndName))
                            {
                                System.IO.File.Delete(strTempPathAndName);
                            }
                        }
                    }
                    catch (Exception er)
                    {
                        iWebRC = -1;
                        m_el.LogError(strings.WebServiceCommunicationError + "(" + qh.DownloadName + "," + qh.DownloadInstance + "): " + er.Message);
                        qh.Processed = 1;
                        qh.Status = -1;
                        qh.ErrorMessage = er.Message;
                        qh.SaveToDb();
                        bContinue = false;
                    }
                }
                else
                {
                    // Within Work, this is the only place bIdle turns true, and it happens only
                    // when neither queue had a pending item on this pass; WaitForIdle and Kick
                    // rely on that.
                    bIdle = true;
                    iDirection = 0;
                    // Sleeps only while still running, so a stop request ends the loop without an
                    // extra delay.
                    if (bContinue)
                        Thread.Sleep(500);
                }
            }
            // Set after the loop, so IsStopped and WaitForIdle see true only once no transfer is
            // in progress.
            this.bStopped = true;
            return;
        }
    }
}
