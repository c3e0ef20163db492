<%@ Page Language="C#" Inherits="MelteLio.Web.CreateTestData" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>测试数据</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnAdd" runat="server" Text="生成班级数据" OnClick="btnAdd_Click" />
        <asp:Button ID="btnUpdateExam" runat="server" Text="统计考试" OnClick="btnUpdateExam_Click" />
    </form>
</body>
</html>
