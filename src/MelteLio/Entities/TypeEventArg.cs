using System;
using XCode;
using NewLife.Web;
using System.Web;
using MelteLio.Common;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    #region 系统审计日志
    #endregion

    #region 模块管理
    #endregion

    #region 广告
    /// <summary>
    /// 广告接口
    /// </summary>
    public partial interface IT_CmsAd
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>子标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>页面宽度</summary>
        Int32 F_Width { get; set; }

        /// <summary>页面高度</summary>
        Int32 F_Height { get; set; }

        /// <summary>指向数量</summary>
        Int32 F_ItemCount { get; set; }

        /// <summary>指向数量(图片数量)</summary>
        Int32 F_ItemImageCount { get; set; }

        /// <summary>备注信息</summary>
        String F_Info { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 广告项目
    /// <summary>
    /// 广告项目接口
    /// </summary>
    public partial interface IT_CmsAdItem
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>广告组ID</summary>
        Int32 F_CmsAdId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>链接</summary>
        String F_Url { get; set; }

        /// <summary>子标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>开始时间</summary>
        DateTime F_TimeBegin { get; set; }

        /// <summary>结束时间</summary>
        DateTime F_TimeEnd { get; set; }

        /// <summary>图片颜色</summary>
        String F_ImageColor { get; set; }

        /// <summary>图片</summary>
        String F_Image { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 客服组信息表
    /// <summary>
    /// 客服组信息表接口
    /// </summary>
    public partial interface IT_CmsCustomerService
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>显示名称</summary>
        String F_SubTitle { get; set; }

        /// <summary>是否启用嵌入式代码而不是链接Account</summary>
        Boolean F_IsUse { get; set; }

        /// <summary>代码或者链接</summary>
        String F_Code { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 客服组成员信息表
    /// <summary>
    /// 客服组成员信息表接口
    /// </summary>
    public partial interface IT_CmsCustomerServiceItem
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>所属客服组</summary>
        Int32 F_CmsCustomerServiceId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>账户</summary>
        String F_Account { get; set; }

        /// <summary>连接地址</summary>
        String F_Link { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 下载中心
    /// <summary>
    /// 下载中心接口
    /// </summary>
    public partial interface IT_CmsDownload
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>缩略标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>logo</summary>
        String F_Logo { get; set; }

        /// <summary>截图</summary>
        String F_Imgs { get; set; }

        /// <summary>下载地址</summary>
        String F_Files { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>备注信息</summary>
        String F_Info { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 友情连接
    /// <summary>
    /// 友情连接接口
    /// </summary>
    public partial interface IT_CmsFriendLink
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>链接地址</summary>
        String F_Url { get; set; }

        /// <summary>有效开始时间</summary>
        DateTime F_StartDate { get; set; }

        /// <summary>有效结束时间</summary>
        DateTime F_EndDate { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 留言本
    /// <summary>
    /// 留言本接口
    /// </summary>
    public partial interface IT_CmsGuestBook
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>性别</summary>
        Int32 F_Sex { get; set; }

        /// <summary>QQ</summary>
        String F_Qq { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>手机号</summary>
        String F_Phone { get; set; }

        /// <summary>标题</summary>
        String F_Title { get; set; }

        /// <summary>信息内容</summary>
        String F_Info { get; set; }

        /// <summary>是否允许查看</summary>
        Boolean F_IsView { get; set; }

        /// <summary>查看密码</summary>
        String F_ViewPassword { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>回复信息</summary>
        String F_ReInfo { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 招聘
    /// <summary>
    /// 招聘接口
    /// </summary>
    public partial interface IT_CmsHire
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>招聘职位名称</summary>
        String F_Name { get; set; }

        /// <summary>图片</summary>
        String F_Logo { get; set; }

        /// <summary>薪资范围</summary>
        String F_MoneyRage { get; set; }

        /// <summary>工作地点</summary>
        String F_Department { get; set; }

        /// <summary>职位</summary>
        String F_Post { get; set; }

        /// <summary>招聘人数</summary>
        Int32 F_Num { get; set; }

        /// <summary>联系人</summary>
        String F_ContactUser { get; set; }

        /// <summary>联系电话</summary>
        String F_ContactPhone { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>任职要求</summary>
        String F_RequireInfo { get; set; }

        /// <summary>职责要求</summary>
        String F_DutyInfo { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 应聘信息
    /// <summary>
    /// 应聘信息接口
    /// </summary>
    public partial interface IT_CmsHireItem
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>招聘职位ID</summary>
        Int32 F_CmsHireId { get; set; }

        /// <summary>招聘职位Guid</summary>
        Guid F_CmsHireGuid { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>电话</summary>
        String F_Phone { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>QQ</summary>
        String F_QQ { get; set; }

        /// <summary>微信</summary>
        String F_WeiXIn { get; set; }

        /// <summary>是否已联系</summary>
        Boolean F_IsContact { get; set; }

        /// <summary>是否已面试</summary>
        Boolean F_IsFace { get; set; }

        /// <summary>是否被接受</summary>
        Boolean F_IsIn { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 图片管理
    /// <summary>
    /// 图片管理接口
    /// </summary>
    public partial interface IT_CmsImg
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>子标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>图片</summary>
        String F_Imgs { get; set; }

        /// <summary>图片数量</summary>
        Int32 F_ImgsCount { get; set; }

        /// <summary>图片颜色列表</summary>
        String F_ImgsRGBList { get; set; }

        /// <summary>图片html颜色列表</summary>
        String F_ImgsHtmlColorList { get; set; }

        /// <summary>相关资料</summary>
        String F_Files { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>Tag</summary>
        String F_Tags { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 栏目模型管理
    /// <summary>
    /// 栏目模型管理接口
    /// </summary>
    public partial interface IT_CmsModel
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>英文名</summary>
        String F_EnInfo { get; set; }

        /// <summary>单栏目</summary>
        Boolean F_IsSingle { get; set; }

        /// <summary>数量结构</summary>
        String F_NumInfo { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>子标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>图片字段名</summary>
        String F_Img { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>是否允许评论</summary>
        Boolean F_IsComment { get; set; }

        /// <summary>显示评论列表</summary>
        Boolean F_IsShowCommentList { get; set; }

        /// <summary>是否允许支持</summary>
        Boolean F_IsGood { get; set; }

        /// <summary>是否允许反对</summary>
        Boolean F_IsBad { get; set; }

        /// <summary>备注信息</summary>
        String F_Info { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 新闻管理
    /// <summary>
    /// 新闻管理接口
    /// </summary>
    public partial interface IT_CmsNews
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>子标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>是否有图片</summary>
        Boolean F_IsImg { get; set; }

        /// <summary>图片</summary>
        String F_Imgs { get; set; }

        /// <summary>图片数量</summary>
        Int32 F_ImgsCount { get; set; }

        /// <summary>图片特征色</summary>
        String F_ImgsRGBList { get; set; }

        /// <summary>图片颜色16进制</summary>
        String F_ImgsHtmlColorList { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>相关资料</summary>
        String F_Files { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>Tags</summary>
        String F_Tags { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 栏目管理
    /// <summary>
    /// 栏目管理接口
    /// </summary>
    public partial interface IT_CmsNode
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>模型栏目名称</summary>
        Int32 F_CmsModelId { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyword { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>栏目名称</summary>
        String F_Name { get; set; }

        /// <summary>指向链接</summary>
        String F_Url { get; set; }

        /// <summary>父栏目ID</summary>
        Int32 F_FatherId { get; set; }

        /// <summary>栏目路径</summary>
        String F_Path { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>栏目类型</summary>
        String F_Type { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>数据量（当前属性栏目数据数量）</summary>
        Int32 F_ItemCount { get; set; }

        /// <summary>数量(当前栏目下的所有属性数据数量)</summary>
        Int32 F_ItemAllCount { get; set; }

        /// <summary>备注信息</summary>
        String F_Info { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 产品管理
    /// <summary>
    /// 产品管理接口
    /// </summary>
    public partial interface IT_CmsProduct
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>产品名称</summary>
        String F_Name { get; set; }

        /// <summary>问题解决办法</summary>
        String F_BBS_Help { get; set; }

        /// <summary>购买疑问</summary>
        String F_BBS_Question { get; set; }

        /// <summary>购买需要满足的条件</summary>
        String F_BBS_Needs { get; set; }

        /// <summary>短简介</summary>
        String F_SubTitle { get; set; }

        /// <summary>logo</summary>
        String F_Logo { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>产品详情</summary>
        String F_Info { get; set; }

        /// <summary>产品授权信息</summary>
        String F_SQInfo { get; set; }

        /// <summary>查看次数</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>顶数量</summary>
                Int32 F_GoodNum { get; set; }

        /// <summary>踩数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 授权信息管理
    /// <summary>
    /// 授权信息管理接口
    /// </summary>
    public partial interface IT_CmsProductAuthorization
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>类型组</summary>
        String F_TypeIds { get; set; }

        /// <summary>授权产品ID</summary>
        Int32 F_CmsProductId { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>名片</summary>
        String F_Logo { get; set; }

        /// <summary>联系人名称</summary>
        String F_UserName { get; set; }

        /// <summary>联系电话</summary>
        String F_Phone { get; set; }

        /// <summary>QQ</summary>
        String F_QQ { get; set; }

        /// <summary>微信</summary>
        String F_WeiXin { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>地址</summary>
        String F_Address { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion

    #region 产品购买
    /// <summary>
    /// 产品购买接口
    /// </summary>
    public partial interface IT_CmsProductBuy
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>购买产品ID</summary>
        Int32 F_CmsProductId { get; set; }

        /// <summary>是否已联系</summary>
        Boolean F_IsContact { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>公司单位</summary>
        String F_CompanyName { get; set; }

        /// <summary>联系人名称</summary>
        String F_UserName { get; set; }

        /// <summary>联系电话</summary>
        String F_Phone { get; set; }

        /// <summary>QQ</summary>
        String F_QQ { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>申请IP</summary>
        String F_Ip { get; set; }

        /// <summary>申请IP地区</summary>
        String F_IpName { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>权限标识</summary>
        String F_MarkName { get; set; }

        /// <summary>需求说明</summary>
        String F_Info { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加者</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改者</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }
        #endregion
    }
    #endregion
}
