using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using System.Web;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>
    /// T_CoreYearSystem
    /// </summary>
    public partial interface IT_CoreYearSystem
    {
    }
}
