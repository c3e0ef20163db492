/*
 * Defines a tag node that carries an id, name, logo and a list of module nodes. Static helpers
 * build these nodes from T_Tag entities, either one at a time or for a whole list, keeping the
 * input order.
 */
using System.Collections.Generic;
using Draderen.Model.Power.T_ModuleExt;
using NewLife.GalbeTra.Entities;

namespace Draderen.Model.Power.T_TagExt
{
    public class T_Tag_Tree
    {
        //总Tag的实体情况

        public int Id { get; set; }

        public string Name { get; set; }

        public string Logo { get; set; }

        public List<T_Module_Tree> Modules { get; set; }
    }

    public class ToT_Tag_Tree
    {
        public static T_Tag_Tree To_T_Tag_Tree(T_Tag model)
        {
            var m = new T_Tag_Tree();
            m.Id = model.F_Id;
            m.Name = model.F_Name;
            m.Logo = model.F_Logo; 
            // Modules is not set here, so it stays null until a caller assigns it.
            return m;
        }

        public static List<T_Tag_Tree> To_T_TagTreeList(IList<T_Tag> models)
        {
            var ts = new List<T_Tag_Tree>();
            // A null list throws on Count, and an empty list yields an empty result.
            for (int i = 0; i < models.Count; i++)
            {
                var m = To_T_Tag_Tree(models[i]); 
                ts.Add(m);
            }
            return ts;
        }

    }
}
