// 대체 구현(stand-in): Jet(Access) 엔진을 쓰는 System.Data.OleDb.
// Mono의 OleDb 클래스는 모든 호출에서 NotImplementedException을 던지고 이 컴퓨터에는 Jet 엔진이 없습니다.
// MDData가 부르는 OleDb 형식과 멤버만 두고, 실제 일은 Mono.Data.Sqlite(SQLite)에 넘깁니다.
// Jet 연결 문자열의 Data Source가 DB 파일이고, ? 매개변수는 순서대로 묶이며, Access의 MID(문자열, 시작, 길이)를
// SQL에서 쓸 수 있습니다. Integer 열은 Int32, Char(n) 열은 String, Double 열은 Double로 읽어 Jet과 같게 합니다.
// System.Data에도 같은 형식이 있으므로 이 파일은 프로그램에 함께 컴파일됩니다(CS0436).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(SqliteException inner)
            : base(inner.Message, inner)
        {
        }
    }

    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    /// <summary>
    /// Access의 MID(문자열, 시작, 길이): 1부터 센 시작 위치에서 길이만큼 자른 문자열.
    /// </summary>
    [SqliteFunction(Name = "MID", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class OleDbMidFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return DBNull.Value;
            string text = args[0].ToString();
            int start = Convert.ToInt32(args[1]) - 1;
            int length = Convert.ToInt32(args[2]);
            if (start >= text.Length) return "";
            return text.Substring(start, Math.Min(length, text.Length - start));
        }
    }

    public sealed class OleDbConnection
    {
        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(OleDbMidFunction));
        }

        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            // Only Data Source is read, and every other key, Provider included, is dropped
            // unchecked, unlike OleDb, which throws when no Provider is named.
            string dataSource = "";
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    dataSource = part.Substring(eq + 1).Trim();
            }
            // 코드는 경로를 \ 로 잇습니다. SQLite는 경로를 그대로 열므로 이 컴퓨터의 구분자로 바꿉니다.
            dataSource = dataSource.Replace('\\', Path.DirectorySeparatorChar);
            this.sqlite = new SqliteConnection("Data Source=" + dataSource + ";Version=3");
        }

        public void Open()
        {
            // A second Open on an open connection does nothing in this stub, unlike
            // OleDbConnection, which throws InvalidOperationException.
            if (this.sqlite.State != ConnectionState.Open)
                Jet.Run(() => this.sqlite.Open());
        }

        public void Close()
        {
            this.sqlite.Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        /// <summary>
        /// Tables: 열 2(TABLE_NAME)에 표 이름이 있는 표 목록.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // schema and restrictions are ignored, so every call lists all SQLite tables. OleDb
            // instead returns the rowset the Guid names and filters it by restrictions.
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_CATALOG");
            dt.Columns.Add("TABLE_SCHEMA");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("TABLE_TYPE");
            OleDbCommand cmd = new OleDbCommand("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name", this);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
                dt.Rows.Add(null, null, reader[0], "TABLE");
            reader.Close();
            return dt;
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal List<object> values = new List<object>();

        /// <summary>
        /// Jet처럼 이름은 쓰지 않고 추가한 순서대로 ? 에 묶입니다.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            // Returns nothing, unlike OleDb's AddWithValue, which returns the new OleDbParameter.
            this.values.Add(value);
        }

        public void Clear()
        {
            this.values.Clear();
        }
    }

    public sealed class OleDbCommand
    {
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.CommandText = cmdText;
            this.Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return this.parameters; }
        }

        private SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = this.Connection.sqlite.CreateCommand();
            cmd.CommandText = this.CommandText;
            foreach (object value in this.parameters.values)
                cmd.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            return Jet.Run(() => this.ToSqlite().ExecuteNonQuery());
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Jet.Run(() => this.ToSqlite().ExecuteReader()));
        }
    }

    public sealed class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount
        {
            get { return this.reader.FieldCount; }
        }

        public object this[int i]
        {
            get { return Jet.Value(this.reader.GetValue(i), Jet.Type(this.reader.GetDataTypeName(i))); }
        }

        public string GetName(int i)
        {
            return this.reader.GetName(i);
        }

        public string GetDataTypeName(int i)
        {
            return this.reader.GetDataTypeName(i);
        }

        public bool Read()
        {
            return Jet.Run(() => this.reader.Read());
        }

        public void Close()
        {
            this.reader.Close();
        }
    }

    public sealed class OleDbDataAdapter
    {
        private string connectionString;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            this.connectionString = selectConnectionString;
            this.SelectCommand = new OleDbCommand(selectCommandText, null);
            this.AcceptChangesDuringFill = true;
        }

        public OleDbCommand SelectCommand { get; set; }

        public bool AcceptChangesDuringFill { get; set; }

        /// <summary>
        /// SelectCommand를 실행해 그 행을 dataTable에 더합니다. 열이 없는 표에는 Jet의 형식으로 열을 만듭니다.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = new OleDbConnection(this.connectionString);
            connection.Open();
            try
            {
                this.SelectCommand.Connection = connection;
                OleDbDataReader reader = this.SelectCommand.ExecuteReader();
                if (dataTable.Columns.Count == 0)
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        dataTable.Columns.Add(reader.GetName(i), Jet.Type(reader.GetDataTypeName(i)));
                }
                int count = 0;
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader[i];
                    dataTable.Rows.Add(row);
                    if (this.AcceptChangesDuringFill)
                        row.AcceptChanges();
                    count++;
                }
                reader.Close();
                return count;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 추가된 행을 SelectCommand의 표에 INSERT 합니다. 이 표들에는 키가 없으므로,
        /// OleDbCommandBuilder처럼 바뀐 행과 지운 행의 명령은 만들 수 없습니다.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            string sql = this.SelectCommand.CommandText;
            int from = sql.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6;
            string table = sql.Substring(from).Trim().Split(' ')[0];
            OleDbConnection connection = new OleDbConnection(this.connectionString);
            connection.Open();
            int count = 0;
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    if (row.RowState == DataRowState.Unchanged) continue;
                    if (row.RowState != DataRowState.Added)
                        throw new InvalidOperationException("Dynamic SQL generation for the UpdateCommand or DeleteCommand is not supported against a SelectCommand that does not return any key column information.");
                    string names = "", marks = "";
                    OleDbCommand cmd = new OleDbCommand(null, connection);
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        names += (names == "" ? "[" : ", [") + column.ColumnName + "]";
                        marks += (marks == "" ? "?" : ", ?");
                        cmd.Parameters.AddWithValue(column.ColumnName, row[column]);
                    }
                    cmd.CommandText = "INSERT INTO " + table + " (" + names + ") VALUES (" + marks + ")";
                    cmd.ExecuteNonQuery();
                    row.AcceptChanges();
                    count++;
                }
            }
            finally
            {
                connection.Close();
            }
            return count;
        }
    }

    public sealed class OleDbCommandBuilder
    {
        /// <summary>
        /// 추가된 행의 INSERT는 OleDbDataAdapter.Update가 만듭니다.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }

    /// <summary>
    /// SQLite 형식을 Jet 형식으로 옮기고, SQLite 오류를 OleDbException으로 바꿉니다.
    /// </summary>
    internal static class Jet
    {
        internal static T Run<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        internal static void Run(Action work)
        {
            Run<bool>(() => { work(); return true; });
        }

        internal static Type Type(string declaredType)
        {
            string name = (declaredType ?? "").ToUpperInvariant();
            if (name == "INTEGER") return typeof(int);
            if (name == "DOUBLE") return typeof(double);
            return typeof(string);
        }

        internal static object Value(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            return Convert.ChangeType(value, type);
        }
    }
}
