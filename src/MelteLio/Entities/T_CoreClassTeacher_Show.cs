/*
 * Copies F_Id, F_Guid and F_Name from a T_CoreClassTeacher into a separate object; with a null
 * model nothing is copied and each property keeps its default.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CoreClassTeacher_Show
    {
        public T_CoreClassTeacher_Show(T_CoreClassTeacher model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;                   
                this.F_Guid = model.F_Guid;             
                this.F_Name = model.F_Name;       
                            
            }
        }

        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public String F_Name { get; set; }



    }


}
