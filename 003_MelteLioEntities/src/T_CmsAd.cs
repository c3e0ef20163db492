using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using MelteLio.Common.Expand;
namespace MelteLio.Entities
{
    /// <summary>
    /// 网站广告
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("网站广告")]
    [BindIndex("PK__T_CmsAd__2C6EC7236758CFE9", true, "F_Id")]
    [BindTable("T_CmsAd", Description = "网站广告", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsAd : Entity<T_CmsAd>, IT_CmsAd
    {
        #region 属性
        [JsonIgnore]
        private T_Type _T_Type;
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(T_Type);
            }
        }
        [JsonIgnore]
        private T_User _T_AddUser;
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }
        [JsonIgnore]
        private T_User _T_UpdateUser;
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        #region 获取分页方法 GetPager    
        public static T_CmsAdPager GetPager(T_CmsAdParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            string cacheKey_id = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode("T_CmsAd_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            DateTime time1 = DateTime.Now;
            #region 处理条件
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                if (para.F_TypeId != 0)
                {
                    //子级
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%" + para.F_TypeId + "%' ").ToList();
                    string childrenids = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        childrenids += types[i].F_Id + ",";
                    }
                    if (childrenids.Length > 0)
                    {
                        childrenids = childrenids.Substring(0, childrenids.Length - 1);
                    }
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(childrenids))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            strWhere += string.Format("( F_TypeId in({0}) or F_TypeIds like'%{1}%')", childrenids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex1) { MelteLio.Common.Utils.Log4netHelper.Error(ex1.Message, ex1); }
                }
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                switch (para.F_SearchType.Trim().ToLower())
                {
                    case "name":
                        if (!string.IsNullOrEmpty(para.F_Name))
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                        }
                        break;
                    case "markname":
                        if (!string.IsNullOrEmpty(para.F_MarkName))
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                        }
                        break;
                    case "id":
                        if (para.F_Id == 0) break;
                        if (strWhere.Trim() != "") strWhere += " and";
                        strWhere += " F_Id=" + para.F_Id;
                        break;
                    case "guid":
                        if (para.F_Guid != "")
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                        }
                        break;
                }
                switch (para.F_SearchDateType.Trim().ToLower())
                {
                    case "addtime":
                        if (para.F_DateBegin != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                    case "updatedate":
                        if (para.F_DateBegin != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                }
            }
            #endregion
            #region 分页

            T_CmsAdPager pager = new T_CmsAdPager();
            int resultPage = 0, rowCount = 0; bool isCacheNone = true;
            #region 缓存
            if (para.F_IsCache)
            {
                T_CmsAdPager cachePager = MelteLio.Common.Utils.CacheHelper.Get(cacheKey_id) as T_CmsAdPager;
                if (cachePager != null)
                {
                    return cachePager;
                }
            }
            #endregion
            if (isCacheNone)
            {
                //没有缓存则查询数据库
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - time1).Milliseconds;
                //写入缓存
                if (para.F_IsCache)
                {
                    MelteLio.Common.Utils.CacheHelper.Insert(cacheKey_id, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }
            #endregion
            return pager;
        }
        #endregion
        #region 判断是否存在方法 ConfirmName
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            string strSql = "select top 1 F_Id from T_CmsAd where f_name='" + name.Trim().Replace("'", "''") + "'";
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static bool ConfirmName(string name, int id)
        {
            string strSql = "select top 1 F_Id from T_CmsAd where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(id, 0).ToString();
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            string strSql = "select top 1 F_Id from T_CmsAd where f_name='" + name.Trim().Replace("'", "''") + "' and f_classid=" + classId.ToString();
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 批量更新 Change
        #region 批量更新 Change_Status

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = System.Text.RegularExpressions.Regex.Replace(ids, @"[^\d,]", "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CmsAd set f_markstatus={0} where f_id in({1})

";
            strSql = string.Format(strSql, markstatus, ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        #region 批量更新 Change_Type

        /// <summary>
        /// 修改类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = System.Text.RegularExpressions.Regex.Replace(ids, @"[^\d,]", "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CmsAd set f_typeid={0} where f_id in({1})

";
            strSql = string.Format(strSql, typeid, ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        #region 批量更新 Change_Type
        /// <summary>
        /// 修改相关类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = System.Text.RegularExpressions.Regex.Replace(ids, @"[^\d,]", "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CmsAd set f_typeids='{0}' where f_id in({1})

";
            strSql = string.Format(strSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        #endregion
        #region 扩展查询
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        #region 获取列表
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem item1 = new System.Web.Mvc.SelectListItem();
                item1.Value = "0";
                item1.Text = "请选择";
                list.Add(item1);
            }
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsAd where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        #endregion
        #endregion
        #region 数据验证
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #endregion
        #region 对象操作
        /// <summary>
        /// 根据主键获取对象
        /// </summary>
        /// <param name="id">主键id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsAd FindByID(Int32 id)
        {
            // 单对象缓存
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // 实体缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>根据条件构造检索表达式</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            var exp = SearchWhereByKeys(key, null, null);
            return exp;
        }
        #endregion
    }
}
