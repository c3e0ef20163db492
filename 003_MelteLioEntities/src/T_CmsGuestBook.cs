using System;
using XCode;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Membership;
using XCode.Cache;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using System.Data.Common;
using Newtonsoft.Json;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>
    /// 网站留言
    /// </summary>
    public partial class T_CmsGuestBook : Entity<T_CmsGuestBook>, IT_CmsGuestBook
    {
        #region 扩展属性
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// 分类
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads the type once per saved row (F_Id > 0). The Dirtys entry records that the
                // lookup was tried, so a type that is not found stays null and is not queried
                // again on every get.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // The lookup uses the backing field _F_TypeId. Later changes to F_TypeId do
                    // not refresh an already loaded _T_Type.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>
        /// 分类
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // A new display wrapper is built on every read, from whatever T_Type currently
                // returns (possibly null).
                return new T_Type_Show(this.T_Type);
            }
        }
        #endregion

        #region 扩展属性
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same load-once rule as T_Type: one lookup per saved row, and a miss is
                // remembered through Dirtys.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// 添加人
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Built fresh on each read; the T_AddUser passed in may be null.
                return new T_User_Show(T_AddUser);
            }
        }
        #endregion

        #region 扩展属性
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same load-once rule as T_Type, keyed by the update-user id.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// 更新人
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        #region 获取分页数据(自定义)
        /// <summary>
        /// Builds the WHERE text from the caller's strWhere plus filters taken from para, then
        /// returns one page with its counts. When para.F_IsCache is set, the result is read from
        /// and stored in the cache.
        /// </summary>
        public static T_CmsGuestBookPager GetPager(T_CmsGuestBookParams para,string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is made before the filters are appended. This holds because the appended
            // filters come only from para, which is already part of the key, so equal inputs give
            // equal queries.
            string cacheKeyStr = EncryptHelper.Sha1EnCode("T_CmsGuestBook_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            //开始计时
            DateTime beginTime = DateTime.Now;

            //精简数据
            if (para.F_NoneData)
            {
                // Every clause follows this rule: prepend "and" only when text already exists, so
                // an empty strWhere never starts with "and".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // 1<>1 matches no row, so the pager comes back with paging fields but no data.
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 筛选条件
                //个人数据
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //分类检索
                if (para.F_TypeId != 0)
                {
                    // Collects every type whose F_Path text contains the requested id.
                    List<T_Type> model_list_Sub = T_Type.FindAll(" F_Path like '%" + para.F_TypeId + "%' ", "", "*", 0, 0).ToList();
                    string id = "";
                    for (int i = 0; i < model_list_Sub.Count; i++)
                    {
                        id += model_list_Sub[i].F_Id + ",";
                    }
                    if (id.Length > 0)
                    {
                        // Drops the trailing comma, e.g. "3,7," becomes "3,7".
                        id = id.Substring(0, id.Length - 1);
                    }
                    try
                    {
                        // When no type matched, no type filter is added at all.
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row passes if its main type is in the list or its related-types
                            // text contains the id.
                            strWhere += string.Format("( F_TypeId in({0}) or F_TypeIds like'%{1}%')", id, para.F_TypeId);
                        }
                    }
                    catch (Exception E)
                    {
                        Log4netHelper.Error(E.Message, E);
                    }

                }
                //状态分类检索
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                //检索
                if (para.F_SearchType != "")
                {
                    // Matched case-insensitively after trimming. An unknown type, or an empty
                    // value for the chosen field, adds no clause.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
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
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }
                //时间检索
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Both bounds are inclusive, and each one is optional on its own. They
                            // are written as yyyy-MM-dd HH:mm:ss, so fractions of a second are
                            // dropped.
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
                    }
                }
                // F_IsView is applied only when F_IsFilterView is set; otherwise both visible and
                // hidden rows are returned.
                if (para.F_IsFilterView)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_IsView=" + (para.F_IsView ? "1" : "0") + "  ";
                }
                #endregion
            }


            //实例化Pager
            T_CmsGuestBookPager model_Pager = new T_CmsGuestBookPager();
            //定义变量
            int resultPage;
            int rowCount;
            //存储数据相关变量
            bool flag = true;
            //判断是否缓存
            if (para.F_IsCache)
            {
                //如果是缓存则读取缓存数据
                T_CmsGuestBookPager cacheData = CacheHelper.Get(cacheKeyStr) as T_CmsGuestBookPager;
                // A cache hit is returned as stored, including its original timeUse.
                if (cacheData != null)
                {
                    return cacheData;
                }
            }

            //可能是缓存里没有也可能是数据库查
            if (flag)
            {
                //数据库执行SQL
                model_Pager.Data = FindAllByPage(strWhere,
                                                  strOrder.Trim(),
                                           "*",
                                          currentPage,
                                          pageSize,
                                          out resultPage,
                                          out rowCount);

                //开始赋值
                model_Pager.resultPage = resultPage;
                model_Pager.rowCount = rowCount;//总条数
                model_Pager.currentPage = currentPage;
                model_Pager.pageSize = pageSize;
                
                // Milliseconds is the 0–999 part of the span, not the total; a 1.2 s query records
                // 200.
                model_Pager.timeUse = (DateTime.Now - beginTime).Milliseconds;

                //是否使用缓存
                if (para.F_IsCache)
                {
                    //数据库取出来的存储到缓存里
                    CacheHelper.Insert(cacheKeyStr, model_Pager, ConfigHelper.cacheTime);
                }
            }

            return model_Pager;
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 获取分类前10条数据
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsGuestBook> Get_List_Type_Top_10(int typeId)
        {
            string whereExp = "";
            // typeId 0 means all types.
            if (typeId == 0)
            {
                whereExp = "";
            }
            else
            {
                whereExp = " and f_typeid=" + typeId + " ";
            }
            // Returns the ten highest ids among rows with status 0 that are marked visible.
            return FindAll(
                string.Format(@"
select 
    top 10 * 
from 
    T_CmsGuestBook 
where 
    f_markstatus=0 
    and [F_IsView]=1
    {0}
order by 
    f_id desc"
                    , whereExp)).ToList();
        }

        /// <summary>
        /// 检测重复标题
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row has the trimmed name; single quotes are doubled.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CmsGuestBook where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检测重复标题
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but skips the row with this id, so an edited row does not clash with
            // itself.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CmsGuestBook where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检测重复标题 ClassId
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same name check, limited to rows with the given f_classid.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CmsGuestBook where f_name='" + name.Trim().Replace("'", "''") + "' and f_classid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 只保留逗号分隔的整数Id
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(ids))
            {
                return "";
            }
            List<string> list = new List<string>();
            foreach (string item in ids.Split(','))
            {
                int value;
                // Items that are not integers are dropped, e.g. "3, x ,7" becomes "3,7".
                // Duplicates are kept.
                if (int.TryParse(item.Trim(), out value))
                {
                    list.Add(value.ToString());
                }
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// 批量改变列表状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            // When no valid id remains, no UPDATE is run.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsGuestBook set f_markstatus={0} where f_id in({1})

";
            // Writes the status straight to the table. Entity caches and change events are not
            // touched.
            sql = string.Format(sql, markstatus,ids);
            T_CmsGuestBook.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量改变分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            // When no valid id remains, no UPDATE is run.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsGuestBook set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            T_CmsGuestBook.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量改变相关分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            // When no valid id remains, no UPDATE is run.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsGuestBook set f_typeids='{0}' where f_id in({1})

";
            // A null typeids is stored as an empty string, not as NULL.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsGuestBook.Meta.Session.Dal.Execute(sql);
        }
        #endregion


        #region 下拉列表
        /// <summary>
        /// 获取下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否需要更多</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> li = new List<SelectListItem>();

            // The placeholder entry uses value "0", which never equals a real id.
            if (isNeedMore)
            {
                li.Add(new SelectListItem()
                {
                    Value = "0",
                    Text = "请选择"
                });
            }

            // Lists only rows with status 0, in database order.
            var dt = T_CmsGuestBook.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsGuestBook where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                li.Add(new SelectListItem()
                {
                    Value = dt.Rows[i]["F_Id"].ToString(),
                    Text = dt.Rows[i]["F_Name"].ToString().Trim()
                });
            }

            return li;
        }
        #endregion

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 扩展查询/筛选输出列表 <para></para>
        #region 根据主键查询
        /// <summary>
        /// 根据主键查询
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public static T_CmsGuestBook FindByID(Int32 id)
        {
            // From 1000 rows upward, the single-object cache is used instead of scanning the full
            // entity cache.
            if (Meta.Count >= 1000) return Meta.SingleCache[id]; // 单对象缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion
        #endregion

        #region 高级查询
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key);
        }
        #endregion
    }
}
