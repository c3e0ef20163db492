/*
 * Holds one page of T_CoreClass query results with its paging counters and SQL time; a new
 * instance starts with an empty list, zero rows and pages, and 10 rows per page.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 查询班级
    /// 这个的实现
    /// </summary>
    public class T_CoreClassPager
    {
	public T_CoreClassPager()
	{ 
	    Data=new List<T_CoreClass>();
	    this.rowCount=0;//总行数
            this.resultPage= 0;//总页数
            this.pageSize = 10;//采用分页时的每页行数
	}
	public  List<T_CoreClass> Data{ get; set;}                      //查询匹配的结果集 
 	public  int rowCount { get; set; }                              //总行数
 	public  int resultPage  { get; set; }                       //总页数
	/// <summary>
	/// The constructor does not set this, so it starts at 0.
	/// </summary>
	public  int currentPage  { get; set; }                      //当前页
	public  int pageSize { get; set; }                              //采用分页时的每页行数

        //附加的额外属性
	public  int timeUse { get; set; }                               //执行SQL语句的时长（单位：毫秒）	  
    }
}
