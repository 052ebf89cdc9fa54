/*
 * Builds a CompanyBranch from one scalar query on the CompanyBranch table, run on the connection
 * that the app settings name.
 */
using System.Configuration;
using System.Data.SqlClient;
using Jalsano.Framework;
using Jalsano.TDS.BusinessObjects;

namespace Jalsano.TDS.BusinessLayer.Facade
{
    /// <summary>
    /// Reads the company's branches from the application's database.
    /// </summary>
    public class CompanyFacade
    {
        /// <summary>
        /// Returns the branch with the given ID.
        /// </summary>
        public CompanyBranch GetCompanyBranch(int branchID)
        {
            // The "DataProvider" app setting holds the name of a connection string entry, not the
            // connection string itself.
            string connectionString = ConfigurationManager.ConnectionStrings[ConfigurationManager.AppSettings["DataProvider"]].ConnectionString;
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT Code FROM CompanyBranch WHERE BranchID = @BranchID", connection))
            {
                command.Parameters.AddWithValue("@BranchID", branchID);
                connection.Open();
                // When no branch has the ID, ExecuteScalar returns null and ConvertToString turns
                // it into an empty string. So a branch object is still returned, with an empty
                // Code, rather than null.
                return new CompanyBranch { Code = Common.ConvertToString(command.ExecuteScalar()) };
            }
        }
    }
}
