using NewLife.Data;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// 部门接口
    /// </summary>
    public partial interface IT_Department
    {
    }
}
