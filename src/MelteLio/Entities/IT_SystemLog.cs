using System;

namespace MelteLio.Entities
{
    /// <summary>系统日志接口</summary>
    public partial interface IT_SystemLog
    {
        #region 属性
        /// <summary>Id</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>扩展分类</summary>
        String F_MarkName { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新人</summary>
        Int32 F_UpdateUserId { get; set; }

        /// <summary>表名</summary>
        String F_Table { get; set; }

        /// <summary>日志类型</summary>
        String F_LogType { get; set; }

        /// <summary>参数1</summary>
        String F_Arg { get; set; }

        /// <summary>参数2</summary>
        String F_ArgEnd { get; set; }

        /// <summary>操作人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>信息id</summary>
        Int32 F_InfoId { get; set; }

        /// <summary>web请求的唯一请求id</summary>
        String F_WebRequestSign { get; set; }

        /// <summary>访问的ip信息</summary>
        String F_Ip { get; set; }

        /// <summary>执行开始时间</summary>
        DateTime F_ExecutionTime { get; set; }

        /// <summary>执行耗时</summary>
        Int32 F_ExecutionUseTime { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
