namespace Draderen.Model.Common
{
    /// <summary>
    /// Carries an element's id, its name and whether it is checked.
    /// </summary>
    public class RelaInfoItem
    {

        /// <summary>
        /// 元素对应的ID
        /// </summary>
        public int F_Id { get; set; }
         /// <summary>
        /// 元素名称
        /// </summary>
        public string F_ItemName { get; set; }

         /// <summary>
        /// 是否选中
        /// </summary>
        public bool F_IsCheck { get; set; }
        
    }
}
