/*
 * Lists the deductors of one branch with one status by reading the Deductor table row by row. Each
 * row becomes a Deductor holding only its name and TAN.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using Jalsano.TDS.BusinessObjects;

namespace Jalsano.TDS.BusinessLayer.Facade
{
    /// <summary>
    /// Reads deductors from the application's database.
    /// </summary>
    public class DeductorFacade
    {
        /// <summary>
        /// Returns the deductors of a branch that have the given status.
        /// </summary>
        public List<Deductor> GetDeductorsDetail(int branchID, int status)
        {
            List<Deductor> deductors = new List<Deductor>();
            // The connection string is looked up in the same way as in CompanyFacade, through the
            // entry named by the "DataProvider" app setting.
            string connectionString = ConfigurationManager.ConnectionStrings[ConfigurationManager.AppSettings["DataProvider"]].ConnectionString;
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT DeductorName, TAN FROM Deductor WHERE BranchID = @BranchID AND Status = @Status", connection))
            {
                command.Parameters.AddWithValue("@BranchID", branchID);
                command.Parameters.AddWithValue("@Status", status);
                connection.Open();
                // The reader is disposed before the connection, so all rows are copied into the
                // list while the connection is still open.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinals 0 and 1 follow the column order of the SELECT. GetString
                        // expects both columns to hold non-NULL text.
                        deductors.Add(new Deductor { DeductorName = reader.GetString(0), TAN = reader.GetString(1) });
                    }
                }
            }
            // If no rows match, the list comes back empty, not null.
            return deductors;
        }
    }
}
