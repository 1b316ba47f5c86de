/*
 * Runs SQL on a PostgreSQL database through Npgsql. Each call opens a new connection and disposes
 * it, with its command, when the call returns. Values given to a call become the parameters p0,
 * p1, ... in order, and the SQL refers to them by those names.
 */
using System;
using System.Data;
using Npgsql;

namespace Prisanor.RENNENEX.DataAccess
{
	/// <summary>
	/// The data provider behind every Platform object's myDataProvider: runs SQL against the PostgreSQL
	/// database of the connection string. Values are passed as the parameters @p0, @p1, ... in order.
	/// </summary>
	public class DataProvider
	{
		public string ConnectionString { get; set; }

		public DataProvider(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public static string BuildConnectionString(string server, int port, string database, string user, string password)
		{
			return new NpgsqlConnectionStringBuilder { Host = server, Port = port, Database = database, Username = user, Password = password }.ConnectionString;
		}

		public DataTable GetDataTable(string sql, params object[] values)
		{
			using (NpgsqlConnection connection = Open())
			using (NpgsqlCommand command = Command(connection, sql, values))
			using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
			{
				DataTable table = new DataTable();
				// The table holds every row the query returned and stays usable after the
				// connection is closed.
				adapter.Fill(table);
				return table;
			}
		}

		public object ExecuteScalar(string sql, params object[] values)
		{
			using (NpgsqlConnection connection = Open())
			using (NpgsqlCommand command = Command(connection, sql, values))
			{
				object result = command.ExecuteScalar();
				// A database NULL comes back as null.
				return result == DBNull.Value ? null : result;
			}
		}

		public int ExecuteNonQuery(string sql, params object[] values)
		{
			using (NpgsqlConnection connection = Open())
			using (NpgsqlCommand command = Command(connection, sql, values))
			{
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>The server's version, or throws when the database cannot be reached.</summary>
		public string GetServerVersion()
		{
			using (NpgsqlConnection connection = Open())
			{
				// Opening the connection is the step that fails when the server cannot be reached.
				return connection.PostgreSqlVersion.ToString();
			}
		}

		/// <summary>
		/// Every caller disposes the returned connection through a using block.
		/// </summary>
		private NpgsqlConnection Open()
		{
			NpgsqlConnection connection = new NpgsqlConnection(ConnectionString);
			connection.Open();
			return connection;
		}

		private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] values)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, connection);
			for (int i = 0; i < values.Length; i++)
				command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
			return command;
		}
	}
}
