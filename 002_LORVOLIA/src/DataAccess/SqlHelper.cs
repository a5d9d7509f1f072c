using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    /// <summary>
    /// Helper for running SQL commands against SQL Server
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Opens a connection, runs the command and returns the number of rows affected
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            using (SqlConnection sqlConnection = new SqlConnection(connectionString))
            using (SqlCommand sqlCommand = new SqlCommand(commandText, sqlConnection))
            {
                sqlCommand.CommandType = commandType;
                // Backups and restores can run for long, as in the other callers.
                sqlCommand.CommandTimeout = 0;
                sqlConnection.Open();
                return sqlCommand.ExecuteNonQuery();
            }
        }
    }
}
