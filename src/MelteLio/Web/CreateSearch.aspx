<%@ Page Language="C#" Inherits="MelteLio.Web.CreateSearch" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>生成查询</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p>字段 <asp:TextBox ID="tbSearchFields" runat="server" /> <asp:Button ID="btnSub" runat="server" Text="生成" OnClick="btnSub_Click" /></p>
                <p>controlId <asp:TextBox ID="txtcontrolId" runat="server" TextMode="MultiLine" /></p>
                <p>divContainer <asp:TextBox ID="txtdivContainer" runat="server" TextMode="MultiLine" /></p>
                <p>jsArgs <asp:TextBox ID="txtjsArgs" runat="server" TextMode="MultiLine" /></p>
                <p>jsSentArgs <asp:TextBox ID="txtjsSentArgs" runat="server" TextMode="MultiLine" /></p>
                <p>jsArgsSetValue <asp:TextBox ID="txtjsArgsSetValue" runat="server" TextMode="MultiLine" /></p>
                <p>subSearchValue <asp:TextBox ID="txtsubSearchValue" runat="server" TextMode="MultiLine" /></p>
                <p>Item_initData <asp:TextBox ID="txtItem_initData" runat="server" TextMode="MultiLine" /></p>
                <p>Item_firstinitData <asp:TextBox ID="txtItem_firstinitData" runat="server" TextMode="MultiLine" /></p>
                <p>backargs <asp:TextBox ID="txtbackargs" runat="server" TextMode="MultiLine" /></p>
                <p>backargsSetValue <asp:TextBox ID="txtbackargsSetValue" runat="server" TextMode="MultiLine" /></p>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
