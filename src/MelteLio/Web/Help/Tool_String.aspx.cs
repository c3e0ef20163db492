/*
 * Unlike its siblings, this page does not derive from Permit. Its button calls
 * T_CmsNode.GetFullMenu(1) and discards the result.
 */
using MelteLio.Entities;
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MelteLio.Web.Help
{
    public partial class Tool_String : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnTest_Click(object sender, EventArgs e)
        {
            T_CmsNode.GetFullMenu(1);
        }
    }

}
