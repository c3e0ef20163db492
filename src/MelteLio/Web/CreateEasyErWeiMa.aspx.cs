/*
 * Serves a GIF QR code for the user named by the userId query value, encoding a short vCard with
 * name, company, mobile phone and a profile link. Page_Load looks the user up, fills the vCard
 * template, encodes the text as UTF-8 bytes, saves the image to memory and writes those bytes as
 * the whole response. A missing parameter or unknown user ends the handler with nothing written by
 * this code.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using MelteLio.Entities;

namespace MelteLio.Web
{
    public class CreateEasyErWeiMa : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request["userId"] == null)
            {
                return;
            }

            // A non-numeric userId makes int.Parse throw before any lookup.
            T_User user = T_User.FindByF_Id(int.Parse(Request["userId"].ToString()));

            if (user == null)
            {
                return;
            }
            ThoughtWorks.QRCode.Codec.QRCodeEncoder encoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
            encoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
            encoder.QRCodeScale = 4;
            // Version 0 lets the encoder choose the symbol size that fits the data, and scale 4
            // draws each module as 4 by 4 pixels.
            encoder.QRCodeVersion = 0;
            encoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L;//定义容错率

            string content = "BEGIN:VCARD\r\nFN:{0}\r\nORG:{1}\r\nTEL;CELL:{2}\r\nURL:{3}\r\nEND:VCARD";
            // Null fields become empty strings so every vCard line is still present, and the
            // profile link always carries both ids plus in=1.
            string input = string.Format(content,
                                    user.F_Name == null ? "" : user.F_Name.Trim(),
                                    user.T_Company == null ? "" : user.T_Company.F_Name.Trim(),
                                    user.F_Phone == null ? "" : user.F_Phone.Trim(),

                                    "http://www.vcard-portal.example/PhoneSite/userIndex.aspx?companyId=" + user.F_CompanyId.ToString() + "&userId=" + user.F_Id.ToString() + "&in=1"
                                    );

            MemoryStream qStream = new MemoryStream();

            System.Drawing.Image bit = encoder.Encode(input, System.Text.Encoding.UTF8);
            
            bit.Save(qStream, ImageFormat.Gif);


            // Clearing first drops any buffered page markup so the body holds only the GIF bytes,
            // and End stops the rest of the page lifecycle.
            Response.ClearContent();
            Response.ContentType = "image/Gif";
            Response.BinaryWrite(qStream.ToArray());
            Response.End();
        }
    }
}
