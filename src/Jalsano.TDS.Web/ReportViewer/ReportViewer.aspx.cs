/*
 * Code-behind for a Crystal Reports viewer page that ties report output to the user's session. The
 * first request copies the session financial year into the hdnFinYear hidden field, and later
 * helpers read that field or the session to build quarter date ranges, month and year values and a
 * deductor header line. View state is saved compressed in a __VSTATE hidden field and read back on
 * postback, and any loaded report document is closed at unload. SetConnectionSettings points a
 * report or its subreports at the SQL Server database picked from configuration and the session
 * year, while DataRow predicates filter rows by branch, form and quarter.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using Jalsano.TDS.BusinessObjects;
using Jalsano.TDS.BusinessLayer.Facade;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Configuration;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using Jalsano.Framework;

/// <summary>
/// Summary description for ReportViewer
/// </summary>
public partial class ReportViewer_ReportViewer : BasePage,IRequiresSessionState
{
    #region Private Variables
    private string _rate = string.Empty;  
    /// <summary>
    /// Connection string that CheckDBConnection builds for the database named in
    /// GrievanceAddressalDataBase; it keeps its previous value when that setting is absent or
    /// empty.
    /// </summary>
    public string newConstring = string.Empty;
    /// <summary>
    /// Quarter start and end dates as dd/MMM/yyyy text, written by SetQuarterDate from hdnFinYear;
    /// both stay empty until it runs.
    /// </summary>
    private string fromqDate = "";
    private string toqDate = "";
    private int month = 0;
    private static char blankSpace = ' ';
    #endregion

    #region Event Handler
    /// <summary>
    /// This method handles the Page_Load event of the reports page.
    /// </summary>
    /// <param name="sender">The source of the event</param>
    /// <param name="e">An EventArgs object containing the event data</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request copies the session financial year; on postbacks the hidden field
        // keeps the value the browser posts back, so SetQuarterDate sees the year the page was
        // opened with even if the session changes later.
        if (!IsPostBack)
        {
            hdnFinYear.Value = SessionHelper.Current.FinYear;
        }
    }

    #endregion

    #region Protected Methods
    /// <summary>
    /// Overriding the LoadPageStateFromPersistence method of the page
    /// </summary>
    protected override object LoadPageStateFromPersistenceMedium()
    {
        // Reverses SavePageStateToPersistenceMedium: reads the __VSTATE field, base64-decodes it,
        // decompresses the bytes, re-encodes them as base64 and lets LosFormatter rebuild the
        // state object. Convert.FromBase64String throws when the field is absent from the post.
        string viewState = Request.Form["__VSTATE"];
        byte[] bytes = Convert.FromBase64String(viewState);
        bytes = Compressor.Decompress(bytes);
        LosFormatter formatter = new LosFormatter(true, string.Empty);
        return formatter.Deserialize(Convert.ToBase64String(bytes));            
    }

    /// <summary>
    /// Overriding the SavePageStateToPersistenceMedium method of the page
    /// </summary>
    protected override void SavePageStateToPersistenceMedium(Object viewState)
    {
        // Serializes the state with LosFormatter, whose output is base64 text, turns it back into
        // raw bytes so Compressor can shrink them, and emits the result as base64 in the __VSTATE
        // hidden field; the load override must use the same field name and formatter settings.
        LosFormatter formatter = new LosFormatter(true, string.Empty);
        System.IO.StringWriter writer = new System.IO.StringWriter();
        formatter.Serialize(writer, viewState);
        string viewStateString = writer.ToString();
        byte[] bytes = Convert.FromBase64String(viewStateString);
        bytes = Compressor.Compress(bytes);
        ClientScript.RegisterHiddenField("__VSTATE", Convert.ToBase64String(bytes));
        
    }
    #endregion
    /// <summary>
    /// PageUnload for CrystalReports Closes the _reportDocument object used.
    /// </summary>
    protected void Page_UnLoad(object sender, EventArgs e)
    {
        
        // When a report was loaded, closing and disposing it at unload releases the report engine
        // resources once the response is rendered; when none was loaded the field is null and
        // nothing happens.
        if (this._reportDocument != null)
        {
            this._reportDocument.Close();
            this._reportDocument.Dispose();
        }
    }

    /// <summary>
    /// Sets the connection string for Main/Default report document data source
    /// </summary>
    /// <param name="reportDocument"></param>
    private void SetConnectionSettings(ReportDocument reportDocument)
    {
        // Delegates with hasMainDataSource true, so only the main document's first data source
        // connection is repointed; the table logon step still runs.
        SetConnectionSettings(reportDocument, true);      
    }

    /// <summary>
    /// Sets the connection string for Report document data source
    /// </summary>
    /// <param name="reportDocument">report document for which the datasource has to be set</param>
    /// <param name="hasMainDataSource">true to set the connections for the main report document else false for subreport</param>
    private void SetConnectionSettings(ReportDocument reportDocument, bool hasMainDataSource)
    {
        #region For single database
        string serverName = string.Empty;
        string databaseName = string.Empty;
        string userId = string.Empty;
        string password = string.Empty;
        bool integratedSecurity = true;
        string ConnectionString = string.Empty;
        string provider = ConfigurationManager.AppSettings["DataProvider"];

        // Any DataProvider value, including one other than System.Data.SqlClient, takes the same
        // path: the connection string is looked up under the key equal to the provider name.
        switch (provider)
        {
            case "System.Data.SqlClient":
            default:
                //For previous year access database will be different. Hence the check.
                ConnectionString = ConfigurationManager.ConnectionStrings[provider].ToString();
                // For any financial year other than the literal "2009", the year text is appended
                // to the end of the configured string, so that string must end with a value the
                // year can extend; for example a string ending in "Initial Catalog=Tds" with
                // FinYear "2011" yields "Initial Catalog=Tds2011".
                if (SessionHelper.Current.FinYear != "2009")
                {
                    ConnectionString += SessionHelper.Current.FinYear;
                }
                break;
        }


        // The builder parses the combined string into its parts; malformed text throws
        // ArgumentException here, before any report is touched. UserID and Password come back
        // empty when the string has none.
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionString);

        serverName = builder.DataSource;
        databaseName = builder.InitialCatalog;
        userId = builder.UserID;
        password = builder.Password;
        integratedSecurity = builder.IntegratedSecurity;


        // Integrated security uses the SetConnection overload without credentials; otherwise the
        // user name and password parsed from the string are passed.
        if (integratedSecurity)
        {
            if (hasMainDataSource)
            {
                reportDocument.DataSourceConnections[0].SetConnection(serverName, databaseName, integratedSecurity);
            }
            else
            {
                // In subreport mode only the first connection of each subreport is repointed, and
                // the main document's own connection is left as it is.
                for (int i = 0, nSubreports = reportDocument.Subreports.Count; i < nSubreports; i++)
                {
                    reportDocument.Subreports[i].DataSourceConnections[0].SetConnection(serverName, databaseName, integratedSecurity);
                }
            }
        }
        else
        {
            if (hasMainDataSource)
            {
                reportDocument.DataSourceConnections[0].SetConnection(serverName, databaseName, userId, password);
            }
            else
            {
                for (int i = 0, nSubreports = reportDocument.Subreports.Count; i < nSubreports; i++)
                {
                    reportDocument.Subreports[i].DataSourceConnections[0].SetConnection(serverName, databaseName, userId, password);
                }
            }

        }
        
        // In both modes each table of the main document's database also gets a TableLogOnInfo with
        // the same server, database and credentials, so its queries use the same source; subreport
        // tables are not visited by this loop.
        foreach (CrystalDecisions.CrystalReports.Engine.Table aTable in reportDocument.Database.Tables)
        {
            TableLogOnInfo tableLogonInfo = new TableLogOnInfo();
            tableLogonInfo.ConnectionInfo = new ConnectionInfo();
            tableLogonInfo.ConnectionInfo.UserID = userId;
            tableLogonInfo.ConnectionInfo.Password = password;
            tableLogonInfo.ConnectionInfo.ServerName = serverName;
            tableLogonInfo.ConnectionInfo.DatabaseName = databaseName;
            tableLogonInfo.ConnectionInfo.IntegratedSecurity = integratedSecurity;

            aTable.ApplyLogOnInfo(tableLogonInfo);
        }
        #endregion
    }
    #region Private Functions
    /// <summary>
    /// This function returns the deductor name, branch and TAN.
    /// </summary>
    private string GetDeductor()
    {        
        // Reads the deductor list for the selected branch and uses only its first entry; an empty
        // list throws ArgumentOutOfRangeException at deductor[0].
        List<Deductor> deductor = new DeductorFacade().GetDeductorsDetail(SessionHelper.Current.SelectedBranchID,1);
        // The branch code comes from a separate company lookup for the same branch id, while the
        // branch name is taken from the session.
        string branchCode = new CompanyFacade().GetCompanyBranch(SessionHelper.Current.SelectedBranchID).Code;
        // The result reads like "Name: D;  Branch: B(C);  TAN: T", with two spaces after each
        // semicolon.
        return "Name: " + deductor[0].DeductorName + ";  Branch: " + SessionHelper.Current.BranchName + "(" + branchCode + ")" + ";  TAN: " + deductor[0].TAN;
    }

    /// <summary>
    /// Joins values with " , ", skipping any that trims to empty or to "0"; kept values are
    /// appended untrimmed. For ("A", " ", "0", "B") the loop builds "A , B , " and the cut below
    /// gives "A , B". A null element throws at Trim, and no kept values gives an empty string.
    /// </summary>
    public static string ConcatStringsWithComma(params string[] values)
    {
        string result = string.Empty;
        foreach (string val in values)
        {
            if (val.Trim() != string.Empty && val.Trim() != "0")
            {
                result += val + " , ";
            }
        }
        // Cuts the trailing " , " separator; the Length check keeps an empty result from reaching
        // Substring with a negative length.
        result = result.Length>0 ? result.Substring(0, result.Length - 3) : "" ;
        return result;
    }


    /// <summary>
    /// To get selected abstracts
    /// </summary>
    private List<int> GetCheckedRowValues()
    {
        // Returns the id list stored in Session["SelectedEmps"], or null when none is stored, so
        // callers must check for null; a value of another type throws InvalidCastException at the
        // cast, and changes to the returned list affect the session entry.
        List<int> lstSelected = null;

        if (Session["SelectedEmps"] != null)
        {
            lstSelected = (List<int>)Session["SelectedEmps"];
        }

        return lstSelected;
    }

    /// <summary>
    /// Set the date range for the quarter
    /// </summary>
    /// <param name="quarter"></param>
    private void SetQuarterDate(string quarter)
    {

        // Quarters follow the April-to-March span starting in hdnFinYear: with "2010", quarter "2"
        // gives 01/Jul/2010 to 30/Sep/2010, quarter "4" moves to the next calendar year,
        // 01/Jan/2011 to 31/Mar/2011, and any other value, including empty, covers 01/Apr/2010 to
        // 31/Mar/2011.
        switch (quarter)
        {
            case "1":
                fromqDate = "01/Apr/" + hdnFinYear.Value;
                toqDate = "30/Jun/" + hdnFinYear.Value;
                break;
            case "2":
                fromqDate = "01/Jul/" + hdnFinYear.Value;
                toqDate = "30/Sep/" + hdnFinYear.Value;
                break;
            case "3":
                fromqDate = "01/Oct/" + hdnFinYear.Value;
                toqDate = "31/Dec/" + hdnFinYear.Value;
                break;
            case "4":
                fromqDate = "01/Jan/" + Convert.ToString(Common.ConvertToInt(hdnFinYear.Value) + 1);
                toqDate = "31/Mar/" + Convert.ToString(Common.ConvertToInt(hdnFinYear.Value) + 1);
                break;
            default:
                fromqDate = "01/Apr/" + hdnFinYear.Value;
                toqDate = "31/Mar/" + Convert.ToString(Common.ConvertToInt(hdnFinYear.Value) + 1);
                break;
        }
    }

    /// <summary>
    /// To find the Month
    /// </summary>
    /// <param name="month"></param>
    private string FindMonth(int month)
    {
        string strMonth = string.Empty;
        // Maps 1 to 12 onto English month names; any other number, including 0, returns an empty
        // string.
        switch (month)
        {
            case 1:
                strMonth = "January";
                break;
            case 2:
                strMonth = "February";
                break;
            case 3:
                strMonth = "March";
                break;
            case 4:
                strMonth = "April";
                break;
            case 5:
                strMonth = "May";
                break;
            case 6:
                strMonth = "June";
                break;
            case 7:
                strMonth = "July";
                break;
            case 8:
                strMonth = "August";
                break;
            case 9:
                strMonth = "September";
                break;
            case 10:
                strMonth = "October";
                break;
            case 11:
                strMonth = "November";
                break;
            case 12:
                strMonth = "December";
                break;
        }

        return strMonth;

    }


    /// <summary>
    /// To find the Financial year
    /// </summary>
    /// <param name="month"></param>
    private int GetFinYear(int month)
    {
        int finYear;
        // January to March fall in the later calendar year: with FinYear "2010", month 2 gives
        // 2011 and month 7 gives 2010. Any other number, including 0 or 13, takes the else branch,
        // and a non-numeric FinYear throws FormatException.
        if (month == 1 || month == 2 || month == 3)
        {
            finYear = Convert.ToInt32(SessionHelper.Current.FinYear) + 1;
        }
        else
        {
            finYear = Convert.ToInt32(SessionHelper.Current.FinYear);
        }
        return finYear;
    }

    /// <summary>
    /// Creates folder if folder does not exist.
    /// </summary>
    /// <param name="folderPath"></param>
    private void CreateFolder(string folderPath)
    {
        // Directory.CreateDirectory also creates any missing parent folders, so a nested path is
        // made in one call.
        if (!System.IO.Directory.Exists(folderPath))
        {
            System.IO.Directory.CreateDirectory(folderPath);
        }
    }

    /// <summary>
    /// To Get Tax Applicable 
    /// </summary>
    /// <param name="item"></param>
    /// <param name="challanType"></param>
    private string GetTaxApplicable(int item, int challanType)
    {
        string strTaxApplicable = "";

        // Only challan types 280 and 281 are mapped; any other type returns an empty string, while
        // an unmapped item under a known type returns "Select".
        if (challanType == 280)
        {
            switch (item)
            {
                case 1:
                    strTaxApplicable = "0020-Incometax On Companies(Corporation Tax)";
                    break;
                case 2:
                    strTaxApplicable = "0021-Incometax (Other Than Companies)";
                    break;
                default:
                    strTaxApplicable = "Select";
                    break;
            }
        }
        if (challanType == 281)
        {
            switch (item)
            {
                case 1:
                    strTaxApplicable = "0020-Company Deductees";
                    break;
                case 2:
                    strTaxApplicable = "0021-Non Company Deductees";
                    break;
                default:
                    strTaxApplicable = "Select";
                    break;
            }
        }

        return strTaxApplicable;
    }
    /// <summary>
    /// To Get Type of Payment
    /// </summary>
    /// <param name="item"></param>
    /// <param name="challanType"></param>
    public string GetTypeOfPayment(int item, int challanType)
    {
        string strTypeOfPayment = "";

        // Item codes map to display text for challan types 280 and 281 only; any other challan
        // type or unmapped item returns an empty string, unlike GetTaxApplicable, which returns
        // "Select" for an unmapped item.
        if (challanType == 280)
        {
            switch (item)
            {
                case 1:
                    strTypeOfPayment = "100-Advance Tax";
                    break;
                case 2:
                    strTypeOfPayment = "102-Surtax)";
                    break;
                case 3:
                    strTypeOfPayment = "106-Tax On Distributed Profits";
                    break;
                case 4:
                    strTypeOfPayment = "107-Tax On Distributed Income";
                    break;
                case 5:
                    strTypeOfPayment = "300-Self Assessment Tax";
                    break;
                case 6:
                    strTypeOfPayment = "400-Tax On Regular Assessment";
                    break;
                default:
                    strTypeOfPayment = "";
                    break;
            }
        }
        if (challanType == 281)
        {
            switch (item)
            {
                case 1:
                    strTypeOfPayment = "200-TDS/TCS Payable by Taxpayer";
                    break;
                case 2:
                    strTypeOfPayment = "400-TDS/TCS Regular Assessment (Raised by I.T. Deptt.)";
                    break;
                default:
                    strTypeOfPayment = "";
                    break;
            }
        }

        return strTypeOfPayment;
    }

    private bool CheckDBConnection()
    {
        try
        {
            //method to test DB connection   
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();

            // Opens the site's root web.config through an exe-configuration mapping so the
            // connection strings are read from the file itself, then takes the entry named
            // System.Data.SqlClient.
            string path = Server.MapPath("~");
            configMap.ExeConfigFilename = path + "\\web.config";

            System.Configuration.Configuration configFile = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
            string connectionString = configFile.ConnectionStrings.ConnectionStrings["System.Data.SqlClient"].ConnectionString;
            string database = string.Empty;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            // When GrievanceAddressalDataBase holds a name, everything from the last lowercase
            // "initial catalog=" onward is replaced, dropping any keys after it: "data
            // source=S;initial catalog=A;user id=U" with "B" becomes "data source=S;initial
            // catalog=B". The search is case-sensitive; if not found, LastIndexOf gives -1,
            // Substring throws and the catch returns false.
            if (ConfigurationManager.AppSettings["GrievanceAddressalDataBase"] != null)
            {
                database = ConfigurationManager.AppSettings["GrievanceAddressalDataBase"];

                if (database != "")
                {

                    newConstring = connectionString;

                    int i = newConstring.LastIndexOf("initial catalog=");
                    newConstring = newConstring.Substring(0, i);
                    newConstring = newConstring + "initial catalog=" + database;
                }
            }          
            
            // When the setting is missing or empty, newConstring keeps whatever the field already
            // held, empty on a new page instance, and database stays empty; both go to
            // GetDataBaseExist as they are.
            bool canConnect = new UserFacade().GetDataBaseExist(newConstring, database);

            if (canConnect == false)
            {
                return false;
            }
        }
        catch
        {
            // Any exception, from reading the config file through the existence check, is reported
            // as a failed connection instead of being propagated.
            return false;
        }
        return true;

    }
    #endregion

    #region public Functions
    public string ShowLineBreaks(object text)
    {
        // Turns each "\n" into the markup "</br>" and then drops every "\r", so "a\r\nb" becomes
        // "a</br>b"; a null argument throws at ToString.
        text = text.ToString().Replace("\n", "</br>");
        text = text.ToString().Replace("\r", "");

        return text.ToString();
    }
    #endregion

    #region Row Filters
    /// <summary>
    /// Static row predicates: these four keep rows whose FORMNAME, upper-cased, differs from
    /// "FORM27EQ", so "Form27eq" is excluded too; a null FORMNAME throws NullReferenceException at
    /// ToUpper.
    /// </summary>
    private static bool IsNotForm27EQ1(DataRow item)
    {
        return item.Field<string>("FORMNAME").ToUpper() != "FORM27EQ";
    }

    private static bool IsNotForm27EQ2(DataRow item)
    {
        return item.Field<string>("FORMNAME").ToUpper() != "FORM27EQ";
    }

    private static bool IsNotForm27EQ3(DataRow item)
    {
        return item.Field<string>("FORMNAME").ToUpper() != "FORM27EQ";
    }

    private static bool IsNotForm27EQ4(DataRow item)
    {
        return item.Field<string>("FORMNAME").ToUpper() != "FORM27EQ";
    }

    /// <summary>
    /// Identity selectors: each returns the row it is given unchanged.
    /// </summary>
    private static DataRow PassThroughRow1(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow2(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow3(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow4(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow5(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow6(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow7(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow8(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow9(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow10(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow11(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow12(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow13(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow14(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow15(DataRow row)
    {
        return row;
    }

    private static DataRow PassThroughRow16(DataRow row)
    {
        return row;
    }

    /// <summary>
    /// Compare the row's BRANCHNAME with the session branch name ignoring letter case; surrounding
    /// spaces still count, so "Main " does not match "Main".
    /// </summary>
    private static bool MatchesBranchNameUpper1(DataRow item)
    {
        return item.Field<string>("BRANCHNAME").ToUpper() == SessionHelper.Current.BranchName.ToUpper();
    }

    private static bool MatchesBranchNameUpper2(DataRow item)
    {
        return item.Field<string>("BRANCHNAME").ToUpper() == SessionHelper.Current.BranchName.ToUpper();
    }

    /// <summary>
    /// The trimmed variants work the other way: leading and trailing spaces are ignored but case
    /// must match exactly, so " Main" matches "Main" while "MAIN" does not.
    /// </summary>
    private static bool MatchesBranchNameTrimmed1(DataRow item)
    {
        return item.Field<string>("BRANCHNAME").Trim() == SessionHelper.Current.BranchName.Trim();
    }

    private static bool MatchesBranchNameTrimmed2(DataRow item)
    {
        return item.Field<string>("BRANCHNAME").Trim() == SessionHelper.Current.BranchName.Trim();
    }

    /// <summary>
    /// Same trimmed, case-sensitive rule, but against PARENTBRANCHNAME, keeping rows whose parent
    /// branch is the session branch.
    /// </summary>
    private static bool MatchesParentBranchNameTrimmed1(DataRow item)
    {
        return item.Field<string>("PARENTBRANCHNAME").Trim() == SessionHelper.Current.BranchName.Trim();
    }

    private static bool MatchesParentBranchNameTrimmed2(DataRow item)
    {
        return item.Field<string>("PARENTBRANCHNAME").Trim() == SessionHelper.Current.BranchName.Trim();
    }
    #endregion

    /// <summary>
    /// Holds the branch, form and quarter values that report rows are filtered by.
    /// </summary>
    private sealed partial class ReportFilter
    {
        /// <summary>
        /// Fields must be assigned before any predicate runs; a null field throws
        /// NullReferenceException at ToUpper. branchNameRo is read only by MatchesBranchName1 and
        /// 2, while branchName is read by the parent-and-branch checks.
        /// </summary>
        public string branchNameRo;
        public string branchName;
        public string parentBranchName;
        public string formName;
        public string quarter;
        /// <summary>
        /// Gives the nested class a route to the page's ViewState, read by
        /// MatchesViewStateParentAndBranch1 and 2.
        /// </summary>
        public ReportViewer_ReportViewer OwnerPage;

        /// <summary>
        /// Instance predicates compare one or two row columns with the fields above after
        /// upper-casing both sides, so matching ignores letter case but not spaces; numbered
        /// variants with the same name body behave identically.
        /// </summary>
        public bool MatchesBranchName1(DataRow item)
        {
            return item.Field<string>("BRANCHNAME").ToUpper() == branchNameRo.ToUpper();
        }

        public bool MatchesBranchName2(DataRow item)
        {
            return item.Field<string>("BRANCHNAME").ToUpper() == branchNameRo.ToUpper();
        }

        public bool MatchesParentAndBranch1(DataRow item)
        {
            // Both PARENTBRANCHNAME and BRANCHNAME must match; && skips the BRANCHNAME read when
            // the parent already differs.
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentAndBranch2(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentBranch1(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesParentBranch2(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        /// <summary>
        /// QUARTER is compared as text, so a row value "Q1" matches quarter "q1" but not "1".
        /// </summary>
        public bool MatchesQuarter1(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter2(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormName1(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName2(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormAndQuarter1(DataRow item)
        {
            // A row passes only when both columns match, e.g. FORMNAME "form24q" with formName
            // "FORM24Q" and QUARTER "Q2" with quarter "q2".
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter2(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesParentAndBranch3(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentAndBranch4(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentBranch3(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesParentBranch4(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesQuarter3(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter4(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormName3(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName4(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormAndQuarter3(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter4(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesParentAndBranch5(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentAndBranch6(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentBranch5(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesParentBranch6(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesQuarter5(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter6(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormName5(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName6(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormAndQuarter5(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter6(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesParentAndBranch7(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentAndBranch8(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesParentBranch7(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesParentBranch8(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchesQuarter7(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter8(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormName7(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName8(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormAndQuarter7(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter8(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter9(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter10(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter11(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter12(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter13(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter14(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter15(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormAndQuarter16(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormName9(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName10(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName11(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName12(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormAndQuarter17(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesFormName13(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName14(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesFormName15(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchesQuarter9(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter10(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter11(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter12(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter13(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter14(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter15(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesQuarter16(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchesViewStateParentAndBranch1(DataRow item)
        {
            // Takes the parent branch from the page's ViewState["parentBranch"] at call time
            // instead of the parentBranchName field, so it follows whatever the page last stored
            // there; OwnerPage must be set first or the call throws.
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchesViewStateParentAndBranch2(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }
    }
}
