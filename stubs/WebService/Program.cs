// Stand-in for the data provider's SOAP web service, which can't be reached here. It serves the
// contract that vDC2's proxy calls (vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)
// with ServiceHost and BasicHttpBinding, and keeps its state in a folder:
//   accounts.txt         one account a line: username:password, or username:password:certificate
//                        (a .cer file, relative to the folder) for two-factor sign-in
//   version.txt          what vdc_GetVersion answers (3 when absent)
//   configcheck.txt      what vdc_GetRequireClientConfigCheck answers (0 when absent)
//   uploads/ID.dat       the bytes received for the upload with FileUniqueId ID
//   uploads/ID.txt       its query, instance, size, parameters and whether it was completed
//   downloads/T.TYPE     the file offered for download template T and file type TYPE
// Usage: WebService.exe FOLDER [ADDRESS]; the address defaults to the client endpoint of the
// vDC2.exe.config beside it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using vDC2;
using vDC2.DataCommunicatorWebService2;

namespace WebService
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: WebService.exe FOLDER [ADDRESS]");
                // Exit code 2 marks a wrong command line, and the process stops before any host is
                // opened.
                Environment.Exit(2);
            }
            string strAddress = args.Length > 1 ? args[1] : ClientAddress();
            BasicHttpBinding binding = new BasicHttpBinding();
            // By default BasicHttpBinding takes messages only up to 65536 bytes and arrays only up
            // to 16384 bytes. Both are raised to 1048576 (1024 × 1024) so that larger
            // vdc_WriteUploadFile chunks are accepted.
            binding.MaxReceivedMessageSize = 1048576;
            binding.ReaderQuotas.MaxArrayLength = 1048576;
            // WCF accepts one shared service object only when ProviderService declares
            // InstanceContextMode.Single, so every call sees the same sessions and handles.
            ServiceHost host = new ServiceHost(new ProviderService(Path.GetFullPath(args[0])), new Uri(strAddress));
            host.AddServiceEndpoint(typeof(DataCommunicatorWebService2Soap), binding, "");
            host.Open();
            Console.WriteLine("Serving " + strAddress + " from " + Path.GetFullPath(args[0]));
            // This keeps the process alive for the host, which serves until the process is killed.
            Thread.Sleep(Timeout.Infinite);
        }

        private static string ClientAddress()
        {
            // This reads the configuration file of the assembly holding util, so the service
            // listens where the client calls.
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(util).Assembly.Location);
            ClientSection client = ServiceModelSectionGroup.GetSectionGroup(config).Client;
            // Only the first client endpoint is used.
            return client.Endpoints[0].Address.ToString();
        }
    }

    /// <summary>
    /// Multiple lets calls run at once on the single instance, so every member that touches the
    /// dictionaries or the handle counter takes m_Lock.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ProviderService : DataCommunicatorWebService2Soap
    {
        /// <summary>
        /// Negative codes never clash with handles, which start at 1 and only grow.
        /// </summary>
        private const int UNKNOWN_HANDLE = -1;
        private const int NOTHING_OFFERED = -2;

        private class Session
        {
            public string strUsername;
            public string strCertificate;
            public string strOTP;
            public bool bValid;
        }

        private string m_strFolder;
        private object m_Lock = new object();
        /// <summary>
        /// One counter serves sessions, uploads and downloads, so no two handles of any kind share
        /// a number.
        /// </summary>
        private int m_iNextHandle = 1;
        private Dictionary<int, Session> m_Sessions = new Dictionary<int, Session>();
        private Dictionary<int, Guid> m_Uploads = new Dictionary<int, Guid>();
        private Dictionary<int, FileStream> m_Downloads = new Dictionary<int, FileStream>();

        public ProviderService(string strFolder)
        {
            m_strFolder = strFolder;
            Directory.CreateDirectory(Path.Combine(strFolder, "uploads"));
            Directory.CreateDirectory(Path.Combine(strFolder, "downloads"));
        }

        private int ReadSetting(string strFile, int iDefault)
        {
            string strPath = Path.Combine(m_strFolder, strFile);
            // The file's trimmed text must be an integer; anything else makes int.Parse throw and
            // the call fails.
            return File.Exists(strPath) ? int.Parse(File.ReadAllText(strPath).Trim()) : iDefault;
        }

        private string UploadPath(Guid uid, string strExt)
        {
            return Path.Combine(m_strFolder, "uploads", uid.ToString() + strExt);
        }

        /// <summary>
        /// The account's certificate file ("" for none), or null for a wrong user name or password.
        /// </summary>
        private string CheckAccount(string strUsername, string strPassword)
        {
            string strPath = Path.Combine(m_strFolder, "accounts.txt");
            if (!File.Exists(strPath))
                return null;
            foreach (string strLine in File.ReadAllLines(strPath))
            {
                // The line splits into at most three parts, so a certificate path may hold colons
                // but a user name or password may not. "alice:secret:certs/a.cer" gives alice,
                // secret and certs/a.cer. The name and password are compared exactly, untrimmed.
                string[] parts = strLine.Split(new[] { ':' }, 3);
                if (parts.Length >= 2 && parts[0] == strUsername && parts[1] == strPassword)
                    return parts.Length == 3 ? Path.Combine(m_strFolder, parts[2].Trim()) : "";
            }
            return null;
        }

        /// <summary>
        /// RSA over the SHA-256 of the text's UTF-16 bytes, as the client's util.Sign makes it.
        /// </summary>
        private static bool Verify(string strCertificate, string strText, byte[] signature)
        {
            try
            {
                // Any failure counts as a bad signature, such as a missing file, a key that is not
                // RSA, or a null signature.
                X509Certificate2 cert = new X509Certificate2(strCertificate);
                RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)cert.PublicKey.Key;
                // Encoding.Unicode is UTF-16 little-endian, two bytes a character.
                byte[] hash = SHA256.Create().ComputeHash(Encoding.Unicode.GetBytes(strText));
                return rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA256"), signature);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool IsValid(int iSessionHandle)
        {
            Session s;
            return m_Sessions.TryGetValue(iSessionHandle, out s) && s.bValid;
        }

        public int vdc_GetVersion()
        {
            return ReadSetting("version.txt", util.WEB_SERVICE_VERSION);
        }

        public int vdc_GetRequireClientConfigCheck()
        {
            return ReadSetting("configcheck.txt", 0);
        }

        /// <summary>
        /// Accounts with a certificate are turned away here and must sign in through
        /// vdc_OpenSessionEx.
        /// </summary>
        public vdc_OpenSessionResponse vdc_OpenSession(vdc_OpenSessionRequest request)
        {
            int iResult;
            lock (m_Lock)
            {
                string strCertificate = CheckAccount(request.Body.strUsername, request.Body.strPassword);
                if (strCertificate == null)
                    iResult = util.SESSION_NOT_VALIDATED;
                else if (strCertificate != "")
                    iResult = util.SESSION_2FA_REQUIRED;
                else
                {
                    iResult = m_iNextHandle++;
                    m_Sessions[iResult] = new Session { strUsername = request.Body.strUsername, bValid = true };
                }
            }
            return new vdc_OpenSessionResponse(new vdc_OpenSessionResponseBody(iResult));
        }

        /// <summary>
        /// This is the first step of two-factor sign-in. The signature covers the user name and
        /// password joined with nothing between, so "alice" and "secret" sign "alicesecret". The
        /// session it opens stays invalid until vdc_ConfirmSession.
        /// </summary>
        public vdc_OpenSessionExResponse vdc_OpenSessionEx(vdc_OpenSessionExRequest request)
        {
            int iResult;
            string strOTP = null;
            lock (m_Lock)
            {
                string strCertificate = CheckAccount(request.Body.strUsername, request.Body.strPassword);
                if (strCertificate == null)
                    iResult = util.SESSION_NOT_VALIDATED;
                else if (strCertificate == "")
                    iResult = util.SESSION_2FA_NOTREQUIRED;
                else if (!Verify(strCertificate, request.Body.strUsername + request.Body.strPassword, request.Body.signature))
                    iResult = util.SESSION_2FA_SIGNATURE_FAILED;
                else
                {
                    iResult = m_iNextHandle++;
                    // The one-time password is 32 hex digits, which the client must sign and send
                    // back.
                    strOTP = Guid.NewGuid().ToString("N");
                    m_Sessions[iResult] = new Session { strUsername = request.Body.strUsername, strCertificate = strCertificate, strOTP = strOTP };
                }
            }
            return new vdc_OpenSessionExResponse(new vdc_OpenSessionExResponseBody(iResult, strOTP));
        }

        public vdc_ConfirmSessionResponse vdc_ConfirmSession(vdc_ConfirmSessionRequest request)
        {
            int iResult;
            lock (m_Lock)
            {
                Session s;
                // A null strCertificate marks a session from vdc_OpenSession, which has nothing to
                // confirm. Validity is tested before the OTP, so a repeated confirm answers
                // ALREADYVALID without checking the signature again.
                if (!m_Sessions.TryGetValue(request.Body.iSessionHandle, out s) || s.strCertificate == null)
                    iResult = util.SESSION_NOT_VALIDATED;
                else if (s.bValid)
                    iResult = util.SESSION_2FA_ALREADYVALID;
                else if (request.Body.strOTP != s.strOTP || !Verify(s.strCertificate, s.strOTP, request.Body.signature))
                    iResult = util.SESSION_2FA_SIGNATURE_FAILED;
                else
                {
                    s.bValid = true;
                    iResult = util.SESSION_IS_GOOD;
                }
            }
            return new vdc_ConfirmSessionResponse(new vdc_ConfirmSessionResponseBody(iResult));
        }

        public int vdc_CloseSession(int iSessionHandle)
        {
            lock (m_Lock)
            {
                // This returns 0 for any known handle, confirmed or not.
                return m_Sessions.Remove(iSessionHandle) ? 0 : util.SESSION_NOT_VALIDATED;
            }
        }

        public long vdc_QueryFilePosition(int iSessionHandle, Guid FileUniqueId)
        {
            lock (m_Lock)
            {
                // The error code comes back in place of the position.
                if (!IsValid(iSessionHandle))
                    return util.SESSION_NOT_VALIDATED;
                FileInfo fi = new FileInfo(UploadPath(FileUniqueId, ".dat"));
                // No file yet means nothing is held, so the upload starts at 0.
                return fi.Exists ? fi.Length : 0;
            }
        }

        /// <summary>
        /// Records the upload and keeps the bytes it already holds up to Uploaded, where the
        /// client goes on; a client that claims more than is held is refused.
        /// </summary>
        public vdc_OpenUploadFileResponse vdc_OpenUploadFile(vdc_OpenUploadFileRequest request)
        {
            vdc_OpenUploadFileRequestBody b = request.Body;
            int iResult;
            lock (m_Lock)
            {
                FileInfo fi = new FileInfo(UploadPath(b.guidFileUniqueId, ".dat"));
                // With 500 bytes held, Uploaded 300 cuts the file to 300 and writing resumes
                // there, while Uploaded 600 is refused with UNKNOWN_HANDLE.
                if (!IsValid(b.iSessionHandle))
                    iResult = util.SESSION_NOT_VALIDATED;
                else if (b.Uploaded > (fi.Exists ? fi.Length : 0))
                    iResult = UNKNOWN_HANDLE;
                else
                {
                    using (FileStream fs = new FileStream(fi.FullName, FileMode.OpenOrCreate))
                    {
                        // Truncating to Uploaded makes the appends of vdc_WriteUploadFile land at
                        // the client's position.
                        fs.SetLength(b.Uploaded);
                    }
                    // The .txt is rewritten on every open, which drops a Completed line from an
                    // earlier close. The session is known valid here, so the lookup cannot miss.
                    string[] lines = new[] { "Query=" + b.strQuery, "Instance=" + b.strInstance, "FileSize=" + b.FileSize, "User=" + m_Sessions[b.iSessionHandle].strUsername,
                        "Param1=" + b.strParam1, "Param2=" + b.strParam2, "Param3=" + b.strParam3, "Param4=" + b.strParam4, "Param5=" + b.strParam5, "Param6=" + b.strParam6,
                        "Param7=" + b.strParam7, "Param8=" + b.strParam8, "Param9=" + b.strParam9, "Param10=" + b.strParam10, "Param11=" + b.strParam11, "Param12=" + b.strParam12 };
                    File.WriteAllLines(UploadPath(b.guidFileUniqueId, ".txt"), lines);
                    iResult = m_iNextHandle++;
                    m_Uploads[iResult] = b.guidFileUniqueId;
                }
            }
            return new vdc_OpenUploadFileResponse(new vdc_OpenUploadFileResponseBody(iResult));
        }

        public vdc_WriteUploadFileResponse vdc_WriteUploadFile(vdc_WriteUploadFileRequest request)
        {
            vdc_WriteUploadFileRequestBody b = request.Body;
            int iResult;
            lock (m_Lock)
            {
                Guid uid;
                if (!IsValid(b.iSessionHandle))
                    iResult = util.SESSION_NOT_VALIDATED;
                else if (!m_Uploads.TryGetValue(b.iFileHandle, out uid) || b.len < 0 || b.len > b.strBytes.Length)
                    iResult = UNKNOWN_HANDLE;
                else
                {
                    // Append writes after whatever the file holds, so chunks must arrive in order.
                    using (FileStream fs = new FileStream(UploadPath(uid, ".dat"), FileMode.Append))
                    {
                        fs.Write(b.strBytes, 0, b.len);
                    }
                    // This answers the count written, which is always len.
                    iResult = b.len;
                }
            }
            return new vdc_WriteUploadFileResponse(new vdc_WriteUploadFileResponseBody(iResult));
        }

        public int vdc_CloseUploadFile(int iSessionHandle, int iFileHandle)
        {
            lock (m_Lock)
            {
                Guid uid;
                if (!IsValid(iSessionHandle))
                    return util.SESSION_NOT_VALIDATED;
                if (!m_Uploads.TryGetValue(iFileHandle, out uid))
                    return UNKNOWN_HANDLE;
                // Once the handle is removed, later writes or closes on it answer UNKNOWN_HANDLE.
                m_Uploads.Remove(iFileHandle);
                // The time is sortable local time with no zone, appended after the lines written
                // at open.
                File.AppendAllText(UploadPath(uid, ".txt"), "Completed=" + DateTime.Now.ToString("s") + Environment.NewLine);
                return 0;
            }
        }

        public vdc_OpenDownloadFileResponse vdc_OpenDownloadFile(vdc_OpenDownloadFileRequest request)
        {
            vdc_OpenDownloadFileRequestBody b = request.Body;
            int iResult;
            long lSize = 0;
            lock (m_Lock)
            {
                // The match ignores case, so template Report and type PDF find report.pdf. When
                // several names differ only in case, the first listed wins.
                string strOffered = Directory.GetFiles(Path.Combine(m_strFolder, "downloads"))
                    .FirstOrDefault(f => string.Equals(Path.GetFileName(f), b.sDownloadTemplate + "." + b.sFileType, StringComparison.OrdinalIgnoreCase));
                if (!IsValid(b.iSessionHandle))
                    iResult = util.SESSION_NOT_VALIDATED;
                else if (strOffered == null)
                    iResult = NOTHING_OFFERED;
                else
                {
                    // The stream stays open between calls until vdc_CloseDownloadFile.
                    // FileShare.Read lets several handles read the same file, each at its own
                    // position.
                    FileStream fs = new FileStream(strOffered, FileMode.Open, FileAccess.Read, FileShare.Read);
                    lSize = fs.Length;
                    iResult = m_iNextHandle++;
                    m_Downloads[iResult] = fs;
                }
            }
            return new vdc_OpenDownloadFileResponse(new vdc_OpenDownloadFileResponseBody(iResult, lSize));
        }

        public vdc_ReadDownloadFileResponse vdc_ReadDownloadFile(vdc_ReadDownloadFileRequest request)
        {
            vdc_ReadDownloadFileRequestBody b = request.Body;
            vdc_ReadDownloadFileResponseBody r = new vdc_ReadDownloadFileResponseBody();
            lock (m_Lock)
            {
                FileStream fs;
                if (!IsValid(b.iSessionHandle))
                    r.vdc_ReadDownloadFileResult = util.SESSION_NOT_VALIDATED;
                else if (!m_Downloads.TryGetValue(b.iFileHandle, out fs) || b.iBytesToRead < 0)
                    r.vdc_ReadDownloadFileResult = UNKNOWN_HANDLE;
                else
                {
                    // Asking for 0 bytes is allowed and returns an empty buffer.
                    byte[] buffer = new byte[b.iBytesToRead];
                    // Read may return fewer bytes than asked, so the buffer is shrunk to what was
                    // read.
                    int iRead = fs.Read(buffer, 0, buffer.Length);
                    Array.Resize(ref buffer, iRead);
                    r.binReadBuffer = buffer;
                    r.iBytesRead = iRead;
                    // EOF is set by the read that reaches the end. A 4-byte file read with
                    // iBytesToRead 4 answers 4 bytes and iEOF 1, and an empty file gives iEOF 1 at
                    // once.
                    r.iEOF = fs.Position >= fs.Length ? 1 : 0;
                }
            }
            return new vdc_ReadDownloadFileResponse(r);
        }

        public int vdc_CloseDownloadFile(int iSessionHandle, int iFileHandle)
        {
            lock (m_Lock)
            {
                FileStream fs;
                if (!IsValid(iSessionHandle))
                    return util.SESSION_NOT_VALIDATED;
                if (!m_Downloads.TryGetValue(iFileHandle, out fs))
                    return UNKNOWN_HANDLE;
                m_Downloads.Remove(iFileHandle);
                fs.Dispose();
                return 0;
            }
        }

        // The contract's Task-returning twins answer as their synchronous forms do.
        public Task<vdc_OpenSessionResponse> vdc_OpenSessionAsync(vdc_OpenSessionRequest request) { return Task.FromResult(vdc_OpenSession(request)); }
        public Task<vdc_OpenSessionExResponse> vdc_OpenSessionExAsync(vdc_OpenSessionExRequest request) { return Task.FromResult(vdc_OpenSessionEx(request)); }
        public Task<vdc_ConfirmSessionResponse> vdc_ConfirmSessionAsync(vdc_ConfirmSessionRequest request) { return Task.FromResult(vdc_ConfirmSession(request)); }
        public Task<int> vdc_CloseSessionAsync(int iSessionHandle) { return Task.FromResult(vdc_CloseSession(iSessionHandle)); }
        public Task<long> vdc_QueryFilePositionAsync(int iSessionHandle, Guid FileUniqueId) { return Task.FromResult(vdc_QueryFilePosition(iSessionHandle, FileUniqueId)); }
        public Task<vdc_OpenUploadFileResponse> vdc_OpenUploadFileAsync(vdc_OpenUploadFileRequest request) { return Task.FromResult(vdc_OpenUploadFile(request)); }
        public Task<int> vdc_CloseUploadFileAsync(int iSessionHandle, int iFileHandle) { return Task.FromResult(vdc_CloseUploadFile(iSessionHandle, iFileHandle)); }
        public Task<vdc_WriteUploadFileResponse> vdc_WriteUploadFileAsync(vdc_WriteUploadFileRequest request) { return Task.FromResult(vdc_WriteUploadFile(request)); }
        public Task<int> vdc_GetVersionAsync() { return Task.FromResult(vdc_GetVersion()); }
        public Task<int> vdc_GetRequireClientConfigCheckAsync() { return Task.FromResult(vdc_GetRequireClientConfigCheck()); }
        public Task<vdc_OpenDownloadFileResponse> vdc_OpenDownloadFileAsync(vdc_OpenDownloadFileRequest request) { return Task.FromResult(vdc_OpenDownloadFile(request)); }
        public Task<vdc_ReadDownloadFileResponse> vdc_ReadDownloadFileAsync(vdc_ReadDownloadFileRequest request) { return Task.FromResult(vdc_ReadDownloadFile(request)); }
        public Task<int> vdc_CloseDownloadFileAsync(int iSessionHandle, int iFileHandle) { return Task.FromResult(vdc_CloseDownloadFile(iSessionHandle, iFileHandle)); }
    }
}
