/*
 * Backs the admin screens for message records. List_Data and List_Excel build the same filter from
 * the request and query one page through T_Message.GetPager. List_Data returns that page as an
 * HTML table fragment inside JSON, and List_Excel returns it, or every row, as an .xls download.
 * Edit prepares the form that posts to Action_Edit_Add, which saves with an Action of Add or Edit
 * after checking that the name is not already used. Delete first marks a record with status -1 and
 * removes it only on a later call, and View shows one record.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;

using XCode;

using GemBox.ExcelLite;
using System.Drawing;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class MessageController : BaseSystemAdmin
    {
        /// <summary>
        /// 列表样式
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            return View();
        }

        #region 列出数据
        /// <summary>
        /// Display titles separated by '#', ten of them. The Excel header row uses them in this
        /// order, and List_Excel writes data columns 0 to 9 in the same order, so both must change
        /// together.
        /// </summary>
        public string ListHead = "标题#阅读人数#预约发布日期#预约发布结束日期#信息状态#扩展分类标识#最后阅读时间#最后阅读人#更新日期#更新人";

        /// <summary>
        /// Field names paired by position with the titles in ListHead when the table header is
        /// built, so both strings must keep the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Name#F_ReadNum#F_PubDate#F_PubEndDate#F_MarkStatus#F_MarkName#F_LastReadDate#F_LastReadUser#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// 列表显示数据
        /// </summary>
        /// <returns></returns>
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName, string strCommonId, string strMarkStatus)
        {
            // The page size used for the query and the pager is whatever PageUtils.PageSizeCookie
            // returns, not necessarily the requested value.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_MessageParams _Params = new T_MessageParams();
            // int.Parse is not guarded here, so a missing or non-numeric TypeId makes the whole
            // request fail.
            _Params.F_TypeId= int.Parse(TypeId);
            _Params.F_Name = strName;
            try
            {
                _Params.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                // Any status that does not parse, such as an empty string, becomes -100 before it
                // reaches GetPager.
                _Params.F_MarkStatus = -100;
            }

            // The client's strWhere is discarded, so rows are filtered only through _Params.
            strWhere = "";
            // The sort text passes through SafeOrder before it reaches the query.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_MessagePager _PagerInfo = T_Message.GetPager(_Params, strWhere, strOrder, currentPage, pageSize);
            List<T_Message> _ItemList = _PagerInfo.Data;

            string tableTR = "";
            string ListHeadStr;
            ListHeadStr = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), false);

            // The header row goes before tbody, and the data rows are appended inside tbody.
            tableTR = tableTR + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + ListHeadStr + "<tbody>";

            for (int i = 0; i < _ItemList.Count; i++)
            {
                tableTR += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each row's checkbox carries the record id as its value.
                tableTR += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", _ItemList[i].F_Id.ToString());
                // Each column test is a substring search over the whole ListHead string, so a cell
                // is left out only when its title appears nowhere in that string.
                if (ListHead.IndexOf("标题") >= 0)
                {
                    // The name is HTML-encoded before it goes into the cell, and a null name
                    // becomes an empty string.
                    tableTR += WebAction.GetTableTdInfoTitle(Server.HtmlEncode(_ItemList[i].F_Name.DefaultIsNullOrEmpty("")));
                }
                if (ListHead.IndexOf("阅读人数") >= 0)
                {
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_ReadNum.DefaultIsNullOrEmpty(""));
                }
                if (ListHead.IndexOf("预约发布日期") >= 0)
                {
                    // Dates are shown as yyyy-MM-dd, so the time part is dropped from the list.
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_PubDate.ToString("yyyy-MM-dd"));
                }
                if (ListHead.IndexOf("预约发布结束日期") >= 0)
                {
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_PubEndDate.ToString("yyyy-MM-dd"));
                }
                if (ListHead.IndexOf("信息状态") >= 0)
                {
                    // The numeric status is shown as text through DataDroupInfo._MarkStatusInfo
                    // rather than as the raw number.
                    tableTR += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(_ItemList[i].F_MarkStatus));
                }
                if (ListHead.IndexOf("扩展分类标识") >= 0)
                {
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_MarkName.DefaultIsNullOrEmpty(""));
                }
                if (ListHead.IndexOf("最后阅读时间") >= 0)
                {
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_LastReadDate.DefaultIsNullOrEmpty(""));
                }
                if (ListHead.IndexOf("最后阅读人") >= 0)
                {
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_LastReadUser.DefaultIsNullOrEmpty(""));
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].F_UpdateDate.DefaultIsNullOrEmpty(""));
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record with no loaded update user gets an empty cell instead of a null
                    // dereference.
                    tableTR += WebAction.GetTableTdInfo(_ItemList[i].T_UpdateUser == null ? "" : Server.HtmlEncode(_ItemList[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")));
                }
                // Placeholders: {0} is the id, {1} the type id, {2} a double quote, {3} and {4}
                // literal braces, and {5} the encoded name. Literal braces cannot appear in a
                // string.Format pattern unescaped, so they are passed as arguments. For example,
                // id 7 and type 3 give onclick="Item_DelItem('7');" and param="{msg:'gogo'}".
                tableTR += string.Format("<td>\r\n" +
                    "<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>\r\n" +
                    "<a class='btnEdit' href='/Manage/Message/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Message_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n" +
                    "<span>编辑</span>\r\n" +
                    "</a>\r\n" +
                    "</td>", _ItemList[i].F_Id.ToString(), _ItemList[i].F_TypeId.ToString(), "\"", "{", "}", Server.HtmlEncode(_ItemList[i].F_Name.DefaultIsNullOrEmpty("")));
                tableTR += "</tr>";
            }

            tableTR += "</tbody></table>";
            // The pager markup goes after the table and uses the row count and current page
            // reported back by the query.
            tableTR += PageUtils.TablePager(pageSize, _PagerInfo.rowCount, _PagerInfo.currentPage);

            // The HTML is sent as a one-element JSON array, and AllowGet lets a GET request
            // receive it.
            List<string> result = new List<string>();
            result.Add(tableTR);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 导出excel
        /// <summary>
        /// 导出到excel
        /// </summary>
        /// <returns></returns>
        public FileResult List_Excel(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string isAll, string strMarkStatus)
        {
            // When isAll is "true" in any letter case, the export asks for page 1 with
            // int.MaxValue rows, which covers all matching records. isAll must not be null,
            // because ToLower is called on it.
            if (isAll.ToLower() == "true")
            {
                currentPage = 1;
                pageSize = int.MaxValue;
            }
            T_MessageParams _Params = new T_MessageParams();
            _Params.F_TypeId = int.Parse(TypeId);
            _Params.F_Name = strName;
            try
            {
                _Params.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                _Params.F_MarkStatus = -100;
            }

            // The same filter rules as List_Data apply: the client's where text is ignored and the
            // sort passes through SafeOrder.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_MessagePager _PagerInfo = T_Message.GetPager(_Params, strWhere, strOrder, currentPage, pageSize);

            List<T_Message> sList = _PagerInfo.Data;

            IList<string> records = new List<string>();
            // The header titles are copied in ListHead order to become row 0 of the sheet.
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                records.Add(ListHead.Split('#')[i].ToString());
            }

            // The download name carries a timestamp. The temporary file on disk gets a GUID name,
            // so exports running at the same time do not overwrite each other's file.
            string newFileName = "Message_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string FileFullPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");

            int RowCount = records.Count;
            int DataCount = sList.Count;
            // Row 0 holds the header, so record i is written to row i + 1.
            int HaderXPosition = 1;

            if (records != null && records.Count > 0)
            {
                for (int i = 0; i < records.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    // Column width 20*300 = 6000 and row height 18*20 = 360 are in the library's
                    // own units.
                    ws.Columns[i].Width = 20 * 300;
                    // Row 0's height and alignment are reassigned on every pass, with the same
                    // result each time.
                    ws.Rows[0].Height = 18 * 20;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = records[i];
                    ws.Cells[0, i].Style.Font.Size = 10 * 21;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    // The header cells get white text on a solid gray fill.
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }

            for (int i = 0; i < sList.Count; i++)
            {
                ws.Rows[i + HaderXPosition].Height = 18 * 20;
                ws.Rows[i + HaderXPosition].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                // The column indexes must follow the title order in ListHead. Values are written
                // as strings, so numbers and dates land as text. Column 4 holds the raw status
                // number and column 9 the user id, unlike the HTML list, which shows a status name
                // and a user name.
                ws.Cells[i + HaderXPosition, 0].Value = sList[i].F_Name == null ? "" : sList[i].F_Name.ToString();
                ws.Cells[i + HaderXPosition, 1].Value = sList[i].F_ReadNum.ToString();
                ws.Cells[i + HaderXPosition, 2].Value = sList[i].F_PubDate.ToString();
                ws.Cells[i + HaderXPosition, 3].Value = sList[i].F_PubEndDate.ToString();
                ws.Cells[i + HaderXPosition, 4].Value = sList[i].F_MarkStatus.ToString();
                ws.Cells[i + HaderXPosition, 5].Value = sList[i].F_MarkName == null ? "" : sList[i].F_MarkName.ToString();
                ws.Cells[i + HaderXPosition, 6].Value = sList[i].F_LastReadDate.ToString();
                ws.Cells[i + HaderXPosition, 7].Value = sList[i].F_LastReadUser == null ? "" : sList[i].F_LastReadUser.ToString();
                ws.Cells[i + HaderXPosition, 8].Value = sList[i].F_UpdateDate.ToString();
                ws.Cells[i + HaderXPosition, 9].Value = sList[i].F_UpdateUserId.ToString();
            }

            // The workbook is saved to the temporary path, read back into memory and deleted
            // before the bytes are returned.
            ef.SaveXls(FileFullPath);

            byte[] fileData = System.IO.File.ReadAllBytes(FileFullPath);
            System.IO.File.Delete(FileFullPath);

            return File(fileData, "application/ms-excel", newFileName);
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 增加/编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A blank entity is the default model, and the dropdown data for the form goes into
            // ViewData.
            T_Message _ModulePageInfo = new T_Message();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-empty F_Id in the query string loads the stored record; otherwise a new record
            // is prepared.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                _ModulePageInfo = T_Message.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // For a new record the type comes from the F_TypeId query value when present.
                    _ModulePageInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                // New records start with every date field set to the current time.
                _ModulePageInfo.F_PubDate = DateTime.Now;
                _ModulePageInfo.F_PubEndDate = DateTime.Now;
                _ModulePageInfo.F_LastReadDate = DateTime.Now;
                _ModulePageInfo.F_AddDate = DateTime.Now;
                _ModulePageInfo.F_UpdateDate = DateTime.Now;
            }

            // The TypeId query value only selects the type dropdown list, and it falls back to
            // 10425 when missing or not numeric.
            int TypeId = 10425;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10425;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            ViewData.Model = _ModulePageInfo;
            return View();
        }

        /// <summary>
        /// Request validation is turned off, so posted fields containing HTML markup, such as
        /// F_Info, are accepted.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel _Result = new AjaxModel();

            // Without an Action field nothing is parsed, and a failure message is returned.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_Message _ModulePageInfo = new T_Message();
            // For Edit the stored record is loaded first, so fields not set below keep their saved
            // values; Add starts from an empty entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                _ModulePageInfo = T_Message.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // F_Id is parsed for Add too, so the form must post a numeric F_Id even for a new
                // record. An empty value throws and ends in the format-error reply below.
                _ModulePageInfo.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                _ModulePageInfo.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                _ModulePageInfo.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                _ModulePageInfo.F_ReadNum = int.Parse(Request.Form["F_ReadNum"].DefaultIsNullOrEmpty(""));
                _ModulePageInfo.F_PubDate = DateTime.Parse(Request.Form["F_PubDate"].DefaultIsNullOrEmpty(""));
                _ModulePageInfo.F_PubEndDate = DateTime.Parse(Request.Form["F_PubEndDate"].DefaultIsNullOrEmpty(""));
                _ModulePageInfo.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                _ModulePageInfo.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                _ModulePageInfo.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                // Creation fields, the GUID and the last-read data are set only for a new record,
                // while Edit refreshes only the update date and user. Session["UserId"] must hold
                // a number, or the error is reported as bad input.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    _ModulePageInfo.F_AddDate = DateTime.Now;
                    _ModulePageInfo.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _ModulePageInfo.F_UpdateDate = DateTime.Now;
                    _ModulePageInfo.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    _ModulePageInfo.F_Guid = Guid.NewGuid();
                    _ModulePageInfo.F_LastReadDate = DateTime.Now;
                    _ModulePageInfo.F_LastReadUser = Request.Form["F_LastReadUser"].DefaultIsNullOrEmpty("");
                }
                else
                {
                    _ModulePageInfo.F_UpdateDate = DateTime.Now;
                    _ModulePageInfo.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // Any parse error in the block above is returned with its exception message
                // attached.
                return Json(ReturnInfo.field(("内容输入格式有误。" + ex.Message.ToString())));
            }

            // Single quotes are doubled so the name can be placed inside a SQL string literal; for
            // example O'Neil becomes O''Neil.
            string safeName = (_ModulePageInfo.F_Name ?? "").Replace("'", "''");

            #region 添加
            // Add refuses any name that already exists on another record before it inserts.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //名称
                if (XCode.Entity<T_Message>.FindAll(" F_Name = '" + safeName + "' ", "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    // Save writes the new row, and the id read afterwards is used to build the
                    // forwarding edit link.
                    XCode.Entity<T_Message>.Save(_ModulePageInfo);
                    if (_ModulePageInfo != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/Message/Edit?Action=Edit&F_TypeId=Message_TypeId&F_Id=" + _ModulePageInfo.F_Id, "Tag_List_Info_" + _ModulePageInfo.F_Id));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field(("添加失败" + ex.Message.ToString())));
                }
            }
            #endregion
            #region 编辑
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //名称
                if (XCode.Entity<T_Message>.FindAll(" F_Name = '" + safeName + "' and F_Id<>" + _ModulePageInfo.F_Id, "", "*", 0, 0).Count > 0)
                {
                    // For Edit the F_Id<> clause leaves out the record being edited, so keeping
                    // its own name is not treated as a clash.
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    // Update writes back the entity that was loaded and changed above.
                    XCode.Entity<T_Message>.Update(_ModulePageInfo);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/Message/Edit?Action=Edit&F_TypeId=Message_TypeId&F_Id=" + _ModulePageInfo.F_Id, "Tag_List_Info_" + _ModulePageInfo.F_Id));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            #endregion
            else
            {
                // An Action value other than Add or Edit renders the default view.
                return View();
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> result = new List<string>();

            string Result = "false";
            // Without permission code 10001 the reply is ["codeError"] and nothing is changed.
            if (!ControllerHelp.checkPermission(10001))//判断权限码是否符合
            {
                result.Add("codeError");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is removed, so "3,5," becomes "3,5". An empty ids string still
            // yields one empty id, which fails to parse and gives "false".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                //批量删除
                for (int i = 0; i < ids.Split(',').Length; i++)
                {
                    // A record whose status is not -1 is only marked -1 and saved, and only a
                    // record already at -1 is removed. For example, a record with status 0 needs
                    // two delete requests before its row is gone.
                    T_Message _ModulePageInfo = T_Message.FindByF_Id(int.Parse(ids.Split(',')[i]));
                    if (_ModulePageInfo.F_MarkStatus != -1)
                    {
                        _ModulePageInfo.F_MarkStatus = -1;
                        _ModulePageInfo.Update();
                        continue;
                    }
                    ((EntityBase)_ModulePageInfo).Delete();
                }
                // Any exception ends the loop and reports "false", while ids handled earlier keep
                // their changes.
                Result = "true";
            }
            catch
            {
                Result = "false";
            }
            // The reply is a one-element array holding "true" or "false".
            result.Add(Result);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 查看
        /// <summary>
        /// Takes an id, loads that record and passes it to the view as the model. The parameterless
        /// View() call inside resolves to the inherited method, not to this action.
        /// </summary>
        public ActionResult View(int id)
        {
            T_Message _ModulePageInfo = new T_Message();
            _ModulePageInfo = T_Message.FindByF_Id(id);
            ViewData.Model = _ModulePageInfo;
            return View();
        }
        #endregion
    }
}
