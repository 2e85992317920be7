// SQL Server Compact (System.Data.SqlServerCe) の代わりに置いた小さな代替品です。
// 本物はどのパッケージ配布元にもなく、この機械でも動かないため、フォームが呼ぶメンバーだけを持ち、
// 実際の読み書きは System.Data.SQLite に渡します。接続文字列の Data Source のファイルを SQLite で開き、
// フォームの SQL Server Compact 向けの SQL は SqlCeDialect が SQLite で同じ結果になるように読み替えます。
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal SQLiteConnection sqlite;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            // 日付は DateTime.ToString() の文字列（ja-JP なら yyyy/MM/dd H:mm:ss）で書かれるので、
            // 同じカルチャで DateTime に読み戻す
            sqlite = new SQLiteConnection(ConnectionString + ";DateTimeFormat=CurrentCulture");
            sqlite.Open();
            SqlCeDialect.bind_functions(sqlite);
        }

        public void Close()
        {
            if (sqlite != null)
            {
                sqlite.Close();
                sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(sqlite.BeginTransaction());
        }

        public SqlCeCommand CreateCommand()
        {
            // Commands here are created only through CreateCommand or the adapter, while the real
            // SqlCeCommand also has public constructors.
            return new SqlCeCommand(this);
        }
    }

    public sealed class SqlCeTransaction : IDisposable
    {
        internal readonly SQLiteTransaction sqlite;

        internal SqlCeTransaction(SQLiteTransaction transaction)
        {
            sqlite = transaction;
        }

        public void Commit()
        {
            sqlite.Commit();
        }

        public void Rollback()
        {
            sqlite.Rollback();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SqlCeConnection connection;
        private readonly SQLiteCommand sqlite = new SQLiteCommand();

        internal SqlCeCommand(SqlCeConnection connection)
        {
            this.connection = connection;
            Parameters = new SqlCeParameterCollection(sqlite.Parameters);
        }

        public string CommandText { get; set; }

        public SqlCeTransaction Transaction { get; set; }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return to_sqlite().ExecuteNonQuery();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }

        // 実行直前に、開いている接続と読み替えた SQL を SQLite のコマンドに渡す
        internal SQLiteCommand to_sqlite()
        {
            sqlite.Connection = connection.sqlite;
            sqlite.Transaction = Transaction == null ? null : Transaction.sqlite;
            sqlite.CommandText = SqlCeDialect.translate(CommandText);
            return sqlite;
        }
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectConnection);
            SelectCommand.CommandText = selectCommandText;
        }

        public SqlCeCommand SelectCommand { get; private set; }

        /// <summary>
        /// Fill needs Open to have been called first, unlike the real adapter, which opens a closed
        /// connection itself and closes it again afterwards.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            return new SQLiteDataAdapter(SelectCommand.to_sqlite()).Fill(dataSet);
        }

        public void Dispose()
        {
        }
    }

    public sealed class SqlCeParameter
    {
        internal readonly SQLiteParameter sqlite;

        public SqlCeParameter(string parameterName, object value)
        {
            sqlite = new SQLiteParameter(parameterName, value);
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SQLiteParameterCollection sqlite;

        internal SqlCeParameterCollection(SQLiteParameterCollection parameters)
        {
            sqlite = parameters;
        }

        /// <summary>
        /// AddWithValue and Add return nothing here, while the real methods return the
        /// SqlCeParameter.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            sqlite.AddWithValue(parameterName, value);
        }

        public void Add(SqlCeParameter value)
        {
            sqlite.Add(value.sqlite);
        }

        public void AddRange(SqlCeParameter[] values)
        {
            foreach (SqlCeParameter value in values)
            {
                Add(value);
            }
        }

        public void Clear()
        {
            sqlite.Clear();
        }
    }
}
