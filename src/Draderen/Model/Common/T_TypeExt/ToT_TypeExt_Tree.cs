/*
 * Copies T_Type entity records into T_TypeExt_Tree nodes field by field, either one record at a
 * time or a whole list in its input order.
 */
using System.Collections.Generic;
using NewLife.GalbeTra.Entities;

namespace Draderen.Model.Common.T_TypeExt
{
    public class ToT_TypeExt_Tree
    {
        /// <summary>
        /// Reads five fields from the entity, so a null model throws NullReferenceException at the
        /// first read.
        /// </summary>
        public static T_TypeExt_Tree To_T_TypeExt_Tree(T_Type model)
        {
            T_TypeExt_Tree value = new T_TypeExt_Tree();
            value.Id = model.F_Id;
            value.Name = model.F_Name;
            value.FatherId = model.F_FatherId;
            value.SmallPic = model.F_SmallPic;
            value.IsSystemPoint = model.F_IsSystemPoint;
            return value;
        }

        /// <summary>
        /// Converts by index, so the result has the same count and order as the input; an empty
        /// list gives an empty list.
        /// </summary>
        public static List<T_TypeExt_Tree> To_T_TypeExt_TreeList(IList<T_Type> models)
        {
            List<T_TypeExt_Tree> list = new List<T_TypeExt_Tree>();
            for (int i = 0; i < models.Count; i++)
            {
                T_TypeExt_Tree model = To_T_TypeExt_Tree(models[i]);
                list.Add(model);
            }
            return list;
        }
    }
}
