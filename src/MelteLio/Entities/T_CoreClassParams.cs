using System;

namespace MelteLio.Entities
{    
    /// <summary>
    ///这是用于服务层50%（里外）的类
    /// 这是用于控制层（或前台）100%
    ///</summary>
    public class T_CoreClassParams
    {
	public T_CoreClassParams()
	{
	   // Strings start empty rather than null so callers can test them with string checks without
	   // null guards.
	   F_SearchType="";
	   F_Name="";
	   F_Id=0;
	   F_MarkName="";
	   F_Guid="";
	   F_SearchDateType="";
	   // -100 marks "no status filter", so any real status value can be compared without clashing
	   // with the default.
	   F_MarkStatus=-100;
	   // Zero type and zero id mean no filter on class type or user.
	   F_TypeId=0;
	   // All three scope flags start false, so neither company-wide nor personal records are
	   // chosen until a caller sets one.
	   F_AllData=false;
	   F_PersonalData=false;
	   F_NoneData=false;
	   F_IsCache=false;
	}

        /// <summary>
        /// 缓存，这是附加类属性（这里正好用）
        /// </summary>
        public bool F_IsCache{ get; set;}
        /// <summary>
        /// 班级类别
        /// </summary>
        public int F_TypeId{ get; set;}
        /// <summary>
        /// 输入框里的查询类型
        /// </summary>
        public string F_SearchType{ get; set;}
        /// <summary>
        /// 查询班级日期类型
        /// </summary>
        public string F_SearchDateType{ get; set;}
        /// <summary>
        /// 用户ID
        /// </summary>
        public int F_Id{ get; set;}
        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid{ get; set;}
        /// <summary>
        /// 课程标签
        /// </summary>
        public string F_MarkName{ get; set;}
        /// <summary>
        /// 查询班级开始日期
        /// </summary>
        public DateTime? F_DateBegin{ get; set;}
        /// <summary>
        /// 查询班级结束日期
        /// </summary>
        public DateTime? F_DateEnd{ get; set;}
        /// <summary>
        /// 课程名
        /// </summary>
        public string F_Name{ get; set;}
        /// <summary>
        /// 验证标签 v
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 当前无数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 查询公司所有班级
        /// </summary>
        public bool F_AllData { get; set; }     
        /// <summary>
        /// 查询个人班级
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个人班级ID
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
