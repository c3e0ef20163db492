<%@ Page Language="C#" Inherits="MelteLio.Web.CreateEasyErWeiMa" %>
