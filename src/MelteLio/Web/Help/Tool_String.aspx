<%@ Page Language="C#" Inherits="MelteLio.Web.Help.Tool_String" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Tool_String</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnTest" runat="server" Text="测试" OnClick="btnTest_Click" />
    </form>
</body>
</html>
