<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="video_viewer.aspx.cs" Inherits="ValueManager.HelpPortal.videos.video_viewer" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>ValueManager Video Help</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="litVirtualPathFile" runat="server" />
    </form>
</body>
</html>
