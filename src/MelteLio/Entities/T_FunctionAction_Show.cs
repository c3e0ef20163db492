/*
 * Copies the id, Guid and name of a T_FunctionAction into a separate object that holds only those
 * three properties, filled once by the constructor.
 */
using System;
using MelteLio.Common;

namespace MelteLio.Entities
{
    public class T_FunctionAction_Show 
    {

        public T_FunctionAction_Show(T_FunctionAction model)
        {
            // A null model gives no error, and every property keeps its type's default value.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }

        /// <summary>
        /// 主键
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 分配的唯一id
        /// </summary>
        public Guid F_Guid { get; set; }

        /// <summary>
        /// 函数名称
        /// </summary>
        public string F_Name { get; set; }

    }
}
