using System;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities {
    /// <summary>城市表接口</summary>
    public interface IT_City {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>城市类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>省份</summary>
        Int32 F_ProvinceId { get; set; }

        /// <summary>城市名称</summary>
        String F_Name { get; set; }

        /// <summary>简介</summary>
        String F_Info { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>备用1</summary>
        String F_Bak1 { get; set; }

        /// <summary>备用2</summary>
        String F_Bak2 { get; set; }

        /// <summary>备用3</summary>
        String F_Bak3 { get; set; }

        /// <summary>备用4</summary>
        String F_Bak4 { get; set; }

        /// <summary>备用5</summary>
        String F_Bak5 { get; set; }
	    #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
