<%@ WebHandler Language="C#" Class="JQueryUploadDemo.UploadHandler" %>
