<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PopupIndex.aspx.cs" Inherits="ValueManager.HelpPortal.PopupIndex" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>ValueManager Help</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>ValueManager Help</h1>
        <a href="HelpExample/videos/video_viewer.aspx">Video help</a>
    </form>
</body>
</html>
