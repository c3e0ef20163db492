/*
 * Flattens T_Type records into the lighter T_TypeExt_Tree shape. To_T_TypeExt_Tree copies the id,
 * name, parent id, small picture and system flag one to one. To_T_TypeExt_TreeList applies that
 * mapping to each element in input order.
 */
using System.Collections.Generic;

namespace MelteLio.Entities.Model.Common.T_TypeExt
{
    public class T_TypeExt_Tree
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int FatherId { get; set; }

        public string SmallPic { get; set; }
        public bool IsSystemPoint { get; set; }
    }

    public class ToT_TypeExt_Tree
    {
        public static T_TypeExt_Tree To_T_TypeExt_Tree(T_Type model)
        {
            return new T_TypeExt_Tree
            {
                Id = model.F_Id,
                Name = model.F_Name,
                FatherId = model.F_FatherId,
                SmallPic = model.F_SmallPic,
                IsSystemPoint = model.F_IsSystemPoint
            };
        }

        public static List<T_TypeExt_Tree> To_T_TypeExt_TreeList(IList<T_Type> models)
        {
            List<T_TypeExt_Tree> moduleNotes = new List<T_TypeExt_Tree>();
            // An empty input gives an empty list; a null element makes the single-item mapper
            // throw when it reads model.F_Id.
            for (int i = 0; i < models.Count; i++)
            {
                T_TypeExt_Tree temp = To_T_TypeExt_Tree(models[i]);
                moduleNotes.Add(temp);
            }
            return moduleNotes;
        }
    }
}
