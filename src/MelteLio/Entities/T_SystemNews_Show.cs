/*
 * Copies only the id, Guid and name of a T_SystemNews into a small view object. A null model
 * leaves the defaults: 0, an empty Guid and a null name.
 */
namespace MelteLio.Entities
{
    public class T_SystemNews_Show
    {
        public T_SystemNews_Show(T_SystemNews model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;
				F_Guid = model.F_Guid;
				F_Name = model.F_Name;
				
            }
        }

		public int F_Id
		{
			get;
			set;
		}

		public System.Guid F_Guid
		{
			get;
			set;
		}

		public string F_Name
		{
			get;
			set;
		}
		
    }
}
