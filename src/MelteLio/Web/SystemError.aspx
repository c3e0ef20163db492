<%@ Page Language="C#" Inherits="MelteLio.Web.SystemError" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>系统错误</title></head>
<body>
    <form id="form1" runat="server">
        <p>系统码</p>
        <asp:TextBox ID="txtSystemCode" runat="server" TextMode="MultiLine" ReadOnly="true" />
    </form>
</body>
</html>
