<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ObmeTia.aspx.cs" Inherits="ObmeTiaActivation" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UBuddy Account Activation</title>
</head>
<body style="margin-top:30px;">
    <div id="divHeader" style=" text-align:center; font-size:24px; color:Gray; font-weight:bold;">
        <img src="img/ubuddy-llogo.png" />
    </div>
    <form id="form1" runat="server">
    <div style="text-align:center; azimuth:center; margin-top:50px">
        <p><h3> <label id="lblMessage_en" runat="server" style="font-family:Arial; font-weight:bold;"> </label> </h3></p>
        <p><h3> <label id="lblMessage_tw" runat="server" style="font-family:Arial; font-weight:bold;"> </label> </h3></p>
        <br/><p><h4> <label id="lblMessage2_en" runat="server" style="font-family:Arial; font-weight:normal;"> </label> </h4></p>
        <p><h4> <label id="lblMessage2_tw" runat="server" style="font-family:Arial; font-weight:normal;"> </label> </h4></p>
    </div>
    </form>
</body>
</html>
