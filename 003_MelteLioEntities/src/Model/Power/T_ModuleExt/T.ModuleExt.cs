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
       
    }
}
