using Xunit;

public class ReportViewerTests
{
    [Fact]
    public void GetTypeOfPaymentNamesThePaymentOfEachChallan()
    {
        ReportViewer_ReportViewer page = new ReportViewer_ReportViewer();

        Assert.Equal("100-Advance Tax", page.GetTypeOfPayment(1, 280));
        Assert.Equal("400-TDS/TCS Regular Assessment (Raised by I.T. Deptt.)", page.GetTypeOfPayment(2, 281));
        Assert.Equal("", page.GetTypeOfPayment(7, 280));
    }

    [Fact]
    public void ConcatStringsWithCommaLeavesOutBlanksAndZeros()
    {
        Assert.Equal("Mumbai , 400001", ReportViewer_ReportViewer.ConcatStringsWithComma("Mumbai", " ", "0", "400001"));
        Assert.Equal("", ReportViewer_ReportViewer.ConcatStringsWithComma("", "0"));
    }

    [Fact]
    public void ShowLineBreaksTurnsNewLinesIntoBreaks()
    {
        Assert.Equal("Line 1</br>Line 2", new ReportViewer_ReportViewer().ShowLineBreaks("Line 1\r\nLine 2"));
    }
}
