using System.Collections.Generic;

namespace Draderen.Model.Common
{
    /// <summary>
    /// 关系信息表
    /// </summary>
    public class RelaInfo
    {
        /// <summary>
        /// 主键id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string F_ModuleName { get; set; }

        /// <summary>
        /// 包含的对象集合
        /// </summary>
        public List<RelaInfoItem> F_Items { get; set; }
    }
}
