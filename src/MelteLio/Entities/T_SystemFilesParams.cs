using System;

namespace MelteLio.Entities
{
    public class T_SystemFilesParams
    {
        /// <summary>
        /// Defaults mean "no filter": empty strings and 0 skip their clause, and F_MarkStatus 9999
        /// is the value that means any status.
        /// </summary>
        public T_SystemFilesParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // 9999 is the sentinel for "do not filter by status", so a real status must never use
            // this value.
            F_MarkStatus = 9999;
            F_TypeId = 0;

            // All access flags start off, so nothing is narrowed unless the caller sets a flag.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        ///是否缓存
        ///</summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 类型Id
        ///</summary>
        public int F_TypeId { get; set; }

        public string F_ModuleMarkName { get; set; }

        /// <summary>
        /// 模块信息Id
        ///</summary>
        public int F_ModuleInfoId { get; set; }

        /// <summary>
        /// 数据搜索类型
        ///</summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// 时间搜索类型
        ///</summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 流水Id
        ///</summary>
        public int F_Id { get; set; }

        /// <summary>
        /// Guid
        ///</summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// 扩展分类标识
        ///</summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// 添加日期（开始）
        ///</summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// 添加日期（结束）
        ///</summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 名称
        ///</summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 状态
        ///</summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 不返回数据
        ///</summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 公开资料（登录用户无需验证）
        ///</summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 个人资料（只有资料是自己创建的，才能访问）
        ///</summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人资料--对应UserId
        ///</summary>
        public int F_PersonalUserId { get; set; }

    }
}
