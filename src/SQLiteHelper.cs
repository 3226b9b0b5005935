using Mono.Data.Sqlite;

/// <summary>
/// 数据库: one open SQLite connection and the reads that DBHandler makes through it.
/// </summary>
public class SQLiteHelper {
	private SqliteConnection m_connection;

	public SQLiteHelper(string connectionString) {
		m_connection = new SqliteConnection(connectionString);
		m_connection.Open();
	}

	/// <summary>
	/// The rows of the table that the condition ("where ...") picks.
	/// </summary>
	public SqliteDataReader ReadDataByWhere(string tableName, string condition) {
		SqliteCommand command = m_connection.CreateCommand();
		command.CommandText = "SELECT * FROM " + tableName + " " + condition;
		return command.ExecuteReader();
	}

	// Closing a closed connection does nothing, so this may be called twice.
	public void CloseConnection() {
		m_connection.Close();
	}
}
