/*
 * Serves the admin control-panel pages for hostel rooms: it renders the paged room grid as one
 * HTML string, deletes selected rooms, prepares and saves the edit form, and lists one building's
 * rooms for a dropdown. Action_GetHostelRoomList accepts a sort only if it is a field in HeadEn,
 * then Static_GetHostelRoomList adds category and name conditions to the where text. It fetches
 * one page of T_HostelRoom and returns header, rows and pager markup inside a one-element JSON
 * array. Edit fills the model and dropdown data, and Action_Edit_Add validates the posted form and
 * saves or updates based on its Action field. Head and HeadEn are shared by the grid header and
 * the sort check, so their entries must stay paired by index.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;
using MelteLio;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
   /// <summary>
   /// The attribute sits on the class, so it covers every action in this controller.
   /// </summary>
   [AdminAuthorize()]
   public class HostelRoomController : Controller
   {
       //表格输出列表表头显示控制  （与下面的英文字段一一对应 用 # 分割）
       public static string listHeadCn = "序号#宿舍楼#名称#类型#楼层#床铺数量#添加日期";
       //表格输出列表表头字段英文版  （与上面的中文字段一一对应 用 # 分割）
       public static string listHeadEn = "F_Id#F_HostelId#F_Name#F_Sex#F_FloorNum#F_BedNum#F_AddDate";
      //中文
       public static string[] Head = listHeadCn.Split('#');
       //英文
       public static string[] HeadEn = listHeadEn.Split('#');

       /// <summary>
       /// 根据数据查询条件获取数据列表输出
       /// </summary>
       /// <param name="strWhere">查询条件 输入""表示全部</param>
       /// <param name="strOrder">排序方式 输入""表示默认</param>
       /// <param name="pageSize">每页输出数据量</param>
       /// <param name="currentPage">当前页数</param>
       /// <returns>数据列表输出</returns>
       public static string Static_GetHostelRoomList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
       {
           // A category id is widened to itself and all its descendants: any T_Type whose F_Path
           // contains the id, zero-padded to eight digits and wrapped in commas, is matched. For
           // example, "147" searches for ",00000147,". The matching ids then become an IN list.
           if (TypeId.Trim() != "")  //查询条件 父栏目不为空 则查询子栏目
           {
               List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
               TypeId = "";
               for (int i = 0; i < typeList.Count; i++)
               {
                   TypeId += typeList[i].F_Id.ToString() + ",";
               }
               // Drops the trailing comma left by the loop, e.g. "3,5," becomes "3,5".
               if (TypeId.Length > 0)
               {
                   TypeId = TypeId.Substring(0, TypeId.Length - 1);
               }
               try
               {
                   // " and" is added only when a condition already exists. With an empty strWhere
                   // the result is just " F_TypeId in(3,5) ".
                   if (strWhere.Trim() != "")
                   {
                       strWhere += " and";
                   }
                   strWhere += " F_TypeId in(" + TypeId + ") ";
               }
               catch
               { }
           }

           // The name filter is a substring match. Single quotes are doubled so a name like O'Neil
           // stays inside the SQL string literal.
           if (strName.Trim() != "")  //按名称查询
           {
               if (strWhere.Trim() != "")
               {
                   strWhere += " and";
               }
               strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
           }

           String strListHead = "";
           #region 构造表头
           // The header has a select-all checkbox for the "ids" group, then one sortable cell per
           // Head entry, then two fixed columns for check-in management and row operations.
           String strTableThHtml = "<thead style='text-align:center;'><tr>";
           strTableThHtml += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
           for (int i = 0; i < Head.Length; i++)
           {
               // "$F_NameEn" must be replaced before "$F_Name", because "$F_Name" is its prefix
               // and would otherwise be consumed first. For i = 1 this gives
               // HostelRoom_OrderBy('F_HostelId') with caption 宿舍楼.
               strTableThHtml +=
                   "<th onclick=\"HostelRoom_OrderBy('$F_NameEn')\">$F_Name</th>"
                      .Replace("$F_NameEn", HeadEn[i])
                      .Replace("$F_Name", Head[i])
          ;
           }
           strTableThHtml += "<th>入住管理</th>";
           strTableThHtml += "<th width=\"70\">操作</th>";
           strTableThHtml += "</tr></thead>";
           #endregion

           strListHead += "<table id=\"HostelRoom_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTableThHtml + "<tbody>";

           string strListBody = "";
           #region 生成输出页面
           int iRowCount = 0;
           int iPageCount = 0;
           List<T_HostelRoom> list = new List<T_HostelRoom>();
           // The page count and total row count come back through out parameters. Only the row
           // count is used, to fill the pager below.
           list = T_HostelRoom.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out iPageCount, out iRowCount);
           for (int i = 0; i < list.Count; i++)
           {
               strListBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
               strListBody +=
                  "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
            
               // Each data cell is written only if its Chinese caption appears in listHeadCn.
               // Removing a caption therefore drops the header cell and the body cell together.
               if (listHeadCn.IndexOf("序号") >= 0)
               {
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", list[i].F_Id.ToString());
               }
               if (listHeadCn.IndexOf("宿舍楼") >= 0)
               {
                   // Text fields are HTML-encoded before they are put into the cell. Ids, numbers
                   // and dates are written as-is.
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", HttpUtility.HtmlEncode(list[i].T_Hostel.F_Name.ToString()));
               }
               if (listHeadCn.IndexOf("名称") >= 0)
               {
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
               }
               if (listHeadCn.IndexOf("类型") >= 0)
               {
                   // An F_Sex of "1" shows the male icon. Every other value, including 0, shows
                   // the female icon.
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", list[i].F_Sex.ToString().ToLower() == "1" ? "<img style='margin-top:2px;' src='/App_Themes/icons/user.png' title='男生' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/user_female.png' title='女生' />");
               }
               if (listHeadCn.IndexOf("楼层") >= 0)
               {
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", list[i].F_FloorNum.ToString());
               }
               if (listHeadCn.IndexOf("床铺数量") >= 0)
               {
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", list[i].F_BedNum.ToString());
               }
               if (listHeadCn.IndexOf("添加日期") >= 0)
               {
                   strListBody +=
                       "<td>$F_Item</td>"
                       .Replace("$F_Item", list[i].F_AddDate.ToString());
               }

               // The check-in link passes the room id and a label such as "[hostel][room]" to
               // Open_Url. The names are JavaScript-string-encoded because they sit in a JS
               // literal, then HTML-encoded because that literal sits in an onclick attribute.
               strListBody +=
                   "<td>$F_Item</td>"
                   .Replace("$F_Item", "<a href='#this' onclick='Open_Url(" + list[i].F_Id.ToString() + ",\"[" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(list[i].T_Hostel.F_Name.ToString())) + "][" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(list[i].F_Name.ToString())) + "]\")'>入住管理</a>");

               // The edit link sends Action=Edit, F_TypeId and F_Id, which Edit reads back from
               // the query string. The delete link passes only the id to HostelRoom_DelItem.
               strListBody +=
                   "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelRoom_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/HostelRoom/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[宿舍]信息编辑\" max=\"true\" rel=\"HostelRoomEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelRoom_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                .Replace("$F_Id", list[i].F_Id.ToString())
                .Replace("$F_TypeId", list[i].F_TypeId.ToString())
                ;
               strListBody += "</tr>";
           }

           //输出表格
           strListHead += strListBody + "</tbody></table>";

           //输出页尾部分内容至页面
           string strNumPerPages = "\r\n<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>\r\n<select class='combox' id='HostelRoom_numPerPage' name='HostelRoom_numPerPage' onchange='HostelRoom_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='HostelRoom_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>".Replace("$F_RowCount", iRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
           // Only page sizes 10, 20, 30 and 50 mark an option as selected. Any other size matches
           // no case, so the $IsSelect placeholders stay in the markup unreplaced.
           switch (pageSize)
           {
               case 10:
                   strNumPerPages = strNumPerPages.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                   break;
               case 20:
                   strNumPerPages = strNumPerPages.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                   break;
               case 30:
                   strNumPerPages = strNumPerPages.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                   break;
               case 50:
                   strNumPerPages = strNumPerPages.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                   break;
               default:
                   break;
           }
           strListHead += strNumPerPages;
           #endregion
           //返回构造的表格数据
           return strListHead;
       }

       /// <summary>
       /// 删除宿舍房间信息
       /// </summary>
       /// <param name="ids"></param>
       /// <returns></returns>
       public static string Static_DeleteHostelRoomByIds(string ids)
       {
           // The id list is expected to end with a comma, e.g. "4,7," becomes "4,7". int.Parse
           // keeps only integers in the delete condition. An empty or non-numeric piece throws and
           // returns "false", but rows deleted before it stay deleted.
           if (ids.Length > 0)
           {
               ids = ids.Substring(0, ids.Length - 1);
           }
           try
           {
               string[] idsArr = ids.Split(',');
               for (int i = 0; i < idsArr.Length; i++)
               {
                   T_HostelRoom.Delete("F_Id=" + int.Parse(idsArr[i]));
               }
           }
           catch
           {
               // The result is the text "true" or "false", which Action_DeleteHostelRoomByIds
               // wraps in a JSON array.
               return "false";
           }
           return "true";
       }


       public ActionResult Edit()
       {
           // With a non-blank F_Id the stored room is loaded. Otherwise a new room gets its
           // category from F_TypeId, the current time for both dates, and user id 1.
           T_HostelRoom model = new T_HostelRoom();
           if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
           {
               model = T_HostelRoom.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
           }
           else
           {
               if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
               {
                   //新增时所属栏目更改为当前栏目
                   model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
               }
               model.F_AddDate = DateTime.Now;
               model.F_UpdateDate = DateTime.Now;
               model.F_UserId = 1;
           }

           ViewData.Model = model;
           //获取通用下拉选项值
           ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
           ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
           ViewData["DroupInfo_User"] = T_User.GetItemList();
           ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemList();
           // The TypeId query value chooses the parent category listed in the category dropdown.
           // If it is missing or not numeric, int.Parse throws and the catch restores the default.
           int HostelRoom_TypeId = 10147;  //默认父栏目ID
           try
           {
               HostelRoom_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
           }
           catch
           {
               HostelRoom_TypeId = 10147;
           }
           //下拉栏目名称显示
           ViewData["DroupInfo_Type"] = T_Type.GetItemList(HostelRoom_TypeId);
           return View();
       }
       public ActionResult List()
       {
           return View();
       }
       //外部提交获取数据列表
       public ActionResult Action_GetHostelRoomList(string strWhere, string strOrder, int pageSize, int currentPage,  string TypeId,string strName)
       {
           List<string> msg = new List<string>();
           // Any where text sent by the caller is ignored and "" is passed instead. The sort is
           // kept only if it equals a HeadEn field, optionally followed by " desc". For example,
           // "F_BedNum desc" passes, while "F_BedNum asc" falls back to the default order.
           msg.Add(Static_GetHostelRoomList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
           return Json(msg, JsonRequestBehavior.AllowGet);
       }
       /// <summary>
       /// 删除
       /// </summary>
       /// <param name="ids"></param>
       /// <returns></returns>
       [HttpPost]
       public ActionResult Action_DeleteHostelRoomByIds(string ids)
       {
           List<string> msg = new List<string>();
           // The "true"/"false" result is returned as a one-element JSON array, the same shape as
           // the list action.
           msg.Add(Static_DeleteHostelRoomByIds(ids));
           return Json(msg, JsonRequestBehavior.AllowGet);
       }

       //处理添加或修改输出操作状态
       [ValidateInput(false)]
       public ActionResult Action_Edit_Add()
       {
           T_AnswerInfo returnMsg = new T_AnswerInfo();
           // Every reply is a T_AnswerInfo with statusCode "200" for success or "300" for failure,
           // sent with the text/html content type.
           if (Request.Form["Action"] == null)
           {
               returnMsg.message = "添加失败，未传入执行参数！";
               returnMsg.statusCode = "300";
               return Json(returnMsg, "text/html");
           }
           T_HostelRoom HostelRoom = new T_HostelRoom();
           // For Edit the stored row is loaded first, and the posted values assigned below then
           // overwrite its fields. Add starts from a new entity.
           if (Request.Form["Action"].ToString() == "Edit")
           {
               HostelRoom = T_HostelRoom.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
           }
           try
           {
               // Checks run in order (name, then floor, then bed count) and stop at the first
               // failure. For the two numbers the order is blank, numeric, then positive. The <= 0
               // tests reject zero as well, so a floor of 0 gets the "不能小于0" message.
               if (Request.Form["F_Name"].Trim() == "")
               {
                   returnMsg.message = "名称不能为空！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               if (Request.Form["F_FloorNum"].Trim() == "")
               {
                   returnMsg.message = "楼层不能为空！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               if (!PageValidate.IsNumber(Request.Form["F_FloorNum"].Trim()))
               {
                   returnMsg.message = "楼层输入必须为数字！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               if (int.Parse(Request.Form["F_FloorNum"].Trim()) <= 0)
               {
                   returnMsg.message = "楼层输入不能小于0！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               if (Request.Form["F_BedNum"].Trim() == "")
               {
                   returnMsg.message = "床铺数量不能为空！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               if (!PageValidate.IsNumber(Request.Form["F_BedNum"].Trim()))
               {
                   returnMsg.message = "床铺数量输入必须为数字！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               if (int.Parse(Request.Form["F_BedNum"].Trim()) <= 0)
               {
                   returnMsg.message = "床铺数量输入不能小于0！";
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
               // F_Id is taken from the form for Add as well as Edit. Any missing field or failed
               // parse in this block goes to the catch below, which returns the exception text in
               // the message.
               HostelRoom.F_Id = int.Parse(Request.Form["F_Id"].ToString());
               HostelRoom.F_Name = Request.Form["F_Name"].ToString();
               HostelRoom.F_No = Request.Form["F_No"].ToString();
               HostelRoom.F_HostelId = int.Parse(Request.Form["F_HostelId"].ToString());
               HostelRoom.F_FloorNum = int.Parse(Request.Form["F_FloorNum"].ToString());
               HostelRoom.F_BedNum = int.Parse(Request.Form["F_BedNum"].ToString());
               HostelRoom.F_Info = Request.Form["F_Info"].ToString();
               HostelRoom.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
               HostelRoom.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
               HostelRoom.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());

               HostelRoom.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());

               HostelRoom.F_Sex = int.Parse(Request.Form["F_Sex"].ToString());
           }
           catch (Exception ex)
           {
               returnMsg.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
               returnMsg.statusCode = "300";
               return Json(returnMsg, "text/html");
           }
           // An Action value other than "Add" or "Edit" passes validation, saves nothing and falls
           // through to return View().
           if (Request.Form["Action"].ToString() == "Add")
           {
               //新增
               try
               {
                   T_HostelRoom.Save(HostelRoom);
                   if (HostelRoom != null)
                   {
                       // The success message adds the id after a "|", read after Save, e.g.
                       // "添加成功|12", so the client can split it out.
                       returnMsg.message = "添加成功|" + HostelRoom.F_Id.ToString();
                       returnMsg.statusCode = "200";
                       return Json(returnMsg, "text/html");
                   }
                   else
                   {
                       returnMsg.message = "添加失败";
                       returnMsg.statusCode = "300";
                       return Json(returnMsg, "text/html");
                   }
               }
               catch (Exception ex)
               {
                   returnMsg.message = "添加失败" + ex.ToString();
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
           }
           else if (Request.Form["Action"].ToString() == "Edit")
           {
               //修改
               try
               {
                   // Update writes the entity loaded for Edit with the posted values applied. On
                   // success no id is added to the message.
                   T_HostelRoom.Update(HostelRoom);
                   returnMsg.message = "更新成功";
                   returnMsg.statusCode = "200";
                   return Json(returnMsg, "text/html");
               }
               catch (Exception ex)
               {
                   returnMsg.message = "更新失败" + ex.ToString();
                   returnMsg.statusCode = "300";
                   return Json(returnMsg, "text/html");
               }
            }
           return View();
       }

       /// <summary>
      /// 根据宿舍楼获取房间列表
      /// </summary>
      /// <returns></returns>
       public ActionResult GetItemInfoByHostel()
       {
           List<T_HostelRoom> list = new List<T_HostelRoom>();
           // HostelId must be numeric. A missing or non-numeric value makes int.Parse or ToString
           // throw before any query runs.
           list = T_HostelRoom.FindAll("Select * From T_HostelRoom Where F_HostelId=" + int.Parse(Request.QueryString["HostelId"].ToString()));
           // Builds a JSON array of [value, name] pairs by hand, starting with ["0","请选择"]. A
           // comma follows that entry only when rooms exist, and each room but the last ends with
           // one. For example, rooms 5 "A101" and 6 "A102" give [["0","请选择"],["5", "A101"],["6",
           // "A102"]].
           string jsonStr = "[";
           jsonStr += "[\"0\",\"请选择\"]";
           if (list.Count > 0)
           {
               jsonStr += ",";
           }
           for (int i = 0; i < list.Count; i++)
           {
               if (i == list.Count - 1)
               {
                   jsonStr += "[\"$Value\", \"$Name\"]".Replace("$Name", list[i].F_Name).Replace("$Value", list[i].F_Id.ToString());
               }
               else
               {
                   jsonStr += "[\"$Value\", \"$Name\"],".Replace("$Name", list[i].F_Name).Replace("$Value", list[i].F_Id.ToString());
               }
           }
           jsonStr += "]";
           return Content(jsonStr);
       }
   }
}
