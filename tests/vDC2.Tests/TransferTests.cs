using System;
using System.IO;
using System.Linq;
using Xunit;

namespace vDC2.Tests
{
    /// <summary>
    /// The queue processor against the web service stand-in: the error paths of a transfer.
    /// </summary>
    public class TransferTests
    {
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
            return File.ReadAllText(data.File(util.VDCLOGFILENAME));
        }

        [Fact]
        public void AWrongPasswordLeavesTheUploadForTheNextPass()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                util.WriteUserNameAndPasswordToRegistry("alice", "wrong");
                byte[] content = Enumerable.Range(0, 600000).Select(i => (byte)i).ToArray();
                UploadQueueHandler uqh = QueueUpload(data, content);

                Ui.RunQueue();
                uqh.FetchFromDb();
                Assert.Equal(0, uqh.Processed);
                Assert.EndsWith(" " + util.SESSION_NOT_VALIDATED, uqh.ErrorMessage);
                Assert.False(File.Exists(ws.Uploaded(uqh.FileUniqueId, ".dat")));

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
                File.WriteAllBytes(ws.Uploaded(uqh.FileUniqueId, ".dat"), Enumerable.Repeat((byte)'X', 256000).ToArray());

                Ui.RunQueue();

                uqh.FetchFromDb();
                Assert.Equal(1, uqh.Processed);
                Assert.Equal(300000, uqh.Uploaded);
                byte[] held = File.ReadAllBytes(ws.Uploaded(uqh.FileUniqueId, ".dat"));
                Assert.Equal(256000, held.Count(b => b == 'X'));
                Assert.Equal(44000, held.Skip(256000).Count(b => b == 'a'));
            }
        }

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
                util.WriteCertificateToRegistry("CN=No Such Signer");
                UploadQueueHandler uqh = QueueUpload(data, new byte[] { 1, 2, 3 });

                Ui.RunQueue();

                uqh.FetchFromDb();
                Assert.Equal(0, uqh.Processed);
                Assert.Equal(-1, uqh.Status);
                Assert.False(File.Exists(ws.Uploaded(uqh.FileUniqueId, ".dat")));
                string strLog = Log(data);
                if (strFile == "version.txt")
                {
                    Assert.Contains(String.Format(strings.VersionError, 4, util.WEB_SERVICE_VERSION), strLog);
                }
                else if (strFile == "configcheck.txt")
                {
                    // No signature file lies beside the program, so the check stays failed.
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
                File.Delete(uqh.FilePath);

                Ui.RunQueue();

                uqh.FetchFromDb();
                Assert.Equal(1, uqh.Processed);
                Assert.Equal(-1, uqh.Status);
                Assert.StartsWith(strings.LocalFileDoesNotExist, uqh.ErrorMessage);
            }
        }

        [Fact]
        public void ADownloadThatIsNotOfferedIsMarkedFailed()
        {
            using (DataFolder data = new DataFolder())
            using (StandIn ws = new StandIn())
            {
                ws.AddAccount("alice:secret");
                util.WriteUserNameAndPasswordToRegistry("alice", "secret");
                DownloadQueueHandler dqh = new DownloadQueueHandler(-1);
                dqh.DownloadName = "Report";
                dqh.DownloadInstance = "I";
                dqh.FileType = "csv";
                dqh.SaveToDb();
                new DownloadInstanceRecord("Report", "I") { DropFolder = data.Path }.SaveToDb();

                Ui.RunQueue();

                dqh.FetchFromDb();
                Assert.Equal(1, dqh.Processed);
                Assert.Equal(-1, dqh.Status);
                Assert.Equal(strings.DownloadFailed, dqh.ErrorMessage);
                Assert.Contains(strings.CouldNotOpenDownloadFile, Log(data));
                Assert.Empty(Directory.GetFiles(data.Path, "Report_*"));
            }
        }
    }
}
