/*
 * Copies only the id, Guid and name of a T_Role into a small display object.
 */
using System;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>
    /// 角色显示模型
    /// </summary>
    public class T_Role_Show
    {
        /// <summary>
        /// 实例化
        /// </summary>
        public T_Role_Show(T_Role model)
        {
            // A null model is allowed and leaves F_Id at 0, F_Guid at Guid.Empty and F_Name at
            // null.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        #region 公共属性
        /// <summary>
        /// Id
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// Guid
        /// </summary>
        public Guid F_Guid { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string F_Name { get; set; }
        #endregion 公共属性
    }
}
