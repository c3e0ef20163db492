using System;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t更新??接口</summary>
    public partial interface IT_UpdateLog
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>类别名称</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>是否完成</summary>
        Boolean F_IsDo { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        object this[string name] { get; set; }
        #endregion

        #region 扩展属性
        /// <summary>t类型</summary>
        T_Type T_Type { get; }
        #endregion
    }
}
