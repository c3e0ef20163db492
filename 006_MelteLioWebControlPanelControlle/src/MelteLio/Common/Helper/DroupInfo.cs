using System.Collections.Generic;
using System.Web.Mvc;





namespace MelteLio.Common.Helper
{
    public class DroupInfo : DroupInfoNoUse
    {
        /// <summary>
        /// A list holding only the caller's text, valued "all" (the list filters read "all" as no filter),
        /// shown until the choice it depends on is made.
        /// </summary>
        public static List<SelectListItem> Get_NullInfo(string info)
        {
            return new List<SelectListItem> { new SelectListItem { Text = info, Value = "all" } };
        }
    }
}
