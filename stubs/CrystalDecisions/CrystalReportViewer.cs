// Stand-in for SAP Crystal Reports' web viewer, which can't be had here: a plain server control that renders an empty block.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CrystalDecisions.Web
{
    /// <summary>
    /// The server control that shows a report on a page.
    /// </summary>
    public class CrystalReportViewer : WebControl
    {
        public CrystalReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }
    }
}
