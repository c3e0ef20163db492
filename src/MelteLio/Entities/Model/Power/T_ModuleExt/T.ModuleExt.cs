/*
 * Copies module entities into menu tree nodes, taking only id, name and logo. Functions is never
 * set here, so every node these converters build has a null Functions list until a caller assigns
 * one.
 */
using System.Collections.Generic;
using MelteLio.Entities.Model.Power.T_FunctionExt;

namespace MelteLio.Entities.Model.Power.T_ModuleExt
{
    /// <summary>
    /// Module node in the menu tree, holding its function entries.
    /// </summary>
    public class T_Module_Tree
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Logo { get; set; }
        public IList<T_Function_Tree> Functions { get; set; }
    }

    public class ToT_Module_Tree
    {
        public static T_Module_Tree To_T_Module_Tree(T_Module model)
        {
            return new T_Module_Tree { Id = model.F_Id, Name = model.F_Name, Logo = model.F_Logo };
        }

        public static List<T_Module_Tree> To_T_Module_TreeList(IList<T_Module> models)
        {
            List<T_Module_Tree> nodes = new List<T_Module_Tree>();
            // Keeps the input order, so node i comes from models[i]. An empty list gives an empty
            // result; a null list or a null element throws.
            for (int i = 0; i < models.Count; i++) nodes.Add(To_T_Module_Tree(models[i]));
            return nodes;
        }
    }
}
