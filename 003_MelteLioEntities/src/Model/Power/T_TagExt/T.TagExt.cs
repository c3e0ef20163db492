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
       
    }
}
