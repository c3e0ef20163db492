namespace MelteLio.Common.Utils.Images.Models
{
    /// <summary>
    /// 画文字参数
    /// </summary>
    public class ArgString
    {
        /// <summary>
        /// 上图内容
        /// </summary>
        public string text { get; set; }
        /// <summary>
        /// 上图字体大小
        /// </summary>
        public int fontsize { get; set; }
        /// <summary>
        /// 上图字体
        /// </summary>
        public string fontname { get; set; }
        /// <summary>
        /// 上图左距
        /// </summary>
        public int left { get; set; }
        /// <summary>
        /// 上图上距
        /// </summary>
        public int top { get; set; }
        /// <summary>
        /// 上图透明度
        /// </summary>
        public int alpha { get; set; }
        /// <summary>
        /// 上图颜色
        /// </summary>
        public string fontcolor { get; set; }
        /// <summary>
        /// 上图角度
        /// </summary>
        public float angle { get; set; }
    }
}
