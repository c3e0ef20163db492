using System;
using System.ComponentModel;

namespace MelteLio.Entities.Enum
{
    /// <summary>
    /// 内容类型
    /// </summary>
    public enum ContentType
    {
        /// <summary>
        /// 新闻
        /// </summary>
        [Description("系统新闻")]
        News = 0,

        /// <summary>
        /// 下载
        /// </summary>
        [Description("系统下载")]
        Download = 1,

        /// <summary>
        /// 图片
        /// </summary>
        [Description("系统图片")]
        Image = 2,

        /// <summary>
        /// 视频
        /// </summary>
        [Description("系统视频")]
        Vedio = 3,

        /// <summary>
        /// 产品
        /// </summary>
        [Description("系统产品")]
        Product = 4,

        /// <summary>
        /// 职场
        /// </summary>
        [Description("系统职场")]
        Hire = 5
    }
}
