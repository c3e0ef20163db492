/*
 * Carries the reply sent back after a delete, add or change: a status code and message, plus tab,
 * rel, callback-type, forward-url and confirmation strings, all plain settable values with no
 * logic.
 */
namespace MelteLio.Entities.Model.Common
{
    /// <summary>
    /// 用于【删除添加改变】之后的提示信息
    /// </summary>
    public class T_AnswerInfo
    {
        public string statusCode { get; set; }
        public string message { get; set; }
        public string navTabId { get; set; }
        public string rel { get; set; }
        public string callbackType { get; set; }
        public string forwardUrl { get; set; }
        public string confirmMsg { get; set; }
    }
}
