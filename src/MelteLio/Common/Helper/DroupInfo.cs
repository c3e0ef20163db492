/*
 * Declares an empty class that inherits all of its members from DroupInfoNoUse.
 */
using System.Web.Mvc;





namespace MelteLio.Common.Helper
{
    public class DroupInfo : DroupInfoNoUse
    {
       

    }
}
