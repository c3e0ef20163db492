/*
 * Copies a T_SystemFiles record's Id, Guid and Name into a small view object; with a null model
 * every property keeps its default value.
 */
using System;

namespace MelteLio.Entities
{
    public class T_SystemFiles_Show
    {
        /// <summary>
        ///初始化
        ///</summary>
        public T_SystemFiles_Show(T_SystemFiles model)
        {
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        public int F_Id { get; set; }

        public Guid F_Guid { get; set; }

        public string F_Name { get; set; }


    }
}
