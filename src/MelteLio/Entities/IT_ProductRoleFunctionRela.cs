using System;

namespace MelteLio.Entities
{
    /// <summary>ProductRoleFunctionRela接口</summary>
    public partial interface IT_ProductRoleFunctionRela
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>产品角色</summary>
        Int32 F_ProductRoleId { get; set; }

        /// <summary>功能点</summary>
        Int32 F_FunctionId { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>备用字段1</summary>
        String F_Bak1 { get; set; }

        /// <summary>备用字段2</summary>
        String F_Bak2 { get; set; }

        /// <summary>备用字段3</summary>
        String F_Bak3 { get; set; }

        /// <summary>备用字段4</summary>
        String F_Bak4 { get; set; }

        /// <summary>备用字段5</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
