/*
 * Builds tree-node view models from module entities by copying the id, name and logo fields. The
 * list conversion runs the single-item conversion over each input in order, so the output keeps
 * the input's order and length. Neither method sets Functions, so it stays null until the caller
 * fills it.
 */
using Draderen.Model.Power.T_FunctionExt;
using NewLife.GalbeTra.Entities;
using System.Collections.Generic;

namespace Draderen.Model.Power.T_ModuleExt
{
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
            T_Module_Tree ModuleTree = new T_Module_Tree();
            ModuleTree.Id = model.F_Id;
            ModuleTree.Name = model.F_Name;
            ModuleTree.Logo = model.F_Logo;
            return ModuleTree;
        }
        public static List<T_Module_Tree> To_T_Module_TreeList(IList<T_Module> models)
        {
            List<T_Module_Tree> ModuleTrees = new List<T_Module_Tree>();
            // Indexes rather than enumerates, so an empty list gives an empty result; a null list
            // or null element throws.
            for (int i = 0; i < models.Count; i++)
            {
                T_Module_Tree ModuleTree = To_T_Module_Tree(models[i]);
                ModuleTrees.Add(ModuleTree);
            }
            return ModuleTrees;
        }
    }
}
