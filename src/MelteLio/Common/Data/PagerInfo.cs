namespace MelteLio.Common.Data
{
    /// <summary>
    /// One page of a list: its index (from 1), size, page count and row count, as the pager helpers draw it.
    /// </summary>
    public class PagerInfo
    {
        public int CurrentPageIndex { get; set; }
        public int PageCount { get; set; }
        public int PageSize { get; set; }
        public int RowCount { get; set; }
        public bool IsPage { get; set; }
        public int TimeOut { get; set; }
        public int TimeOut_Sw { get; set; }
        public int TimeOut_Web { get; set; }
    }
}
