using System;
using System.ComponentModel;

namespace MelteLio.Entities.Enum
{
    /// <summary>
    /// 系统类型
    /// </summary>
    public enum SystemType
    {
        /// <summary>
        /// 系统内容
        /// </summary>
        [Description("系统内容")]
        System = 100,

        /// <summary>
        /// 外网内容
        /// </summary>
        [Description("外网内容")]
        Cms = 200,

        /// <summary>
        /// 名片场景
        /// </summary>
        [Description("名片场景")]
        NameCard = 300,

        /// <summary>
        /// CRM客户关系
        /// </summary>
        [Description("CRM客户关系")]
        Crm = 400,

        /// <summary>
        /// 职场场景
        /// </summary>
        [Description("职场场景")]
        Wages = 500,

        // The names the Manage controllers log their actions under (only their names are stored).
        Admin,
        AdminSystem_Web,
        Base,
        CMS,
        Data,
        Default,
        Enterprise,
        EnterpriseManage,
        FrameWork_Manage,
        IndividualOffice,
        InfoApiConfig,
        Logs,
        LogsModel,
        Manage,
        ManageCenter,
        ManageSystem,
        ManageWeb,
        MelteLio,
        Platform,
        SYS,
        Web,
        WebEnterprise,
        _100,
        初始化,
        管理端
    }
}
