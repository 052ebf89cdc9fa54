// Stand-in for SAP Crystal Reports' shared types, which can't be had here: only what the report viewer page calls.
namespace CrystalDecisions.Shared
{
    /// <summary>
    /// The server, database and logon a report connects with.
    /// </summary>
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }

        public void SetConnection(string server, string database, bool useIntegratedSecurity)
        {
            ServerName = server;
            DatabaseName = database;
            IntegratedSecurity = useIntegratedSecurity;
        }

        public void SetConnection(string server, string database, string user, string password)
        {
            ServerName = server;
            DatabaseName = database;
            UserID = user;
            Password = password;
            IntegratedSecurity = false;
        }
    }

    /// <summary>
    /// The logon a report table reads its rows with.
    /// </summary>
    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }
}
