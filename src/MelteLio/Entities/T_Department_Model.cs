/*
 * Another part of the T_Department entity, with empty property, field-value and field-name regions
 * and an empty static constructor.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
    /// <summary>
    /// 部门
    /// </summary>
    public partial class T_Department : Entity<T_Department>, IT_Department
    {
        #region 属性
        #endregion
        #region 获取/设置 字段值
        #endregion

        /// <summary>
        /// Runs once before the type's first use; its body is empty, so it sets up no state.
        /// </summary>
        static T_Department()
        {
        }
        #region 字段名
        #endregion
    }
}
