using System;

namespace MelteLio.Entities.Common.Attribute.Enum
{
    public enum FilterMonitorType
    {
        /// <summary>
        /// Action
        /// </summary>
        Action=1,
        /// <summary>
        /// 视图
        /// </summary>
        View=2
    }
}
