<%@ Page Language="C#" AutoEventWireup="true" Inherits="ReportViewer_ReportViewer" %>
<%@ Register Assembly="CrystalDecisions" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head>
    <title>Report Viewer</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hdnFinYear" runat="server" />
        <CR:CrystalReportViewer ID="crViewer" runat="server" />
    </form>
</body>
</html>
