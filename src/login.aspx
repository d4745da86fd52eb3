<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="dorronia.login" EnableSessionState="True" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
      <meta charset="utf-8">
      <title>Dorronia Welfare Society</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="flex-align:center; text-align:center;">
                    <table style="width: 100%;">
                            <tr>
                                <td bgcolor="#003366" align="left">
                                    <font color="white">DORRONIA >Login</font>
                                </td>
                            </tr>
                    </table>
            <br />
                        <table border="0" style="width: 100%;" cellspacing="9" cellpadding="8">
                            <tr>
                                <td style="text-align: right;"><b>User Name : </b></td>
                                <td align="left"><asp:TextBox ID="txtUserName" runat="server" CssClass="form-control" Width="183px" Height="30px"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td style="text-align: right;"><b>Password : </b></td>
                                <td align="left"><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" CssClass="form-control" Width="183px" Height="30px"></asp:TextBox></td>
                            </tr>
                        </table>
            <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click"
                style="width: 200px; height: 40px; font-size: 14pt; font-weight: 600;" CssClass="rounded-corners" />
            <br />
            <asp:Label ID="lblMessage" runat="server" ForeColor="Red" Text=""></asp:Label>
        </div>
    </form>
</body>
</html>
