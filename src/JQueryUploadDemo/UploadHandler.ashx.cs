/*
 * Receives an uploaded file posted under the "Filedata" form field, saves it into the folder named
 * by the "folder" request value and writes the saved file name back as plain text. ProcessRequest
 * checks the name with IsBlockedExtension before anything touches disk. A rejected or missing file
 * gets the reply "0", so callers must treat "0" as failure.
 */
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
            // The folder value is mapped to a physical path and given a trailing backslash, so the
            // file name can be appended directly.
            string SavePath = context.Server.MapPath(context.Request["folder"])+"\\";
            string newFilename,saveFilename;
            if (file != null)
            {
                if (IsBlockedExtension(file.FileName))
                {
                    context.Response.Write("0");
                    return;
                }
               if(!Directory.Exists(SavePath))
                 {
                     Directory.CreateDirectory(SavePath);
                 }
                // The prefix is a 14-digit local timestamp that uses a 12-hour hour field, and
                // Path.GetFileName drops any directory part of the client-supplied name.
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
        private static readonly string[] BlockedExtensions = {
            ".asp", ".aspx", ".ashx", ".asmx", ".ascx", ".asax", ".asa", ".axd", ".svc",
            ".cshtml", ".vbhtml", ".config", ".master", ".cer", ".cdx", ".shtml", ".shtm",
            ".stm", ".rem", ".soap", ".xamlx", ".resx", ".cs", ".vb", ".dll", ".exe",
            ".php", ".jsp"
        };

        private static bool IsBlockedExtension(string fileName)
        {
            // Trailing dots and spaces are trimmed first, so "a.ASPX. " yields ".aspx" and is
            // blocked; a null name becomes empty, has no extension and passes.
            string name = Path.GetFileName(fileName ?? string.Empty).TrimEnd('.', ' ');
            string ext = Path.GetExtension(name).ToLowerInvariant();
            return Array.IndexOf(BlockedExtensions, ext) >= 0;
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
