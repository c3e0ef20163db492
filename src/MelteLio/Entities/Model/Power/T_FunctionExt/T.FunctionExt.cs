/*
 * Maps T_Function records to T_Function_Tree by copying the id, name, logo and url.
 * To_T_Module_TreeList converts a whole list element by element and keeps the input order.
 */
using System.Collections.Generic;
namespace MelteLio.Entities.Model.Power.T_FunctionExt
{
    public class T_Function_Tree
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Logo { get; set; }
        public string Url { get; set; }
    }

    public class ToT_Function_Tree
    {
        public static T_Function_Tree To_T_Function_Tree(T_Function model)
        {
            return new T_Function_Tree { Id = model.F_Id, Name = model.F_Name, Logo = model.F_Logo, Url = model.F_Url };
        }

        /// <summary>
        /// Returns a new list the same length as models, built by calling To_T_Function_Tree for
        /// each index; an empty input gives an empty list.
        /// </summary>
        public static List<T_Function_Tree> To_T_Module_TreeList(IList<T_Function> models)
        {
            List<T_Function_Tree> moduleNotes = new List<T_Function_Tree>();
            for (int i = 0; i < models.Count; i++)
            {
                T_Function_Tree temp = To_T_Function_Tree(models[i]);
                moduleNotes.Add(temp);
            }
            return moduleNotes;
        }
    }
}
