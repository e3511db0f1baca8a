using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace SCommTest.Tests
{
    /// <summary>
    /// Each test runs on a new file at DbHelper's static path.
    /// </summary>
    public class DbHelperTests : IDisposable
    {
        public DbHelperTests()
        {
            // DbPath is static, so each test points it at a new file before any DbHelper call;
            // xUnit builds a new instance of the class for each test.
            DbHelper.DbPath = Path.Combine(Path.GetTempPath(), "scommtest-" + Guid.NewGuid().ToString("N") + ".db");
        }

        public void Dispose()
        {
            // File.Delete does not throw when a test never created the file.
            File.Delete(DbHelper.DbPath);
        }

        [Fact]
        public void SavedCustomCommandsComeBackInOrder()
        {
            var list = ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM;
            DbHelper.GetSettingTitleWithCmdViewModel();
            list.Add(new TitleCmdViewModel { Title = "Power off", Cmd = "A5 02 5A" });
            list.Add(new TitleCmdViewModel { Title = "Mute", Cmd = "A5 03 5A" });
            DbHelper.SaveSettingTitleWithCmd();

            // The list is static and shared, so clearing it makes the assertion see only what the
            // reload read back from the file.
            list.Clear();
            DbHelper.GetSettingTitleWithCmdViewModel();

            Assert.Equal(new[] { "Power off|A5 02 5A", "Mute|A5 03 5A" }, list.Select(o => o.Title + "|" + o.Cmd));
        }

        static DataTable Query(string sql) =>
            DbHelper.ExecuteDataSet("Data Source=" + DbHelper.DbPath + ";Version=3;", sql).Tables[0];

        static void Execute(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;"))
            {
                connection.Open();
                new SQLiteCommand(sql, connection).ExecuteNonQuery();
            }
        }

        [Fact]
        public void NewFileGetsTheSeededSettingRowAndAnEmptyCustomTable()
        {
            new DbHelper().CheckDbExist();

            DataRow row = Assert.Single(DbHelper.GetDataSet().Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("HDMI4", row["SourceSelectItem"]);
            Assert.Equal("10", row["Volume"]);
            Assert.Equal("4", row["OffMinute"]);
            Assert.Equal(0, Query("select * from TblSettingCustom").Rows.Count);
            // A new file holds exactly TblSetting and TblSettingCustom.
            Assert.Equal(2, DbHelper.GetSqlTableCount());
        }

        [Fact]
        public void UpdateSettingChangesOnlyItsColumn()
        {
            DataRow before = DbHelper.GetDataSet().Tables[0].Rows[0];

            DbHelper.UpdateSetting("Volume", "30");

            DataRow after = Assert.Single(DbHelper.GetDataSet().Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("30", after["Volume"]);
            foreach (DataColumn column in after.Table.Columns)
            {
                if (column.ColumnName != "Volume")
                    Assert.Equal(before[column.ColumnName], after[column.ColumnName]);
            }
        }

        [Fact]
        public void FileWithAThirdTableIsRebuiltWithTheTwoTables()
        {
            new DbHelper().CheckDbExist();
            Execute("insert into TblSettingCustom (Title, Cmd) values ('Old', 'A5 01 5A')");
            Execute("create table Extra (Id int)");

            // A file with any table count other than two is rebuilt: the custom row is gone and
            // the setting row is seeded again.
            new DbHelper().CheckDbExist();

            Assert.Equal(2, DbHelper.GetSqlTableCount());
            Assert.Single(DbHelper.GetDataSet().Tables[0].Rows);
            Assert.Equal(0, Query("select * from TblSettingCustom").Rows.Count);
        }

        [Fact]
        public void FileLockedByAnotherConnectionIsKept()
        {
            new DbHelper().CheckDbExist();
            Execute("insert into TblSettingCustom (Title, Cmd) values ('Old', 'A5 01 5A')");
            using (var other = new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;"))
            {
                other.Open();
                // The exclusive lock lasts until this connection closes, so CheckDbExist fails and
                // must leave the file and its row as they were.
                using (var exclusive = new SQLiteCommand("begin exclusive", other))
                    exclusive.ExecuteNonQuery();

                Assert.Throws<SQLiteException>(() => new DbHelper().CheckDbExist());
            }

            Assert.Equal(1, Query("select * from TblSettingCustom").Rows.Count);
        }

        [Fact]
        public void MissingSettingColumnIsAddedAndTheRowKept()
        {
            SQLiteConnection.CreateFile(DbHelper.DbPath);
            Execute("create table TblSetting (SourceSelectItem VARCHAR(64), Volume VARCHAR(64))");
            Execute("insert into TblSetting (SourceSelectItem, Volume) values ('VGA', '55')");
            Execute("create table TblSettingCustom (Title VARCHAR(64) NOT NULL, Cmd VARCHAR(64) NOT NULL)");

            new DbHelper().CheckDbExist();

            Assert.True(new DbHelper().IsHasField("TblSetting", "OffMinute"));
            Assert.True(new DbHelper().IsHasField("TblSetting", "KeypadLock"));
            DataRow row = Assert.Single(DbHelper.GetDataSet().Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("55", row["Volume"]);
            // A column added to an existing file gets no value for the kept row, not the seed
            // value "4".
            Assert.Equal(DBNull.Value, row["OffMinute"]);
        }
    }
}
