<%@ Page Language="C#" Inherits="MelteLio.Web.CreateErWeiMa" %>
