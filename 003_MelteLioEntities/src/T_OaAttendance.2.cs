using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using NewLife;
using System.Data;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>上下班打卡数据</summary>
    public partial class T_OaAttendance : Entity<T_OaAttendance>
    {
        #region 扩展操作
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 扩展查询
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaAttendance FindByF_Id(Int32 f_id)
        {
            // Large tables are queried directly; smaller ones are served from the entity cache to
            // avoid a database round trip.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        private static String SearchWhere(String key)
        {
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 关联数据
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company { get { if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company")) { _T_Company = T_Company.FindByF_Id(F_CompanyId); Dirtys["T_Company"] = true; } return _T_Company; } set { _T_Company = value; } }
        private T_User _T_User;
        /// <summary>考勤人</summary>
        public T_User T_User { get { if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; } return _T_User; } set { _T_User = value; } }
        #endregion

        #region 业务操作
        /// <summary>
        /// 上班打卡
        /// </summary>
        /// <param name="user">当前用户</param>
        /// <param name="ip">IP</param>
        /// <returns></returns>
        public static int Action_workLogSubIn(MelteLio.Entities.T_User user, string ip)
        {
            // Looks for an existing clock-in for this user today. Style 112 renders the date as
            // yyyyMMdd, matching DateTime.Now.ToString("yyyyMMdd").
            List<MelteLio.Entities.T_OaAttendance> listToInsert = MelteLio.Entities.T_OaAttendance.FindAll("select * from t_OaAttendance where f_userid=" + user.F_Id.ToString() + " and f_type='上班' and CONVERT(varchar(12) , f_adddate, 112 ) ='" + DateTime.Now.ToString("yyyyMMdd") + "'");
            if (listToInsert.Count > 0)
            {
                // -1 means already clocked in today, 1 means saved, 0 means any exception.
                return -1;   //已经保存过数据了。
            }
            else
            {
                try
                {
                    MelteLio.Entities.T_OaAttendance oa = new MelteLio.Entities.T_OaAttendance();
                    oa.F_AddDate = DateTime.Now;
                    oa.F_Bak1 = "";
                    oa.F_Bak2 = "";
                    oa.F_Bak3 = "";
                    oa.F_Bak4 = "";
                    oa.F_Bak5 = "";
                    oa.F_CompanyId = user.F_CompanyId;
                    oa.F_DepartmentId = user.F_DepartmentId;
                    oa.F_InIp = ip;
                    // Fails with an exception, and so returns 0, if the user has no company.
                    oa.F_InTime = user.T_Company.F_WorkInTime;
                    //当前时间-准时打卡时间，得分钟
                    string tm = DateTime.Now.ToShortDateString() + " " + oa.F_InTime;
                    // Example: set time 09:00 and a punch at 09:05 gives +5 minutes, which counts
                    // as late; a punch exactly at 09:00 counts as on time.
                    var s = DateTime.Now - DateTime.Parse(tm);
                    if (s.TotalMinutes > 0)
                    {
                        oa.F_IsInTime = false;
                    }
                    else
                    {
                        oa.F_IsInTime = true;
                    }
                    oa.F_Type = "上班";
                    oa.F_TypeId = 1000010583;
                    oa.F_UserId = user.F_Id;
                    oa.Insert();
                    return 1;
                }
                catch
                {
                    // Every failure, including a bad time format or a failed insert, collapses to
                    // 0 with no detail kept.
                    return 0;
                }
            }
        }

        /// <summary>
        /// 下班打卡
        /// </summary>
        /// <param name="user">当前用户</param>
        /// <param name="ip">IP</param>
        /// <returns></returns>
        public static int Action_workLogSubOut(MelteLio.Entities.T_User user, string ip)
        {
            // Same one-per-day check as clock-in, but for rows with "下班".
            List<MelteLio.Entities.T_OaAttendance> listToInsert = MelteLio.Entities.T_OaAttendance.FindAll("select * from t_OaAttendance where f_userid=" + user.F_Id.ToString() + " and f_type='下班' and CONVERT(varchar(12) , f_adddate, 112 ) ='" + DateTime.Now.ToString("yyyyMMdd") + "'");
            if (listToInsert.Count > 0)
            {
                return -1;   //已经保存过数据了。
            }
            else
            {
                try
                {
                    MelteLio.Entities.T_OaAttendance oa = new MelteLio.Entities.T_OaAttendance();
                    oa.F_AddDate = DateTime.Now;
                    oa.F_Bak1 = "";
                    oa.F_Bak2 = "";
                    oa.F_Bak3 = "";
                    oa.F_Bak4 = "";
                    oa.F_Bak5 = "";
                    oa.F_CompanyId = user.F_CompanyId;
                    oa.F_DepartmentId = user.F_DepartmentId;
                    oa.F_InIp = ip;
                    oa.F_InTime = user.T_Company.F_WorkOutTime;
                    //当前时间-准时打卡时间，得分钟
                    string tm = DateTime.Now.ToShortDateString() + " " + oa.F_InTime;
                    var s = DateTime.Now - DateTime.Parse(tm);
                    // Example: set time 18:00 and a punch at 17:50 gives -10 minutes, which counts
                    // as leaving early; a punch at or after 18:00 counts as on time.
                    if (s.TotalMinutes < 0)
                    {
                        oa.F_IsInTime = false;
                    }
                    else
                    {
                        oa.F_IsInTime = true;
                    }
                    oa.F_Type = "下班";
                    oa.F_TypeId = 1000010583;
                    oa.F_UserId = user.F_Id;
                    oa.Insert();
                    return 1;
                }
                catch
                {
                    return 0;
                }
            }
        }
        #endregion

        #endregion
    }
}
