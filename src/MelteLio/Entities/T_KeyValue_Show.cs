/*
 * Builds a reduced view of a T_KeyValue for the front end that holds only its id, guid, name, logo
 * and images.
 */
namespace MelteLio.Entities
{
    /// <summary>
    /// 用于显示返回前端的结果
    /// </summary>
    public class T_KeyValue_Show
    {
        public T_KeyValue_Show(T_KeyValue model)
        {
            // A null model does not throw; it yields an instance whose properties keep their type
            // defaults.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
                F_Logo = model.F_Logo;
                F_Imgs = model.F_Imgs;
            }
        }

        public int F_Id { get; set; }
        public System.Guid F_Guid { get; set; }
        public string F_Name { get; set; }
        public string F_Logo { get; set; }
        public string F_Imgs { get; set; }
    }

}
