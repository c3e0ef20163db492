namespace MelteLio.Entities
{
    /// <summary>
    /// 用户
    /// </summary>
    public class T_User_Show
    {
        /// <summary>
        /// A null model leaves every property at its type default: 0, Guid.Empty and null strings.
        /// It does not throw.
        /// </summary>
        public T_User_Show(T_User model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
                this.F_Logo = model.F_Logo;
                this.F_Imgs = model.F_Imgs;
            }
        }


        /// <summary>
        /// F_Id
        /// </summary>


        public int F_Id { get; set; }

        /// <summary>
        /// F_Guid
        /// </summary>


        public System.Guid F_Guid { get; set; }

        /// <summary>
        /// F_Name
        /// </summary>


        public string F_Name { get; set; }

        /// <summary>
        /// F_Logo
        /// </summary>


        public string F_Logo { get; set; }

        /// <summary>
        /// F_Imgs
        /// </summary>


        public string F_Imgs { get; set; }


    }

    /// <summary>
    /// 用户查询参数类
    /// </summary>
    public class T_UserParams
    {
        /// <summary>
        /// Text filters start as empty strings rather than null, so callers can test them without a
        /// null check. F_MarkStatus starts at 9999, which T_Message.GetPager reads as "no status
        /// filter"; that method uses the same sentinel for its own parameters.
        /// </summary>
        public T_UserParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // 9999 is the sentinel for "any status". A real status value must never equal it, or
            // filtering on that status would be skipped.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_DepartmentId = 0;
            this.F_PostId = 0;
            this.F_IsCache = false;
        }
        /// <summary>
        /// 获取或设置 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// 获取或设置 时间范围开始时间
        /// </summary>
        public System.DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 获取或设置 时间范围结束时间
        /// </summary>
        public System.DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 信息状态
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 没有权限数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 所有数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 只能看到个人数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个人信息的ID
        /// </summary>
        public int F_PersonalUserId { get; set; }
        /// <summary>
        /// 是否是人力资源人员
        /// </summary>
        public bool? F_IsCreateHr { get; set; }
        /// <summary>
        /// 是否是管理员
        /// </summary>
        public bool? F_IsAdmin { get; set; }
        /// <summary>
        /// 是否是部门管理员
        /// </summary>
        public bool? F_IsDepartmentAdmin { get; set; }
        /// <summary>
        /// 部门ID
        /// </summary>
        public int F_DepartmentId { get; set; }
        /// <summary>
        /// 职位ID
        /// </summary>
        public int F_PostId { get; set; }
    }

    /// <summary>
    /// 系统用户表分页返回参数
    /// </summary>
    public class T_UserPager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_UserPager()
        {
            // Data starts as an empty list so callers can enumerate it without a null check.
            // pageSize starts at 10, and every count starts at 0 until a query fills them.
            this.Data = new System.Collections.Generic.List<T_User>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        /// <summary>
        /// 数据集
        /// </summary>
        public System.Collections.Generic.List<T_User> Data { get; set; }
        /// <summary>
        /// 总行数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页多少行
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 返回数据所用多少毫秒
        /// </summary>
        public int timeUse { get; set; }
    }
}
