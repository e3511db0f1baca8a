/*
 * Keeps a local SQLite file under the user's application-data folder with two tables: TblSetting,
 * seeded with one settings row, and TblSettingCustom, a list of title/command pairs. CheckDbExist
 * creates the file and both tables when the file is absent. Otherwise it adds any missing columns
 * and rebuilds the file if the table count is not 2. The public static readers call it first, then
 * query through ExecuteDataSet, which opens and closes its own connection per call. The private
 * create steps share the instance field m_dbConnection, so CreateNewDatabase must run before the
 * table creators.
 */
using SCommTest.UI;
using SCommTest.UI.LinkTabs.ViewModel;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace SCommTest.Utils
{
    public class DbHelper
    {
        //数据库实例
        private SQLiteConnection m_dbConnection;
        //是否发生错误
        private bool _ifError = false;

        /// <summary>
        /// 得到文件路径
        /// </summary>
        /// 
        public static string DbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Callalio", "IPFTool", "Command", "Data.db");

        /// <summary>
        /// 检查是否存在数据库,如果不存在就创建,存在就更新数据库
        /// </summary>
        public void CheckDbExist()
        {
            // The filter on the catch lets busy and locked errors propagate unhandled, so a file
            // held by another connection is not deleted by this catch.
            try
            {
                if (!File.Exists(DbPath))
                {
                    //创建文件
                    CreateNewDatabase(DbPath);
                    //创建表
                    CreateTblSetting();
                    // CreateTblSetting has already replaced m_dbConnection through
                    // InsertInitialSetting, but the new connection points at the same DbPath, so
                    // this table lands in the same file.
                    CreateTblSettingCustom();
                }
                else
                {
                    //检查和添加新增加的字段
                    CheckAndAddNewField();

                    // An extra table makes the count differ from 2. A missing table already makes
                    // the select in CheckAndAddNewField throw into the catch below. Either way the
                    // file is rebuilt, and all saved settings and custom pairs are lost.
                    if(GetSqlTableCount() != 2)
                    {
                        File.Delete(DbPath);
                        CreateNewDatabase(DbPath);
                        CreateTblSetting();
                        CreateTblSettingCustom();
                    }
                }
            }
            catch (Exception ex) when (!(ex is SQLiteException { ResultCode: SQLiteErrorCode.Busy or SQLiteErrorCode.Locked }))
            {
                // Any exception but a busy or locked file deletes the file and retries once.
                // _ifError is per instance, so each new DbHelper gets one retry, and a second
                // failure is rethrown.
                File.Delete(DbPath);
                if (!_ifError)
                {
                    _ifError = true;
                    // The retry starts again from the top; the file has just been deleted, so it
                    // takes the create branch.
                    CheckDbExist();
                }
                else throw;
            }
        }

        /// <summary>
        /// 创建表：TblSettingCustom
        /// </summary>
        private void CreateTblSettingCustom()
        {
            // Both columns are NOT NULL, which is why SaveSettingTitleWithCmd replaces null values
            // with empty strings.
            string sql = "CREATE TABLE [TblSettingCustom] (" +
                         "[Title] VARCHAR(64) NOT NULL," +
                         "[Cmd] VARCHAR(64) NOT NULL)";
            // m_dbConnection must already be set by CreateNewDatabase or InsertInitialSetting; on
            // an instance where neither has run it is null.
            SQLiteCommand createCommand = new SQLiteCommand(sql, m_dbConnection);
            m_dbConnection.Open();
            createCommand.ExecuteNonQuery();
            m_dbConnection.Close();
        }

        /// <summary>
        /// 从数据库读取Custom配置信息
        /// </summary>
        public static void GetSettingTitleWithCmdViewModel()
        {

            // A fresh instance makes sure the file and TblSettingCustom exist before the select,
            // and gives this call its own single retry.
            DbHelper dbHelper = new DbHelper();
            dbHelper.CheckDbExist();
            string tableName = "TblSettingCustom";
            string connectionString = "Data Source=" + DbHelper.DbPath + ";Version=3;";
            string query = "select * from " + tableName;
            DataTable dt = DbHelper.ExecuteDataSet(connectionString, query).Tables[0];

            // The shared collection is cleared before it is filled, so it mirrors the table rather
            // than gathering duplicates across calls.
            ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Clear();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // ItemArray positions 0 and 1 rely on Title being the first column and Cmd the
                    // second, the order CreateTblSettingCustom gives them.
                    ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Add(new TitleCmdViewModel { Title = (String)row.ItemArray[0], Cmd = (String)row.ItemArray[1] });
                }
            }
            Console.WriteLine("读取到 " + dt.Rows.Count + " 条记录。");
        }

        /// <summary>
        /// 保存Custom的配置信息到数据库
        /// </summary>
        public static void SaveSettingTitleWithCmd()
        {
            // Unlike the readers, this does not call CheckDbExist, so the file and table must
            // already exist, for instance from an earlier GetSettingTitleWithCmdViewModel call.
            SQLiteConnection dbConnection= new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;");
            // Deleting every row first makes saving a full replace. The delete and the inserts run
            // on separate connections with no shared transaction, so an exception inside the loop
            // leaves only the rows inserted before it. SQLite table names are case-insensitive, so
            // TblsettingCustom matches the created table.
            string sqlDel = "delete from TblsettingCustom where 1=1 ";
            SQLiteCommand delCommand = new SQLiteCommand(sqlDel, dbConnection);
            dbConnection.Open();
            delCommand.ExecuteNonQuery();
            dbConnection.Close();
            foreach (TitleCmdViewModel tcvm in ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM)
            {
                // Each item gets its own connection, opened and closed around a single insert.
                dbConnection = new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;");
                string sql = "insert into TblsettingCustom (Title,Cmd) values (@Title,@Cmd) ";
                SQLiteCommand command = new SQLiteCommand(sql, dbConnection);
                // A null Title or Cmd is stored as an empty string, so the NOT NULL columns accept
                // the row.
                command.Parameters.AddWithValue("@Title", tcvm.Title ?? "");
                command.Parameters.AddWithValue("@Cmd", tcvm.Cmd ?? "");
                dbConnection.Open();
                command.ExecuteNonQuery();
                dbConnection.Close();
                Console.WriteLine("保存了 " + tcvm.Title + "  " + tcvm.Cmd);

            }
        }

        /// <summary>
        /// 取出首页配置数据
        /// </summary>
        /// <returns></returns>
        public static DataSet GetDataSet()
        {
            DbHelper dbHelper = new DbHelper();
            dbHelper.CheckDbExist();
            string tableName = "TblSetting";
            string connectionString = "Data Source=" + DbHelper.DbPath + ";Version=3;";
            string query = "select * from " + tableName;
            // The caller finds the settings in Tables[0], which holds the one seeded row unless
            // rows were added elsewhere.
            DataSet ds= DbHelper.ExecuteDataSet(connectionString, query);
            return ds;
        }

        /// <summary>
        /// 计算sqltable的个数
        /// </summary>
        /// <returns></returns>
        public static int GetSqlTableCount()
        {
            string connectionString = "Data Source=" + DbHelper.DbPath + ";Version=3;";
            // sqlite_master has one row per schema object; the type filter counts tables only,
            // leaving out indexes and views.
            string query = "select count(*) from sqlite_master where type in('table')";
            DataTable dt = DbHelper.ExecuteDataSet(connectionString, query).Tables[0];
            // count(*) returns exactly one row, so Rows[0][0] always exists; Convert narrows the
            // value to int.
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 首次启动程序给配置文件表赋初值
        /// </summary>
        private void CreateTblSetting()
        {
            // The flag columns use the type name boolen, which SQLite accepts as written; the seed
            // row stores them as the text 'false'.
            string sql = "CREATE TABLE [TblSetting] (" +
                         "[SourceSelectItem] VARCHAR(64) NOT NULL," +
                         "[PictureModeSelectItem] VARCHAR(64) NOT NULL," +
                         "[SoundModeSelectItem] VARCHAR(64) NOT NULL," +
                         "[KeypadLock] boolen NOT NULL," +
                         "[TouchLock] boolen NOT NULL," +
                         "[RemoteLock] boolen NOT NULL," +
                         "[BacklightUnit] boolen NOT NULL," +
                         "[SourceInfoVisiable] boolen NOT NULL," +
                         "[Volume] VARCHAR(64) NOT NULL," +
                         "[Backlight] VARCHAR(64) NOT NULL," +
                         "[TimerPowerOn] VARCHAR(64) NOT NULL," +
                         "[TimerPowerOff] VARCHAR(64) NOT NULL," +
                         "[OnHour] VARCHAR(64) NOT NULL," +
                         "[OnMinute] VARCHAR(64) NOT NULL," +
                         "[OffHour] VARCHAR(64) NOT NULL," +
                         "[OffMinute] VARCHAR(64) NOT NULL)";
            SQLiteCommand createCommand = new SQLiteCommand(sql, m_dbConnection);
            m_dbConnection.Open();
            createCommand.ExecuteNonQuery();
            m_dbConnection.Close();
            // The seed row is inserted right after the table is created, so a new TblSetting holds
            // one row for UpdateSetting to change.
            InsertInitialSetting();
        }

        /// <summary>
        /// 插入初始化数据
        /// </summary>
        private void InsertInitialSetting()
        {
            m_dbConnection = new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;");
            // The seed values are fixed literals, for example Volume 10 and Backlight 50, written
            // as text into the columns listed in the same order.
            string sql = "insert into TblSetting (SourceSelectItem,PictureModeSelectItem,SoundModeSelectItem,KeypadLock,TouchLock,RemoteLock,BacklightUnit,SourceInfoVisiable,Volume,Backlight,TimerPowerOn,TimerPowerOff,OnHour,OnMinute,OffHour,OffMinute) " +
                $"values('HDMI4','Dynamic2','Standard','false','false','false','false','false','10','50','On','Off','1','2','3','4') ";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            m_dbConnection.Open();
            command.ExecuteNonQuery();
            m_dbConnection.Close();
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public static void UpdateSetting(string fieldName, string value)
        {
            // Every value is written as text through the parameter, whatever the column's declared
            // type.
            SQLiteConnection dbConnection = new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;");
            // fieldName is pasted into the SQL, so pass only the setters' fixed column names; the
            // value goes in as a parameter.
            string sql = "update TblSetting set [" + fieldName + "] = @value";
            // With no WHERE clause the statement sets the column in every row; the table is seeded
            // with a single row, so that row is the one changed.
            SQLiteCommand command = new SQLiteCommand(sql, dbConnection);
            command.Parameters.AddWithValue("@value", value);
            dbConnection.Open();
            command.ExecuteNonQuery();
            dbConnection.Close();
        }

        /// <summary>
        /// 检查和添加新增加的字段
        /// </summary>
        private void CheckAndAddNewField()
        {
            string tableName = "TblSetting";
            string tblSettingCustomTableName = "TblSettingCustom";
            // Together these lists name every column the create methods define. Any column missing
            // from an existing file is added as nullable, so rows already there get NULL in it.
            string[] dbKeys = { "SourceSelectItem", "SoundModeSelectItem", "PictureModeSelectItem", "Volume", "Backlight", "TimerPowerOn", "TimerPowerOff", "OnHour", "OnMinute", "OffHour", "OffMinute" };
            string[] dbBoolenKeys = { "KeypadLock", "TouchLock", "RemoteLock", "BacklightUnit", "SourceInfoVisiable" };
            string[] dbSettingCustomKeys = { "Title", "Cmd" };
            //遍历添加TblSetting的新字段
            foreach (String dbKey in dbKeys)
            {
                // IsHasField runs a full select for each key, so this loop reads the table once
                // for each of the eleven names.
                if (!IsHasField(tableName, dbKey))
                    NewField(tableName, dbKey, "VARCHAR(64)");
            }
            //遍历添加TblSetting的新布尔型字段
            foreach (String dbKey in dbBoolenKeys)
            {
                if (!IsHasField(tableName, dbKey))
                    NewField(tableName, dbKey, "boolen");
            }
            //遍历添加TblSettingCustom的新字段
            foreach (String dbKey in dbSettingCustomKeys)
            {
                // If TblSettingCustom does not exist at all, the select inside IsHasField throws,
                // and the catch in CheckDbExist deletes and recreates the file.
                if (!IsHasField(tblSettingCustomTableName, dbKey))
                    NewField(tblSettingCustomTableName, dbKey, "VARCHAR(64)");

            }
        }

        /// <summary>
        /// 检查字段是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fieldName">列名</param>
        public bool IsHasField(string tableName, string fieldName)
        {
            string connectionString = "Data Source=" + DbHelper.DbPath + ";Version=3;";
            // The column set comes from the result schema, which the adapter fills even when the
            // table has no rows, so an empty table still reports its columns.
            string query = "select * from " + tableName;
            DataTable dt = DbHelper.ExecuteDataSet(connectionString, query).Tables[0];
            if (dt.Columns.Contains(fieldName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 执行sql语句，返回DataSet
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="commandText">TSQL命令</param>
        /// <returns>返回DataSet</returns>
        public static DataSet ExecuteDataSet(string connectionString, string commandText)
        {
            // Each call builds its own connection and closes it, so callers need no open
            // connection and nothing stays open between calls.
            SQLiteConnection dbConn = new SQLiteConnection(connectionString);
            SQLiteCommand dbCommand = dbConn.CreateCommand();
            dbCommand.CommandText = commandText;
            DataSet ds = new DataSet();
            // The connection is opened before Fill, and Fill leaves an already-open connection
            // open, so the finally block is what closes it.
            if (dbConn.State == ConnectionState.Closed) dbConn.Open();
            SQLiteDataAdapter da = new SQLiteDataAdapter(dbCommand);
            try
            {
                da.Fill(ds);
                return ds;
            }
            finally
            {
                da.Dispose();
                dbCommand.Dispose();
                dbConn.Close();
            }
        }

        /// <summary>
        /// 添加新字段
        /// </summary>
        private void NewField(string tableName, string fieldName, string fieldType)
        {
            m_dbConnection = new SQLiteConnection("Data Source=" + DbHelper.DbPath + ";Version=3;");
            // The table name, column name and type are pasted into the statement, so callers pass
            // only the fixed names from CheckAndAddNewField. The trailing NULL makes the column
            // nullable, which SQLite requires for an ALTER-added column that has no default.
            string sql = "alter table " + tableName + " add " + fieldName + " " + fieldType + " NULL";
            SQLiteCommand createCommand = new SQLiteCommand(sql, m_dbConnection);
            m_dbConnection.Open();
            createCommand.ExecuteNonQuery();
            m_dbConnection.Close();
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        private void CreateNewDatabase(string dbName)
        {
            //Name of the Database
            SQLiteConnection.CreateFile(dbName);
            // CreateFile writes an empty database file; the connection is only stored here, and
            // each later step opens and closes it.
            m_dbConnection = new SQLiteConnection("Data Source=" + dbName + ";Version=3;");
        }

    }
}
