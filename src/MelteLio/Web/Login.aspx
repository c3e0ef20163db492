<%@ Page Language="C#" Inherits="MelteLio.Web.Login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>登录</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p>帐号 <asp:TextBox ID="txtUserName" runat="server" /></p>
                <p>密码 <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
                <p>验证码 <asp:TextBox ID="txtCode" runat="server" /> <img src="/Code.aspx" alt="" /></p>
                <asp:Button ID="btnSub" runat="server" Text="登录" OnClick="btnSub_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
