/*
 * Runs the queue processor (Ui.RunQueue) against a StandIn web service in a throwaway data folder
 * and checks how queue records end up when a transfer fails: a wrong password, an upload the
 * service already partly holds, a failing version, configuration or two-factor check, a queued
 * file that is gone, and a download that fails. Each test saves a record with SaveToDb, runs the
 * queue, then reloads the record with FetchFromDb. It then compares Processed, Status,
 * ErrorMessage and Uploaded, the files the StandIn holds and the log. The helpers queue an upload
 * over a real file and, for the configuration check, write a certificate and signature beside the
 * program with the openssl tool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace vDC2.Tests
{
    /// <summary>
    /// The queue processor against the web service stand-in: the error paths of a transfer.
    /// </summary>
    public class TransferTests
    {
        /// <summary>
        /// Names the file after a fresh Guid with a .TMP suffix inside the data folder and writes
        /// the content there, so FileSize equals the bytes on disk; SaveToDb makes the record
        /// visible to the next RunQueue pass.
        /// </summary>
        private static UploadQueueHandler QueueUpload(DataFolder data, byte[] content)
        {
            UploadQueueHandler uqh = new UploadQueueHandler(-1);
            uqh.FileUniqueId = Guid.NewGuid();
            uqh.FilePath = data.File(uqh.FileUniqueId + ".TMP");
            File.WriteAllBytes(uqh.FilePath, content);
            uqh.FileSize = content.Length;
            uqh.QueryName = "Q";
            uqh.QueryInstance = "I";
            uqh.Queued = DateTime.Now;
            uqh.SaveToDb();
            return uqh;
        }

        private static string Log(DataFolder data)
        {
            // Reads the whole log file of the data folder; tests call this only after RunQueue so
            // the pass's messages are in it.
            return File.ReadAllText(data.File(util.VDCLOGFILENAME));
        }

        /// <summary>
        /// Signs the configuration file as the signature check reads it, with a new self-signed
        /// certificate that no trusted root issued, and puts both beside the program.
        /// </summary>
        private static void SignConfigurationWithASelfSignedCertificate(DataFolder data)
        {
            // Reads the private static field salt of util by reflection, since the signed bytes
            // must start with it.
            string strSalt = (string)typeof(util).GetField("salt", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] config = File.ReadAllBytes(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // The signed bytes are the salt string as UTF-16 little-endian followed by the raw
            // bytes of the running configuration file, so the signature covers exactly that
            // concatenation.
            File.WriteAllBytes(data.File("signed"), new UnicodeEncoding().GetBytes(strSalt).Concat(config).ToArray());
            // Makes a 2048-bit RSA key and a self-signed DER certificate valid for two days;
            // key.pem lands in the data folder because OpenSsl runs there.
            OpenSsl("req -x509 -newkey rsa:2048 -nodes -subj /CN=vDC2 -days 2 -keyout key.pem -outform DER -out \"" + Path.Combine(StandIn.BinFolder, "vdc.exe.cer") + "\"", data);
            // Signs the concatenation with SHA-256 and writes the signature beside the certificate
            // in the bin folder.
            OpenSsl("dgst -sha256 -sign key.pem -out \"" + Path.Combine(StandIn.BinFolder, "vdc.exe.sig") + "\" signed", data);
        }

        /// <summary>
        /// Fails the test on any non-zero exit code; standard error is read to its end before
        /// WaitForExit so a full pipe cannot stall openssl.
        /// </summary>
        private static void OpenSsl(string strArguments, DataFolder data)
        {
            ProcessStartInfo psi = new ProcessStartInfo("openssl", strArguments);
            psi.WorkingDirectory = data.Path;
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            Process p = Process.Start(psi);
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        [Fact]
        public void AWrongPasswordLeavesTheUploadForTheNextPass()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                // The account accepts only secret, so the first pass cannot sign in with wrong.
                ws.AddAccount("alice:secret");
                util.WriteUserNameAndPasswordToRegistry("alice", "wrong");
                // 600000 bytes cycling through 0 to 255, so a chunk sent in the wrong place would
                // break the byte comparison below.
                byte[] content = Enumerable.Range(0, 600000).Select(i => (byte)i).ToArray();
                UploadQueueHandler uqh = QueueUpload(data, content);

                Ui.RunQueue();
                uqh.FetchFromDb();
                // The failed sign-in leaves the record unprocessed with the session error at the
                // end of its message, and nothing reaches the StandIn.
                Assert.Equal(0, uqh.Processed);
                Assert.EndsWith(" " + util.SESSION_NOT_VALIDATED, uqh.ErrorMessage);
                Assert.False(File.Exists(ws.Uploaded(uqh.FileUniqueId, ".dat")));

                // With the right password a second pass takes up the same record, sends all 600000
                // bytes, writes a .txt holding Completed= and removes the local .TMP file.
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                Ui.RunQueue();
                uqh.FetchFromDb();
                Assert.Equal(1, uqh.Processed);
                Assert.Equal(600000, uqh.Uploaded);
                Assert.Equal(content, File.ReadAllBytes(ws.Uploaded(uqh.FileUniqueId, ".dat")));
                Assert.Contains("Completed=", File.ReadAllText(ws.Uploaded(uqh.FileUniqueId, ".txt")));
                Assert.False(File.Exists(uqh.FilePath));
            }
        }

        [Fact]
        public void AnUploadResumesWhereTheServiceSaysItsCopyEnds()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                UploadQueueHandler uqh = QueueUpload(data, Enumerable.Repeat((byte)'a', 300000).ToArray());
                // The StandIn already holds 256000 X bytes for this Guid, so the upload has to
                // continue after them.
                File.WriteAllBytes(ws.Uploaded(uqh.FileUniqueId, ".dat"), Enumerable.Repeat((byte)'X', 256000).ToArray());

                Ui.RunQueue();

                uqh.FetchFromDb();
                Assert.Equal(1, uqh.Processed);
                Assert.Equal(300000, uqh.Uploaded);
                byte[] held = File.ReadAllBytes(ws.Uploaded(uqh.FileUniqueId, ".dat"));
                // 300000 minus 256000 leaves 44000 bytes of a after the 256000 X bytes, so the
                // held bytes were kept and only the rest was sent.
                Assert.Equal(256000, held.Count(b => b == 'X'));
                Assert.Equal(44000, held.Skip(256000).Count(b => b == 'a'));
            }
        }

        /// <summary>
        /// Each row writes one StandIn file so that a single check fails: version 4, a
        /// configuration check of 1, or an account line carrying a certificate name.
        /// </summary>
        [Theory]
        [InlineData("version.txt", "4")]
        [InlineData("configcheck.txt", "1")]
        [InlineData("accounts.txt", "alice:secret:alice.cer")]
        public void AServiceCheckThatFailsStopsTheUploadBeforeAnyDataIsSent(string strFile, string strValue)
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                ws.Set(strFile, strValue);
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                // For the accounts row the sign-in then finds no certificate to sign with.
                util.WriteCertificateToRegistry("CN=No Such Signer");
                UploadQueueHandler uqh = QueueUpload(data, new byte[] { 1, 2, 3 });
                // Only the configuration check row needs a certificate and signature beside the
                // program.
                if (strFile == "configcheck.txt")
                {
                    SignConfigurationWithASelfSignedCertificate(data);
                }

                try
                {
                    Ui.RunQueue();
                }
                finally
                {
                    // The finally removes both files even if RunQueue throws, as they sit in the
                    // bin folder shared by later tests.
                    File.Delete(Path.Combine(StandIn.BinFolder, "vdc.exe.cer"));
                    File.Delete(Path.Combine(StandIn.BinFolder, "vdc.exe.sig"));
                }

                uqh.FetchFromDb();
                // Unlike a missing file, a failed check leaves Processed at 0 while Status is -1.
                Assert.Equal(0, uqh.Processed);
                Assert.Equal(-1, uqh.Status);
                Assert.False(File.Exists(ws.Uploaded(uqh.FileUniqueId, ".dat")));
                string strLog = Log(data);
                if (strFile == "version.txt")
                {
                    // The message formats the service's version 4 with the client's
                    // WEB_SERVICE_VERSION.
                    Assert.Contains(String.Format(strings.VersionError, 4, util.WEB_SERVICE_VERSION), strLog);
                }
                else if (strFile == "configcheck.txt")
                {
                    // The signature matches the file, but its certificate chains to no trusted
                    // root.
                    Assert.Equal(strings.ConfigurationFileSignatureNotVerified, uqh.ErrorMessage);
                }
                else
                {
                    // Two-factor sign-in: there is no certificate to sign with, so it is refused.
                    Assert.Contains(strings.NoCertificateForDataSigningAvailable, strLog);
                    Assert.EndsWith(" " + util.SESSION_2FA_SIGNATURE_FAILED, uqh.ErrorMessage);
                }
            }
        }

        [Fact]
        public void AQueuedFileThatIsGoneIsMarkedProcessedWithAnError()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                UploadQueueHandler uqh = QueueUpload(data, new byte[] { 1 });
                // The record is saved first and its file deleted afterwards, so the queue meets a
                // record whose path is gone.
                File.Delete(uqh.FilePath);

                Ui.RunQueue();

                uqh.FetchFromDb();
                // No account or password is set up, yet the record ends processed with the
                // local-file error.
                Assert.Equal(1, uqh.Processed);
                Assert.Equal(-1, uqh.Status);
                Assert.StartsWith(strings.LocalFileDoesNotExist, uqh.ErrorMessage);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ADownloadThatIsNotOfferedOrNotAllowedIsMarkedFailed(bool bConfigCheck)
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                // In the false row nothing is offered, so opening the download file fails.
                if (bConfigCheck)
                {
                    // Offered, but the service asks for the configuration check, which fails.
                    ws.Set("configcheck.txt", "1");
                    ws.Offer("Report", "csv", new byte[] { 1, 2, 3 });
                }
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                DownloadQueueHandler dqh = new DownloadQueueHandler(-1);
                dqh.DownloadName = "Report";
                dqh.DownloadInstance = "I";
                dqh.FileType = "csv";
                dqh.SaveToDb();
                // The drop folder is the data folder, which lets the last assertion see any
                // Report_ file left behind.
                new DownloadInstanceRecord("Report", "I") { DropFolder = data.Path }.SaveToDb();

                Ui.RunQueue();

                dqh.FetchFromDb();
                Assert.Equal(1, dqh.Processed);
                Assert.Equal(-1, dqh.Status);
                if (bConfigCheck)
                {
                    Assert.Equal(strings.ConfigurationFileSignatureNotVerified, dqh.ErrorMessage);
                }
                else
                {
                    Assert.Equal(strings.DownloadFailed, dqh.ErrorMessage);
                    Assert.Contains(strings.CouldNotOpenDownloadFile, Log(data));
                }
                // In both rows no Report_ file is left in the drop folder.
                Assert.Empty(Directory.GetFiles(data.Path, "Report_*"));
            }
        }
    }
}
