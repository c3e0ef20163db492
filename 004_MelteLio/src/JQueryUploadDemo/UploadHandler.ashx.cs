using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.IO;

namespace JQueryUploadDemo
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class UploadHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
              context.Response.Charset = "gb2312";

            System.Web.HttpPostedFile file = context.Request.Files["Filedata"];
            string SavePath = context.Server.MapPath(context.Request["folder"])+"\\";
            string newFilename,saveFilename;
            if (file != null)
            {
               if(!Directory.Exists(SavePath))
                 {
                     Directory.CreateDirectory(SavePath);
                 }
                newFilename = DateTime.Now.ToString("yyyyMMddhhmmss") + Path.GetFileName(file.FileName);
                saveFilename = SavePath + newFilename;
                file.SaveAs(saveFilename);                
                context.Response.Write(newFilename);
            }
            else
            {
                context.Response.Write("0");
            }
        }
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
