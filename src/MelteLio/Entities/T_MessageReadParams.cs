/*
 * Carries the filters that T_MessageRead.GetPager turns into SQL conditions, plus the flag that
 * enables its cache.
 */
namespace MelteLio.Entities
{
    /// <summary>
    /// 查询参数
    /// </summary>
    public class T_MessageReadParams
    { 
        public T_MessageReadParams()
		{
            F_Name = "";
            F_TypeId = 0;
            // These defaults make GetPager add no conditions: 9999 skips the status filter, and 0
            // and "" skip the type and name filters.
            F_MarkStatus = 9999;
            F_IsCache = false;
		} 
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
    }
}
