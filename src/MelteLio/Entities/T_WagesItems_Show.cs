/*
 * Copies only the id, guid and name of a wage record into a smaller object; a null record leaves
 * them at 0, Guid.Empty and null.
 */
using MelteLio.Entities.Config;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>工资项目</summary>
    public class T_WagesItems_Show
    {
        public T_WagesItems_Show(T_WagesItems model)
        {
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }

        }

        #region 实体属性

        /// <summary>编号</summary>
        public int F_Id { get; set; }

        /// <summary>guid</summary>
        public Guid F_Guid { get; set; }

        /// <summary>名称</summary>
        public string F_Name { get; set; }
        #endregion

    }
}
