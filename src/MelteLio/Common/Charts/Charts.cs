namespace MelteLio.Common.Charts
{
    /// <summary>
    /// 报表类
    /// </summary>
    public class Charts
    {
        /// <summary>
        /// 要渲染的图表id
        /// </summary>
        public string element { get; set; }

        /// <summary>
        /// 报表数据
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// xlabel
        /// </summary>
        public string xkey { get; set; }

        /// <summary>
        /// 数据对应key
        /// </summary>
        public string ykeys { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public string labels { get; set; }

        /// <summary>
        /// 生成的表格id
        /// </summary>
        public string table { get; set; }

    }
}
