/*
 * Defines the action kinds as one enum. The first fourteen members carry explicit codes from 100
 * to 540 and a Description attribute. The long tail after them has neither. Tail members take
 * implicit values that count up by one from the last explicit code, so ADD is 541 and each later
 * member is one more than the one before it. The tail is kept in ordinal character order: ADD
 * comes before Access, and the Chinese names come last.
 */
using System;
using System.ComponentModel;

namespace MelteLio.Entities.Enum
{
    /// <summary>
    /// 模块操作
    /// </summary>
    public enum ModelActionType
    {
        /// <summary>
        /// 列表视图
        /// </summary>
        [Description("列表视图")]
        ListView = 100,

        /// <summary>
        /// 列表数据
        /// </summary>
        [Description("列表数据")]
        ListData = 110,

        /// <summary>
        /// 编辑视图
        /// </summary>
        [Description("编辑视图")]
        EditView = 200,

        /// <summary>
        /// 编辑操作
        /// </summary>
        [Description("编辑操作")]
        EditAction = 210,

        /// <summary>
        /// 添加视图
        /// </summary>
        [Description("添加视图")]
        AddView = 250,

        /// <summary>
        /// 添加操作
        /// </summary>
        [Description("添加操作")]
        AddAction = 260,

        /// <summary>
        /// 删除(软)
        /// </summary>
        [Description("删除(软)")]
        DeleteSoft = 300,

        /// <summary>
        /// 删除(物理)
        /// </summary>
        [Description("删除(物理)")]
        Deleted = 310,

        /// <summary>
        /// 详情
        /// </summary>
        [Description("详情")]
        Detail = 400,

        /// <summary>
        /// 批量操作-标记状态
        /// </summary>
        [Description("批量操作-标记状态")]
        BatchAction_MarkStatus = 500,

        /// <summary>
        /// 批量操作-类别编号
        /// </summary>
        [Description("批量操作-类别编号")]
        BatchAction_ClassID = 510,

        /// <summary>
        /// 批量操作-类别编号们
        /// </summary>
        [Description("批量操作-类别编号们")]
        BatchAction_ClassIDS = 520,

        /// <summary>
        /// 批量操作-添加推荐
        /// </summary>
        [Description("批量操作-添加推荐")]
        BatchAction_RecommendAdd = 530,

        /// <summary>
        /// 批量操作-移除推荐
        /// </summary>
        [Description("批量操作-移除推荐")]
        BatchAction_RecommendRemove = 540,

