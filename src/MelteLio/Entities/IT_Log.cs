using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>操作日志表</summary>
    public interface IT_Log
    {
        #region 属性

        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>用户编号</summary>
        Int32 F_UserId { get; set; }

        /// <summary>URL地址</summary>
        String F_Url { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>详细信息</summary>
        String F_Info { get; set; }

        /// <summary>日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>IP地址</summary>
        String F_Ip { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
