/*
 * Serves the admin pages for message-read records. List_Data pages records through
 * T_MessageRead.GetPager and returns the rendered HTML table plus pager. List_Excel uses the same
 * filter parsing to build a downloadable .xls, and ListHead supplies the column labels for both.
 * Edit renders the form that posts to Action_Edit_Add, where the posted "Action" field picks
 * insert or update. Delete removes records in two stages, and View shows one record. Several steps
 * parse Session["UserId"] as an int, so they need a session that holds a numeric user id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class MessageReadController : BaseSystemAdmin
    {
        /// <summary>
        /// 消息阅读 列表数据表格头名称
        /// </summary>
        public string ListHead = "消息内容#阅读人#状态#添加日期";
        /// <summary>
        /// 消息阅读 列表数据表格头英文字段
        /// </summary>
        public string ListHeadEn = "F_MessageId#F_UserId#F_MarkStatus#F_AddDate";

        #region 共用方法
        /// <summary>
        /// 公用视图
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strCommonId"></param>
        /// <param name="strMarkStatus"></param>
        /// <returns></returns>
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus)
        {
            // The requested page size is passed through PageUtils.PageSizeCookie, and its result
            // replaces the requested size for the rest of the method.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_MessageReadParams p = new T_MessageReadParams();
            // TypeId is parsed directly, so a null or non-numeric value throws here.
            // strMarkStatus, below, falls back instead.
            p.F_TypeId = int.Parse(TypeId);
            p.F_Name = strName;
            try
            {
                p.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                // Any mark status that fails to parse (null, empty or text) becomes -100, and
                // GetPager receives that value as the filter.
                p.F_MarkStatus = -100;
            }
            // The incoming strWhere is discarded. Filtering comes only from the fields set on p.
            strWhere = "";
            // The sort expression goes through SafeOrder before it reaches GetPager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_MessageReadPager pager = T_MessageRead.GetPager(p, strWhere, strOrder, currentPage, pageSize);
            List<T_MessageRead> list = pager.Data;
            string html = "";
            string tableHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), false);
            html += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"" + 110 + "\" rel=\"jbsxBox\">" + tableHead + "<tbody>";
            for (int i = 0; i < list.Count; i++)
            {
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                html += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());

                // Each cell is added only when its label occurs in ListHead. The related message's
                // F_Name is HTML-encoded before output.
                if (ListHead.IndexOf("消息内容") >= 0) { html += WebAction.GetTableTdInfoTitle(HttpUtility.HtmlEncode(list[i].T_Message.F_Name.DefaultIsNullOrEmpty(""))); }
                if (ListHead.IndexOf("阅读人") >= 0) { html += WebAction.GetTableTdInfo(list[i].F_UserId.DefaultIsNullOrEmpty("")); }
                // The status cell shows the text from DataDroupInfo._MarkStatusInfo rather than
                // the stored number.
                if (ListHead.IndexOf("状态") >= 0) { html += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(list[i].F_MarkStatus)); }
                if (ListHead.IndexOf("添加日期") >= 0) { html += WebAction.GetTableTdInfo(list[i].F_AddDate.DefaultIsNullOrEmpty("")); }

                // The double quote and both braces come in as arguments {2}, {3} and {4}, so the
                // format string needs no brace escaping. For F_Id 5 this yields
                // onclick="Item_DelItem('5');" and param="{msg:'gogo'}". Edit and view links share
                // rel MessageRead_List_Item_Info_5.
                html += string.Format("<td>\r\n" +
              "<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>\r\n" +
              "<a class='btnEdit' href='/Manage/MessageRead/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='MessageRead_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n" +
              "<span>编辑</span>\r\n" +
              "</a>\r\n" +
              "<a class='btnInfo' href='/Manage/MessageRead/View/{0}/' target='dialog' title='[查看]{5}' max='true' rel='MessageRead_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n" +
              "<span>查看</span>\r\n" +
              "</a>\r\n" +
              "</td>", list[i].F_Id.ToString(), list[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(list[i].F_Name));

                html += "</tr>";
            }
            html += "</tbody></table>";
            // The pager markup follows the table and uses the row count and current page that
            // GetPager returned.
            html += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage);
            List<string> para = new List<string>();
            // The client receives a JSON array holding one string: the whole table and pager
            // markup.
            para.Add(html);

            return Json(para, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 导出为excel
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="isAll"></param>
        /// <param name="strMarkStatus"></param>
        /// <returns></returns>
        public FileResult List_Excel(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string isAll, string strMarkStatus)
        {
            // ToLower is called on isAll, so it must not be null. When it is "true" in any casing,
            // the export starts at page 1 with pageSize int.MaxValue, so every matching record
            // fits on that single page.
            if (isAll.ToLower() == "true")
            {
                currentPage = 1;
                pageSize = int.MaxValue;
            }
            T_MessageReadParams p = new T_MessageReadParams();
            p.F_TypeId = int.Parse(TypeId);
            p.F_Name = strName;
            try
            {
                p.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                p.F_MarkStatus = -100;
            }
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            List<T_MessageRead> list = T_MessageRead.GetPager(p, strWhere, strOrder, currentPage, pageSize).Data;
            IList<string> _List = new List<string>();
            // The header labels are copied from ListHead in order, which fixes which column each
            // label names.
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                _List.Add(ListHead.Split('#')[i]);
            }

            // The "hh" specifier is the 12-hour clock, so a morning export and an afternoon export
            // can produce the same timestamp text.
            string file_name = "MessageRead_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is written to a GUID-named temp file, so concurrent exports do not
            // overwrite each other. The file is read back into memory and deleted before the
            // response is returned.
            string path_name = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            GemBox.ExcelLite.ExcelFile ef = new GemBox.ExcelLite.ExcelFile();
            GemBox.ExcelLite.ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            // Row 0 holds the header, so record i is written to row i + count, which is i + 1.
            var count = 1;
            //添加表头
            if (_List != null && _List.Count > 0)
            {
                for (int j = 0; j < _List.Count; j++)
                {
                    ws.Columns[j].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    ws.Columns[j].Width = 6000;//设置单元格宽度
                    ws.Rows[0].Height = 360;//设置默认行宽度
                    ws.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    //添加字段值
                    ws.Cells[0, j].Value = _List[j];
                    ws.Cells[0, j].Style.Font.Size = 210;
                    ws.Cells[0, j].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, j].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {

                ws.Rows[i + count].Height = 360;
                ws.Rows[i + count].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                // The columns are filled by fixed index in ListHead order. Unlike the HTML table,
                // column 0 holds the raw message id rather than the message name, and column 2
                // holds the numeric status. Reordering ListHead therefore needs a matching change
                // here.
                ws.Cells[i + count, 0].Value = list[i].F_MessageId.ToString();
                ws.Cells[i + count, 1].Value = list[i].F_UserId.ToString();
                ws.Cells[i + count, 2].Value = list[i].F_MarkStatus.ToString();
                ws.Cells[i + count, 3].Value = list[i].F_AddDate.ToString();
            }

            ef.SaveXls(path_name);
            byte[] fileData = System.IO.File.ReadAllBytes(path_name);
            System.IO.File.Delete(path_name);
            return File(fileData, "application/ms-excel", file_name);
        }
        #endregion


        #region 添加修改视图，提交执行

        //
        // GET: /Manage/MessageRead/Edit
        /// <summary>
        /// 添加编辑视图
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A new record is the default. It is replaced when the query string names an F_Id.
            T_MessageRead _Info = new T_MessageRead();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // An existing record is loaded by F_Id. Otherwise a new one takes its type from
            // F_TypeId and its user from the session, with both dates set to now.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                _Info = T_MessageRead.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    _Info.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                _Info.F_UserId = int.Parse(Session["UserId"].ToString());
                _Info.F_AddDate = DateTime.Now;
                _Info.F_UpdateDate = DateTime.Now;
            }

            // The separate "TypeId" query value selects the list for the type dropdown. A missing
            // or non-numeric value falls back to 10426.
            int typeId;
            try
            {
                typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeId = 10426;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeId);
            ViewData.Model = _Info;
            return View();
        }

        /// <summary>
        /// 添加修改执行
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel jsonMsg = new AjaxModel();
            //判断是否有此参数传入
            if (Request.Form["Action"] == null)
            {
                // Without an Action field, nothing is parsed or saved.
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_MessageRead _Info = new T_MessageRead();
            // For Edit, the stored record is loaded first, so fields this form does not set, such
            // as F_AddDate and F_Guid, keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                _Info = T_MessageRead.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // DefaultIsNullOrEmpty("") turns a missing field into "", and int.Parse or
                // Guid.Parse throws on that. Every numeric and GUID field, F_Id included, must
                // therefore be posted with a valid value, or the request returns the exception
                // message.
                _Info.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                _Info.F_MessageId = int.Parse(Request.Form["F_MessageId"].DefaultIsNullOrEmpty(""));
                _Info.F_MessageGuid = Guid.Parse(Request.Form["F_MessageGuid"].DefaultIsNullOrEmpty(""));
                _Info.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                _Info.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                _Info.F_UserId = int.Parse(Request.Form["F_UserId"].DefaultIsNullOrEmpty(""));
                _Info.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                _Info.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");


                // A non-Edit action stamps the creation and update audit fields and a new F_Guid.
                // Edit refreshes only the update fields.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    _Info.F_AddDate = DateTime.Now;
                    _Info.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _Info.F_UpdateDate = DateTime.Now;
                    _Info.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    _Info.F_Guid = Guid.NewGuid();
                }
                else
                {
                    _Info.F_UpdateDate = DateTime.Now;
                    _Info.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Single quotes in the name are doubled before it is embedded in the filter text. Any
            // existing row with the same name blocks the insert.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_MessageRead.FindAll(" F_Name = '" + _Info.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_MessageRead.Save(_Info);
                    if (_Info != null)
                    {
                        // On success the client is forwarded to the edit page of the saved record.
                        // F_TypeId is passed as the literal text MessageRead_TypeId.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/MessageRead/Edit?Action=Edit&F_TypeId=MessageRead_TypeId&F_Id=" + _Info.F_Id, "Tag_List_Info_" + _Info.F_Id));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // The Edit check leaves out the record's own F_Id, so saving without renaming is
                // not reported as a duplicate.
                if (T_MessageRead.FindAll(" F_Name = '" + _Info.F_Name.Replace("'", "''") + "' and F_Id<>" + _Info.F_Id, "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_MessageRead.Update(_Info);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/MessageRead/Edit?Action=Edit&F_TypeId=MessageRead_TypeId&F_Id=" + _Info.F_Id, "Tag_List_Info_" + _Info.F_Id));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            // An Action that is neither Add nor Edit is still parsed and stamped, but it is not
            // saved, and the view is returned.
            return View();
        }

        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids">要删除的ID列表</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> para = new List<string>();
            string isSuccess = "false";

            // A caller without the delete permission gets ["codeError"] instead of "true" or
            // "false".
            if (!ControllerHelp.checkPermission((int)PowerId.Manage_MessageRead_Delete))
            {
                para.Add("codeError");
                return Json(para, JsonRequestBehavior.AllowGet);
            }
            // A single trailing comma is stripped, so "3,4," becomes "3,4". An empty ids splits to
            // "", and Int32.Parse then throws, giving "false".
            if (ids.Length > 0 && ids.EndsWith(",")) ids = ids.Substring(0, ids.Length - 1);
            try
            {
                foreach (string item in ids.Split(','))
                {
                    T_MessageRead _info = T_MessageRead.FindByF_Id(Int32.Parse(item));
                    // Deletion works in two stages. A record not yet marked Marks.Delete is only
                    // marked and updated. A record already marked is physically deleted. If one id
                    // fails, the result is "false", but ids handled before it keep their changes.
                    if (_info.F_MarkStatus != (int)Marks.Delete)
                    {
                        _info.F_MarkStatus = (int)Marks.Delete;
                        _info.Update();
                    }
                    else
                    {
                        _info.Delete();
                    }
                }
                isSuccess = "true";
            }
            catch
            {
                isSuccess = "false";
            }
            para.Add(isSuccess);
            return Json(para, JsonRequestBehavior.AllowGet);
        }
        #endregion

        //
        // GET: /Manage/MessageRead/View/5
        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult View(int id)
        {
            // The new instance is replaced at once by the record loaded for the route id.
            T_MessageRead item = new T_MessageRead();
            item = T_MessageRead.FindByF_Id(id);
            ViewData.Model = item;
            return View();
        }
    }
}
