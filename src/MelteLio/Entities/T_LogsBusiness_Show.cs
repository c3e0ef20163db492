/*
 * Copies only the id, GUID and name of a business-log entity into a smaller display object.
 */
namespace MelteLio.Entities
{
    public class T_LogsBusiness_Show
    {
        public T_LogsBusiness_Show(T_LogsBusiness model)
        {
            // A null model is accepted, and the three properties keep their type defaults.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        public int F_Id { get; set; }
        public System.Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }
}
