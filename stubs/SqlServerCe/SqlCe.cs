// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe.dll), whose engine is
// Windows-native and served by no registry here. It keeps only the members that vDC2 calls and
// hands the work to SQLite through Mono.Data.Sqlite, in the file that the connection string's
// Data Source names. It translates only what SQLite lacks of the SQL that vDC2 sends, and gives
// values back in SQL Server Compact's CLR types, because vDC2 casts them directly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine
    {
        private string m_strDataSource;

        public SqlCeEngine(string strConnectionString)
        {
            m_strDataSource = GetDataSource(strConnectionString);
        }

        /// <summary>
        /// Creates the database file; like SQL Server Compact it refuses a file that exists.
        /// </summary>
        public void CreateDatabase()
        {
            if (File.Exists(m_strDataSource))
            {
                throw new SqlCeException("The database file already exists. [ " + m_strDataSource + " ]", 25114);
            }
            try
            {
                // This creates an empty SQLite database file, not a SQL Server Compact one, so SQL
                // Server Compact itself could not open the result.
                SqliteConnection.CreateFile(m_strDataSource);
            }
            catch (Exception e)
            {
                throw new SqlCeException(e.Message, 25009);
            }
        }

        internal static string GetDataSource(string strConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = strConnectionString;
            return builder["Data Source"].ToString();
        }
    }

    public sealed class SqlCeConnection : IDisposable
    {
        internal SqliteConnection m_Connection;

        public SqlCeConnection(string strConnectionString)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            // Only the Data Source keyword is read. Every other keyword in the string, such as
            // Password, is dropped, whereas SQL Server Compact honours them.
            builder.DataSource = SqlCeEngine.GetDataSource(strConnectionString);
            builder.FailIfMissing = true;
            builder.DefaultTimeout = 30;
            m_Connection = new SqliteConnection(builder.ConnectionString);
        }

        public void Open()
        {
            try
            {
                m_Connection.Open();
            }
            catch (Exception e)
            {
                throw SqlCeException.From(e);
            }
        }

        public void Close()
        {
            m_Connection.Close();
        }

        public void Dispose()
        {
            m_Connection.Dispose();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private SqlCeConnection m_Connection;
        private SqlCeParameterCollection m_Parameters = new SqlCeParameterCollection();
        private SqliteCommand m_Command;

        public SqlCeCommand(string strCommandText, SqlCeConnection conn)
        {
            CommandText = strCommandText;
            m_Connection = conn;
        }

        public string CommandText { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return m_Parameters; }
        }

        public SqlCeDataReader ExecuteReader()
        {
            try
            {
                return new SqlCeDataReader(Prepare().ExecuteReader());
            }
            catch (Exception e)
            {
                throw SqlCeException.From(e);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return Prepare().ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw SqlCeException.From(e);
            }
        }

        public void Dispose()
        {
            if (m_Command != null)
            {
                m_Command.Dispose();
                m_Command = null;
            }
        }

        private SqliteCommand Prepare()
        {
            Dispose();
            m_Command = m_Connection.m_Connection.CreateCommand();
            m_Command.CommandText = Translate(CommandText);
            foreach (SqlCeParameter p in m_Parameters)
            {
                // Only the name and value reach SQLite. The parameter's SqlDbType and Size are
                // ignored, unlike in SQL Server Compact, which converts each value to the declared
                // type.
                m_Command.Parameters.Add(new SqliteParameter(p.ParameterName, ToSqlite(p.Value)));
            }
            return m_Command;
        }

        /// <summary>
        /// SQL Server Compact's identity columns, DATEADD over GETDATE() and @@IDENTITY in SQLite's
        /// words; the rest of the SQL that vDC2 sends is common to both.
        /// </summary>
        internal static string Translate(string strSQL)
        {
            // SQL Server Compact runs its own dialect as written, but here only these three forms
            // are rewritten, and other Compact-only syntax reaches SQLite unchanged. For example,
            // DATEADD(day, -30, GETDATE()) gives group 1 "day" and group 2 "-30", so it becomes
            // datetime('now','localtime','-30 day').
            strSQL = Regex.Replace(strSQL, @"IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "AUTOINCREMENT", RegexOptions.IgnoreCase);
            strSQL = Regex.Replace(strSQL, @"DATEADD\s*\(\s*""?(\w+)""?\s*,\s*(-?\d+)\s*,\s*GETDATE\s*\(\s*\)\s*\)",
                m => "datetime('now','localtime','" + m.Groups[2].Value + " " + m.Groups[1].Value.ToLowerInvariant() + "')",
                RegexOptions.IgnoreCase);
            return strSQL.Replace("@@IDENTITY", "last_insert_rowid()");
        }

        /// <summary>
        /// Dates are stored as text that sorts like datetime() gives it, so that DATEADD compares.
        /// </summary>
        private static object ToSqlite(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return value;
        }
    }

    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string strName, SqlDbType type, int iSize)
        {
            ParameterName = strName;
            SqlDbType = type;
            Size = iSize;
        }

        public string ParameterName { get; private set; }
        public SqlDbType SqlDbType { get; private set; }
        public int Size { get; private set; }
        public object Value { get; set; }
    }

    public sealed class SqlCeParameterCollection : IEnumerable
    {
        private List<SqlCeParameter> m_List = new List<SqlCeParameter>();

        public SqlCeParameter Add(string strName, SqlDbType type)
        {
            return Add(strName, type, 0);
        }

        public SqlCeParameter Add(string strName, SqlDbType type, int iSize)
        {
            SqlCeParameter p = new SqlCeParameter(strName, type, iSize);
            m_List.Add(p);
            return p;
        }

        public SqlCeParameter AddWithValue(string strName, object value)
        {
            SqlCeParameter p = Add(strName, SqlDbType.Variant);
            p.Value = value;
            return p;
        }

        public SqlCeParameter this[string strName]
        {
            get
            {
                SqlCeParameter p = m_List.Find(x => x.ParameterName == strName);
                if (p == null)
                    throw new IndexOutOfRangeException(strName);
                return p;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private SqliteDataReader m_Reader;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            m_Reader = reader;
        }

        public bool Read()
        {
            try
            {
                return m_Reader.Read();
            }
            catch (Exception e)
            {
                throw SqlCeException.From(e);
            }
        }

        public object this[string strName]
        {
            get { return GetValue(GetOrdinal(strName)); }
        }

        public int GetOrdinal(string strName)
        {
            return m_Reader.GetOrdinal(strName);
        }

        public int GetInt32(int i)
        {
            return (int)GetValue(i);
        }

        public bool IsDBNull(int i)
        {
            return GetValue(i) == DBNull.Value;
        }

        /// <summary>
        /// SQLite keeps every integer as Int64; SQL Server Compact gives INTEGER and COUNT(*) as
        /// Int32, BIGINT as Int64 and TINYINT as Byte.
        /// </summary>
        private object GetValue(int i)
        {
            object value = m_Reader.GetValue(i);
            string strType = (m_Reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            if (strType.StartsWith("BIGINT"))
                return Convert.ToInt64(value);
            if (strType.StartsWith("TINYINT"))
                return Convert.ToByte(value);
            if (strType.StartsWith("UNIQUEIDENTIFIER") && !(value is Guid))
                return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            if (strType.StartsWith("DATETIME") && !(value is DateTime))
                return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (value is long)
                return Convert.ToInt32(value);
            return value;
        }

        public void Close()
        {
            m_Reader.Close();
        }

        public void Dispose()
        {
            m_Reader.Dispose();
        }
    }

    public class SqlCeException : DbException
    {
        private SqlCeErrorCollection m_Errors = new SqlCeErrorCollection();

        public SqlCeException(string strMessage, int iNativeError) : base(strMessage)
        {
            m_Errors.Add(new SqlCeError(strMessage, iNativeError));
        }

        public SqlCeErrorCollection Errors
        {
            get { return m_Errors; }
        }

        internal static SqlCeException From(Exception e)
        {
            if (e is SqlCeException)
                return (SqlCeException)e;
            SqliteException se = e as SqliteException;
            // NativeError here carries SQLite's error code, or 0 for any other exception, rather
            // than a SQL Server Compact error number.
            return new SqlCeException(e.Message, se != null ? Convert.ToInt32(se.ErrorCode) : 0);
        }
    }

    public sealed class SqlCeErrorCollection : IEnumerable
    {
        private List<SqlCeError> m_List = new List<SqlCeError>();

        internal void Add(SqlCeError error)
        {
            m_List.Add(error);
        }

        public IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }
    }

    public sealed class SqlCeError
    {
        internal SqlCeError(string strMessage, int iNativeError)
        {
            Message = strMessage;
            NativeError = iNativeError;
            // HResult and both parameter arrays get fixed or blank values here, whereas SQL Server
            // Compact fills them for each error. The collection also always holds exactly this one
            // error.
            HResult = unchecked((int)0x80004005);
            Source = "SQL Server Compact ADO.NET Data Provider";
            NumericErrorParameters = new int[3];
            ErrorParameters = new string[] { "", "", "" };
        }

        public int HResult { get; private set; }
        public string Message { get; private set; }
        public int NativeError { get; private set; }
        public string Source { get; private set; }
        public int[] NumericErrorParameters { get; private set; }
        public string[] ErrorParameters { get; private set; }
    }
}
