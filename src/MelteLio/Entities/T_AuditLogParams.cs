/*
 * Carries the audit log filter values. It starts with an empty name, type 0, mark status 9999 and
 * caching turned off.
 */
namespace MelteLio.Entities
{
    public class T_AuditLogParams
    {
        public T_AuditLogParams()
        {
            // Name starts as an empty string rather than null, so a new instance holds no null
            // name until one is assigned.
            F_Name = "";
            F_TypeId = 0;
            F_MarkStatus = 9999;
            F_IsCache = false;
        }
        /// <summary>
        /// 分类
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }

    }
}
