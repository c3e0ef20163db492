namespace MelteLio.Entities
{
    /// <summary>
    /// 这是一个C#类：T_CoreClassCource_Show
    /// 创建时间 2020/4/24
    /// </summary>
    public class T_CoreClassCource_Show
    {
        /// <summary>
        /// Copies only the id, guid and name, so this view carries nothing else from the entity.
        /// </summary>
        public T_CoreClassCource_Show(T_CoreClassCource model)
        {
            // A null model is accepted and leaves the defaults: F_Id 0, F_Guid empty, F_Name null.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        /// <summary>
        /// T_CoreClassCource 主键 设计时使用
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// T_CoreClassCource 主键Guid
        /// </summary>
        public System.Guid F_Guid { get; set; }
        /// <summary>
        /// T_CoreClassCource 课程名称
        /// </summary>
        public string F_Name { get; set; }
    }
}
