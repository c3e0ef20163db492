<%@ Page Language="C#" Inherits="MelteLio.Web.SubCode" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>激活</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p><asp:Label ID="Label1" runat="server" Text="验证码" /> <asp:Label ID="lblName" runat="server" /></p>
                <p><asp:TextBox ID="txtUserName" runat="server" TextMode="MultiLine" /></p>
                <asp:Button ID="btnSub" runat="server" Text="激活" OnClick="btnSub_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:Literal ID="ltNewsInfo" runat="server" />
    </form>
</body>
</html>
