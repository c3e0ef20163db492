/*
 * Copies the id, Guid and name of a T_CoreClass into a smaller object for the service and front
 * end; a null model leaves all three at their defaults.
 */
using MelteLio.Common;
using XCode;
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 这是用于服务层50%（里外）的类
    /// 这是用于控制层（或前台）100%
    /// </summary> 
    public class T_CoreClass_Show 
    {  
	public  T_CoreClass_Show(T_CoreClass model)
	{
	  if(model!=null)
          {
	    this.F_Id=model.F_Id;
	    this.F_Guid=model.F_Guid;
	    this.F_Name=model.F_Name;
          }
        }
	        
	 public  int F_Id{get;set;}
	 public  System.Guid F_Guid{get;set;}
	 public  string F_Name{get;set;}
    } 
  
}
