/*
 * Declares the report viewer page's markup controls and private report state, including quarter,
 * financial year, form and the loaded Crystal ReportDocument, plus typed views of the request's
 * profile and application.
 */
using Jalsano.Framework;
using Jalsano.TDS.BusinessObjects;
using CrystalDecisions.CrystalReports.Engine;

public partial class ReportViewer_ReportViewer : BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.HiddenField hdnFinYear;
    protected CrystalDecisions.Web.CrystalReportViewer crViewer;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    private int _quarter;
    private int _deducteeID;
    private int _userID;
    private int _formID;
    private int _groupByReport;
    private int _finYear;
    private int Corr_Status;
    private bool _isNull;
    private string _formName;
    private string _selectionType;
    private string _tdsCertNo;
    private string _bankChallanNo;
    private string _companyName;
    private FormType _formType;
    private ReportDocument _reportDocument;
    private bool show15GH;
    /// <summary>
    /// Hides the inherited Profile by casting Context.Profile to DefaultProfile; a differently
    /// typed profile throws InvalidCastException.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// Hides the inherited member with a cast of Context.ApplicationInstance, which throws if it is
    /// not ASP.global_asax.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
}
