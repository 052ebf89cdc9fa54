using System;
using System.Data.SqlClient;

namespace Jalsano.TDS.BusinessLayer.Facade
{
    /// <summary>
    /// Checks on the databases that the users work in.
    /// </summary>
    public class UserFacade
    {
        /// <summary>
        /// Returns true when the server that the connection string points at has the database.
        /// </summary>
        public bool GetDataBaseExist(string connectionString, string database)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT DB_ID(@Database)", connection))
            {
                command.Parameters.AddWithValue("@Database", database);
                connection.Open();
                return command.ExecuteScalar() != DBNull.Value;
            }
        }
    }
}
