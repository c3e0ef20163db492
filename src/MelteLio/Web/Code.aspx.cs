using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace MelteLio.Web
{
    /// <summary>
    /// The check code that Login.aspx and the guestbook compare with: four random characters drawn as a GIF and
    /// kept in HttpRuntime.Cache for 20 minutes under "CheckCode" + a fresh random key that the "CheckCode" cookie holds.
    /// </summary>
    public partial class Code : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var random = new Random();
            var code = "";
            for (int i = 0; i < 4; i++) code += chars[random.Next(chars.Length)];
            var key = Guid.NewGuid().ToString("N");
            HttpRuntime.Cache.Insert("CheckCode" + key, code, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration);
            Response.Cookies.Add(new HttpCookie("CheckCode", key));

            using (var image = new Bitmap(60, 22))
            using (var g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.DarkBlue, 3, 2);
                image.Save(ms, ImageFormat.Gif);
                Response.ClearContent();
                Response.ContentType = "image/gif";
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
