/*
 * Copies tag entities into top-level menu tree nodes with id, name and logo. Modules is left null
 * by both converters, so any caller that walks the tree must assign it first.
 */
using System.Collections.Generic;
using MelteLio.Entities.Model.Power.T_ModuleExt;

namespace MelteLio.Entities.Model.Power.T_TagExt
{
    /// <summary>
    /// One node of the menu tree, holding its modules.
    /// </summary>
    public class T_Tag_Tree
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Logo { get; set; }
        public List<T_Module_Tree> Modules { get; set; }
    }

    public class ToT_Tag_Tree
    {
        public static T_Tag_Tree To_T_Tag_Tree(T_Tag model)
        {
            return new T_Tag_Tree { Id = model.F_Id, Name = model.F_Name, Logo = model.F_Logo };
        }

        public static List<T_Tag_Tree> To_T_TagTreeList(IList<T_Tag> models)
        {
            List<T_Tag_Tree> nodes = new List<T_Tag_Tree>();
            // Keeps input order, and an empty input gives an empty list. A null list or a null
            // element throws a NullReferenceException.
            for (int i = 0; i < models.Count; i++) nodes.Add(To_T_Tag_Tree(models[i]));
            return nodes;
        }
    }
}
