/*
 * Extends the T_BaseVedio entity with related records that load on first use, a paged list query
 * with an optional cache, duplicate-name checks, bulk updates and a drop-down list source.
 * GetPager turns the fields of a T_BaseVedioParams into SQL conditions and appends them to the
 * caller's where clause. Each condition is joined with " and" only when the clause already has
 * text. The finished string goes to FindAllByPage. The lazy properties use the entity's Dirtys
 * dictionary to mark that a lookup was already tried, and the check and update methods send SQL
 * strings through Meta.DBO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    public partial class T_BaseVedio : Entity<T_BaseVedio>
    {

        /// <summary>
        /// Loads the type only for a saved record (F_Id &gt; 0) and only while Dirtys has no
        /// "T_Type" key. The key is set after the lookup even when it returns null, so a missing
        /// type is queried once per instance, not on every read. The setter replaces the cached
        /// value but leaves the marker unchanged.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }


        /// <summary>
        /// Works like T_Type, using _F_AddUserId and the marker "T_AddUser".
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }


        /// <summary>
        /// Works like T_Type, using _F_UpdateUserId and the marker "T_UpdateUser".
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }



        /// <summary>
        /// 分页获取视频列表
        /// </summary>
        /// <returns></returns>
        public static T_BaseVedioPager GetPager(T_BaseVedioParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is built before strWhere is extended, so it reflects the caller's raw
            // inputs. The where text, order text and two numbers are joined as text from left to
            // right. For example, "" + "F_Id desc" + 2 + 20 gives "F_Id desc220", which is then
            // serialized and added after the SHA1 of the serialized para.
            string key = EncryptHelper.Sha1EnCode("T_BaseVedio_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for timeUse. A cache hit returns before timeUse is set again.
            DateTime beginTime = DateTime.Now;

            // F_NoneData adds "1<>1", which no row satisfies, so the paged query runs and returns
            // an empty page; every other filter is skipped.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {

                //审核状态
                if (para.F_MarkStatus != -100)
                {
                    // F_MarkStatus -100 adds no status filter, and 100 selects status 0 or 10. Any
                    // other value is matched exactly, so 20 adds " F_MarkStatus=20 ".
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }
                }
                //文字搜索
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and compared in lower case. Each case adds a
                    // condition only when its own value is set, and an unknown type adds nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name"://名称
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The name uses a substring LIKE match with single quotes doubled;
                                // "markname" below uses exact equality instead.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id"://id
                            // An F_Id of 0 means no id condition.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid"://guid
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                //日期搜索
                if (para.F_SearchDateType != "")
                {
                    // Begin and end are each optional and inclusive, and both are written as
                    // yyyy-MM-dd HH:mm:ss. Giving only a begin date adds just the ">=" bound.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        // Same as "addtime" but filters on F_UpdateDate.
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }


                //类别
                if (para.F_BasePageTypeId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_BasePageTypeId=" + para.F_BasePageTypeId.DefaultIsNullOrEmpty("0") + " ";
                }
                //个人
                if (para.F_PersonalData)
                {
                    // When F_PersonalData is set, the list is limited to rows added by
                    // F_PersonalUserId.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                //分类
                if (para.F_TypeId != 0)
                {
                    //分类
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // The types come from every T_Type whose F_Path contains, wrapped in commas,
                    // the number that T_Type.GetFullNumber returns for the chosen type. Their ids
                    // are joined with commas and the trailing comma is removed, so types 5, 8 and
                    // 9 give "5,8,9".
                    string typeids = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        typeids += types[i].F_Id + ",";
                    }
                    if (typeids.Length > 0)
                    {
                        typeids = typeids.Substring(0, typeids.Length - 1);
                    }

                    try
                    {
                        //多个分类ID
                        if (!string.IsNullOrWhiteSpace(typeids))
                        {
                            // If no type matched the path search, typeids is empty and no type
                            // condition is added at all.
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches if its F_TypeId is in the collected list or if its
                            // comma list F_TypeIds contains the chosen id. Wrapping F_TypeIds in
                            // commas lets an id match at the start or end: "3,7" becomes ",3,7,"
                            // and matches '%,3,%'. Only para.F_TypeId is checked against
                            // F_TypeIds, not the other collected ids.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                        }

                    }
                    catch (Exception exs)
                    {
                        // A failure here is logged and only drops the type condition; the query
                        // still runs with the other filters.
                        Log4netHelper.Error(exs.Message, exs);
                    }

                }
                //模块ID
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }
                //模块Guid
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The module guid and the module mark name below are both compared exactly,
                    // with single quotes doubled.
                    strWhere += " F_ModuleInfoGuid='" + para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
                //模块标识
                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName='" + para.F_ModuleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
            }

            T_BaseVedioPager result = new T_BaseVedioPager();
            Int32 resultPage = 0;
            Int32 rowCount = 0;
            bool needfindData = true;

            //查询缓存
            if (para.F_IsCache)
            {
                // On a hit, the stored pager is returned as it is, including its timeUse from when
                // it was built.
                T_BaseVedioPager data = CacheHelper.Get(key) as T_BaseVedioPager;
                if (data != null)
                {
                    return data;
                }
            }
            if (needfindData)
            {
                // FindAllByPage gets the built filter and the trimmed order and returns the page
                // count and total row count through out parameters.
                result.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                result.resultPage = resultPage;
                result.rowCount = rowCount;
                result.currentPage = currentPage;
                result.pageSize = pageSize;
                // The elapsed time in milliseconds covers both building the filter and running the
                // query.
                result.timeUse = (int)(DateTime.Now - beginTime).TotalMilliseconds;


                if (para.F_IsCache)
                {
                    // The entry is kept for ConfigHelper.cacheTime under the key built from the
                    // raw inputs, so a later call with the same para and arguments gets this page.
                    CacheHelper.Insert(key, result, ConfigHelper.cacheTime);
                }
            }
            
            return result;
        }




        #region 验证数据是否存在
        /// <summary>
        /// 名称验证
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this trimmed name, meaning a duplicate. "top
            // 1" keeps the result to at most one row, since only existence matters.
            string wherestring = "select top 1 F_Id from T_BaseVedio where f_name='" + name.Trim().Replace("'", "''") + "'";
            if (T_BaseVedio.Meta.DBO.Select(wherestring).Tables[0].Rows.Count > 0)
            {
                return true;//验证重复
            }
            else
            {
                return false;//验证未重复
            }
        }


        /// <summary>
        /// 名称验证
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // The record's own id is excluded so an edited record does not clash with itself. If
            // record 12 is named "A", checking "A" with id 12 returns false unless another row
            // also has "A".
            string wherestring = "select top 1 F_Id from T_BaseVedio where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
            if (T_BaseVedio.Meta.DBO.Select(wherestring).Tables[0].Rows.Count > 0)
            {
                return true;//验证重复
            }
            else
            {
                return false;//验证未重复
            }
        }

        /// <summary>
        /// 名称验证,模块中
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmModuleName(string name, string moduleName)
        {
            // Same check, limited to rows whose f_moduleMarkName equals moduleName.
            string wherestring = "select top 1 F_Id from T_BaseVedio where f_name='" + name.Trim().Replace("'", "''") + "' and f_moduleMarkName='" + moduleName.DefaultIsNullOrEmpty("").Replace("'", "''") + "'";
            if (T_BaseVedio.Meta.DBO.Select(wherestring).Tables[0].Rows.Count > 0)
            {
                return true;//验证重复
            }
            else
            {
                return false;//验证未重复
            }
        }

        /// <summary>
        /// 名称验证,模块中
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmModuleName(string name, string moduleName, int id)
        {
            // Combines the module limit with the own-id exclusion used when editing.
            string wherestring = "select top 1 F_Id from T_BaseVedio where f_name='" + name.Trim().Replace("'", "''") + "' and f_moduleMarkName='" + moduleName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
            if (T_BaseVedio.Meta.DBO.Select(wherestring).Tables[0].Rows.Count > 0)
            {
                return true;//验证重复
            }
            else
            {
                return false;//验证未重复
            }
        }

        /// <summary>
        /// 名称验证
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The type limit compares only the single f_typeid column, not the F_TypeIds list.
            string wherestring = "select top 1 F_Id from T_BaseVedio where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString(); ;
            if (T_BaseVedio.Meta.DBO.Select(wherestring).Tables[0].Rows.Count > 0)
            {
                return true;//验证重复
            }
            else
            {
                return false;//验证未重复
            }
        }

        #endregion


        #region 通过审核
        /// <summary>
        /// 通过审核
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // An empty id list changes nothing.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only digits, whitespace, commas and hyphens are accepted; any other character makes
            // the method return without updating. For example, "3, 5,7" passes.
            if (!Regex.IsMatch(ids, @"^[\d\s,-]+$"))
            {
                return;
            }
            string sql = @"
                           
                        update T_BaseVedio set f_markstatus={0} where f_id in({1})
                    
                     ";

            // ids becomes the IN list as given, and markstatus is written as an integer.
            sql = string.Format(sql, markstatus, ids);
            T_BaseVedio.Meta.DBO.Execute(sql);

        }
        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d\s,-]+$"))
            {
                return;
            }
            string sql = @"
                           
                        update T_BaseVedio set f_typeid={0} where f_id in({1})
                    
                     ";
            // Sets the single f_typeid column for all listed ids; F_TypeIds is left unchanged.
            sql = string.Format(sql, typeid, ids);
            T_BaseVedio.Meta.DBO.Execute(sql);

        }

        /// <summary>
        /// 修改多个分类
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d\s,-]+$"))
            {
                return;
            }
            string sql = @"
                           
                        update T_BaseVedio set f_typeids='{0}' where f_id in({1})
                    
                     ";
            // typeids is stored as one quoted string in f_typeids, with null turned into an empty
            // string and quotes doubled. GetPager searches this comma list by wrapping it in
            // commas.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_BaseVedio.Meta.DBO.Execute(sql);
        }


        #endregion


        #region 获取T_BaseVedio下拉列表
        /// <summary>
        /// 获取状态为0的T_BaseVedio下拉列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore=true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            // When isNeedMore is true, a placeholder entry with value "0" comes first.
            if (isNeedMore)
            { 
                SelectListItem itemtemp = new SelectListItem();
                itemtemp.Value = "0";
                itemtemp.Text = "请选择";
                items.Add(itemtemp);
            }
            // Only rows with F_MarkStatus 0 are listed, in whatever order the database returns
            // them, since there is no ORDER BY. Names are trimmed for display.
            DataTable dt = T_BaseVedio.Meta.DBO.Select("select F_Id,F_Name from T_BaseVedio where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);

            }
          return items;
        }
        #endregion


        #region 验证
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(bool isNew)
        {
            // No checks of its own; it only calls the base validation.
            base.Valid(isNew);
        }
        #endregion


        #region 查找
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseVedio FindByF_Id(int f_id)
        {
            // When Meta.Count is 1000 or more, the row is queried from the database. Smaller
            // tables are searched in the entity cache, which avoids a round trip per lookup.
            if (Meta.Count >= 1000)
            {
                return Find(_.F_Id, f_id);
            }
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        private static string SearchWhere(string key)
        {
            // Calls SearchWhereByKeys with the key and null as the second argument.
            return SearchWhereByKeys(key, null);
        }
        #endregion
    }
}
