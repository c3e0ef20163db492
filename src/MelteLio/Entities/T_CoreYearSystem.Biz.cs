using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using System.Web;

namespace MelteLio.Entities
{
    public partial class T_CoreYearSystem : Entity<T_CoreYearSystem>, IT_CoreYearSystem
    {
    }
}
