/*
 * Serves the admin screens for CmsAd entries: list page and grid data, edit form, add/update
 * submit, delete, batch actions and a detail view. Each GET action prepares ViewData through a
 * base-class *_Arg_Pre call and renders a Razor file under basepath plus the Template folder. The
 * POST and batch actions read Request.Form or Request.QueryString and call T_CmsAd's data methods.
 * They answer with text built by succ_message or error_message. Almost every action also writes
 * one audit entry through T_LogsBusiness, tagged with the CmsAd module name and the current user's
 * F_Name.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Dynamic;
using XCode;
using XCode.Membership;
using XCode.DataAccessLayer;

using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Common.Enums;

using MelteLio.Entities;
using MelteLio.Entities.Enum;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
	public class CmsAdController : BaseCmsAdmin
	{

		/// <summary>
		/// Root folder for this controller's views; each action appends ViewData["Template"] and a
		/// file name such as List.cshtml, so the template name picks a subfolder under this path.
		/// </summary>
		public String basepath = @"~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsAd/";

		/// <summary>
		/// 获取listview
		/// </summary>
		[HttpGet]
		public ActionResult List()
		{
			// The ViewData entries MvcClassID and Template must exist after this call, because
			// both are read with ToString below and a missing entry throws NullReferenceException.
			List_Arg_Pre();
            // Only the first comma-separated value is kept, so "a,b" yields "a" and a missing
            // parameter yields an empty string.
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The tree URL passes the same class id as both id and typeid, so the tree opens at
            // the current class as its root.
            ViewData["dataTreeUrl"] = "/Manage/CmsAd/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            T_LogsBusiness.Logs_Data_ListView(

                SystemType.Web.ToString(),
                ModuleMarkName.CmsAd.ToString(),
                ModuleMarkName.CmsAd.ToString(),
                ModelActionType.ListView.ToString(),
                GetUser().F_Name

            );


			return View(basepath + ViewData["Template"].ToString() + @"/List.cshtml");

		}

		/// <summary>
		/// 获取列表数据
		/// </summary>
		[HttpPost]
		public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
		{

			// Grid page size comes from the posted "rows" value (10 if absent) and is passed
			// through PageUtils.PageSizeCookie before T_CmsAd.GetPager uses it.
			int PageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
			PageSize = PageUtils.PageSizeCookie(PageSize);

			T_CmsAdParams p = new T_CmsAdParams();
			// The unfiltered defaults for type and status are the literal values given here;
			// GetPager receives them as-is when the form omits these fields.
			p.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10405);
			p.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
			p.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
			string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
			// SearchName, trimmed and lower-cased, decides which single filter SearchKey fills:
			// SearchName " ID " with SearchKey "42" sets F_Id to 42. Any other name leaves
			// SearchKey unused.
			switch (p.F_SearchType.Trim().ToLower())
			{
				case "name":
                    p.F_Name = SearchKey.DefaultIsNullOrEmpty("");
					break;

				case "id":
					p.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
					break;

				case "guid":
					p.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
					break;

				case "markname":
					p.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
					break;

				default:
					break;
			}
			p.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
			// An empty begin or end field leaves that date bound unset; a non-empty one goes
			// through DateTime.Parse, which throws on text it cannot read.
			if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
			{
				p.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
			}
			if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
			{
				p.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
			}

			String Orderby = "";
			String ExpressionOrderBy = "";

			String orderByFeild = Request.Form["sort"].DefaultIsNullOrEmpty("");
			String orderByOrder = Request.Form["order"].DefaultIsNullOrEmpty("");
			// Sort fields and directions are paired by position. Any direction other than "desc"
			// becomes "asc", and fields failing the identifier pattern are dropped. Example: sort
			// "F_Id,F_Name" with order "desc" gives "F_Id desc ,F_Name asc", while a field such as
			// "F_Id;x" is skipped.
			if (!String.IsNullOrEmpty(orderByFeild))
			{
				String[] strs = orderByFeild.Split(new Char[] { ',' });
				String[] strOrder = orderByOrder.Split(new Char[] { ',' });
				for (int i = 0; i < strs.Length; i++)
				{
					String field = strs[i].Trim();
					String direction = (i < strOrder.Length && strOrder[i].Trim().ToLower() == "desc") ? "desc" : "asc";
					if (!System.Text.RegularExpressions.Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
					{
						continue;
					}
					if (ExpressionOrderBy.Length == 0)
					{
						ExpressionOrderBy += field + " " + direction + " ";
					}
					else
					{
						ExpressionOrderBy += ("," + field + " " + direction);
					}
				}
			}
            // Orderby stays empty here, so only ExpressionOrderBy carries the sort. The page
            // number defaults to 1.
            T_CmsAdPager P = T_CmsAd.GetPager(p, Orderby, ExpressionOrderBy, Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize);

            // The audit text is the JSON of the filter object followed by the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(

                SystemType.Web.ToString(),
                ModuleMarkName.CmsAd.ToString(),
                ModuleMarkName.CmsAd.ToString(),
                ModelActionType.ListView.ToString(),
                GetUser().F_Name,
                MelteLio.Common.Helper.Json.ToJson(p, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize)

            );

            // The grid reply has total (row count), timeOut (P.timeUse) and rows. Only model.Data
            // is serialized, so the succ() wrapper's own fields never reach the response.
            dynamic gridjson = new System.Dynamic.ExpandoObject();
            gridjson.total = P.rowCount;
            gridjson.timeOut = P.timeUse;
            gridjson.rows = P.Data;
            var model = succ();
            model.Data = gridjson;

            return Content(MelteLio.Common.Helper.Json.ToJson(model.Data, false));
		}

		/// <summary>
		/// 编辑
		/// </summary>
		public ActionResult Edit()
		{
			Edit_Arg_Pre();
            // Query values in Edit are split on commas and only the first element is used, so a
            // repeated parameter still yields a single value.
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            var ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            var ExtendClassId = 0;
            // The tree root class is ExtendFunctionClassId when ExtendFunction is true and that id
            // is non-zero; otherwise it is MvcClassID. Example: ExtendFunction=true with
            // ExtendFunctionClassId "12,5" gives 12.
            if (ExtendFunction)
            {
                ExtendClassId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }

            if (ExtendClassId == 0)
            {
                ExtendClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }

            ViewData["dataTreeUrl"] = "/Manage/CmsAd/Action_GetTypeComboxTree?ParentID=" + ExtendClassId.ToString() + "&MarkType=ALL&isThis=true";

            T_CmsAd M = new T_CmsAd();

            int F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);

            // A non-zero F_Id opens an existing entry; zero prepares a blank one, pre-typed with
            // MvcClassID and its T_Type when that id is non-zero.
            if (F_Id != 0)
            {
                M = T_CmsAd.FindByID(F_Id);
                if (M == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }

                // The view is logged before the Guid check, so a request with a wrong F_Guid is
                // still recorded as an edit view.
                T_LogsBusiness.Logs_Data_Update_View(

                    SystemType.Web.ToString(),
                    ModuleMarkName.CmsAd.ToString(),
                    ModuleMarkName.CmsAd.ToString(),
                    ModelActionType.Update4View.ToString(),
                    GetUser().F_Name,
                                    M.F_Id,
                                M.F_Guid,
                                M.F_Name

                );

                // The posted F_Guid must equal the entry's Guid, compared case-insensitively; the
                // id alone does not open the form.
                if (M.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }

            }
            else
            {
                if (MvcClassID != 0)
                {
                    M.F_TypeId = MvcClassID;
                    M.T_Type = T_Type.FindByID(M.F_TypeId);
                }
                M.F_AddDate = DateTime.Now;
                M.F_UpdateDate = DateTime.Now;

                T_LogsBusiness.Logs_Data_Add_View(

                    SystemType.Web.ToString(),
                    ModuleMarkName.CmsAd.ToString(),
                    ModuleMarkName.CmsAd.ToString(),
                    ModelActionType.Add4View.ToString(),
                    GetUser().F_Name

                );
            }

            ViewData.Model = M;

			return View(basepath + ViewData["Template"].ToString() + @"/Edit.cshtml");
		}

		/// <summary>
		/// 添加一个模块
		/// </summary>
		[ValidateInput(false)]
		public ActionResult Action_Edit_Add()
		{
			T_CmsAd M = new T_CmsAd();

			// IsNew must be posted. "true" (any case) creates a new entity; any other value loads
			// the entry by F_Id for update.
			if (Request.Form["IsNew"] == null)
			{
				return Content(error_message("添加失败，未传入执行参数！")); ;
			}

			if (Request.Form["IsNew"].ToString().ToLower() != "true")
			{
				M = T_CmsAd.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
			}

			// All parsing runs inside this try. Convert.ToInt32 throws on an empty string, so
			// every integer field (type, status, width, height, counts) must be posted with a
			// number; one missing value returns the format error message and nothing is saved.
			try
			{
				M.F_Id = Convert.ToInt32(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
				M.F_TypeId = Convert.ToInt32(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
				M.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
				M.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
				M.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
				M.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
				M.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
				M.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
				M.F_MarkStatus = Convert.ToInt32(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
				M.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
				M.F_Width = Convert.ToInt32(Request.Form["F_Width"].DefaultIsNullOrEmpty(""));
				M.F_Height = Convert.ToInt32(Request.Form["F_Height"].DefaultIsNullOrEmpty(""));
				M.F_ItemCount = Convert.ToInt32(Request.Form["F_ItemCount"].DefaultIsNullOrEmpty(""));
				M.F_ItemImageCount = Convert.ToInt32(Request.Form["F_ItemImageCount"].DefaultIsNullOrEmpty(""));
				M.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
				M.F_ViewNum = Convert.ToInt32(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
				M.F_GuestBookNum = Convert.ToInt32(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
				M.F_GoodNum = Convert.ToInt32(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
				M.F_BadNum = Convert.ToInt32(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
				// New entries get both dates set to now, both user ids from Session["UserId"] and
				// a fresh Guid. Existing entries must first pass the Guid check against the posted
				// F_Guid, then get only the update date and user changed.
				if (Request.Form["IsNew"].ToString().ToLower() == "true")
				{
					M.F_AddDate = DateTime.Now;
					M.F_AddUserId = Convert.ToInt32(Session["UserId"].ToString());
					M.F_UpdateDate = DateTime.Now;
					M.F_UpdateUserId = Convert.ToInt32(Session["UserId"].ToString());
					M.F_Guid = System.Guid.NewGuid();
				}
				else
				{
					if (M.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
					{
						return Content(error_message("唯一参数校验异常。"));
					}
					M.F_UpdateDate = DateTime.Now;
					M.F_UpdateUserId = Convert.ToInt32(Session["UserId"].ToString());
				}
			}
			catch (Exception ex)
			{
				return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
			}

			// New entries are written with Save and existing ones with Update. Each is logged only
			// after the database call returns, and an exception from either comes back as an error
			// message.
			if (Request.Form["IsNew"].ToString().ToLower() == "true")
			{
				try
				{
					M.Save();

                    T_LogsBusiness.Logs_Data_Add_Action(

                        SystemType.Web.ToString(),
                        ModuleMarkName.CmsAd.ToString(),
                        ModuleMarkName.CmsAd.ToString(),
                        ModelActionType.Add4View.ToString(),
                        GetUser().F_Name,
                        M.F_Id, M.F_Guid, M.F_Name

                    );

					if (M != null)
					{
						return Content(succ_message("添加成功"));
					}
					else
					{
						return Content(error_message("添加失败"));
					}
				}
				catch (Exception ex)
				{
					return Content(error_message("添加失败" + ex.Message.ToString() + ""));
				}
			}
			else
			{
				try
				{
					M.Update();

                    T_LogsBusiness.Logs_Data_Update_Action(

                        SystemType.Web.ToString(),
                        ModuleMarkName.CmsAd.ToString(),
                        ModuleMarkName.CmsAd.ToString(),
                        ModelActionType.Update4Action.ToString(),
                        GetUser().F_Name,
                        M.F_Id, M.F_Guid, M.F_Name

                    );

                    return Content(succ_message("更新成功"));
				}
				catch (Exception ex)
				{
					return Content(error_message("更新失败，错误信息：" + ex.Message.ToString() + ""));
				}
			}




		}

		/// <summary>
		/// 删除合集信息
		/// </summary>
		[HttpPost]
		public ActionResult Delete()
		{
            // InfoID is a comma-separated id list; ids that find no entry are skipped.
            string[] strs = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    T_CmsAd M = T_CmsAd.FindByID(strs[i].DefaultIsNullOrEmpty(0));
                    if (M != null)
                    {
                        // Deletion takes two steps. An entry whose F_MarkStatus is not -1 is set
                        // to -1 and kept. Deleting it again, once it is -1, removes the row. Each
                        // branch writes its own log entry before the database call.
                        if (M.F_MarkStatus != -1)
                        {
                            //update
                            T_LogsBusiness.Logs_Data_Delete_Soft(

                                SystemType.Web.ToString(),
                                ModuleMarkName.CmsAd.ToString(),
                                ModuleMarkName.CmsAd.ToString(),
                                ModelActionType.Delete.ToString(),
                                GetUser().F_Name,
                                M.F_Id, M.F_Guid, M.F_Name

                            );

                            M.F_MarkStatus = -1;
                            M.Update();
                        }
                        else
                        {
                            //remove
                            T_LogsBusiness.Logs_Data_Delete_Remove(

                                SystemType.Web.ToString(),
                                ModuleMarkName.CmsAd.ToString(),
                                ModuleMarkName.CmsAd.ToString(),
                                ModelActionType.Remove.ToString(),
                                GetUser().F_Name,
                                M.F_Id, M.F_Guid, M.F_Name

                            );

                            M.Delete();
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, and entries handled before it keep their changes.
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(succ_message("删除成功"));

		}


        /// <summary>
        /// Applies one action, named by InfoAction, to every id in InfoID. actionArg is the raw
        /// argument and actionArg2 is that argument as an integer (0 if it is not a number).
        /// </summary>
        public ActionResult BatchAction()
        {
            string InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            int actionArg2 = actionArg.DefaultIsNullOrEmpty(0);
            InfoID = StringHelper.ReFormatIds(InfoID);
            // When ReFormatIds leaves nothing, the reply is a JSON success and no action runs.
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return this.Json(succ_message("操作成功"));
            }

            switch (InfoAction)
            {
                case "MarkStatus"://批量切换推荐状态
                    T_CmsAd.Change_MarkStatus(InfoID, actionArg2);

                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(

                        SystemType.Web.ToString(),
                        ModuleMarkName.CmsAd.ToString(),
                        ModuleMarkName.CmsAd.ToString(),
                        ModelActionType.BatchAction_MarkStatus.ToString(),
                        GetUser().F_Name,
                        InfoID,
                        actionArg2.ToString()
                    );

                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // With an argument of 0, no type change and no log entry happen, yet the
                    // success message is still returned.
                    if (actionArg2 != 0)
                    {
                        T_CmsAd.Change_Type(InfoID, actionArg.DefaultIsNullOrEmpty(0));

                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(

                            SystemType.Web.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModelActionType.BatchAction_ClassID.ToString(),
                            GetUser().F_Name,
                            InfoID,
                            actionArg2.ToString()

                        );
                    }
                    return Content(succ_message("更换类别成功"));

                case "ClassIDS":
                    // ClassIDS passes the raw actionArg string, so several type ids can be given
                    // at once.
                    T_CmsAd.Change_Types(InfoID, actionArg.DefaultIsNullOrEmpty(""));

                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(

                            SystemType.Web.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModelActionType.BatchAction_ClassIDS.ToString(),
                            GetUser().F_Name,
                            InfoID,
                            actionArg2.ToString()

                        );
                    return Content(succ_message("更换相关类别成功"));

                case "RecommendAdd":
                    // Each non-empty class id in actionArg gets a recommend call for all of
                    // InfoID: "3,,7" calls T_Recommend.Recommend twice, with 3 and 7.
                    string[] strs = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < strs.Length; i++)
                    {
                        String strClassID = strs[i];
                        if (!string.IsNullOrEmpty(strClassID))
                        {
                            T_Recommend.Recommend(InfoID, ModuleMarkName.CmsAd.ToString(), strClassID.DefaultIsNullOrEmpty(0));
                        }
                    }

                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(

                            SystemType.Web.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModelActionType.BatchAction_RecommendAdd.ToString(),
                            GetUser().F_Name,
                            actionArg,
                            actionArg2.ToString()

                        );

                    return Content(succ_message("推荐成功"));

                case "RecommendRemove":
                    // Removal walks the class ids the same way as RecommendAdd, skipping empty
                    // entries.
                    string[] strs2 = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < strs2.Length; i++)
                    {
                        String strClassID = strs2[i];
                        if (!string.IsNullOrEmpty(strClassID))
                        {
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.CmsAd.ToString(), strClassID.DefaultIsNullOrEmpty(0));
                        }
                    }

                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(

                            SystemType.Web.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModuleMarkName.CmsAd.ToString(),
                            ModelActionType.BatchAction_RecommendRemove.ToString(),
                            GetUser().F_Name,
                            actionArg,
                            actionArg2.ToString()

                        );

                    return Content(succ_message("移除推荐成功"));

                default:
                    break;
            }
            // An InfoAction that matches no case falls through to a JSON success with no change
            // made.
            return this.Json(succ_message("操作成功"));
        }



		/// <summary>
		/// 查看实体信息
		/// </summary>
		[HttpGet]
		public ActionResult Detail()
		{
			Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CmsAd/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";
            // Detail takes F_Id directly, without the comma split Edit uses. A missing entry or a
            // wrong F_Guid ends with a red page message before any logging.
            int F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0);
            T_CmsAd M = T_CmsAd.FindByID(F_Id);
            if (M == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            if (M.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
			ViewData.Model = M;



            T_LogsBusiness.Logs_Data_View(

                SystemType.Web.ToString(),
                ModuleMarkName.CmsAd.ToString(),
                ModuleMarkName.CmsAd.ToString(),
                ModelActionType.View.ToString(),
                GetUser().F_Name,
                M.F_Id, M.F_Guid, M.F_Name

            );

			return View(basepath + ViewData["Template"].ToString() + @"/View.cshtml");
		}








	}
}
