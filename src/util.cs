/*
 * Static helpers for a desktop client of the DataCommunicatorWebService2 SOAP service. They
 * register a scheduled task that reruns the entry executable, keep settings and an encrypted
 * password in LocalConfigStore, build and query a local SQL Server Compact database of query,
 * download and queue tables, and run an end-to-end connection check. CreateLocalDatabase must have
 * built the .SDF file before the grid, queue and CheckDBAccess methods use it. Stored passwords
 * depend on EncryptString and DecryptString sharing one key and IV. The check relies on Sign and
 * ConfigFileCheck for two-factor login and config signatures.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Collections.Generic;
using System.Collections;
using Microsoft.Win32.TaskScheduler;
using System.Data.SqlServerCe;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Management;
using vDC2.DataCommunicatorWebService2;

namespace vDC2
{
    /// <summary>
    /// Holds no instance state; apart from constants the only field is the private salt, and
    /// everything else passes through parameters, LocalConfigStore, the .SDF database or the web
    /// service proxy.
    /// </summary>
    public static class util
    {
        /// <summary>
        /// vdc_GetVersion must return exactly this number or CommunicationsCheck stops with
        /// strings.VersionError, so a change here has to match the service.
        /// </summary>
        public const int WEB_SERVICE_VERSION = 3;
        /// <summary>
        /// Block size in bytes announced to vdc_OpenUploadFile in CommunicationsCheck, and also the
        /// length of the test block of spaces sent by vdc_WriteUploadFile.
        /// </summary>
        public const int TEMP_BLOCK_SIZE = 256000;
        public const int DOWN_BLOCK_SIZE = 32768;
        public const string VDCLOGFILENAME = "vDC2.log";
        public const string VDCCONNECTIONXMLSTORE = "vDC2.connection";
        /// <summary>
        /// File name of the SQL Server Compact database; GetApplicationFileStorageDataPathWithName
        /// places it in the configured file store, and CreateLocalDatabase, RemoveLocalDatabase and
        /// the connection string all resolve it the same way.
        /// </summary>
        public const string VDCSDFFILENAME = "VDC2.SDF";
        /// <summary>
        /// Passed as both the query name and the query instance of the test upload opened by
        /// CommunicationsCheck.
        /// </summary>
        public const string VDCCHECKQUERY = "XXXXXXXX";
        /// <summary>
        /// Negative session codes compared against the results of vdc_OpenSession and
        /// vdc_OpenSessionEx; CommunicationsCheck treats SESSION_2FA_REQUIRED as the signal to take
        /// the two-factor path and any other negative value as failure.
        /// </summary>
        public const int SESSION_NOT_VALIDATED = -24;
        public const int SESSION_2FA_REQUIRED = -25;
        public const int SESSION_2FA_NOTREQUIRED = -26;
        public const int SESSION_2FA_SIGNATURE_FAILED = -27;
        public const int SESSION_2FA_ALREADYVALID = -28;
        /// <summary>
        /// The value vdc_ConfirmSession must return for a two-factor session to be accepted; it is
        /// compared with the confirm result, while the session ID used afterwards stays the one
        /// from vdc_OpenSessionEx.
        /// </summary>
        public const int SESSION_IS_GOOD = 1;

        /// <summary>
        /// Concatenates two arrays into a new one, first then second; for 3 and 2 bytes the result
        /// has 5, with second starting at index 3. Neither array may be null. ConfigFileCheck uses
        /// it to put the salt in front of the config bytes before hashing.
        /// </summary>
        public static byte[] Combine(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }
        /// <summary>
        /// Returns the scheduled task named strings.DataCommunicator2Task, building a definition
        /// only when none exists; an existing task is returned as it is, so changes to the trigger
        /// or action here do not reach machines that already have the task.
        /// </summary>
        public static Microsoft.Win32.TaskScheduler.Task CreateDataCommunicatorTask()
        {
            TaskService ts      = new TaskService();
            // GetTask gives null when no task of this name is registered, which is the one case
            // that leads to a new definition.
            Microsoft.Win32.TaskScheduler.Task      t       = ts.GetTask(strings.DataCommunicator2Task);

            if (null == t)
            {
                String strPath =  Assembly.GetEntryAssembly().CodeBase.ToString();
                
                strPath = strPath.Replace("file:///", "");
                strPath = strPath.Replace('/', '\\');

                TaskDefinition td   = ts.NewTask();

                td.RegistrationInfo.Description = strings.ExecuteTheDataCommunicator;

                // First run two hours from now, then every five minutes
                TimeTrigger tt      = new TimeTrigger(DateTime.Now.AddHours(2));
                // The repetition interval is what makes the task rerun after its first start; the
                // start time is fixed once, when the task is registered, and is not recomputed on
                // later calls.
                tt.Repetition.Interval = TimeSpan.FromMinutes(5);
                td.Triggers.Add(tt);

                // Runs the entry executable with no arguments and no working directory, so the
                // program has to work when started this way by the scheduler.
                td.Actions.Add(strPath, null, null);  

                // Registration can fail, for example without sufficient rights; the user sees a
                // message box and the method returns null, so callers must check for null.
                try
                {
                    ts.RootFolder.RegisterTaskDefinition(strings.DataCommunicator2Task, td);
                    // Reads the task back after registering so the caller receives a Task object
                    // in both the found and the created cases.
                    t   = ts.GetTask(strings.DataCommunicator2Task);
                }
                catch 
                {
                    System.Windows.Forms.MessageBox.Show(strings.CouldNotCreateDataCommunicatorTask);
                    t = null;
                }
                
            }
                         
            
            return t;
        }
        /// <summary>
        /// Deletes the scheduled task; with the second argument true a missing task raises an
        /// exception, and the catch discards every exception, so calling this when no task exists,
        /// or when deletion fails, returns silently.
        /// </summary>
        public static void RemoveCommunicatorTask()
        {
            try
            {
                using (TaskService ts = new TaskService()) 
                {
                    ts.RootFolder.DeleteTask(strings.DataCommunicator2Task, true);  
                }

            }
            catch (Exception ex)
            {
                string strMsg   = ex.Message;
            }
        }
        /// <summary>
        /// Produces a new GUID and a temp-folder path named after it in upper case plus strExt,
        /// returning both through ref; strExt must carry its own dot, so ".csv" gives the temp
        /// folder, then the upper-case GUID, then .csv. No file is created.
        /// </summary>
        public static void GetFullTempPathAndGuid(ref string strFilePath, ref Guid uiGUID, string strExt)
        {
            uiGUID = Guid.NewGuid();

            strFilePath = Path.Combine(Path.GetTempPath(), uiGUID.ToString().ToUpper() + strExt);

        }
        /// <summary>
        /// Path.GetTempFileName already returns a full path and creates an empty file there;
        /// because that path is rooted, Path.Combine returns it unchanged, so the result is the
        /// path of that new empty file.
        /// </summary>
        public static string GetFullTempPathAndName()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
        }
        /// <summary>
        /// Joins a bare file name onto the temp folder without creating anything; a rooted
        /// strFileName would replace the temp folder entirely.
        /// </summary>
        public static string GetFullTempPathWithName(string strFileName)
        {
            return Path.Combine(Path.GetTempPath(), strFileName);
        }
        /// <summary>
        /// Replaces the %APPDATA% and %COMMON% markers with the roaming and the all-users
        /// application data folders; other text, including any other %...% marker, is left as it
        /// is, and matching is case-sensitive.
        /// </summary>
        public static string ExpandPathMacros(string strPath)
        {
            if (strPath.Contains("%APPDATA%"))
                strPath = strPath.Replace("%APPDATA%", Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));

            if (strPath.Contains("%COMMON%"))
                strPath = strPath.Replace("%COMMON%", Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData));

            return strPath;
        }
        /// <summary>
        /// Resolves a file inside the configured file store: an empty FileStoreDirectory setting
        /// falls back to %APPDATA%, then markers are expanded, so a setting of %COMMON%\Data with
        /// VDC2.SDF becomes the all-users application data folder followed by Data\VDC2.SDF.
        /// </summary>
        public static string GetApplicationFileStorageDataPathWithName(string strFileName)
        {
            String strDataPath = Properties.Settings.Default.FileStoreDirectory;

            if (strDataPath.Length == 0)
                strDataPath = "%APPDATA%";

            strDataPath = ExpandPathMacros(strDataPath);

            return Path.Combine(strDataPath, strFileName);
        }
        /// <summary>
        /// Always uses the roaming application data folder, ignoring the FileStoreDirectory setting
        /// that GetApplicationFileStorageDataPathWithName honours.
        /// </summary>
        public static string GetFullAppDataPathWithName(string strFileName)
        {
            return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), strFileName);
        }
        /// <summary>
        /// Adds a trailing backslash only when one is missing, so "C:\data" becomes "C:\data\" and
        /// "C:\data\" comes back unchanged; a forward slash at the end does not count as a
        /// separator here.
        /// </summary>
        public static string AppendBackSlash(string strString)
        {
            String strTemp = strString;
            
            if (false == strTemp.EndsWith(@"\"))
                strTemp += @"\";

            return strTemp;
        }
        /// <summary>
        /// Tests writability by creating a randomly named file with a one-byte buffer and
        /// DeleteOnClose, so the probe file is gone when the using block ends; any exception,
        /// whether a missing folder, denied access or a bad path, yields false.
        /// </summary>
        public static bool IsDirectoryWritable(string dirPath)
        {
            try
            {
                using (File.Create(Path.Combine(dirPath, Path.GetRandomFileName()),
                    1, FileOptions.DeleteOnClose))
                { }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds an Allow rule for the named account covering reading and writing data, attributes
        /// and extended attributes plus reading permissions, inherited by subfolders and files; the
        /// rule joins the existing ACL rather than replacing it. Any failure, such as an unknown
        /// account or no right to change the ACL, returns false.
        /// </summary>
        public static bool SetPermissions(string strUserName, string dirPath)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(dirPath);
                DirectorySecurity ds = di.GetAccessControl();
                ds.AddAccessRule(new FileSystemAccessRule(strUserName,
                    FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData |
                    FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes |
                    FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes |
                    FileSystemRights.ReadPermissions,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None,
                    AccessControlType.Allow));

                di.SetAccessControl(ds);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Stores the user name as given and the password only in the Base64 form produced by
        /// EncryptString, under section UserDetails; ReadUserNameAndPasswordFromRegistry reverses
        /// this, so both must keep the same section, field names and cipher settings.
        /// </summary>
        public static void WriteUserNameAndPasswordToRegistry(string strUsername, string strPassword)
        {
            try
            {
                // A new LocalConfigStore is made for every call; nothing is cached between the
                // read and write helpers.
                LocalConfigStore RegistryRoot = new LocalConfigStore();

                RegistryRoot.SetValue("UserDetails", "Username", strUsername);
                RegistryRoot.SetValue("UserDetails", "Password", EncryptString(strPassword));
                
            }
            catch (System.Exception e)
            {
                // A failure is logged as strings.FailedToWriteToRegistry plus the exception text
                // and is not rethrown, so the caller cannot tell that the write did not happen.
                EventLogger l = new EventLogger();

                string strErrorMessage = "";

                strErrorMessage = strings.FailedToWriteToRegistry;
                strErrorMessage += " ";
                strErrorMessage += e.Message;

                l.LogError(strErrorMessage);
            }
        }
        /// <summary>
        /// Reads both values and decrypts the password; if reading or decryption throws, for
        /// instance when the stored text is not valid Base64 or does not decrypt, both outputs are
        /// set to empty strings rather than left partly filled.
        /// </summary>
        public static void ReadUserNameAndPasswordFromRegistry(ref string strUsername, ref string strPassword)
        {
            try
            {

                LocalConfigStore RegistryRoot = new LocalConfigStore();

                strUsername         = RegistryRoot.GetValue("UserDetails", "Username");
                strPassword         = DecryptString(RegistryRoot.GetValue("UserDetails", "Password"));
                
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;

                strUsername = "";
                strPassword = "";
            }
        }
        /// <summary>
        /// Saves the certificate subject text that Sign later searches for in the current user's
        /// personal certificate store.
        /// </summary>
        public static void WriteCertificateToRegistry(string strCertificateName)
        {
            try
            {
                LocalConfigStore RegistryRoot = new LocalConfigStore();

                RegistryRoot.SetValue("UserDetails", "CertificateName", strCertificateName);
                
            }
            catch (System.Exception e)
            {
                EventLogger l = new EventLogger();

                string strErrorMessage = "";

                strErrorMessage = strings.FailedToWriteToRegistry;
                strErrorMessage += " ";
                strErrorMessage += e.Message;

                l.LogError(strErrorMessage);
            }
        }
        /// <summary>
        /// Gives an empty string on any read failure, which Sign then uses as its search text.
        /// </summary>
        public static void ReadCertificateFromRegistry(ref string strCertificateName)
        {
            try
            {
                LocalConfigStore RegistryRoot = new LocalConfigStore();

                strCertificateName      = RegistryRoot.GetValue("UserDetails", "CertificateName");

            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;

                strCertificateName = "";
            }
        }
        /// <summary>
        /// True only when the stored AbandonNoData value is exactly "Yes", matching what
        /// WriteOptionNoData writes; a missing value, other text such as "yes", or a read failure
        /// all give false.
        /// </summary>
        public static void ReadOptionNoData(ref bool bOptionNoData)
        {
            try
            {
                LocalConfigStore RegistryRoot = new LocalConfigStore();

                bOptionNoData = (RegistryRoot.GetValue("Options", "AbandonNoData") == "Yes");

            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;

                bOptionNoData = false;
            }
        }
        /// <summary>
        /// Writes "Yes" or "No" so the exact comparison in ReadOptionNoData can read it back;
        /// failures are swallowed.
        /// </summary>
        public static void WriteOptionNoData(bool bOptionNoData)
        {
            try
            {
                LocalConfigStore RegistryRoot = new LocalConfigStore();

                RegistryRoot.SetValue("Options", "AbandonNoData",  bOptionNoData ? "Yes" : "No");

            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;

                bOptionNoData = false;
            }
        }
        /// <summary>
        /// Parses the stored timeout with Convert.ToInt32; a null string gives 0, while non-numeric
        /// text throws and falls back to the SQLQueryCommandTimeout application setting. For
        /// example "60" gives 60 and "abc" gives the setting's value.
        /// </summary>
        public static void ReadSQLQueryCommandTimeout(ref int iSQLQueryCommandTimeout)
        {
            try
            {
                LocalConfigStore RegistryRoot = new LocalConfigStore();
                iSQLQueryCommandTimeout = Convert.ToInt32(RegistryRoot.GetValue("Options", "SQLQueryCommandTimeout"));
            }
            catch (System.Exception e)
            {
                String strMsg = e.Message;
                iSQLQueryCommandTimeout = Properties.Settings.Default.SQLQueryCommandTimeout;
            }            
        }
        /// <summary>
        /// Stores the timeout as decimal text, the form ReadSQLQueryCommandTimeout parses.
        /// </summary>
        public static void WriteSQLQueryCommandTimeout(int iSQLQueryCommandTimeout)
        {
            try
            {
                LocalConfigStore RegistryRoot = new LocalConfigStore();
                RegistryRoot.SetValue("Options", "SQLQueryCommandTimeout", iSQLQueryCommandTimeout.ToString());
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                iSQLQueryCommandTimeout = Properties.Settings.Default.SQLQueryCommandTimeout;
            }
        }
        /// <summary>
        /// Turns hex text into bytes, two characters per byte; an odd trailing character is ignored
        /// because the length is halved with integer division. It expects the digits 0 to 9 and
        /// upper-case A to F.
        /// </summary>
        public static byte[] HexToByteUsingByteManipulation(string s)
        {
            byte[] bytes = new byte[s.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Subtracting 65 makes letters non-negative and digits negative. For 'B' (66): 1 +
                // 10 + 0 = 11. For '7' (55): -10 is negative, so hi >> 31 is all ones, & 7 adds 7,
                // and -10 + 10 + 7 = 7.
                int hi = s[i * 2] - 65;
                hi = hi + 10 + ((hi >> 31) & 7);

                int lo = s[i * 2 + 1] - 65;
                // Same mapping for the low nibble, then masked to four bits; since & binds looser
                // than +, the mask applies to the whole sum. The byte is hi shifted left four bits
                // OR lo, so "B7" gives 0xB7.
                lo = lo + 10 + ((lo >> 31) & 7) & 0x0f;

                bytes[i] = (byte)(lo | hi << 4);
            }
            return bytes;
        }
        /// <summary>
        /// Encrypts UTF-8 text with the default SymmetricAlgorithm and returns Base64;
        /// DecryptString must use the same algorithm, key and IV or passwords already stored become
        /// unreadable.
        /// </summary>
        public static string EncryptString(string ClearText)
        {
            // Put the text into a byte array

            byte[] input    = UTF8Encoding.UTF8.GetBytes(ClearText);

            // Get a crypto provider instance and a byte stream
            // to write the encrypted text onto

            SymmetricAlgorithm crypto = SymmetricAlgorithm.Create();
            // The ciphertext collects in this stream; it is read only after the CryptoStream has
            // been closed.
            MemoryStream ms = new MemoryStream();

            // The key and the initialization vector, written as hex strings.

            byte[] encodingHashValue = HexToByteUsingByteManipulation("0000000000000000000000000000000000000000000000000000000000000000");
            // The key string yields 32 bytes and the IV string 16, sizes that match a 256-bit key
            // and a 128-bit block for the default algorithm.
            byte[] iniVector = HexToByteUsingByteManipulation("00000000000000000000000000000000");
            CryptoStream cs = new CryptoStream(
                                ms,
                                crypto.CreateEncryptor(encodingHashValue, iniVector),
                                CryptoStreamMode.Write);

            // Closing the CryptoStream flushes the final padded block; reading ms before Close
            // would miss it. With block padding a 5-byte input produces 16 bytes of ciphertext,
            // which Base64 turns into 24 characters.
            cs.Write(input, 0, input.Length);
            cs.Close();


            return Convert.ToBase64String(ms.ToArray());
        }
        /// <summary>
        /// Reverses EncryptString: Base64 to bytes, decrypt through a write-mode CryptoStream into
        /// ms, then UTF-8 back to a string. Invalid Base64 throws FormatException, and data
        /// encrypted with other settings or truncated typically throws on Close when the padding
        /// check fails; ReadUserNameAndPasswordFromRegistry catches these.
        /// </summary>
        public static string DecryptString(string EncryptedText)
        {
            // Convert the encrypted text from string to a byte array
            byte[] input    = Convert.FromBase64String(EncryptedText);

            // Create a stream for the output of the decryption engine
            MemoryStream ms = new MemoryStream();

            // Create an instance of the cryptographic engine and
            // decrypt it, sending the output to the memory stream
            SymmetricAlgorithm crypto   = SymmetricAlgorithm.Create();

            // These two strings must stay identical to the ones in EncryptString.
            byte[] encodingHashValue    = HexToByteUsingByteManipulation("0000000000000000000000000000000000000000000000000000000000000000");
            byte[] iniVector            = HexToByteUsingByteManipulation("00000000000000000000000000000000");

            CryptoStream cs = new CryptoStream(
                                ms,
                                crypto.CreateDecryptor(encodingHashValue, iniVector),
                                CryptoStreamMode.Write);
            cs.Write(input, 0, input.Length);
            cs.Close();

            // Convert the decrypted text from byte array to a string
            return UTF8Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// The "s" format gives yyyy-MM-ddTHH:mm:ss with no fraction and no time zone, so
        /// milliseconds are dropped; ReplaceParameters relies on this when it prints end-of-period
        /// values ending in .999 as :59.
        /// </summary>
        public static string GetDateAsISO8601(DateTime dt)
        {
            return dt.ToString("s");
        }
        public static string GetTimeNowISO8601()
        {
            return DateTime.Now.ToString("s");
        }
        /// <summary>
        /// Sentinel compared against COMPLETED in the history grids; a row whose completion time
        /// equals it is shown with an empty completed cell.
        /// </summary>
        public static string Get1stJan1900ISO8601()
        {
            return "1900-01-01T00:00:00";
        }
        /// <summary>
        /// Parses with the current culture; text that does not parse gives an empty string rather
        /// than an exception, and valid input comes back as the culture's short date and short time
        /// joined by a space.
        /// </summary>
        public static string ISO8601ToDisplay(string sISO8601Date)
        {
            DateTime dt;

            if (DateTime.TryParse(sISO8601Date, out dt))
            {
                return dt.ToShortDateString() + " " + dt.ToShortTimeString(); 
            }

            return "";
        }

        /// <summary>
        /// SQL Server Compact connection string: the path sits inside single quotes, LCID 1033
        /// fixes the database locale, and Encrypt is off. Every database method here builds its
        /// connection from this string.
        /// </summary>
        public static string GetLocalDatabaseConnectionString()
        {
            string strDBPath        = GetApplicationFileStorageDataPathWithName(VDCSDFFILENAME);

            return @"Data Source='" + strDBPath + "'; LCID=1033; Encrypt = FALSE;";
        }
        /// <summary>
        /// Builds the local database only when its file is absent: create the file, then each table
        /// followed by its indexes. Each step runs only if every earlier one succeeded, and a
        /// SqlCeException at any step is reported through ShowErrors and stops the rest; other
        /// exception types propagate. A file left by a partial run still counts as present next
        /// time, so RemoveLocalDatabase must delete it before this can rebuild.
        /// </summary>
        public static void CreateLocalDatabase()
        {
            bool bErrors            =   false;

            if (false == File.Exists(GetApplicationFileStorageDataPathWithName(VDCSDFFILENAME)))
            {

                try
                {
                    SqlCeEngine engine  =   new SqlCeEngine(GetLocalDatabaseConnectionString());
                    engine.CreateDatabase();
                }
                catch (SqlCeException sqlexception)  
                {
                    bErrors             =   true;
                    ShowErrors(sqlexception);
                }

                ///////////////////////////////////////////////////////////////////////
                // Config Table

                SqlCeConnection conn    =   null;
                // Shared across all steps; each CREATE TABLE assigns a new connection and command,
                // and the index steps after it reuse that command's connection by changing only
                // CommandText.
                SqlCeCommand command    =   null;

                if (false == bErrors)
                {
                    try
                    {
                        conn                    =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                        conn.Open();

                        // Key-value store of SECTION, FIELD and VALUE, each up to 100 characters;
                        // CheckDBAccess counts its rows to prove the database can be queried.
                        command =   new SqlCeCommand("CREATE TABLE tbl_Config " +
                                                    "( " +
                                                        "SECTION NVARCHAR(100), " +
                                                        "FIELD NVARCHAR(100), " +
                                                        "VALUE NVARCHAR(100) " +
                                                    ")", conn);
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                if (false == bErrors)
                {
                    // Runs on the command left by CREATE TABLE tbl_Config, so it must follow that
                    // step; the index covers lookups by section and field.
                    command.CommandText     =   "CREATE INDEX idx_tbl_Config ON tbl_Config(SECTION, FIELD)";

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                ////////////////////////////////////////////////////////////////////////
                // Query Instance Table

                if (false == bErrors)
                {
                    try
                    {
                        conn                    =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                        conn.Open();
                        // One row per query name and instance, holding its DSN, output file, last
                        // and next run times, frequency and twelve text parameters.
                        command =   new SqlCeCommand(   "CREATE TABLE tbl_QueryInstance \r\n" +
                                                        "                                                 ( \r\n" +
                                                        "                                                    QUERYNAME       NVARCHAR(100), \r\n" +
                                                        "                                                    QUERYINSTANCE   NVARCHAR(100), \r\n" +
                                                        "                                                    EXECUTEQUERY    INTEGER,\r\n" +
                                                        "                                                    DSN             NVARCHAR(2048),\r\n" +
                                                        "                                                    DATAFILE        NVARCHAR(2048),\r\n" +
                                                        "                                                    LASTRUNDATE     DATETIME,\r\n" +
                                                        "                                                    NEXTRUNDATE     DATETIME,\r\n" +
                                                        "                                                    FREQUENCY       INTEGER,\r\n" +
                                                        "                                                    PARAM1          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM2          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM3          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM4          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM5          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM6          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM7          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM8          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM9          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM10         NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM11         NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM12         NVARCHAR(100)\r\n" +
                                                        "                                                 )", conn);
                        
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                if (false == bErrors)
                {
                    // Index on the name and instance pair that identifies a query instance row.
                    command.CommandText     =   "CREATE INDEX idx_tbl_QueryInstance ON tbl_QueryInstance(QUERYNAME, QUERYINSTANCE)";

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                /////////////////////////////////////////////////////////////////////////////////
                // Upload Queue Table

                if (false == bErrors)
                {
                    try
                    {
                        conn                    =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                        conn.Open();
                        // Upload queue: QUEUEITEMID is an identity starting at 1 and rising by 1,
                        // so it also gives queue order; PROCESSED separates pending rows (0) from
                        // finished ones (1), and FILESIZE with UPLOADED gives progress.
                        command =   new SqlCeCommand(   "CREATE TABLE tbl_UploadQueue \r\n" +
                                                        "                                                 ( \r\n" +
                                                        "                                                    QUEUEITEMID     INTEGER PRIMARY KEY IDENTITY (1,1), \r\n" +
                                                        "                                                    FILEUNIQUEID    UNIQUEIDENTIFIER, \r\n" +
                                                        "                                                    PROCESSED       TINYINT,\r\n" +
                                                        "                                                    QUEUED          DATETIME,\r\n" +
                                                        "                                                    COMPLETED       DATETIME,\r\n" +
                                                        "                                                    FILEPATH        NVARCHAR(2048),\r\n" +
                                                        "                                                    FILESIZE        BIGINT,\r\n" +
                                                        "                                                    UPLOADED        BIGINT,\r\n" +
                                                        "                                                    LASTBLOCKREAD   DATETIME,\r\n" +
                                                        "                                                    QUERYNAME       NVARCHAR(100),\r\n" +
                                                        "                                                    QUERYINSTANCE   NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM1          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM2          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM3          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM4          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM5          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM6          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM7          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM8          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM9          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM10         NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM11         NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM12         NVARCHAR(100),\r\n" +
                                                        "                                                    STATUS          INTEGER,\r\n" +
                                                        "                                                    ERRORMESSAGE    NVARCHAR(2048)\r\n" +
                                                        "                                                 )", conn);
                        
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                if (false == bErrors)
                {
                    // Matches the pending and history queries, which filter on Processed and sort
                    // by QUEUEITEMID.
                    command.CommandText     =   "CREATE INDEX idx_tbl_UploadQueue_Processed ON tbl_UploadQueue(PROCESSED, QUEUEITEMID)";

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                if (false == bErrors)
                {
                    // Supports finding an upload row by its file GUID.
                    command.CommandText     =   "CREATE INDEX idx_tbl_UploadQueue_FileUniqueId ON tbl_UploadQueue(FILEUNIQUEID)";

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }
                ///////////////////////////////////////////////////////////////////////
                // Download History Table

                if (false == bErrors)
                {
                    try
                    {
                        conn                    =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                        conn.Open();
                        // Download counterpart of tbl_QueryInstance, adding a file type and a drop
                        // folder per name and instance.
                        command =   new SqlCeCommand(   "CREATE TABLE tbl_DownloadInstance \r\n" +
                                                        "                                                 ( \r\n" +
                                                        "                                                    DOWNLOADNAME       NVARCHAR(100), \r\n" +
                                                        "                                                    DOWNLOADINSTANCE   NVARCHAR(100), \r\n" +
                                                        "                                                    EXECUTEDOWNLOAD    INTEGER,\r\n" +
                                                        "                                                    LASTRUNDATE     DATETIME,\r\n" +
                                                        "                                                    NEXTRUNDATE     DATETIME,\r\n" +
                                                        "                                                    FREQUENCY       INTEGER,\r\n" +
                                                        "                                                    FILETYPE        NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM1          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM2          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM3          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM4          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM5          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM6          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM7          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM8          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM9          NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM10         NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM11         NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM12         NVARCHAR(100),\r\n" +
                                                        "                                                    DROPFOLDER      NVARCHAR(2048)\r\n" +
                                                        "                                                 )", conn);
                        
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                if (false == bErrors)
                {
                    command.CommandText     =   "CREATE INDEX idx_tbl_DownloadInstance ON tbl_DownloadInstance(DOWNLOADNAME, DOWNLOADINSTANCE)";

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }
                ////////////////////////////////////////////////////////////////////////
                // Download Queue Table

                if (false == bErrors)
                {
                    try
                    {
                        conn                    =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                        conn.Open();
                        // Download queue with the same identity and PROCESSED convention as the
                        // upload queue, tracking DOWNLOADED bytes and the time of the last block
                        // written.
                        command =   new SqlCeCommand(   "CREATE TABLE tbl_DownloadQueue \r\n" +
                                                        "                                                 ( \r\n" +
                                                        "                                                    QUEUEITEMID       INTEGER PRIMARY KEY IDENTITY (1,1), \r\n" +
                                                        "                                                    PROCESSED         TINYINT,\r\n" +
                                                        "                                                    QUEUED            DATETIME,\r\n" +
                                                        "                                                    COMPLETED         DATETIME,\r\n" +
                                                        "                                                    FILEPATH          NVARCHAR(2048),\r\n" +
                                                        "                                                    FILESIZE          BIGINT,\r\n" +
                                                        "                                                    FILETYPE          NVARCHAR(100),\r\n" +
                                                        "                                                    DOWNLOADED        BIGINT,\r\n" +
                                                        "                                                    LASTBLOCKWRITTEN  DATETIME,\r\n" +
                                                        "                                                    DOWNLOADNAME      NVARCHAR(100),\r\n" +
                                                        "                                                    DOWNLOADINSTANCE  NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM1            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM2            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM3            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM4            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM5            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM6            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM7            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM8            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM9            NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM10           NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM11           NVARCHAR(100),\r\n" +
                                                        "                                                    PARAM12           NVARCHAR(100),\r\n" +
                                                        "                                                    STATUS            INTEGER,\r\n" +
                                                        "                                                    ERRORMESSAGE      NVARCHAR(2048)\r\n" +
                                                        "                                                 )", conn);

                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                if (false == bErrors)
                {
                    // Serves the pending and history download queries, which filter on Processed
                    // and order by QUEUEITEMID.
                    command.CommandText     =   "CREATE INDEX idx_tbl_DownloadQueue_Processed ON tbl_DownloadQueue(PROCESSED, QUEUEITEMID)";

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlCeException sqlexception)
                    {
                        bErrors             =   true;
                        ShowErrors(sqlexception);
                    }
                }

                // Disposes whichever command and connection these variables hold at this point.
                if (null != command)
                    command.Dispose();

                if (null != conn)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// Deletes the database file if present; File.Delete throws when the file is open or access
        /// is denied, and that exception is not caught here.
        /// </summary>
        public static void RemoveLocalDatabase()
        {
            string strDBPath        = GetApplicationFileStorageDataPathWithName(VDCSDFFILENAME);

            if (File.Exists(strDBPath))
            {
                File.Delete(strDBPath);
            }           
        }
        /// <summary>
        /// Reports a SqlCeException by writing the inner exception, if any, and then each
        /// SqlCeError to the event log and to a message box, so an exception carrying three errors
        /// and an inner exception shows four boxes.
        /// </summary>
        public static void ShowErrors(System.Data.SqlServerCe.SqlCeException e)
        {
            SqlCeErrorCollection errorCollection    = e.Errors;

            StringBuilder bld  = new StringBuilder();
            Exception inner    = e.InnerException;
            EventLogger L      = new EventLogger();

            if (null != inner)
            {
                L.LogError("Inner Exception: " + inner.ToString());
                System.Windows.Forms.MessageBox.Show("Inner Exception: " + inner.ToString());
            }

            foreach (System.Data.SqlServerCe.SqlCeError err in errorCollection)
            {
                // HResult in hexadecimal; for each error the parameters that are zero or empty are
                // left out to keep the text short.
                bld.Append("\n   Error Code: " + err.HResult.ToString("X"));
                bld.Append("\n   Message   : " + err.Message);
                bld.Append("\n   Minor Err.: " + err.NativeError);
                bld.Append("\n   Source    : " + err.Source);

                foreach (int numPar in err.NumericErrorParameters)
                {
                    if (0 != numPar) 
                        bld.Append("\n   Num. Par. : " + numPar);
                }

                foreach (string errPar in err.ErrorParameters)
                {
                    if (String.Empty != errPar) 
                        bld.Append("\n   Err. Par. : " + errPar);
                }

                L.LogError(bld.ToString());
                System.Windows.Forms.MessageBox.Show(bld.ToString());
                // Clears the builder so the next error's text is not appended to this one.
                bld.Remove(0, bld.Length);
            }
        }

        /// <summary>
        /// Runs an end-to-end check against the web service and reports progress line by line
        /// through the logger bound to tbox: version, optional config signature check, login with
        /// two-factor handling, opening an upload, writing one block, closing the file and then the
        /// session. Each failing step logs its own message and throws; the single catch logs and
        /// shows the failure text with the exception message.
        /// </summary>
        public static void CommunicationsCheck(System.Windows.Forms.TextBox tbox)
        {

            EventLoggerCommunicationsCheck L    = null;

            try
            {
                L                               = new EventLoggerCommunicationsCheck(tbox);


                DataCommunicatorWebService2SoapClient proxy = new DataCommunicatorWebService2SoapClient();

                string strEndPoint  = proxy.Endpoint.Address.ToString();


                // The service version must equal WEB_SERVICE_VERSION exactly; a newer or older
                // service stops the check here.
                int iServiceVersion = proxy.vdc_GetVersion();

                if (iServiceVersion != util.WEB_SERVICE_VERSION)
                {
                    throw new Exception(string.Format(strings.VersionError, iServiceVersion, util.WEB_SERVICE_VERSION));
                }

                L.LogInformation(strings.WebServiceFoundWebServiceIsCompatible);

                // The server decides whether this client must prove its config file is signed;
                // only a result of 1 runs ConfigFileCheck.
                int iClientSideAPICheck = proxy.vdc_GetRequireClientConfigCheck();

                if (1 == iClientSideAPICheck)
                {
                    bool bConfigCheck   = util.ConfigFileCheck();

                    if (false == bConfigCheck)
                    {
                        L.LogInformation(strings.ConfigurationFileSignatureNotVerified);
                        throw new Exception(strings.ConfigurationFileSignatureNotVerified);
                    }
                    else
                    {
                        L.LogInformation(strings.ConfigFileIntegrityCheckSucceeded);
                    }
                }
                string strUsername = "";
                string strPassword = "";

                // Credentials come from the local config store; if they cannot be read, both are
                // empty strings and are sent as such.
                util.ReadUserNameAndPasswordFromRegistry(ref strUsername, ref strPassword);

                int iSessionId = proxy.vdc_OpenSession(strUsername, strPassword);

                // SESSION_2FA_REQUIRED makes the client retry with vdc_OpenSessionEx, signing
                // username plus password with Sign; the server hands back a one-time password
                // through the out parameter, which is signed in turn and confirmed.
                if (iSessionId == util.SESSION_2FA_REQUIRED)
                {
                    // An OTP is required.  Proceed with the authentication, using the 2FA-enabled method of the client API
                    L.LogInformation(strings.TwoFactorAuthenticationRequired);

                    string strOnceTimePassword = "";

                    iSessionId = proxy.vdc_OpenSessionEx(strUsername, strPassword, util.Sign(strUsername + strPassword), out strOnceTimePassword);

                    // A session ID greater than 0 means that we need to confirm the session
                    if (iSessionId > 0)
                    {
                        // The confirm result must equal SESSION_IS_GOOD; the session used by later
                        // calls is still iSessionId from vdc_OpenSessionEx, not this result.
                        int iConfirmedSessionId = proxy.vdc_ConfirmSession(iSessionId, strOnceTimePassword, util.Sign(strOnceTimePassword));

                        // So long as we've got a valid session ID, we're good!
                        if (iConfirmedSessionId == util.SESSION_IS_GOOD)
                        {
                            L.LogInformation(strings.OneTimePasswordSignedSuccessfully);
                        }
                        else
                            throw new Exception(strings.WebServiceConnectionError + " " + iConfirmedSessionId.ToString());
                    }
                }
                // Handle the remaining failure scenarios
                if (iSessionId < 0)
                {
                    // Reached for any negative code, including one from vdc_OpenSessionEx. For
                    // example, vdc_OpenSession returning -24 skips the two-factor branch and ends
                    // here with the error text followed by " -24".
                    L.LogInformation(strings.UserCredentialsFailed);
                    throw new Exception(strings.WebServiceConnectionError + " " + iSessionId.ToString());
                }

                L.LogInformation(strings.UserCredentialsSucceeded);

                // Opens a test upload named VDCCHECKQUERY with a new GUID, TEMP_BLOCK_SIZE as the
                // block size, 0 in the next argument and twelve empty parameter strings; a
                // negative handle means failure.
                int iFileHandle     = proxy.vdc_OpenUploadFile(iSessionId, 
                                                            util.VDCCHECKQUERY,
                                                            util.VDCCHECKQUERY,
                                                            Guid.NewGuid(),
                                                            util.TEMP_BLOCK_SIZE,
                                                            0,
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "");

                if (iFileHandle < 0)
                {
                    L.LogInformation(strings.FileTransferInitiationFailed);
                    throw new Exception(strings.WebServiceConnectionError + " " + iFileHandle.ToString());
                }

                L.LogInformation(strings.FileTransferInitiationSucceeded);

                // Now we'll create a file block that is TEMP_BLOCK_SIZE of spaces, and write it, then close the file
                // and session.

                Byte[] fileBlock    =   new Byte[util.TEMP_BLOCK_SIZE];

                // Fills the block with the space character, byte 0x20, so exactly TEMP_BLOCK_SIZE
                // bytes are sent.
                for (int i = 0; i < util.TEMP_BLOCK_SIZE; i++)
                    fileBlock[i]    =   Convert.ToByte(Convert.ToChar(" "));

                int iResult         = 0;
                iResult             = proxy.vdc_WriteUploadFile(iSessionId, iFileHandle, fileBlock, util.TEMP_BLOCK_SIZE);

                // Write, file close and session close each report failure as a negative result,
                // which is appended to its own error text.
                if (iResult < 0)
                {
                    L.LogInformation(strings.FileDataTransferFailed);
                    throw new Exception(strings.WebServiceUploadError + " " + iResult.ToString());
                }
                L.LogInformation(strings.FileDataTransferAndWriteSucceeded);

                // The file is closed before the session, the reverse of the order in which they
                // were opened.
                iResult             = proxy.vdc_CloseUploadFile(iSessionId, iFileHandle);

                if (iResult < 0)
                {
                    L.LogInformation(strings.FileClosureFailed);
                    throw new Exception(strings.WebServiceCloseError + " " + iResult.ToString());
                }

                L.LogInformation(strings.FileClosureSucceeded);

                iResult             = proxy.vdc_CloseSession(iSessionId);

                if (iResult < 0)
                {
                    L.LogInformation(strings.SessionClosureFailed);
                    throw new Exception(strings.WebServiceCloseConnectionError + " " + iResult.ToString());
                }

                L.LogInformation(strings.CommunicationsCheckSucceeded);
                // Success is reported both to the log and in a message box.
                System.Windows.Forms.MessageBox.Show(strings.CommunicationsCheckSucceeded);

                proxy.Close();


            }
            catch (Exception ex)
            {

                L.LogError(strings.CommunicationsCheckFailed + " - " + ex.Message);
                System.Windows.Forms.MessageBox.Show(strings.CommunicationsCheckFailed + " - " + ex.Message);
                
            }

        }
        /// <summary>
        /// Reads an integer column that may be NULL, giving 0 for NULL; an unknown column name
        /// throws from GetOrdinal, and a value that cannot convert throws from Convert.ToInt32.
        /// </summary>
        public static int ZeroIfNull(SqlCeDataReader rdr, string fldname)
        {
            if (rdr.IsDBNull(rdr.GetOrdinal(fldname)))
                return (0);
            else
                return (Convert.ToInt32(rdr[fldname]));
        }
        /// <summary>
        /// Reloads the pending-upload grid: clears all rows, then adds one per tbl_UploadQueue row
        /// with PROCESSED 0 in queue order. Each row gets ID, query name, instance, queued time,
        /// size, bytes uploaded, percent done and GUID, so the grid needs at least these columns in
        /// this order. Only SqlCeException is caught and shown.
        /// </summary>
        public static void UpdateQueueGrid(DataGridView dgv)
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;
            SqlCeDataReader rdr     = null;

            dgv.Rows.Clear();

            try
            {
                conn                    =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                command =   new SqlCeCommand("SELECT QUEUEITEMID,\r\n" +
                                            "                                                    FILEUNIQUEID,\r\n" +
                                            "                                                    PROCESSED,\r\n" +
                                            "                                                    QUEUED,\r\n" +
                                            "                                                    COMPLETED,\r\n" +
                                            "                                                    FILESIZE,\r\n" +
                                            "                                                    UPLOADED,\r\n" +
                                            "                                                    LASTBLOCKREAD,\r\n" +
                                            "                                                    QUERYNAME,\r\n" +
                                            "                                                    QUERYINSTANCE,\r\n" +
                                            "                                                    STATUS\r\n" +
                                            "                                             FROM tbl_UploadQueue\r\n" +
                                            "                                             WHERE Processed = 0\r\n" +
                                            "                                             ORDER BY QUEUEITEMID\r\n" +
                                            "                                            ", conn);

                rdr                     =   command.ExecuteReader();

                while (rdr.Read())
                {
 
                    int iQueueItemID    = (int)rdr["QUEUEITEMID"];
                    Guid uiFileUniqueId = (Guid)rdr["FILEUNIQUEID"];
                    int iProcessed      = (int)Convert.ToInt32(rdr["PROCESSED"]);
                    // Dates pass through ToString and back in the current culture; QUEUED,
                    // FILESIZE, UPLOADED and LASTBLOCKREAD must be non-null, as only STATUS goes
                    // through ZeroIfNull.
                    DateTime dtQueued   = Convert.ToDateTime(rdr["QUEUED"].ToString());
                    Int64 lFileSize     = Convert.ToInt64(rdr["FILESIZE"]);
                    Int64 lUploaded     = Convert.ToInt64(rdr["UPLOADED"]);
                    DateTime dtLastRead =   Convert.ToDateTime(rdr["LASTBLOCKREAD"].ToString());
                    string strQueryName = rdr["QUERYNAME"].ToString();
                    String strQueryInst = rdr["QUERYINSTANCE"].ToString();
                    int iStatus         = ZeroIfNull(rdr, "STATUS");

                    // Percent is uploaded over size times 100, truncated by the int cast: 128000
                    // of 512000 gives 25, 1 of 3 gives 33, and a zero size shows 100.
                    dgv.Rows.Add(iQueueItemID, strQueryName, strQueryInst, dtQueued, lFileSize, lUploaded, lFileSize > 0 ? (int)(((double)lUploaded / (double)lFileSize)*100) : 100, uiFileUniqueId);

                }
            }
            catch (SqlCeException sqlexception) 
            {
                util.ShowErrors(sqlexception);
            }

            if(null != command)
                command.Dispose();

            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
            }
 
        }
        /// <summary>
        /// Same pattern for pending downloads; FILESIZE is not selected here, so no percentage is
        /// computed.
        /// </summary>
        public static void UpdateDownloadQueueGrid(DataGridView dgv)
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;
            SqlCeDataReader rdr     = null;

            dgv.Rows.Clear();

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                command             =   new SqlCeCommand("SELECT QUEUEITEMID,\r\n" +
                                                        "                                                    PROCESSED,\r\n" +
                                                        "                                                    QUEUED,\r\n" +
                                                        "                                                    DOWNLOADED,\r\n" +
                                                        "                                                    LASTBLOCKWRITTEN,\r\n" +
                                                        "                                                    DOWNLOADNAME,\r\n" +
                                                        "                                                    DOWNLOADINSTANCE,\r\n" +
                                                        "                                                    STATUS,\r\n" +
                                                        "                                                    ERRORMESSAGE\r\n" +
                                                        "                                             FROM tbl_DownloadQueue\r\n" +
                                                        "                                             WHERE Processed = 0\r\n" +
                                                        "                                             ORDER BY QUEUEITEMID\r\n" +
                                                        "                                            ", conn);

                rdr                 =   command.ExecuteReader();

                while (rdr.Read())
                {
 
                    int iQueueItemID            = (int)rdr["QUEUEITEMID"];
                    int iProcessed              = Convert.ToInt32(rdr["PROCESSED"]);
                    DateTime dtQueued           = Convert.ToDateTime(rdr["QUEUED"].ToString());
                    Int64 lDownloaded           = Convert.ToInt64(rdr["DOWNLOADED"]);
                    DateTime dtLastBlockWritten = Convert.ToDateTime(rdr["LASTBLOCKWRITTEN"].ToString());
                    string strDownloadName      = rdr["DOWNLOADNAME"].ToString();
                    String strDownloadInst      = rdr["DOWNLOADINSTANCE"].ToString();
                    int iStatus                 = ZeroIfNull(rdr, "STATUS");
                    String strErrorMess         = rdr["ERRORMESSAGE"].ToString();

                    // Five values per row, so the pending download grid needs at least these five
                    // columns in this order.
                    dgv.Rows.Add(iQueueItemID, strDownloadName, strDownloadInst, dtQueued, lDownloaded);

                }
            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
                command.Dispose();

            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
            }

        }
        /// <summary>
        /// Fills the upload history grid with processed rows, newest first by descending
        /// QUEUEITEMID, adding completion time, status and error message to the values the pending
        /// grid shows.
        /// </summary>
        public static void UpdateFileUploadHistoryGrid(DataGridView dgv)
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;
            SqlCeDataReader rdr     = null;

            // Built once before the loop so every row's COMPLETED can be compared with the
            // sentinel.
            DateTime dt1900         = Convert.ToDateTime(util.Get1stJan1900ISO8601());

            dgv.Rows.Clear();

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                command             =   new SqlCeCommand("SELECT QUEUEITEMID,\r\n" +
                                            "                                                    FILEUNIQUEID,\r\n" +
                                            "                                                    PROCESSED,\r\n" +
                                            "                                                    QUEUED,\r\n" +
                                            "                                                    COMPLETED,\r\n" +
                                            "                                                    FILESIZE,\r\n" +
                                            "                                                    UPLOADED,\r\n" +
                                            "                                                    LASTBLOCKREAD,\r\n" +
                                            "                                                    QUERYNAME,\r\n" +
                                            "                                                    QUERYINSTANCE,\r\n" +
                                            "                                                    STATUS,\r\n" +
                                            "                                                    ERRORMESSAGE\r\n" +
                                            "                                             FROM tbl_UploadQueue\r\n" +
                                            "                                             WHERE Processed = 1\r\n" +
                                            "                                             ORDER BY QUEUEITEMID DESC\r\n" +
                                            "                                            ", conn);
                
                rdr                 =   command.ExecuteReader();

                while (rdr.Read())
                {
 
                    int iQueueItemID    = (int)rdr["QUEUEITEMID"];
                    Guid uiFileUniqueId = (Guid)rdr["FILEUNIQUEID"];
                    int iProcessed      = (int)Convert.ToInt32(rdr["PROCESSED"]);
                    DateTime dtQueued   = Convert.ToDateTime(rdr["QUEUED"].ToString());
                    DateTime dtComplete = Convert.ToDateTime(rdr["COMPLETED"].ToString());
                    Int64 lFileSize     = Convert.ToInt64(rdr["FILESIZE"]);
                    Int64 lUploaded     = Convert.ToInt64(rdr["UPLOADED"]);
                    DateTime dtLastRead = Convert.ToDateTime(rdr["LASTBLOCKREAD"].ToString());
                    string strQueryName = rdr["QUERYNAME"].ToString();
                    String strQueryInst = rdr["QUERYINSTANCE"].ToString();
                    int iStatus         = ZeroIfNull(rdr, "STATUS");
                    String strErrorMess = rdr["ERRORMESSAGE"].ToString();

                    // A COMPLETED equal to the 1900 sentinel puts an empty string in the completed
                    // column instead of a date; all other values are the same in both branches.
                    if (dtComplete == dt1900)
                        dgv.Rows.Add(iQueueItemID, strQueryName, strQueryInst, dtQueued, "", lFileSize, lUploaded, lFileSize > 0 ? (int)(((double)lUploaded / (double)lFileSize)*100) : 100, uiFileUniqueId, iStatus, strErrorMess);
                    else
                        dgv.Rows.Add(iQueueItemID, strQueryName, strQueryInst, dtQueued, dtComplete, lFileSize, lUploaded, lFileSize > 0 ? (int)(((double)lUploaded / (double)lFileSize)*100) : 100, uiFileUniqueId, iStatus, strErrorMess);

                }
            }
            catch (SqlCeException sqlexception) 
            {
                util.ShowErrors(sqlexception);
            }


            if (null != command)
                command.Dispose();

            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
            }
 
        }
        /// <summary>
        /// Download history: processed rows newest first, with size, bytes downloaded, status,
        /// error message and file path, and the same 1900 sentinel rule for an empty completed
        /// cell.
        /// </summary>
        public static void UpdateFileDownloadHistoryGrid(DataGridView dgv)
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;
            SqlCeDataReader rdr     = null;
            DateTime dt1900         = Convert.ToDateTime(util.Get1stJan1900ISO8601());

            dgv.Rows.Clear();

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                command             =   new SqlCeCommand("SELECT QUEUEITEMID,\r\n" +
                                                        "                                                    PROCESSED,\r\n" +
                                                        "                                                    QUEUED,\r\n" +
                                                        "                                                    COMPLETED,\r\n" +
                                                        "                                                    FILESIZE,\r\n" +
                                                        "                                                    DOWNLOADED,\r\n" +
                                                        "                                                    LASTBLOCKWRITTEN,\r\n" +
                                                        "                                                    DOWNLOADNAME,\r\n" +
                                                        "                                                    DOWNLOADINSTANCE,\r\n" +
                                                        "                                                    STATUS,\r\n" +
                                                        "                                                    ERRORMESSAGE,\r\n" +
                                                        "                                                    FILEPATH\r\n" +
                                                        "                                             FROM tbl_DownloadQueue\r\n" +
                                                        "                                             WHERE Processed = 1\r\n" +
                                                        "                                             ORDER BY QUEUEITEMID DESC\r\n" +
                                                        "                                            ", conn);
                
                rdr                 =   command.ExecuteReader();

                while (rdr.Read())
                {
 
                    int iQueueItemID            = (int)rdr["QUEUEITEMID"];
                    int iProcessed              = Convert.ToInt32(rdr["PROCESSED"]);
                    DateTime dtQueued           = Convert.ToDateTime(rdr["QUEUED"].ToString());
                    DateTime dtCompleted        = Convert.ToDateTime(rdr["COMPLETED"].ToString());
                    Int64 lFileSize             = Convert.ToInt64(rdr["FILESIZE"]);
                    Int64 lDownloaded           = Convert.ToInt64(rdr["DOWNLOADED"]);
                    DateTime dtLastBlockWritten = Convert.ToDateTime(rdr["LASTBLOCKWRITTEN"].ToString());
                    string strDownloadName      = rdr["DOWNLOADNAME"].ToString();
                    String strDownloadInst      = rdr["DOWNLOADINSTANCE"].ToString();
                    int iStatus                 = ZeroIfNull(rdr, "STATUS");
                    String strErrorMess         = rdr["ERRORMESSAGE"].ToString();
                    String strFilePath          = rdr["FILEPATH"].ToString();

                    if (dtCompleted == dt1900)
                        dgv.Rows.Add(iQueueItemID, strDownloadName, strDownloadInst, dtQueued, "", lFileSize, lDownloaded, iStatus, strErrorMess, strFilePath);
                    else
                        dgv.Rows.Add(iQueueItemID, strDownloadName, strDownloadInst, dtQueued, dtCompleted, lFileSize, lDownloaded, iStatus, strErrorMess, strFilePath);

                }
            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
                command.Dispose();

            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
            }
 
        }
        /// <summary>
        /// Cancels every pending upload at once by marking it processed with STATUS -1 and the
        /// strings.Cancelled message; such rows leave the pending grid and appear in history. The
        /// message is passed as a parameter rather than spliced into the SQL text.
        /// </summary>
        public static void ClearFileUploadQueue()
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                command             =   new SqlCeCommand("UPDATE tbl_UploadQueue \r\n" +
                                                        "                                         SET\r\n" +
                                                        "                                            PROCESSED = 1,\r\n" +
                                                        "                                            STATUS    = -1,\r\n" +
                                                        "                                            ERRORMESSAGE = @ErrorMessage\r\n" + 
                                                        "                                         WHERE Processed = 0", conn);
                command.Parameters.AddWithValue("@ErrorMessage", strings.Cancelled);
                
                command.ExecuteNonQuery();

            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
                command.Dispose();

            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
            }

        }
        /// <summary>
        /// Download version of ClearFileUploadQueue, with the same -1 status and cancelled message.
        /// </summary>
        public static void ClearFileDownloadQueue()
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                command             =   new SqlCeCommand("UPDATE tbl_DownloadQueue \r\n" +
                                                        "                                         SET\r\n" +
                                                        "                                            PROCESSED = 1,\r\n" +
                                                        "                                            STATUS    = -1,\r\n" +
                                                        "                                            ERRORMESSAGE = @ErrorMessage\r\n" + 
                                                        "                                         WHERE Processed = 0", conn);
                command.Parameters.AddWithValue("@ErrorMessage", strings.Cancelled);
                
                command.ExecuteNonQuery();

            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
                command.Dispose();

            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
            }

        }
        /// <summary>
        /// Two passes on separate connections: first delete from disk the file of every processed
        /// upload row, then delete rows, all processed ones when bAll is true or only those queued
        /// more than a month ago otherwise.
        /// </summary>
        public static void CleanFileUploadQueue(bool bAll)
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;
            SqlCeDataReader rdr     = null;

            // First get a list of the file paths and delete them from the file system.

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                // This pass selects every processed row regardless of bAll, so with bAll false the
                // files of rows newer than a month are removed as well while their rows stay.
                command             =   new SqlCeCommand("SELECT FILEPATH\r\n" +
                                            "                                            FROM tbl_UploadQueue\r\n" +
                                            "                                            WHERE Processed = 1\r\n" +
                                            "                                        ", conn);
                rdr                 =   command.ExecuteReader();

                while (rdr.Read())
                {
 
                    String strFilePath  = rdr["FILEPATH"].ToString();
                    
                    // Each delete has its own catch, so a locked or unreachable file does not stop
                    // the loop; File.Delete does not throw for a path that no longer exists.
                    try
                    {
                        File.Delete(strFilePath);
                    }
                    catch (Exception ex)
                    {
                        int iHResult = ex.HResult;
                    }
                }

            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
            {
                command.Dispose();
                command = null;
            }
            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
                conn = null;
            }

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();

                // bAll chooses between removing every processed row and only those whose QUEUED is
                // older than one month.
                if (true == bAll)
                {
                    command = new SqlCeCommand("DELETE\r\n" +
                                                "                                            FROM tbl_UploadQueue\r\n" +
                                                "                                            WHERE Processed = 1\r\n" +
                                                "                                        ", conn);
                }
                else
                {
                    // The cutoff is one month before the current time when the statement runs;
                    // processed rows queued on or after it stay.
                    command =   new SqlCeCommand("DELETE\r\n" +
                                                "                                            FROM tbl_UploadQueue\r\n" +
                                                "                                            WHERE Processed = 1\r\n" +
                                                "                                              AND Queued < DATEADD(\"MONTH\",-1,GETDATE())\r\n" +
                                                "                                        ", conn);
                }

                command.ExecuteNonQuery();

            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
            {
                command.Dispose();
                command = null;
            }
            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
                conn = null;
            }

        }
        /// <summary>
        /// Deletes processed download rows, all of them or only those queued more than a month ago;
        /// unlike CleanFileUploadQueue it leaves files on disk alone.
        /// </summary>
        public static void CleanFileDownloadQueue(bool bAll)
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();
                if (true == bAll)
                {
                    command             = new SqlCeCommand("DELETE\r\n" +
                                                "                                            FROM tbl_DownloadQueue\r\n" +
                                                "                                            WHERE Processed = 1\r\n" +
                                                "                                        ", conn);
                }
                else
                {
                    command             =   new SqlCeCommand("DELETE\r\n" +
                                                            "                                            FROM tbl_DownloadQueue\r\n" +
                                                            "                                            WHERE Processed = 1\r\n" +
                                                            "                                              AND Queued < DATEADD(\"MONTH\",-1,GETDATE())\r\n" +
                                                            "                                        ", conn);
                }

                command.ExecuteNonQuery();

            }
            catch (SqlCeException sqlexception)
            {
                util.ShowErrors(sqlexception);
            }

            if (null != command)
            {
                command.Dispose();
                command = null;
            }
            if (null != conn)
            {
                conn.Close();
                conn.Dispose();
                conn = null;
            }

        }
        /// <summary>
        /// Replaces date tokens of the form ::NAME:: in s with ISO 8601 values computed from
        /// today's local midnight; replacement is literal and case-sensitive, absent tokens are
        /// ignored, and text without tokens comes back unchanged. Starts are midnight and finishes
        /// the last millisecond of the period, printed to the second by GetDateAsISO8601, so
        /// ::TODAY:: becomes today's date followed by T00:00:00.
        /// </summary>
        public static string ReplaceParameters(string s)
        {
            string strDate          = "";
            string strTemp          = "";

            DateTime dtLocalNow     = DateTime.Today;                               // Today at midnight

            strDate                 = util.GetDateAsISO8601(dtLocalNow);

            s                       = s.Replace("::TODAY::", strDate);
            

            // Yesterday is one whole day before today's midnight.
            strTemp                 = util.GetDateAsISO8601(dtLocalNow - new TimeSpan(1, 0, 0, 0));
            s                       = s.Replace("::YESTERDAY::", strTemp);

            DateTime dt             = dtLocalNow;

            // Weeks start on Monday: from a Wednesday this steps back two days, from a Sunday six,
            // and on a Monday not at all.
            while (DayOfWeek.Monday != dt.DayOfWeek)
                dt                  = dt.AddDays(-1);

            // This is the beginning of this week

            strTemp                 = util.GetDateAsISO8601(dt);
            s                       = s.Replace("::THISWEEKSTART::", strTemp);
            
            // This is the end of this week

            DateTime dtHelper       = dt.AddDays(7);                                // Start of next week

            // Next Monday's midnight minus one millisecond is Sunday 23:59:59.999, which the "s"
            // format prints as 23:59:59.
            dtHelper                = dtHelper.AddMilliseconds(-1);

            strTemp                 = util.GetDateAsISO8601(dtHelper);
            s                       = s.Replace("::THISWEEKFINISH::", strTemp);

            // This is the beginning and end of last week

            DateTime dtLastWeek     = dt.AddDays(-7);                               // Adds -7 days

            // dtLastYear is this week's finish moved back seven days, last Sunday at 23:59:59.999,
            // and it fills ::LASTWEEKFINISH:: below; ::LASTWEEKSTART:: is this Monday minus seven
            // days.
            DateTime dtLastYear     = dtHelper.AddDays(-7);
            strTemp                 = util.GetDateAsISO8601(dtLastWeek);

            s                       = s.Replace("::LASTWEEKSTART::", strTemp);

            strTemp                 = util.GetDateAsISO8601(dtLastYear);

            s                       = s.Replace("::LASTWEEKFINISH::", strTemp);


            // This is the beginning of this month

            DateTime dtFirstOfMonth =   new DateTime(dtLocalNow.Year, dtLocalNow.Month, 1);

            // This is the end of this month

            DateTime dtEndOfMonth   =   dtFirstOfMonth.AddMonths(1);
            
            // First of next month minus one millisecond is the last day of this month at
            // 23:59:59.999, whatever the month's length, a leap February included.
            dtEndOfMonth            = dtEndOfMonth.AddMilliseconds(-1);

            strTemp                 = util.GetDateAsISO8601(dtFirstOfMonth);
            s                       = s.Replace("::THISMONTHSTART::", strTemp);
            
            strTemp                 = util.GetDateAsISO8601(dtEndOfMonth);
            s                       = s.Replace("::THISMONTHFINISH::", strTemp);
            
            // This is the beginning and end of last month

            DateTime dtFirstOfLastMonth = dtFirstOfMonth.AddMonths(-1);

            // Last month ends one millisecond before this month's first midnight and starts one
            // month before this month's first day.
            DateTime dtFirstOfMonthMinusOne = dtFirstOfMonth.AddMilliseconds(-1);

            strTemp                 = util.GetDateAsISO8601(dtFirstOfLastMonth);

            s                       = s.Replace("::LASTMONTHSTART::", strTemp);

            strTemp                 = util.GetDateAsISO8601(dtFirstOfMonthMinusOne);

            s                       = s.Replace("::LASTMONTHFINISH::", strTemp);


            // This is the beginning of this year

            DateTime dtFirstOfYear  =   new DateTime(dtLocalNow.Year, 1, 1);

            // This is the end of this year

            DateTime dtEndOfYear    =   dtFirstOfYear.AddYears(1);
            
            // The year bounds follow the same pattern: the first of January at midnight, and the
            // first of next January minus one millisecond.
            dtEndOfYear             =   dtEndOfYear.AddMilliseconds(-1);
            
            strTemp                 = util.GetDateAsISO8601(dtFirstOfYear);
            s                       = s.Replace("::THISYEARSTART::", strTemp);
            
            strTemp                 = util.GetDateAsISO8601(dtEndOfYear);
            s                       = s.Replace("::THISYEARFINISH::", strTemp);
            
            // This is the beginning and end of last year

            DateTime dtFirstOfLastYear = dtFirstOfYear.AddYears(-1);

            // Last year runs from one year before this year's first day to the millisecond before
            // it.
            DateTime dtFirstOfYearMinusOne = dtFirstOfYear.AddMilliseconds(-1);

            strTemp                 = util.GetDateAsISO8601(dtFirstOfLastYear);

            s                       = s.Replace("::LASTYEARSTART::", strTemp);

            strTemp                 = util.GetDateAsISO8601(dtFirstOfYearMinusOne);

            s                       = s.Replace("::LASTYEARFINISH::", strTemp);

            return s;

        }
        /// <summary>
        /// Signs text with the private key of the first certificate in the current user's personal
        /// store whose Subject contains the saved certificate name; the match is a substring test,
        /// so a name found in several subjects picks whichever the store lists first, and a
        /// matching certificate without a private key leaves rsaKey null.
        /// </summary>
        public static byte[] Sign(string text)
        {
            X509Store certStore     = null;
            RSACryptoServiceProvider rsaKey = null;
            string strCertificateName = "";

            // Retrieve the certificate.
            
            util.ReadCertificateFromRegistry(ref strCertificateName);
            
            // Searches the current user's My store only; certificates in the machine store are not
            // considered.
            certStore               = new X509Store(StoreName.My, StoreLocation.CurrentUser);

            certStore.Open(OpenFlags.ReadOnly);

            foreach (X509Certificate2 mCert in certStore.Certificates)
            {
                if (mCert.Subject.Contains(strCertificateName))
                {
                    // The cast requires a CryptoAPI RSA key; a key of another type throws
                    // InvalidCastException, which this method does not catch.
                    rsaKey          = (RSACryptoServiceProvider)mCert.PrivateKey;
                    break;
                }

            }

            // Return an empty array if the certificate is not found.
            if (null == rsaKey)
            {
                // The caller still receives the empty result and, in CommunicationsCheck, sends it
                // to the service as the signature.
                EventLogger L = new EventLogger();

                L.LogError(strings.NoCertificateForDataSigningAvailable);
                return new byte[0];
            }

            // Create a CspKeyContainerInfo instance so that we can
            // retrieve the cryptographic service provider (CSP) type.
            CspKeyContainerInfo kinfo   = new RSACryptoServiceProvider().CspKeyContainerInfo;

            // Create a new CspParameters class indicating the CSP type
            // and the container name (key container).
            CspParameters cp        = new CspParameters(kinfo.ProviderType, kinfo.ProviderName, rsaKey.CspKeyContainerInfo.KeyContainerName);

            // Create a new RSACryptoServiceProvider instance.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cp);

            // Create a new SHA256 hash object.
            SHA256Managed sha      = new SHA256Managed();

            // rsa, built above, reopens the certificate's key container through CspParameters,
            // taking provider type and name from a newly created default RSA provider and the
            // container name from the certificate key; it is this rsa that signs.
            byte[] timeStampAsBytes;
            UnicodeEncoding enc     = new UnicodeEncoding();

            // Hash the text and sign the hash with the certificate's key.
            timeStampAsBytes        = enc.GetBytes(text);                                       // UTF-16 bytes
            // Because the text is hashed as UTF-16 rather than UTF-8, a verifier must hash the
            // same UTF-16 bytes; "ab" becomes four bytes.
            byte[] hashOfExpirationTime =   sha.ComputeHash(timeStampAsBytes);                  // SHA-256 hash

            // SignHash on RSACryptoServiceProvider uses PKCS#1 v1.5 padding; the OID tells it the
            // hash is SHA-256, so the hash must be exactly 32 bytes.
            return rsa.SignHash(hashOfExpirationTime, CryptoConfig.MapNameToOID("SHA256"));

        }
        /// <summary>
        /// Strips the nine characters Windows reserves in file names, each removed rather than
        /// replaced, so "a/b:c?" becomes "abc"; all other characters pass through.
        /// </summary>
        public static string RemoveInvalidCharacters(string strFileName)
        {
            strFileName = strFileName.Replace("*", "");
            strFileName = strFileName.Replace("|", "");
            strFileName = strFileName.Replace("/", "");
            strFileName = strFileName.Replace("\\", "");
            strFileName = strFileName.Replace(":", "");
            strFileName = strFileName.Replace("\"", "");
            strFileName = strFileName.Replace("?", "");
            strFileName = strFileName.Replace("<", "");
            strFileName = strFileName.Replace(">", "");

            return strFileName;
        }

        /// <summary>
        /// Its UTF-16 bytes are placed before the config file's bytes when ConfigFileCheck hashes
        /// them, so whatever produced the .sig file must have used the same text and encoding.
        /// </summary>
        private static string salt               = "InXanaduDidKublaKhanAStatelyPleasureDomeDecree";

        /// <summary>
        /// Checks that the application config file carries a valid signature: reads vdc.exe.sig and
        /// the config, hashes the salt's UTF-16 bytes followed by the config bytes with SHA-256,
        /// and verifies that hash with the public key from vdc.exe.cer. Any exception, such as a
        /// missing file or a non-RSA key, makes the result false, and so does any change to the
        /// config bytes, whitespace included.
        /// </summary>
        public static bool ConfigFileCheck()
        {
            bool bSigCheckPassed;
            UriBuilder uri                  = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            // CodeBase is a URI, so a space arrives as %20; unescaping turns the path back into
            // one the file APIs accept.
            string strExecFileNamePath      = Uri.UnescapeDataString(uri.Path);
            string strExecDirPath           = System.IO.Path.GetDirectoryName(strExecFileNamePath);

            string strCertPath              = System.IO.Path.Combine(strExecDirPath, "vdc.exe.cer");
            string strSignaturePath         = System.IO.Path.Combine(strExecDirPath, "vdc.exe.sig");
            // If ConfigurationFile is rooted, Path.Combine returns it unchanged; only a relative
            // name is joined to the executable's folder.
            string strConfigPath            = System.IO.Path.Combine(strExecDirPath, AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        
            try
            {
                byte[] digitalSignatureBytes    = File.ReadAllBytes(strSignaturePath);
                byte[] configBytes              = File.ReadAllBytes(strConfigPath);                          // vDC2.exe.config

                UnicodeEncoding enc             = new UnicodeEncoding();
                byte[] saltBytes                = enc.GetBytes(salt);

                X509Certificate2 fileCert       = new X509Certificate2(strCertPath);
                RSACryptoServiceProvider dsa    = (RSACryptoServiceProvider)fileCert.PublicKey.Key;

                SHA256Managed Hasher            = new SHA256Managed();
                
                // Order matters: salt first, then config; swapping them produces a different hash
                // and verification fails.
                byte[] hashValue                = Hasher.ComputeHash(util.Combine(saltBytes, configBytes));

                // The certificate lies beside the config, so it is trusted only when its chain
                // validates against the machine's trusted roots.
                bSigCheckPassed                 = fileCert.Verify() && dsa.VerifyHash(hashValue, CryptoConfig.MapNameToOID("SHA256"), digitalSignatureBytes);

            }
            catch
            {
                // Failures fold into false so CommunicationsCheck gets a yes or no answer instead
                // of an exception.
                bSigCheckPassed             = false;
                
            }

            return bSigCheckPassed;

        }
        /// <summary>
        /// Classifies a connection string by upper-casing it and looking for any of seven
        /// substrings; once one matches, the later tests are skipped. "Driver={SQL
        /// Server};Server=x" is true through DRIVER=, while "Data Source=x;Initial Catalog=y"
        /// matches none and gives false.
        /// </summary>
        public static bool IsODBC(string strconnectionstring)
        {
           
            bool b = false;

            string strUpperConnectionString = strconnectionstring.ToUpper();

            if (strUpperConnectionString.Contains("DRIVER="))
                b = true;

            if (!b && strUpperConnectionString.Contains("PROVIDER="))
                b = true;

            if (!b && strUpperConnectionString.Contains("DSN="))
                b = true;

            if (!b && strUpperConnectionString.Contains("MICROSOFT ACCESS"))
                b = true;

            // The trailing space is part of the marker, so "EXCEL" at the very end of the string
            // does not match.
            if (!b && strUpperConnectionString.Contains("EXCEL "))
                b = true;

            if (!b && strUpperConnectionString.Contains("ODBC"))
                b = true;

            if (!b && strUpperConnectionString.Contains("POSTGRES"))
                b = true;

            return b;
        }
        /// <summary>
        /// Checks the local machine by name through the same WMI query.
        /// </summary>
        public static bool IsServerOS()
        {
            return IsServerOS(Environment.MachineName);
        }
        /// <summary>
        /// Queries Win32_OperatingSystem over WMI on the named computer with impersonation and
        /// privileges enabled, then maps ProductType to a bool. Anything other than exactly one
        /// result, or an unknown ProductType, throws ManagementException, and connection failures
        /// for remote or unreachable machines propagate too.
        /// </summary>
        public static bool IsServerOS( string computerName )
        {
            ConnectionOptions options = new ConnectionOptions()
            {
                EnablePrivileges = true,
                Impersonation = ImpersonationLevel.Impersonate
            };

            ManagementScope scope = new ManagementScope(
                string.Format( @"\\{0}\root\CIMV2", computerName ),
                options
            );

            ObjectQuery selectQuery = new ObjectQuery( "SELECT * FROM Win32_OperatingSystem" );

            using ( ManagementObjectSearcher searcher = new ManagementObjectSearcher( scope, selectQuery ) )
            using ( ManagementObjectCollection results = searcher.Get() )
            {
                if ( results.Count != 1 )
                    throw new ManagementException();
                // ProductType arrives boxed as UInt32, so it is unboxed with that exact type
                // before the switch.
                switch ( ( UInt32 ) results.OfType<ManagementObject>().First().Properties[ "ProductType" ].Value )
                {
                    case 1: //"WORKSTATION"
                        return false;
                    case 2: //"DOMAIN_CONTROLLER"
                        return true;
                    case 3: //"SERVER"
                        return true;
                    default:
                        throw new ManagementException();
                }
            }
        }
        /// <summary>
        /// Tests that the database opens and tbl_Config can be queried; a SqlCeException, for
        /// example from a missing file or table, is shown and yields false, while other exception
        /// types still propagate after the finally block disposes what was created.
        /// </summary>
        public static bool CheckDBAccess()
        {
            SqlCeConnection conn    = null;
            SqlCeCommand command    = null;
            SqlCeDataReader rdr     = null;
            bool fail = false;

            try
            {
                conn                =   new SqlCeConnection(util.GetLocalDatabaseConnectionString());
                conn.Open();
                command             =   new SqlCeCommand("SELECT COUNT(*) FROM tbl_Config", conn);
                rdr                 =   command.ExecuteReader();

                // Drains the single COUNT row; its value is not used, only the fact that the query
                // ran.
                while (rdr.Read())
                {
                    // Nothing
                }
                rdr.Close();
            }
            catch (System.Data.SqlServerCe.SqlCeException e)
            {
                fail = true;
                util.ShowErrors(e);
            }         
            finally
            {
                if (null != rdr)
                    rdr.Dispose();
            
                if (null != command)
                    command.Dispose();
            
                if (null != conn)
                    conn.Dispose();
                
            }

            return (false == fail);
        }


    }
}
