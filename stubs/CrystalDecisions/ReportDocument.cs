// Stand-in for SAP Crystal Reports' report engine, which can't be had here.
// It holds only what the report viewer page calls: the connection settings it is given are kept, no report is run.
using System.Collections.Generic;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// A report and its subreports, with the data source connections they read from.
    /// </summary>
    public class ReportDocument
    {
        private readonly DataSourceConnections _dataSourceConnections = new DataSourceConnections();
        private readonly List<ReportDocument> _subreports = new List<ReportDocument>();
        private readonly Database _database = new Database();

        public DataSourceConnections DataSourceConnections
        {
            get { return _dataSourceConnections; }
        }

        public List<ReportDocument> Subreports
        {
            get { return _subreports; }
        }

        public Database Database
        {
            get { return _database; }
        }

        /// <summary>
        /// The stand-in opens no report, so there is nothing to close or release.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The data source connections of a report, by index.
    /// </summary>
    public class DataSourceConnections
    {
        private readonly List<ConnectionInfo> _connections = new List<ConnectionInfo> { new ConnectionInfo() };

        public ConnectionInfo this[int index]
        {
            get { return _connections[index]; }
        }
    }

    /// <summary>
    /// The database of a report and its tables.
    /// </summary>
    public class Database
    {
        private readonly List<Table> _tables = new List<Table>();

        public List<Table> Tables
        {
            get { return _tables; }
        }
    }

    /// <summary>
    /// A table of a report, with the logon it reads its rows with.
    /// </summary>
    public class Table
    {
        public TableLogOnInfo LogOnInfo { get; private set; }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo;
        }
    }
}