        // The names the Manage controllers log their actions under (only their names are stored).
        ADD,
        /// <summary>
        /// Access is 542, one past ADD at 541. Inserting any name above this line renumbers this
        /// member and every member below it.
        /// </summary>
        Access,
        Action_Admin_Action_ClassID,
        Action_Admin_Action_ClassIDS,
        Action_Admin_Action_MarkStatus,
        Action_Admin_Action_RecommendAdd,
        Action_Admin_Action_RecommendRemove,
        Action_Admin_Add_View,
        Action_Admin_Delete_Remove,
        Action_Admin_Delete_Soft,
        Action_Admin_Detail,
        Action_Admin_Update_Action,
        Add,
        Add4View,
        Add_Action,
        Add_EidtView,
        /// <summary>
        /// BATCHACTION_CLASSID (557) is a separate member from BatchAction_ClassID (510). Names
        /// that differ only in case or underscores each get their own value, and no tail value can
        /// equal an explicit code, since the tail starts above 540.
        /// </summary>
        BATCHACTION_CLASSID,
        BATCHACTION_CLASSIDS,
        BATCHACTION_MARKSTATUS,
        BATCHACTION_RECOMMEND_ADD,
        BATCHACTION_RECOMMEND_REMOVE,
        BachModifyClassID,
        BachModifyClassIDS,
        BachModifyStatus,
        Base,
        BatchAction,
        BatchActionClassID,
        BatchActionClassIDS,
        BatchActionMarkStatus,
        BatchActionRecommendAdd,
        BatchActionRecommendRemove,
        BatchAddRecommend,
        BatchChangeType,
        BatchChangeTypes,
        BatchClassID,
        BatchClassIDS,
        BatchMarkStatus,
        BatchRecommend,
        BatchRecommendAdd,
        BatchRecommendRemove,
        BatchRemoveRecommend,
        BatchSetState,
        BatchSetType,
        BatchSetTypeExt,
        BatchSwitchStatus,
        CREATE,
        Change_CoreClass,
        Change_SiteInfoClass,
        ClassID,
        ClassIDS,
        CreateDo,
        /// <summary>
        /// DELETE (592) and Delete (630) differ only in letter case, so only a case-sensitive name
        /// match tells them apart.
        /// </summary>
        DELETE,
        DELETE_REMOVE,
        DETAIL,
        DataAdd,
        DataBatchAction,
        DataBatchAction_ClassID,
        DataBatchAction_ClassIDS,
        DataBatchAction_RecommendAdd,
        DataBatchAction_RecommendRemove,
        DataDelete,
        DataDetail,
        DataEdit,
        DataList,
        DataRemove,
        DataUpdate,
        Data_Add_Action,
        Data_Add_View,
        Data_Base_ListView,
        Data_Base_Update_View,
        Data_BatchAction_ChangeMark,
        Data_BatchAction_ClassID,
        Data_BatchAction_ClassIDS,
        Data_BatchAction_MarkStatus,
        Data_BatchAction_RecommendAdd,
        Data_BatchAction_RecommendRemove,
        Data_DeleteRemove,
        Data_DeleteSoft,
        Data_Delete_Remove,
        Data_Delete_Soft,
        Data_ListData,
        Data_ListView,
        Data_Update_Action,
        Data_Update_View,
        Data_View,
        Data_ViewData,
        /// <summary>
        /// Default is 627. No member has the value zero, so default(ModelActionType) is an unnamed
        /// value whose ToString gives "0".
        /// </summary>
        Default,
        Del,
        DelForever,
        Delete,
        DeleteCTB,
        DeleteRemove,
        Delete_DeleteAction_Remove,
        Delete_DeleteAction_Soft,
        Delete_Remove,
        Delete_Soft,
        Details,
        Edit,
        GetAllData,
        /// <summary>
        /// LIST (640) and List (641) sit side by side because uppercase letters sort before
        /// lowercase ones in ordinal order.
        /// </summary>
        LIST,
        List,
        ManageCenter_Main_Add_View,
        ManageCenter_Main_Delete_Remove,
        ManageCenter_Main_Delete_Soft,
        ManageCenter_Main_Detail_View,
        ManageCenter_Main_Edit_ClassID,
        ManageCenter_Main_Edit_ClassIDS,
        ManageCenter_Main_Edit_MarkStatus,
        ManageCenter_Main_Edit_RecommendAdd,
        ManageCenter_Main_Edit_RecommendRemove,
        ManageCenter_Main_List_View,
        ManageCenter_Main_Update_Action,
        ManageCenter_Main_Update_View,
        MarkStatus,
        Modify,
        REMOVE,
        Recommend,
        RecommendAdd,
        RecommendRemove,
        Remove,
        RemoveData,
        SoftDelete,
        Sys_Data_Add_View,
        Sys_Data_BatchAction_ClassID,
        Sys_Data_BatchAction_ClassIDS,
        Sys_Data_BatchAction_MarkStatus,
        Sys_Data_BatchAction_RecommendAdd,
        Sys_Data_BatchAction_RecommendRemove,
        Sys_Data_Delete_Remove,
        Sys_Data_Delete_SetMarkStatue,
        Sys_Data_ListView,
        Sys_Data_Update_Succ,
        Sys_Data_Update_View,
        Sys_Data_View,
        /// <summary>
        /// UPDATE is 675. The many update variants are spread across the tail by their spelling
        /// rather than grouped together.
        /// </summary>
        UPDATE,
        UPDATEVIEW,
        UPDATE_ACTION,
        Update,
        Update4Action,
        Update4View,
        UpdateAction,
        UpdateDo,
        UpdateUI,
        UpdateView,
        Update_Action,
        Update_EidtView,
        Update_UpdataAction,
        Update_View,
        View,
        ViewDetail,
        /// <summary>
        /// _100 is 691, not 100, because its digits are only part of the name; (ModelActionType)100
        /// is ListView.
        /// </summary>
        _100,
        _200,
        _210,
        _260,
        _300,
        _310,
        _400,
        _500,
        _510,
        _520,
        _530,
        /// <summary>
        /// _540, the last of the underscore-digit names, is 702, while BatchAction_RecommendRemove
        /// holds 540.
        /// </summary>
        _540,
        actAdd,
        actBtnChangeClass,
        actBtnChangeClasses,
        actBtnRecommendAdd,
        actBtnRecommendRemove,
        actBtnSwitchStatus,
        actEdit,
        base_AddAction,
        base_BahchClassID,
        base_BahchClassIDS,
        base_BahchMarkStatus,
        base_BahchRecommendAdd,
        base_BahchRecommendRemove,
        base_DataDelete,
        base_DataRemove,
        base_ListView,
        base_UpdateAction,
        base_UpdateView,
        base_View,
        loadDetailView,
        loadEditForm,
        loadList,
        softDel,
        trueDel,
        /// <summary>
        /// The Chinese-named members are ordinary identifiers that continue the same count; 修改 is
        /// 727.
        /// </summary>
        修改,
        修改_修改数据,
        修改类展示,
        修改类操作,
        共用类别更换,
        列示,
        列表,
        列表展示,
        删除_移除到回收站,
        删除_移除回收站,
        删除操作,
        取消推荐,
        已删除的删除操作,
        批量切换更多类别,
        批量切换状态,
        批量切换类别,
        批量取消推荐,
        批量推荐,
        批量推荐信息,
        批量操作_修改状态,
        批量操作_修改相关类别,
        批量操作_修改类别,
        批量操作_推荐,
        批量操作_移除推荐,
        批量操作推荐,
        批量操作改变状态,
        批量操作更换类别,
        批量操作更换类别组,
        批量操作移除推荐,
        批量更换状态,
        批量更换相关类型,
        批量更换类型,
        更新,
        更新信息,
        更新视图,
        查看,
        查看_查看内容,
        查看信息,
        查看列表,
        添加,
        添加_添加数据,
        添加信息,
        添加推荐,
        添加类展示,
        物理删除,
        状态更改,
        移除推荐,
        类别更换,
        编辑,
        编辑查看,
        访问,
        详细信息展示,
        软删除,
        /// <summary>
        /// 逻辑删除 ends the list at 780. A name appended after it takes 781 and leaves every earlier
        /// value unchanged.
        /// </summary>
        逻辑删除
    }
}
