/*
 * Maintenance buttons on a page behind the Permit localhost check. They can give every department
 * a new GUID, seed a fixed set of twelve actions for a module under an existing function
 * (optionally tagged with an extension module name), empty the application cache or the user's
 * session, and insert a batch of placeholder type rows. Each handler works on its own and writes
 * rows one by one through the entity Insert and Update calls.
 */
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Entities;
using MelteLio.Web.Help.Base;
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using XCode;

namespace MelteLio.Web.Help
{
    public partial class Tool : Permit
    {
        protected new void Page_Load(object sender, EventArgs e)
        {
            // Runs the local-host check, which redirects any other request before a button handler
            // can act.
            base.Page_Load(sender, e);
        }


        protected void btnRebuildGuid_Click(object sender, EventArgs e)
        {
            // Each department is saved on its own, so a failure partway leaves the rows before it
            // already carrying new GUIDs.
            List<T_Department> list = T_Department.FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_Guid = Guid.NewGuid();
                list[i].Update();
            }
        }


        /// <summary>
        /// 初始化模型的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnInitCreateFunctionActions_Click(object sender, EventArgs e)
        {
            // The check is made before trimming, so whitespace-only text passes and becomes an
            // empty module name. The id text is converted by DefaultIsNullOrEmpty with 0 as its
            // default.
            if (string.IsNullOrEmpty(txtModuleName.Text) || string.IsNullOrEmpty(txtFunctionId.Text))
            {
                Response.Write("模型的英文名称不能为空，且输入的功能点ID不能为空。");
                return;
            }
            string moduleName = txtModuleName.Text.Trim();
            T_Function function = T_Function.FindByF_Id(txtFunctionId.Text.Trim().DefaultIsNullOrEmpty(0));
            if (function == null)
            {
                Response.Write("输入的功能点ID在系统中不存在，请确认后重新输入。");
                return;
            }

            // The URL suffixes and the display names are matched by index, twelve each. For
            // example, index 4 pairs View with 查看详情. Adding to one list without the other breaks
            // the pairing or overruns item_F_Name.
            string item_F_Url_EditPostfix = "BatchAction,List,Add,Edit,View,Delete,DeleteMore,ExportPage,ExportAll,PrintPage,AllData,Personal";

            string[] item_F_Url = item_F_Url_EditPostfix.Split(',');//URL后缀
            string[] item_F_Name = "批量操作,列表,添加,编辑,查看详情,删除,多选删除,导出当前页,导出全部,打印当前页,全部数据,自己数据".Split(',');//名称
            string item_F_MarkName_canEdit = "BatchAction,List,Add,Edit,View,Delete,DeleteMore,ExportPage,ExportAll,PrintPage";//可编辑的

            for (int i = 0; i < item_F_Url.Length; i++)
            {
                T_FunctionAction model = new T_FunctionAction();
                model.F_Guid = Guid.NewGuid();
                model.F_Logo = "";
                // Example: module "Product" gives "Product_List", "Product_Add" and so on. This
                // URL is also the duplicate key checked below.
                model.F_Url = moduleName + "_" + item_F_Url[i];
                model.F_AddDate = DateTime.Now;
                model.F_AddUserId = 1;
                model.F_FunctionId = function.F_Id;
                model.F_Info = item_F_Name[i];
                // IndexOf searches the joined string, so a suffix that appears anywhere in it
                // counts. The first ten match and get 操作. AllData and Personal return -1 and get
                // 浏览.
                model.F_MarkName = item_F_MarkName_canEdit.IndexOf(item_F_Url[i]) >= 0 ? "操作" : "浏览";
                model.F_MarkStatus = 0;
                model.F_Name = item_F_Name[i];
                model.F_TypeId = 10427;
                model.F_UpdateDate = DateTime.Now;
                model.F_UpdateUserId = 1;
                // A row is inserted only when no existing action has the same F_Url, whatever its
                // function. A rerun therefore adds only missing actions. Quotes are doubled before
                // the URL is put into the SQL text.
                if (T_FunctionAction.FindAll("select * from T_FunctionAction where F_Url='" + model.F_Url.Replace("'", "''") + "'").Count <= 0)//如果没有此功能点操作，则添加
                {
                    model.Insert();
                }
            }
        }
        /// <summary>
        /// 增加必填项集中处理的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_Mid_Action_Click(object sender, EventArgs e)
        {
            // Works like the handler above, except that names and info get a "[extension]" prefix.
            // The URLs do not get the prefix, so if that handler already ran for the same module,
            // the URL check here inserts nothing.
            if (string.IsNullOrEmpty(txt_Mid_ModuleName.Text) || string.IsNullOrEmpty(txt_Mid_FunctionId.Text) || string.IsNullOrEmpty(txt_Mid_Ext_ModuleName.Text))
            {
                Response.Write("模型的英文名称不能为空，输入的功能点ID不能为空，输入的扩展模块名称不能为空。");
                return;
            }
            string moduleName = txt_Mid_ModuleName.Text.Trim();
            int functionId = txt_Mid_FunctionId.Text.Trim().DefaultIsNullOrEmpty(0);
            string Ext_ModuleName = txt_Mid_Ext_ModuleName.Text.Trim();
            T_Function function = T_Function.FindByF_Id(functionId);

            if (function == null)
            {
                Response.Write("输入的功能点ID在系统中不存在，请确认后重新输入。");
                return;
            }

            string item_F_Url_EditPostfix = "BatchAction,List,Add,Edit,View,Delete,DeleteMore,ExportPage,ExportAll,PrintPage,AllData,Personal";

            string[] item_F_Url = item_F_Url_EditPostfix.Split(',');//URL后缀
            string[] item_F_Name = "批量操作,列表,添加,编辑,查看详情,删除,多选删除,导出当前页,导出全部,打印当前页,全部数据,自己数据".Split(',');//名称
            string item_F_MarkName_canEdit = "BatchAction,List,Add,Edit,View,Delete,DeleteMore,ExportPage,ExportAll,PrintPage";//可编辑的

            for (int i = 0; i < item_F_Url.Length; i++)
            {
                T_FunctionAction model = new T_FunctionAction();
                model.F_Guid = Guid.NewGuid();
                model.F_Logo = "";
                model.F_Url = moduleName + "_" + item_F_Url[i];
                model.F_AddDate = DateTime.Now;
                model.F_AddUserId = 1;
                model.F_FunctionId = function.F_Id;
                model.F_Info = "[" + Ext_ModuleName + "]" + item_F_Name[i];
                model.F_MarkName = item_F_MarkName_canEdit.IndexOf(item_F_Url[i]) >= 0 ? "操作" : "浏览";
                model.F_MarkStatus = 0;
                model.F_Name = "[" + Ext_ModuleName + "]" + item_F_Name[i];
                model.F_TypeId = 10427;
                model.F_UpdateDate = DateTime.Now;
                model.F_UpdateUserId = 1;
                if (T_FunctionAction.FindAll("select * from T_FunctionAction where F_Url='" + model.F_Url.Replace("'", "''") + "'").Count <= 0)//如果没有此功能点操作，则添加
                {
                    model.Insert();
                }
            }
        }
        protected void btnClearCache_Click(object sender, EventArgs e)
        {
            // Removes every entry in the application-wide HttpRuntime cache, by key. This affects
            // all users, not just the current session.
            System.Collections.IDictionaryEnumerator CacheEnum = System.Web.HttpRuntime.Cache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                System.Web.HttpRuntime.Cache.Remove(CacheEnum.Key.ToString());
            }
        }

        protected void btnUserSession_Click(object sender, EventArgs e)
        {
            // Only the current user's session is cleared.
            Session.RemoveAll();
        }

        protected void btnAddSystemType_Click(object sender, EventArgs e)
        {
            // There is no existence check, so each click inserts another 1000 rows named 保留类别1 to
            // 保留类别1000 under the same parent.
            for (int i = 1; i <= 1000; i++)
            {
                new T_Type()
                {
                    F_AddDate = DateTime.Now,
                    F_AddUserId = 1,
                    F_BadNum = 0,
                    F_BigPic = "",
                    F_CmsIndexSortOrder = 0,
                    F_CmsIndexSupport = false,
                    F_FatherId = 14058,
                    F_GoodNum = 0,
                    F_GuestBookNum = 0,
                    F_Guid = Guid.NewGuid(),
                    F_Info = "保留类别" + i.ToString(),
                    F_IsSystemPoint = true,
                    F_IsView = true,
                    F_ItemAllCount = 0,
                    F_ItemNum = 0,
                    F_Level = 0,
                    F_MarkName = "all",
                    F_MarkStatus = -1,
                    F_Name = "保留类别" + i.ToString(),
                    F_Path = "",
                    F_RelaItemNum = 0,
                    F_SeoDescription = "",
                    F_SeoKeyWord = "",
                    F_SeoTitle = "",
                    F_SmallPic = "",
                    F_SortOrder = 0,
                    F_Tags = "",
                    F_TopNum = 10,
                    F_TypeId = 10007,//菜单类别
                    F_UpdateDate = DateTime.Now,
                    F_UpdateUserId = 1,
                    F_ViewNum = 0,
                }.Insert();
            }
        }
    }
}
