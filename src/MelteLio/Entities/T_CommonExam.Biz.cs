/*
 * Adds behavior to the exam-table entity: validation that defers to the base class, lazily loaded
 * related user and type records, a lookup by F_Id, and a builder of MVC drop-down items from every
 * row. The lookup picks between the entity cache and a database query depending on row count. The
 * two navigation getters key on the F_UserId and F_TypeId columns declared in the partner partial.
 * Each getter records its load in Dirtys, so the query for that record runs at most once per
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Mvc;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>公共考试表</summary>
    public partial class T_CommonExam : Entity<T_CommonExam>, IT_CommonExam
    {
        #region 对象操作
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // 建议先调用基类方法，基类方法会对唯一索引的数据进行验证
            base.Valid(isNew);
        }

        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Loads only for an instance with a positive F_Id. The Dirtys entry, not the null
                // check, stops repeat queries, so a user that is not found stays null without
                // another FindByF_Id call.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey(nameof(T_User)))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys[nameof(T_User)] = true;
                }
                return _T_User;
            }
            // Assigning here replaces the held object but changes neither F_UserId nor the Dirtys
            // marker.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Same one-time load as T_User, keyed on F_TypeId and marked under its own Dirtys
                // entry.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey(nameof(T_Type)))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys[nameof(T_Type)] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CommonExam FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the lookup queries the database; below that it searches the
            // cached entity list, so a table of 999 rows is served from Meta.Cache.
            if (Meta.Count >= 1000)
                return Find(__.F_Id, f_id);
            else
            {
                return Meta.Cache.Entities.Find(__.F_Id, f_id);
            }
        }
        #endregion

        #region 扩展操作
        public static List<SelectListItem> GetItemList(string name)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            List<T_CommonExam> alist = FindAll("select * from T_CommonExam");
            SelectListItem item;
            // name must not be null because Trim is called on it. A blank or whitespace name adds
            // no leading item; otherwise that item heads the list with value "all", so name "All"
            // and two rows give three items.
            if (name.Trim() != "")
            {
                item = new SelectListItem();
                item.Text = name;
                item.Value = "all";
                list.Add(item);
            }

            // Each row becomes one item, with its text from F_Name and its value the F_Id as text,
            // in the order FindAll returns the rows.
            for (int i = 0; i < alist.Count; i++)
            {
                item = new SelectListItem();
                item.Text = alist[i].F_Name;
                item.Value = alist[i].F_Id.ToString();
                list.Add(item);
            }
            return list;
        }

        #endregion

        #region 高级查询 
        /// <summary>
        /// 构造搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Hands the keyword, with null as the second argument, to the base SearchWhereByKeys
            // and returns its result unchanged.
            var exp = SearchWhereByKeys(key, null);
            return exp;
        }
        #endregion
    }
}
