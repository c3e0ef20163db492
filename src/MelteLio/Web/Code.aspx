<%@ Page Language="C#" Inherits="MelteLio.Web.Code" %>
