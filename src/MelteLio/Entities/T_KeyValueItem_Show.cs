/*
 * Copies the id, guid, name, logo and image values of a T_KeyValueItem into a smaller object used
 * for display.
 */
using System.Web;
using XCode;

namespace MelteLio.Entities
{
    public class T_KeyValueItem_Show
    {
        public T_KeyValueItem_Show(T_KeyValueItem model)
        {
            // A null model does not throw; it leaves every property at its type's default value.
            if (model != null)
            {
                F_Id=model.F_Id;
                F_Guid=model.F_Guid;
                F_Name=model.F_Name;
                F_Logo=model.F_Logo;
                F_Imgs=model.F_Imgs;
            }
        }
        public int F_Id { set; get; }
        public System.Guid F_Guid { set; get; }
        public string F_Name { set; get; }
        public string F_Logo { set; get; }
        public string F_Imgs { set; get; }
    }

}
