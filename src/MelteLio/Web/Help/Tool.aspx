<%@ Page Language="C#" Inherits="MelteLio.Web.Help.Tool" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>工具</title></head>
<body>
    <form id="form1" runat="server">
        <p><asp:Button ID="btnRebuildGuid" runat="server" Text="重建部门Guid" OnClick="btnRebuildGuid_Click" /></p>
        <p>模型英文名称 <asp:TextBox ID="txtModuleName" runat="server" /> 功能点ID <asp:TextBox ID="txtFunctionId" runat="server" />
            <asp:Button ID="btnInitCreateFunctionActions" runat="server" Text="初始化模型操作" OnClick="btnInitCreateFunctionActions_Click" /></p>
        <p>模型英文名称 <asp:TextBox ID="txt_Mid_ModuleName" runat="server" /> 功能点ID <asp:TextBox ID="txt_Mid_FunctionId" runat="server" /> 扩展模块名称 <asp:TextBox ID="txt_Mid_Ext_ModuleName" runat="server" />
            <asp:Button ID="btn_Mid_Action" runat="server" Text="增加扩展操作" OnClick="btn_Mid_Action_Click" /></p>
        <p><asp:Button ID="btnClearCache" runat="server" Text="清除缓存" OnClick="btnClearCache_Click" />
            <asp:Button ID="btnUserSession" runat="server" Text="清除Session" OnClick="btnUserSession_Click" />
            <asp:Button ID="btnAddSystemType" runat="server" Text="增加保留类别" OnClick="btnAddSystemType_Click" /></p>
    </form>
</body>
</html>
