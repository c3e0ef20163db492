/*
 * Declares the contract for a user record: twenty-four read-write properties covering account and
 * password data, password recovery, contact details and login statistics, plus an indexer that
 * reaches any of them by field name.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_User。
	/// </summary>
	public interface IT_User
	{
		#region 属性
        int F_Id { get; set; }
         string F_Account {get; set; }
         string F_Password {get; set; }
         string F_Name {get; set; }
         string F_HeadImg {get; set; }
         /// <summary>
         /// F_Sex is an int, not an enum, so any integer is accepted at this level.
         /// </summary>
         int F_Sex {get; set; }
         bool F_IsAdmin { get; set; }
         string F_PasswordQuestion {get; set; }
         string F_PasswordAnswer {get; set; }
         string F_PasswordCode {get; set; }
         int F_PasswordErrorNum {get; set; }
         string F_PasswordKey {get; set; }
         DateTime F_Birthday {get; set; }
         string F_Qq {get; set; }
         string F_Msn {get; set; }
         string F_Email {get; set; }
         string F_Phone {get; set; }
         string F_HomePhone {get; set; }
         string F_Address {get; set; }
         DateTime F_LastLoginDate {get; set; }
         DateTime F_RegDate {get; set; }
         /// <summary>
         /// F_LoginNum is an int and tops out at 2,147,483,647; the interface imposes no limit or
         /// check.
         /// </summary>
         int F_LoginNum {get; set; }
         string F_LoginIp {get; set; }
         int F_TypeId {get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        object this[string name] { get; set; }
        #endregion
		
	}
}
