/*
 * Calls the report viewer page's helpers directly, without a running site. Private fields and
 * methods are reached through reflection to check the quarter dates.
 */
using System.Reflection;
using System.Web.UI.WebControls;
using Xunit;

public class ReportViewerTests
{
    [Fact]
    public void GetTypeOfPaymentNamesThePaymentOfEachChallan()
    {
        ReportViewer_ReportViewer page = new ReportViewer_ReportViewer();

        // A payment code outside the known ones, such as 7, is expected to give an empty string.
        Assert.Equal("100-Advance Tax", page.GetTypeOfPayment(1, 280));
        Assert.Equal("400-TDS/TCS Regular Assessment (Raised by I.T. Deptt.)", page.GetTypeOfPayment(2, 281));
        Assert.Equal("", page.GetTypeOfPayment(7, 280));
    }

    [Fact]
    public void ConcatStringsWithCommaLeavesOutBlanksAndZeros()
    {
        // The blank " " and the "0" are expected to be dropped, and the rest joined with " , ".
        Assert.Equal("Mumbai , 400001", ReportViewer_ReportViewer.ConcatStringsWithComma("Mumbai", " ", "0", "400001"));
        Assert.Equal("", ReportViewer_ReportViewer.ConcatStringsWithComma("", "0"));
    }

    [Fact]
    public void ShowLineBreaksTurnsNewLinesIntoBreaks()
    {
        Assert.Equal("Line 1</br>Line 2", new ReportViewer_ReportViewer().ShowLineBreaks("Line 1\r\nLine 2"));
    }

    [Fact]
    public void EachPageKeepsItsOwnQuarterDates()
    {
        // The second page is built after the first, so the dates that SetQuarterDate stores must
        // not overwrite those of the first page. For 2024 and quarter 1, the first page is
        // expected to hold 01/Apr/2024 to 30/Jun/2024.
        ReportViewer_ReportViewer first = PageForQuarter("2024", "1");
        PageForQuarter("2025", "4");

        Assert.Equal("01/Apr/2024", Field(first, "fromqDate"));
        Assert.Equal("30/Jun/2024", Field(first, "toqDate"));
    }

    private static ReportViewer_ReportViewer PageForQuarter(string finYear, string quarter)
    {
        ReportViewer_ReportViewer page = new ReportViewer_ReportViewer();
        // SetQuarterDate reads the year from the hdnFinYear control, so a HiddenField is put in
        // that private field first.
        typeof(ReportViewer_ReportViewer).GetField("hdnFinYear", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new HiddenField { Value = finYear });
        typeof(ReportViewer_ReportViewer).GetMethod("SetQuarterDate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { quarter });
        return page;
    }

    private static object Field(ReportViewer_ReportViewer page, string name)
    {
        // Static is included so that the lookup finds the date fields whether they are instance or
        // static.
        return typeof(ReportViewer_ReportViewer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(page);
    }
}
