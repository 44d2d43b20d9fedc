/*
 * Tests the upload and download queue records against the SQL Server Compact database that each
 * DataFolder creates. An item is built with id -1 and saved twice; the table then holds one row,
 * so the second save updates it. Reading that row back by its QUEUEITEMID shows that values keep
 * their types and that date macros were expanded. The util grid fillers are checked against the
 * same rows. A last test seeds three upload items and checks which rows and files survive cleaning
 * the queue.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace vDC2.Tests
{
    public class QueueHandlerTests
    {
        /// <summary>
        /// The first row's value of a column, as the reader gives it.
        /// </summary>
        private static object FirstValue(string strSql, string strColumn)
        {
            // The connection string follows the FileStoreDirectory setting, so it reaches the
            // database in the current test's DataFolder.
            using (SqlCeConnection conn = new SqlCeConnection(util.GetLocalDatabaseConnectionString()))
            {
                conn.Open();
                SqlCeDataReader rdr = new SqlCeCommand(strSql, conn).ExecuteReader();
                // Only the first row is read, and the value comes back as the provider types it;
                // callers cast it to the column's type, such as int for COUNT(*).
                rdr.Read();
                object value = rdr[strColumn];
                rdr.Close();
                return value;
            }
        }

        private static int CountRows(string strTable)
        {
            return (int)FirstValue("SELECT COUNT(*) AS CNT FROM " + strTable, "CNT");
        }

        private static int OnlyQueueItemId(string strTable)
        {
            // Used only after CountRows has shown one row, so the first QUEUEITEMID is the item
            // the test saved.
            return (int)FirstValue("SELECT QUEUEITEMID FROM " + strTable, "QUEUEITEMID");
        }

        /// <summary>
        /// Each test gives the column count that the grid filler it calls writes into.
        /// </summary>
        private static DataGridView Grid(int iColumns)
        {
            DataGridView dgv = new DataGridView();
            dgv.ColumnCount = iColumns;
            return dgv;
        }

        [Fact]
        public void UploadQueueItemIsSavedOnceThenUpdatedAndReadBackInItsTypes()
        {
            using (new DataFolder())
            {
                Guid uid = Guid.NewGuid();
                // Id -1 is a new item; the single-row count below shows that the second SaveToDb
                // updates the row the first one added.
                UploadQueueHandler uqh = new UploadQueueHandler(-1);
                uqh.FileUniqueId = uid;
                uqh.FileSize = 1024000;
                uqh.FilePath = "/tmp/x.TMP";
                uqh.QueryName = "Q";
                uqh.QueryInstance = "I";
                uqh.Param1 = "::TODAY::";
                uqh.Param12 = "p12";
                uqh.Queued = DateTime.Now;
                // Expands "::TODAY::" before the first save, so the stored Param1 is today's date
                // in ISO 8601 form, as read back below.
                uqh.ExpandMacroParameters();
                uqh.SaveToDb();
                uqh.Uploaded = 256000;
                uqh.LastBlockRead = new DateTime(2026, 5, 4, 3, 2, 1);
                uqh.SaveToDb();

                Assert.Equal(1, CountRows("tbl_UploadQueue"));
                UploadQueueHandler back = new UploadQueueHandler(OnlyQueueItemId("tbl_UploadQueue"));
                back.FetchFromDb();
                Assert.Equal(uid, back.FileUniqueId);
                Assert.Equal(1024000, back.FileSize);
                Assert.Equal(256000, back.Uploaded);
                Assert.Equal(new DateTime(2026, 5, 4, 3, 2, 1), back.LastBlockRead);
                Assert.Equal(util.GetDateAsISO8601(DateTime.Today), back.Param1);
                Assert.Equal("p12", back.Param12);
                // Processed was never set, so it reads back as 0.
                Assert.Equal(0, back.Processed);

                // The queue grid casts the row's columns directly.
                DataGridView dgv = Grid(8);
                util.UpdateQueueGrid(dgv);
                Assert.Equal(uid, dgv.Rows[0].Cells[7].Value);
                // 25 matches 256000 uploaded bytes of a 1024000-byte file as a percentage.
                Assert.Equal(25, dgv.Rows[0].Cells[6].Value);

                back.Processed = 1;
                back.Completed = DateTime.Now;
                // Marking the item processed and completed moves it into the upload history grid.
                back.SaveToDb();
                dgv = Grid(11);
                util.UpdateFileUploadHistoryGrid(dgv);
                // One data row, not counting the grid's new-row placeholder.
                Assert.Single(dgv.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
            }
        }

        [Fact]
        public void DownloadQueueItemIsSavedOnceThenUpdatedAndShownInBothGrids()
        {
            using (new DataFolder())
            {
                DownloadQueueHandler dqh = new DownloadQueueHandler(-1);
                dqh.DownloadName = "D";
                dqh.DownloadInstance = "I";
                dqh.FileType = "csv";
                dqh.Param2 = "::YESTERDAY::";
                dqh.Queued = DateTime.Now;
                // "::YESTERDAY::" becomes yesterday's date in ISO 8601 form, as checked after
                // reading back.
                dqh.ExpandMacroParameters();
                dqh.SaveToDb();

                DataGridView dgv = Grid(5);
                util.UpdateDownloadQueueGrid(dgv);
                // Before it is processed, the item is listed in the download queue grid with its
                // name in column 1.
                Assert.Equal("D", dgv.Rows[0].Cells[1].Value);

                dqh.FileSize = 70000;
                dqh.Downloaded = 70000;
                dqh.Processed = 1;
                dqh.FilePath = "/tmp/D_I.CSV";
                // Saving again updates the same row; the count below stays at one.
                dqh.SaveToDb();

                Assert.Equal(1, CountRows("tbl_DownloadQueue"));
                DownloadQueueHandler back = new DownloadQueueHandler(OnlyQueueItemId("tbl_DownloadQueue"));
                back.FetchFromDb();
                Assert.Equal(70000, back.Downloaded);
                Assert.Equal("csv", back.FileType);
                Assert.Equal(util.GetDateAsISO8601(DateTime.Today.AddDays(-1)), back.Param2);

                dgv = Grid(10);
                util.UpdateFileDownloadHistoryGrid(dgv);
                Assert.Equal("", dgv.Rows[0].Cells[4].Value);
                // The history grid shows the stored file path in its last column.
                Assert.Equal("/tmp/D_I.CSV", dgv.Rows[0].Cells[9].Value);
            }
        }

        [Fact]
        public void CleaningTheUploadQueueDeletesOnlyProcessedItemsQueuedOverAMonthAgo()
        {
            using (DataFolder data = new DataFolder())
            {
                // Three items cover the cases: old and processed, recent and processed, old and
                // still open.
                foreach (string strName in new[] { "old-done", "new-done", "old-open" })
                {
                    File.WriteAllText(data.File(strName), strName);
                    UploadQueueHandler uqh = new UploadQueueHandler(-1);
                    uqh.FileUniqueId = Guid.NewGuid();
                    uqh.FilePath = data.File(strName);
                    uqh.QueryName = strName;
                    // "Old" is one month and one day ago, just past a month; recent is 20 days
                    // ago, inside it.
                    uqh.Queued = strName.StartsWith("old") ? DateTime.Now.AddMonths(-1).AddDays(-1) : DateTime.Now.AddDays(-20);
                    uqh.Processed = strName.EndsWith("done") ? 1 : 0;
                    uqh.SaveToDb();
                }

                util.CleanFileUploadQueue(false);

                // Only the old processed row is deleted, which leaves two of the three.
                Assert.Equal(2, CountRows("tbl_UploadQueue"));
                DataGridView dgv = Grid(11);
                util.UpdateFileUploadHistoryGrid(dgv);
                // The recent processed item is the first row of the history grid.
                Assert.Equal("new-done", dgv.Rows[0].Cells[1].Value);
                // The files of processed items go, kept or not; an open item keeps its file.
                Assert.False(File.Exists(data.File("old-done")));
                Assert.True(File.Exists(data.File("old-open")));
            }
        }
    }
}
