using System;

namespace MelteLio.Entities.Common.Attribute.Enum
{
    public enum FilterMarkName
    {
        /// <summary>
        /// 错误报错
        /// </summary>
        Error = 1,
        /// <summary>
        /// 信息报告
        /// </summary>
        Info = 2,
        /// <summary>
        /// 监听报告
        /// </summary>
        Monitor = 3,
        /// <summary>
        /// Debug
        /// </summary>
        Debug = 4,
        /// <summary>
        /// 超时报告
        /// </summary>
        TimeOut = 5
    }
}
