/*
 * Builds a machine-specific code on first load and shows it encrypted in a text box. The client
 * address, the requested host name and the MAC addresses of all IP-enabled network adapters are
 * joined, repeated, and passed to DESEncrypt.EncryptCommon.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using System.Management;
using MelteLio.Entities;
using MelteLio.Common.Utils;

namespace MelteLio.Web
{
    public class SystemError : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtSystemCode;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string systemCode = "";
                systemCode += System.Web.HttpContext.Current.Request.UserHostAddress + "|";
                systemCode += System.Web.HttpContext.Current.Request.Url.Host + "|";

                string macStr = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        // Addresses are appended without separators, in enumeration order.
                        macStr = macStr + mo["MACAddress"].ToString();
                    }
                }

                systemCode += macStr;

                for (var i = 0; i < 3; i++)
                {
                    // Each pass doubles the string, so after three passes it holds eight copies of
                    // the original.
                    systemCode = systemCode + systemCode;
                }

                txtSystemCode.Text = DESEncrypt.EncryptCommon(systemCode);
            }
        }
    }
}
