/*
 * Copies T_Function entities into T_Function_Tree objects. To_T_Function_Tree copies one entity's
 * F_Id, F_Name, F_Logo and F_Url onto a new tree object. To_T_Module_TreeList applies it to each
 * entry of a list and keeps their order.
 */
using System.Collections.Generic;
using NewLife.GalbeTra.Entities;
namespace Draderen.Model.Power.T_FunctionExt
{
	public class ToT_Function_Tree
	{
		public static T_Function_Tree To_T_Function_Tree(T_Function model)
		{
			T_Function_Tree t_function = new T_Function_Tree();
			t_function.Id = model.F_Id;
			t_function.Name = model.F_Name;
			t_function.Logo = model.F_Logo;
			t_function.Url = model.F_Url;
			return t_function;
		}
		public static List<T_Function_Tree> To_T_Module_TreeList(IList<T_Function> models)
		{
			List<T_Function_Tree> t_functionList = new List<T_Function_Tree>();

			// An empty list gives an empty result. A null list, or a null entry reaching
			// To_T_Function_Tree, throws NullReferenceException.
			for (int i = 0; i < models.Count; i++)
			{
				T_Function_Tree t_function = To_T_Function_Tree(models[i]);
				t_functionList.Add(t_function);
			}
			return t_functionList;
		}
	}
}
