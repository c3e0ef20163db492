/*
 * Makes a small view of a recommendation that holds only its id, guid and title. A null model
 * leaves the defaults: 0, an empty Guid and a null title.
 */
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.Cache;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>
    /// 平台推荐
    /// </summary>
    public class T_Recommend_Show
    {
            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="model"></param>
            public T_Recommend_Show(T_Recommend model)
            {
                if (model != null)
                {
                    this.F_Id=model.F_Id;
                    this.F_Guid=model.F_Guid;
                    this.F_Name=model.F_Name;
                }
            }
            /// <summary>序号</summary>
            public Int32 F_Id { get ; set; }
            /// <summary>唯一标识</summary>
            public Guid F_Guid { get ; set; }
            /// <summary>标题</summary>
            public String F_Name { get ; set; }
    }

    
}
