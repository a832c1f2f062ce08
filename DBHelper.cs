using System.Data;
using Npgsql;

namespace Demo
{
    /// <summary>
    /// The PostgreSQL database of the sign-in and orders forms, in one place for both.
    /// </summary>
    public static class DBHelper
    {
        public const string ConnectionString = "Host=localhost;Port=5432;Username=postgres;Password=your_password;Database=demo";

        /// <summary>
        /// Runs a query with its parameters and returns all of its rows.
        /// </summary>
        public static DataTable ExecuteQuery(string query, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                NpgsqlCommand command = new NpgsqlCommand(query, connection);
                command.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                new NpgsqlDataAdapter(command).Fill(table);
                return table;
            }
        }
    }
}
