<%@ WebService Language="C#" Class="MelteLio.Web.WebService.Test" %>
