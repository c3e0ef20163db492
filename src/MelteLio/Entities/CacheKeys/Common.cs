/*
 * Defines the string keys used to store and look up entries through CacheHelper. Users builds
 * per-user keys by putting ids into fixed prefixes, and it also holds format templates that
 * callers fill with string.Format. The other classes each expose one fixed key string.
 * Users.Remove passes any key straight to CacheHelper.Remove, so a caller clears an entry by
 * passing the exact string that was used when it was inserted.
 */
using MelteLio.Common.Utils;


namespace MelteLio.Entities.CacheKeys
{
    /// <summary>
    /// 用户
    /// </summary>
    public class Users
    {
        /// <summary>
        /// 用户
        /// </summary>
        public const string key = "User";

        /// <summary>
        /// 用户操作信息 后台
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string userActions(int userId)
        {
            // Each user gets a separate entry; for example, userId 42 gives "User_Actions_42".
            return string.Format("User_Actions_{0}", userId.ToString());
        }

        /// <summary>
        /// 用户功能权限操作
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string userFunctionViewActions(int userId, int functionId)
        {
            // The underscore between the two ids keeps pairs distinct; userId 42 with functionId 7
            // gives "User_Function_View_Actions_42_7", while userId 4 with functionId 27 gives
            // "User_Function_View_Actions_4_27".
            return string.Format("User_Function_View_Actions_{0}_{1}", userId.ToString(), functionId.ToString());
        }




        /// <summary>
        /// This is a template, not a finished key; callers must fill {0} with the user id and {1}
        /// with the module id through string.Format.
        /// </summary>
        public const string user_GetUserFunctionInfo = "user_GetUserFunctionInfo_F_UserId{0}_F_ModuleId{1}";
        /// <summary>
        /// There is no separator between the two slots, so user 1 with tag 2 formats to
        /// "user_GetUserModuleInfo_F_UserId1F_TagId2".
        /// </summary>
        public const string user_GetUserModuleInfo = "user_GetUserModuleInfo_F_UserId{0}F_TagId{1}";
        /// <summary>
        /// This template takes a single argument, the user id.
        /// </summary>
        public const string user_GetUserTagInfo = "user_GetUserTagInfo_F_UserId{0}";
        /// <summary>
        /// This template takes two arguments, the user id and then the function id.
        /// </summary>
        public const string user_GetFunctionViewActionStringByUserId = "user_GetFunctionViewActionStringByUserId_F_UserId{0}_functionId{1}";







        public static void Remove(string key)
        {

            // The key is passed through unchanged, so only an entry stored under an identical
            // string is removed.
            MelteLio.Common.Utils.CacheHelper.Remove(key);


        }
    }

    /// <summary>
    /// 值项
    /// </summary>
    public class Cache_KeyValues_Item
    {
        /// <summary>
        /// 值项
        /// </summary>
        public static string Items = "T_KeyValueItem_List_{0}";

      



    }

    /// <summary>
    /// 系统配置
    /// </summary>
    public class Cache_SystemConfig
    {
        /// <summary>
        /// 系统配置
        /// </summary>
        public static string Config = "Config_SystemConfig";


    }

    /// <summary>
    /// 站点配置
    /// </summary>
    public class Cache_CmsConfig
    {
        /// <summary>
        /// 站点配置
        /// </summary>
        public static string Config = "Cache_CmsConfig";


    }

    /// <summary>
    /// 应用配置
    /// </summary>
    public class Cache_AppConfig
    {
        /// <summary>
        /// 应用配置
        /// </summary>
        public static string Config = "Cache_AppConfig";


    }

    /// <summary>
    /// 微信应用配置
    /// </summary>
    public class Cache_WeiXinAppConfig
    {
        /// <summary>
        /// 微信应用配置
        /// </summary>
        public static string Config = "Cache_WeiXinAppConfig";
    }
    /// <summary>
    /// 名片应用配置
    /// </summary>
    public class Cache_NameCardConfig
    {
        /// <summary>
        /// 名片应用配置
        /// </summary>
        public static string Config = "Cache_NameCardConfig";
    }

    /// <summary>
    /// 宿舍应用配置
    /// </summary>
    public class Cache_DormitoryConfig
    {
        /// <summary>
        /// 宿舍应用配置
        /// </summary>
        public static string Config = "Cache_DormitoryConfig";
    }
    /// <summary>
    /// 宿舍工资配置
    /// </summary>
    public class Cache_WagesConfig
    {
        /// <summary>
        /// 宿舍工资配置
        /// </summary>
        public static string Config = "Cache_WagesConfig";
    }
    /// <summary>
    /// Crm工资配置
    /// </summary>
    public class Cache_CrmConfig
    {
        /// <summary>
        /// Crm工资配置
        /// </summary>
        public static string Config = "Cache_CrmConfig";
    }
    /// <summary>
    /// 考试配置
    /// </summary>
    public class Cache_Eaxm
    {
        /// <summary>
        /// 考试配置
        /// </summary>
        public static string Config = "Cache_Eaxm";
    }

}
