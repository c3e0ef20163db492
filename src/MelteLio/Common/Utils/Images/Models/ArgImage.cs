namespace MelteLio.Common.Utils.Images.Models
{

    /// <summary>
    /// 画图片参数
    /// </summary>
    public class ArgImage
    {
        /// <summary>
        /// 上图物理路径
        /// </summary>
        public string filepath { get; set; }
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
        /// 上图角度
        /// </summary>
        public float angle { get; set; }
    }
}
