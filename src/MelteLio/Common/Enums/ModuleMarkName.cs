namespace MelteLio.Common.Enums
{

    /// <summary>
    /// 模块的标识
    /// </summary>
    public enum ModuleMarkName
    {
        /// <summary>
        /// 公共模块的标识（方便插入操作日志时使用）每个公共模块的编码+100，表示是模块级别的
        /// </summary>
        all = 0,
        /// <summary>
        /// Shared modules start at 101, following the +100 rule in the summary on all, so they stay
        /// clear of the 2xx business range.
        /// </summary>
        Tag = 101,
        Module = 102,
        Function = 103,
        FunctionAction = 104,
        KeyValue = 105,
        KeyValueItem = 106,
        Tags = 107,
        Recommend = 108,
        User = 109,
        Role = 110,
        Department = 111,
        Post = 112,
        Notices = 113,
        BasePageType = 114,
        BasePage = 115,
        BaseImageType = 116,
        BaseImage = 117,
        BaseFileType = 118,
        BaseFile = 119,
        BaseVedioType = 120, 
        BaseVedio = 121,
        BaseScore = 122,
        BasePingJia = 123,
        BaseFavorite = 124,
        /// <summary>
        /// New shared modules go after 125; renumbering existing entries changes which module a
        /// stored number refers to.
        /// </summary>
        Type = 125,

        /// <summary>
        /// 和调案例
        /// </summary>
        HeDiaoCases = 201,

        /// <summary>
        /// 文章新闻
        /// </summary>
        CmsNews = 202,

        /// <summary>
        /// 文章广告分类
        /// </summary>
        CmsAd = 203,

        /// <summary>
        /// 文章广告
        /// </summary>
        CmsAdItem = 204,

        /// <summary>
        /// 线上客服
        /// </summary>
        CmsCustomerService = 205,

        /// <summary>
        /// 线上客服
        /// </summary>
        CmsCustomerServiceItem = 206,

        /// <summary>
        /// 友情链接
        /// </summary>
        CmsFriendLink = 207,


        /// <summary>
        /// 版权分类
        /// </summary>
        CmsProduct = 208,


        /// <summary>
        /// 版权下载
        /// </summary>
        CmsProductDownload = 209,

        /// <summary>
        /// 版权授权
        /// </summary>
        CmsProductAuthorization = 210,

        /// <summary>
        /// 版权版本
        /// </summary>
        CmsProductVersion = 211,

        /// <summary>
        /// 前台会员
        /// </summary>
        UserWeb = 212,

        /// <summary>
        /// 图文新闻条目
        /// </summary>
        CmsNewsItem = 213,

        /// <summary>
        /// 图换条目
        /// </summary>
        CmsImg = 214,

        /// <summary>
        /// 加载图片
        /// </summary>
        CmsImgItem = 215,

        /// <summary>
        /// 采集的关键词
        /// </summary>
        CaiJiKeyWord = 216,

        /// <summary>
        /// 下载
        /// </summary>
        CmsDownload = 217,

        /// <summary>
        /// 演示模块
        /// </summary>
        DemoModule = 218,

        /// <summary>
        /// 视频
        /// </summary>
        CmsVedio = 219,

        /// <summary>
        /// 师资介绍
        /// </summary>
        CmsTeacher = 220,

        /// <summary>
        /// 网上预约
        /// </summary>
        CmsTeachPlan = 225,

        /// <summary>
        /// 招聘分类
        /// </summary>
        CmsHire = 221,

        /// <summary>
        /// 招聘条目
        /// </summary>
        CmsHireItem = 222,

        /// <summary>
        /// 细分条目
        /// </summary>
        CmsModel = 223,

        /// <summary>
        /// 留言
        /// </summary>
        CmsGuestBook = 224,




        /// <summary>
        /// 系统通知公告
        /// </summary>
        SystemNews = 225,

        /// <summary>
        /// 系统图片
        /// </summary>
        SystemImgs = 226,

        /// <summary>
        /// 系统文件
        /// </summary>
        SystemFiles = 227,

        /// <summary>
        /// 系统视频
        /// </summary>
        SystemVideos = 228,

        /// <summary>
        /// 系统好评差评
        /// </summary>
        SystemGoodBad = 229,

        /// <summary>
        /// 系统积分
        /// </summary>
        SystemPoints = 230,

        /// <summary>
        /// 业务日志
        /// </summary>
        LogsBusiness = 231,

        /// <summary>
        /// 系统日志
        /// </summary>
        LogsSystem = 232,

        /// <summary>
        /// 节点
        /// </summary>
        CmsNode = 233,

        /// <summary>
        /// 工作计划
        /// </summary>
        WorkPlan = 234,

        /// <summary>
        /// 名片
        /// </summary>
        TeacherNameCard = 235,



        /// <summary>
        /// 公告
        /// </summary>
        DormitoryNews = 236,


        /// <summary>
        /// 图片
        /// </summary>
        DormitoryImg = 237,

        /// <summary>
        /// 楼栋层
        /// </summary>
        DormitoryBuild = 238,

        /// <summary>
        /// 房间
        /// </summary>
        DormitoryRoom = 239,

        /// <summary>
        /// 物品
        /// </summary>
        DormitoryGoods = 240,

        /// <summary>
        /// 室内物品
        /// </summary>
        DormitoryRoomGoods = 241,

        /// <summary>
        /// 室内床位
        /// </summary>
        DormitoryRoomBed = 242,

        /// <summary>
        /// 住宿人员
        /// </summary>
        DormitoryUser = 242,

        /// <summary>
        /// 房间日志
        /// </summary>
        DormitoryRoomLogs = 243,

        /// <summary>
        /// 来访登记
        /// </summary>
        DormitoryLogVisit = 244,

        /// <summary>
        /// 晚归登记
        /// </summary>
        DormitoryLogLateBack = 245,

        /// <summary>
        /// 物品外出登记
        /// </summary>
        DormitoryLogGoodsOut = 246,

        /// <summary>
        /// 缴费批次
        /// </summary>
        DormitoryCostBatch = 247,

        /// <summary>
        /// 缴费条目
        /// </summary>
        DormitoryCostItem = 248,

        /// <summary>
        /// 入住退宿登记
        /// </summary>
        DormitoryLogCheckInOut = 249,



        /// <summary>
        /// 班期设置 -> 班级
        /// </summary>
        CoreClass = 250,

        /// <summary>
        /// 班期设置 -> 学员
        /// </summary>
        CoreStudent = 253,

        /// <summary>
        /// 班期设置 -> 班级课程
        /// </summary>
        CoreClassCource = 251,

        /// <summary> 
        /// 班期设置 -> 班级教师
        /// </summary>
        CoreClassTeacher = 252,

        /// <summary>
        /// 教学培训 -> 科目
        /// </summary>
        CoreSubject = 254,
        /// <summary>
        /// 年级
        /// </summary>
        CoreYearGrade = 255,
        /// <summary>
        /// 学期
        /// </summary>
        CoreYearIn = 256,
        /// <summary>
        /// 学制
        /// </summary>
        CoreYearSystem = 257,



        /// <summary>
        /// 考试批次
        /// </summary>
        ExamBatch = 253,

        /// <summary>
        /// 考试场所
        /// </summary>
        ExamScene = 254,

        /// <summary>
        /// 考试场所细设
        /// </summary>
        ExamSceneItem = 255,

        /// <summary>
        /// 考试批次细设
        /// </summary>
        ExamBatchItem = 256,




        
        /// <summary>
        /// 意向客户
        /// </summary>
        CustomerIntention = 266,

        /// <summary>
        /// 客户
        /// </summary>
        CrmUser = 267,

        /// <summary>
        /// 客户日志
        /// </summary>
        CrmUserLogs = 268,

        /// <summary>
        /// 工资字段
        /// </summary>
        WagesFields = 269,

        /// <summary>
        /// 工资条目
        /// </summary>
        WagesItems = 270,


        /// <summary>
        /// These two sit below the 101 shared range, so they cannot be mistaken for shared modules
        /// when the values are compared.
        /// </summary>
        asks = 3,
        baikes = 4,

        /// <summary>
        /// The names some controllers log their module under; each has its own number so that
        /// ToString() gives the name as written.
        /// </summary>
        Edu_CmsFriendLink = 301,
        GB_CoreClass = 302,
        Articles = 303,
        Base_CoreYearInPage = 304,
        T_CoreClassCource_课程 = 305,
        _01BaseSystemPoints = 306,
        _226 = 307,
        工作计划 = 308,
        操作员设置 = 309,
        Cms资讯 = 310,
        Enterprise_Recommend = 311,
        系统公共日志 = 312,
        内容模块_CmsTeacher = 313,
        cmsVideoItem = 314,
        _CmsGuestBook = 315,
        User_User = 316,
        T_Title = 317,
        T_CmsProductDownload = 318,
        T_CmsHire = 319,
        T_BasePage = 320,
        T_BaseImageType = 321,
        T_BaseImage = 322,
        T_BaseFavorite = 323,
        Product = 324,
        F_Type = 325,
        F_Tags = 326,
        EntityTableName_KeyValueItem = 327,
        Cms_CustomerService = 328,
        BaseArticle = 329

    }




}
