-- Initial data of a new database (SQLite), run once after the tables are made from the entities.
-- Administrator: account admin, password admin123 (stored as unsalted upper-case MD5 hex, as Login.aspx checks it).
-- Licence keys (Site_First_Key, Site_Second_Key) are left empty.

INSERT INTO T_User (F_Id, F_Guid, F_TypeId, F_Account, F_Password, F_Name, F_IsAdmin, F_DepartmentId, F_IsDepartmentAdmin, F_PostId, F_IsCreateHr, F_IsBackAdd, F_IsAllowLogin, F_Logo, F_MarkStatus, F_LoginNum, F_PasswordErrorNum, F_RegDate, F_LastLoginDate, F_LoginForbidDate, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
VALUES (1, '6b1a2c3d-0000-4000-8000-000000000001', 0, 'admin', '0192023A7BBD73250516F069DF18B500', '系统管理员', 1, 0, 0, 0, 0, 1, 1, '', 0, 0, 0, datetime('now','localtime'), datetime('now','localtime'), datetime('now','localtime'), datetime('now','localtime'), 1, datetime('now','localtime'), 1);

INSERT INTO T_Role (F_Id, F_Guid, F_TypeId, F_Name, F_SubTitle, F_MarkStatus, F_SortOrder, F_ItemFunctionCount, F_ItemFunctionActionCount, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
VALUES (1, lower(hex(randomblob(16))), 0, '系统管理员', '全部权限', 0, 0, 0, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1);

INSERT INTO T_UserRoleRela (F_UserId, F_RoleId, F_Name, F_CreateDate, F_CreateUserId) VALUES (1, 1, '', datetime('now','localtime'), 1);

INSERT INTO T_SystemConfig (F_Id, F_TypeId, F_Name, F_Title, F_KeyWord, F_Description, F_SiteUrl, F_Logo, F_IsOpenSite, F_IsRecordSystemLog, F_UpdateDate, F_UpdateUserId)
VALUES (1, 10144, '学校网站', '学校网站', '', '', '', '', 1, 0, datetime('now','localtime'), 1);

-- Menus: the root (level 1), groups (levels 3 and 5; 6-9 and 17-23 the ControlPanel's, their pages below) and one function per Manage
-- page (level 7), F_Path as T_Function.GetUpdatePath writes it.
-- A page's function keeps the id its List_Data passes to T_User.GetFunctionViewActionStringByUserId (e.g. User = 343).
INSERT INTO T_Function (F_Id, F_Guid, F_TypeId, F_Name, F_Logo, F_IsSystemShow, F_Url, F_MarkStatus, F_FatherId, F_Level, F_Path, F_SortOrder, F_AddUserId, F_AddDate, F_UpdateUserId, F_UpdateDate)
SELECT column1, lower(hex(randomblob(16))), 0, column3, '', 1, '', 0, column2, column4, column5, column1, 1, datetime('now','localtime'), 1, datetime('now','localtime') FROM (VALUES
(1, 0, '后台菜单', 1, ',1,,1,'),
(2, 1, '系统管理', 3, ',1,,1,,2,,2,'),
(3, 1, '内容管理', 3, ',1,,1,,3,,3,'),
(4, 1, '教务管理', 3, ',1,,1,,4,,4,'),
(5, 1, '工资管理', 3, ',1,,1,,5,,5,'),
(6, 1, '学校管理', 3, ',1,,1,,6,,6,'),
(7, 1, '办公管理', 3, ',1,,1,,7,,7,'),
(8, 1, '宿舍管理', 3, ',1,,1,,8,,8,'),
(9, 1, '企业管理', 3, ',1,,1,,9,,9,'),
(10, 2, '用户权限', 5, ',1,,1,,2,,2,,10,,10,'),
(11, 2, '系统设置', 5, ',1,,1,,2,,2,,11,,11,'),
(12, 2, '系统数据', 5, ',1,,1,,2,,2,,12,,12,'),
(13, 3, '内容', 5, ',1,,1,,3,,3,,13,,13,'),
(14, 3, '产品', 5, ',1,,1,,3,,3,,14,,14,'),
(15, 4, '教务', 5, ',1,,1,,4,,4,,15,,15,'),
(16, 5, '工资', 5, ',1,,1,,5,,5,,16,,16,'),
(17, 6, '学籍', 5, ',1,,1,,6,,6,,17,,17,'),
(18, 6, '成绩', 5, ',1,,1,,6,,6,,18,,18,'),
(19, 6, '记录', 5, ',1,,1,,6,,6,,19,,19,'),
(20, 7, '办公', 5, ',1,,1,,7,,7,,20,,20,'),
(21, 7, '流程项目', 5, ',1,,1,,7,,7,,21,,21,'),
(22, 8, '宿舍', 5, ',1,,1,,8,,8,,22,,22,'),
(23, 9, '企业', 5, ',1,,1,,9,,9,,23,,23,'));

INSERT INTO T_Function (F_Id, F_Guid, F_TypeId, F_Name, F_Logo, F_IsSystemShow, F_Url, F_MarkStatus, F_FatherId, F_Level, F_Path, F_SortOrder, F_AddUserId, F_AddDate, F_UpdateUserId, F_UpdateDate)
SELECT m.column1, lower(hex(randomblob(16))), 0, m.column3, '', 1, m.column4, 0, m.column2, 7, p.F_Path || ',' || m.column1 || ',,' || m.column1 || ',', m.column1, 1, datetime('now','localtime'), 1, datetime('now','localtime')
FROM T_Function p JOIN (VALUES
(343, 10, 'User', '/Manage/User/List'),
(344, 10, 'Role', '/Manage/Role/List'),
(403, 10, 'Department', '/Manage/Department/List'),
(404, 10, 'Post', '/Manage/Post/List'),
(345, 10, 'Function', '/Manage/Function/List'),
(442, 10, 'FunctionAction', '/Manage/FunctionAction/List'),
(339, 10, 'Module', '/Manage/Module/List'),
(338, 10, 'Tag', '/Manage/Tag/List'),
(1509, 10, 'UserWeb', '/Manage/UserWeb/List'),
(2000, 11, 'SystemConfig', '/Manage/SystemConfig/List'),
(2001, 11, 'KeyValue', '/Manage/KeyValue/List'),
(2002, 11, 'SystemKeyValue', '/Manage/SystemKeyValue/List'),
(2003, 11, 'HeDiaoKeyValue', '/Manage/HeDiaoKeyValue/List'),
(454, 11, 'KeyValueItem', '/Manage/KeyValueItem/List'),
(2004, 11, 'Type', '/Manage/Type/List'),
(2005, 11, 'LanguageType', '/Manage/LanguageType/List'),
(2006, 11, 'Site', '/Manage/Site/List'),
(2007, 11, 'FunctionBasePage', '/Manage/FunctionBasePage/List'),
(2008, 11, 'FunctionBasePageType', '/Manage/FunctionBasePageType/List'),
(2009, 11, 'KeyValueBasePage', '/Manage/KeyValueBasePage/List'),
(2010, 11, 'KeyValueBasePageType', '/Manage/KeyValueBasePageType/List'),
(2011, 11, 'SystemCommon', '/Manage/SystemCommon/ControlPanel'),
(2012, 12, 'LogsSystem', '/Manage/LogsSystem/List'),
(2013, 12, 'LogsBusiness', '/Manage/LogsBusiness/List'),
(2014, 12, 'SystemNews', '/Manage/SystemNews/List'),
(2015, 12, 'SystemFiles', '/Manage/SystemFiles/List'),
(2016, 12, 'SystemImgs', '/Manage/SystemImgs/List'),
(2017, 12, 'SystemVideos', '/Manage/SystemVideos/List'),
(2018, 12, 'SystemPoints', '/Manage/SystemPoints/List'),
(2019, 12, 'SystemGoodBad', '/Manage/SystemGoodBad/List'),
(2020, 12, 'WorkPlan', '/Manage/WorkPlan/List'),
(2021, 12, 'Message', '/Manage/Message/List'),
(2022, 12, 'MessageRead', '/Manage/MessageRead/List'),
(500, 12, 'Notices', '/Manage/Notices/List'),
(466, 12, 'Recommend', '/Manage/Recommend/List'),
(465, 12, 'Tags', '/Manage/Tags/List'),
(1523, 12, 'DemoModule', '/Manage/DemoModule/List'),
(1517, 12, 'CaiJiKeyWord', '/Manage/CaiJiKeyWord/List'),
(2023, 12, 'CaiJiKeyWordType', '/Manage/CaiJiKeyWordType/List'),
(443, 12, 'BaseModule', '/Manage/BaseModule/List'),
(2024, 12, 'BaseFavorite', '/Manage/BaseFavorite/List'),
(2025, 12, 'BaseFile', '/Manage/BaseFile/List'),
(2026, 12, 'BaseFileType', '/Manage/BaseFileType/List'),
(2027, 12, 'BaseImage', '/Manage/BaseImage/List'),
(2028, 12, 'BaseImageType', '/Manage/BaseImageType/List'),
(2029, 12, 'BasePage', '/Manage/BasePage/List'),
(2030, 12, 'BasePageType', '/Manage/BasePageType/List'),
(2031, 12, 'BasePingJia', '/Manage/BasePingJia/List'),
(2032, 12, 'BaseScore', '/Manage/BaseScore/List'),
(2033, 12, 'BaseVedio', '/Manage/BaseVedio/List'),
(2034, 12, 'BaseVedioType', '/Manage/BaseVedioType/List'),
(2035, 12, 'FunctionBaseFavorite', '/Manage/FunctionBaseFavorite/List'),
(2036, 12, 'FunctionBaseFile', '/Manage/FunctionBaseFile/List'),
(2037, 12, 'FunctionBaseFileType', '/Manage/FunctionBaseFileType/List'),
(2038, 12, 'FunctionBaseImage', '/Manage/FunctionBaseImage/List'),
(2039, 12, 'FunctionBaseImageType', '/Manage/FunctionBaseImageType/List'),
(2040, 12, 'FunctionBasePingJia', '/Manage/FunctionBasePingJia/List'),
(2041, 12, 'FunctionBaseScore', '/Manage/FunctionBaseScore/List'),
(2042, 12, 'FunctionBaseVedio', '/Manage/FunctionBaseVedio/List'),
(2043, 12, 'FunctionBaseVedioType', '/Manage/FunctionBaseVedioType/List'),
(2044, 13, 'CmsConsole', '/Manage/CmsConsole/Console'),
(2045, 13, 'CmsCommon', '/Manage/CmsCommon/ControlPanel'),
(406, 13, 'CmsNode', '/Manage/CmsNode/List'),
(405, 13, 'CmsModel', '/Manage/CmsModel/List'),
(400, 13, 'CmsNews', '/Manage/CmsNews/List'),
(1515, 13, 'CmsNewsItem', '/Manage/CmsNewsItem/List'),
(411, 13, 'CmsImg', '/Manage/CmsImg/List'),
(457, 13, 'CmsImgItem', '/Manage/CmsImgItem/List'),
(427, 13, 'CmsTeacher', '/Manage/CmsTeacher/List'),
(428, 13, 'CmsTeachPlan', '/Manage/CmsTeachPlan/List'),
(407, 13, 'CmsDownload', '/Manage/CmsDownload/List'),
(408, 13, 'CmsVedio', '/Manage/CmsVedio/List'),
(1534, 13, 'CmsHire', '/Manage/CmsHire/List'),
(444, 13, 'CmsHireItem', '/Manage/CmsHireItem/List'),
(445, 13, 'CmsGuestBook', '/Manage/CmsGuestBook/List'),
(425, 13, 'CmsAd', '/Manage/CmsAd/List'),
(455, 13, 'CmsAdItem', '/Manage/CmsAdItem/List'),
(410, 13, 'CmsFriendLink', '/Manage/CmsFriendLink/List'),
(426, 13, 'CmsCustomerService', '/Manage/CmsCustomerService/List'),
(456, 13, 'CmsCustomerServiceItem', '/Manage/CmsCustomerServiceItem/List'),
(2046, 13, 'CmsKeyValue', '/Manage/CmsKeyValue/List'),
(2047, 13, 'CmsType', '/Manage/CmsType/List'),
(2048, 13, 'CmsAdType', '/Manage/CmsAdType/List'),
(2049, 13, 'CmsDownloadType', '/Manage/CmsDownloadType/List'),
(2050, 13, 'CmsGuestBookType', '/Manage/CmsGuestBookType/List'),
(2051, 13, 'CmsHireType', '/Manage/CmsHireType/List'),
(2052, 13, 'CmsImgType', '/Manage/CmsImgType/List'),
(2053, 13, 'CmsTagType', '/Manage/CmsTagType/List'),
(2054, 13, 'CmsTeacherType', '/Manage/CmsTeacherType/List'),
(2055, 13, 'CmsVedioType', '/Manage/CmsVedioType/List'),
(412, 14, 'CmsProduct', '/Manage/CmsProduct/List'),
(458, 14, 'CmsProductItem', '/Manage/CmsProductItem/List'),
(429, 14, 'CmsProductBuy', '/Manage/CmsProductBuy/List'),
(505, 14, 'CmsProductAuthorization', '/Manage/CmsProductAuthorization/List'),
(504, 14, 'CmsProductDownload', '/Manage/CmsProductDownload/List'),
(506, 14, 'CmsProductVersion', '/Manage/CmsProductVersion/List'),
(2056, 14, 'CmsProductType', '/Manage/CmsProductType/List'),
(2057, 14, 'CmsProductBaseImage', '/Manage/CmsProductBaseImage/List'),
(2058, 14, 'CmsProductBasePage', '/Manage/CmsProductBasePage/List'),
(2059, 14, 'CmsProductCommonProblemBasePage', '/Manage/CmsProductCommonProblemBasePage/List'),
(2060, 14, 'CmsProductHandBookBasePage', '/Manage/CmsProductHandBookBasePage/List'),
(2061, 15, 'CoreYearSystem', '/Manage/CoreYearSystem/List'),
(2062, 15, 'CoreYearGrade', '/Manage/CoreYearGrade/List'),
(2063, 15, 'CoreYearIn', '/Manage/CoreYearIn/List'),
(2064, 15, 'CoreClass', '/Manage/CoreClass/List'),
(2065, 15, 'CoreClassCource', '/Manage/CoreClassCource/List'),
(2066, 15, 'CoreClassTeacher', '/Manage/CoreClassTeacher/List'),
(2067, 15, 'CoreStudent', '/Manage/CoreStudent/List'),
(2068, 15, 'CoreSubject', '/Manage/CoreSubject/List'),
(2069, 16, 'WagesCommon', '/Manage/WagesCommon/ControlPanel'),
(2070, 16, 'WagesFields', '/Manage/WagesFields/List'),
(2071, 16, 'WagesItems', '/Manage/WagesItems/List')
) m ON p.F_Id = m.column2;

-- Tags and modules (GetUserTree): one tag per level-3 group, one module per level-5 group.
INSERT INTO T_Tag (F_Id, F_Guid, F_TypeId, F_Name, F_Logo, F_ItemCount, F_MarkStatus, F_SortOrder, F_AddUserId, F_AddDate, F_UpdateUserId, F_UpdateDate)
SELECT F_Id, lower(hex(randomblob(16))), 0, F_Name, '', 0, 0, F_Id, 1, datetime('now','localtime'), 1, datetime('now','localtime') FROM T_Function WHERE F_Level = 3;
INSERT INTO T_Module (F_Id, F_Guid, F_TypeId, F_Name, F_Logo, F_ItemCount, F_MarkStatus, F_SortOrder, F_AddUserId, F_AddDate, F_UpdateUserId, F_UpdateDate)
SELECT F_Id, lower(hex(randomblob(16))), 0, F_Name, '', 0, 0, F_Id, 1, datetime('now','localtime'), 1, datetime('now','localtime') FROM T_Function WHERE F_Level = 5;
INSERT INTO T_TagModuleRela (F_Name, F_TagId, F_ModuleId, F_IsView, F_SortOrder, F_CreateDate, F_UserId)
SELECT '', F_FatherId, F_Id, 1, F_Id, datetime('now','localtime'), 1 FROM T_Function WHERE F_Level = 5;
INSERT INTO T_ModuleFunctionRela (F_ModuleId, F_FunctionId, F_IsView, F_SortOrder, F_Name, F_CreateDate, F_UserId)
SELECT F_FatherId, F_Id, 1, F_Id, '', datetime('now','localtime'), 1 FROM T_Function WHERE F_Level = 7;

-- The actions of each page, as Help/Tool.aspx (btnInitCreateFunctionActions) makes them: <Module>_<suffix>.
INSERT INTO T_FunctionAction (F_Guid, F_TypeId, F_FunctionId, F_Name, F_Logo, F_MarkName, F_MarkStatus, F_Url, F_Info, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT lower(hex(randomblob(16))), 10427, f.F_Id, a.column2, '', a.column3, 0, substr(f.F_Url, 9, instr(substr(f.F_Url, 9), '/') - 1) || '_' || a.column1, a.column2, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1
FROM T_Function f, (VALUES ('BatchAction', '批量操作', '操作'), ('List', '列表', '操作'), ('Add', '添加', '操作'), ('Edit', '编辑', '操作'),
  ('View', '查看详情', '操作'), ('Delete', '删除', '操作'), ('DeleteMore', '多选删除', '操作'), ('ExportPage', '导出当前页', '操作'),
  ('ExportAll', '导出全部', '操作'), ('PrintPage', '打印当前页', '操作'), ('AllData', '全部数据', '浏览'), ('Personal', '自己数据', '浏览')) a
WHERE f.F_Level = 7;

-- The other actions the controllers check.
INSERT INTO T_FunctionAction (F_Guid, F_TypeId, F_FunctionId, F_Name, F_Logo, F_MarkName, F_MarkStatus, F_Url, F_Info, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT lower(hex(randomblob(16))), 10427, f.F_Id, a.column3, '', '操作', 0, a.column1 || '_' || a.column2, a.column3, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1
FROM T_Function f JOIN (VALUES ('User', 'Config', '配置角色'), ('User', 'Permit', '权限'), ('Role', 'ConfigFunction', '配置功能'),
  ('Role', 'ConfigFunctionAction', '配置按钮'), ('Role', 'ResetItemCount', '重设数量'), ('Module', 'Config', '配置功能'),
  ('Module', 'ResetItemCount', '重设数量'), ('Tag', 'Config', '配置模块'), ('Tag', 'ResetItemCount', '重设数量'),
  ('Function', 'FlushPermitCache', '刷新权限缓存'), ('Function', 'ReSetTree', '重设树'), ('Function', 'ReSetPath', '重设路径'),
  ('Function', 'ResetItemCount', '重设数量'), ('Function', 'ResetMidItemCount', '重设下级数量'), ('Department', 'ReSetPath', '重设路径'),
  ('Department', 'ResetItemCount', '重设数量'), ('Post', 'ReSetPath', '重设路径'), ('Post', 'ResetItemCount', '重设数量'),
  ('CmsNode', 'ReSetPath', '重设路径'), ('CmsNode', 'ResetItemCount', '重设数量')) a ON f.F_Url = '/Manage/' || a.column1 || '/List';
INSERT INTO T_FunctionAction (F_Guid, F_TypeId, F_FunctionId, F_Name, F_Logo, F_MarkName, F_MarkStatus, F_Url, F_Info, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT lower(hex(randomblob(16))), 10427, f.F_Id, a.column2, '', '操作', 0, substr(f.F_Url, 9, length(f.F_Url) - 13) || '_' || a.column1, a.column2, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1
FROM T_Function f JOIN (VALUES ('ReSetTree', '重设树', 'Type'), ('RemoveCacheAll', '清除缓存', 'KeyValue'), ('ReSet', '重设', 'KeyValue')) a
  ON f.F_Url LIKE '%' || a.column3 || '/List' AND f.F_Url NOT LIKE '%Base%';

-- The administrator's role holds every page and action.
INSERT INTO T_RoleFunctionRela (F_RoleId, F_FunctionId, F_IsView, F_Name, F_CreateDate, F_UserId)
SELECT 1, F_Id, 1, '', datetime('now','localtime'), 1 FROM T_Function WHERE F_Level = 7;
INSERT INTO T_RoleFunctionActionRela (F_Guid, F_TypeId, F_Name, F_MarkName, F_MarkStatus, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId, F_RoleId, F_FunctionId, F_FunctionAcitonId)
SELECT lower(hex(randomblob(16))), 0, F_Name, F_MarkName, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1, 1, F_FunctionId, F_Id FROM T_FunctionAction;

-- Dictionaries the back office reads (T_KeyValueItem.Name_*): the settings groups that SystemConfig (3), CmsConfig (31) and
-- WagesConfig (1059) read, the control types (2), the list search fields (4, 5), the action kinds (6) and the class periods (1051),
-- week days (1052) and grades (1053) of the timetable and grade pages (a grade is stored by its name).
INSERT INTO T_KeyValue (F_Id, F_Guid, F_TypeId, F_Name, F_SubTitle, F_Logo, F_IsSystem, F_IsSystemConfig, F_SystemConfigName, F_ItemCount, F_MarkStatus, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT column1, lower(hex(randomblob(16))), 0, column2, '', '', 1, column3, column4, 0, 0, column1, datetime('now','localtime'), 1, datetime('now','localtime'), 1 FROM (VALUES
(1, '系统类型', 0, ''), (2, '控件类型', 0, ''), (3, '系统设置', 1, 'SystemConfig'), (4, '列表搜索', 0, ''), (5, '日期搜索', 0, ''),
(6, '按钮分类', 0, ''), (31, 'CMS设置', 1, 'CmsConfig'), (1059, '工资设置', 1, 'WagesConfig'), (1051, '节次', 0, ''), (1052, '星期', 0, ''), (1053, '年级', 0, ''));

INSERT INTO T_KeyValueItem (F_Guid, F_TypeId, F_KeyValueId, F_Name, F_SubTitle, F_Value, F_Logo, F_MarkStatus, F_MarkName, F_ControlType, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT lower(hex(randomblob(16))), 0, column1, column2, column2, column3, '', 0, '', column4, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1 FROM (VALUES
(2, '是否下拉框', 'trueorfalse', ''), (2, '日期选择', 'date', ''), (2, '时间选择', 'time', ''), (2, '日期时间选择', 'datetime', ''),
(2, '文本框', 'textinput', ''), (2, '多行文本框', 'textarea', ''), (2, '富文本编辑器', 'htmleditor', ''), (2, '图片上传', 'image', ''),
(2, '文件上传', 'file', ''), (2, '百度地图', 'baidumap', ''),
(4, '名称', 'name', ''), (4, '扩展分类', 'markname', ''), (4, '序号', 'id', ''), (4, '唯一标识', 'guid', ''),
(5, '添加日期', 'addtime', ''), (5, '更新日期', 'updatedate', ''),
(6, '操作', '操作', ''), (6, '浏览', '浏览', ''),
(1051, '第一节', '1', ''), (1051, '第二节', '2', ''), (1051, '第三节', '3', ''), (1051, '第四节', '4', ''),
(1051, '第五节', '5', ''), (1051, '第六节', '6', ''), (1051, '第七节', '7', ''), (1051, '第八节', '8', ''),
(1052, '星期一', '1', ''), (1052, '星期二', '2', ''), (1052, '星期三', '3', ''), (1052, '星期四', '4', ''), (1052, '星期五', '5', ''),
(1052, '星期六', '6', ''), (1052, '星期日', '7', ''),
(1053, '一年级', '一年级', ''), (1053, '二年级', '二年级', ''), (1053, '三年级', '三年级', ''), (1053, '四年级', '四年级', ''),
(1053, '五年级', '五年级', ''), (1053, '六年级', '六年级', ''), (1053, '初一', '初一', ''), (1053, '初二', '初二', ''), (1053, '初三', '初三', ''),
(1053, '高一', '高一', ''), (1053, '高二', '高二', ''), (1053, '高三', '高三', ''),
(3, 'System_Site_Name', '学校网站', 'textinput'), (3, 'System_Site_Url', '', 'textinput'), (3, 'System_Site_Logo', '', 'image'),
(3, 'System_Site_Right', '', 'textinput'), (3, 'System_Site_Address', '', 'textinput'), (3, 'System_Site_BeiAn', '', 'textinput'),
(3, 'System_Site_Second_Password', '', 'textinput'), (3, 'System_Site_BaiduMap', '', 'baidumap'),
(3, 'System_Ip_Permit_IsOpen', 'false', 'trueorfalse'), (3, 'System_Ip_Info', '', 'textarea'), (3, 'System_Ip_NoAllow_Info', '', 'textarea'),
(3, 'System_Ip_DescriptionInfo', '', 'textarea'), (3, 'System_LoginErrorLockNum', '6', 'textinput'),
(3, 'System_IsLoginValidateCode', 'false', 'trueorfalse'), (3, 'System_IsAddLog', 'false', 'trueorfalse'),
(3, 'System_IsEditLog', 'false', 'trueorfalse'), (3, 'System_IsEditViewLog', 'false', 'trueorfalse'),
(3, 'System_IsSoftDeleteLog', 'false', 'trueorfalse'), (3, 'System_IsTrueDeleteLog', 'false', 'trueorfalse'),
(3, 'System_IsJustViewLog', 'false', 'trueorfalse'), (3, 'System_IsListViewLog', 'false', 'trueorfalse'),
(3, 'System_IsOpenSite', 'true', 'trueorfalse'), (3, 'System_IsOpenSiteViewInfo', '', 'textarea'), (3, 'System_SiteViewCode', '', 'textarea'),
(3, 'System_SiteShareCode', '', 'textarea'), (3, 'System_UserBackCacheTime', '600', 'textinput'), (3, 'System_ThisYear', '2020', 'textinput'),
(3, 'System_ThisTerm', 'shangxueqi', 'textinput'), (3, 'Site_First_Key', '', 'textinput'), (3, 'Site_Second_Key', '', 'textinput'),
(3, 'Site_LastCheckDate', '', 'datetime'),
(31, 'Site_Name', '学校网站', 'textinput'), (31, 'Site_Right', '', 'textinput'), (31, 'Site_BeiAn', '', 'textinput'),
(31, 'Site_IsOpen', 'true', 'trueorfalse'), (31, 'Site_IsOpenInfo', '', 'textarea'), (31, 'Site_Url', '', 'textinput'), (31, 'Site_Logo', '', 'image'),
(31, 'Site_Contract_User', '', 'textinput'), (31, 'Site_Contract_Email', '', 'textinput'), (31, 'Site_Contract_Phone', '', 'textinput'),
(31, 'Site_Contract_MobilePhone', '', 'textinput'), (31, 'Site_Contract_Address', '', 'textinput'), (31, 'Site_Baidu', '', 'baidumap'),
(31, 'Site_Seo_Title', '', 'textinput'), (31, 'Site_Seo_KeyWord', '', 'textinput'), (31, 'Site_Seo_Description', '', 'textarea'),
(31, 'Site_Code_Share_Baidu', '', 'textarea'), (31, 'Site_Code_TongJi', '', 'textarea'), (31, 'Site_Code_Other', '', 'textarea'),
(31, 'Site_Ip_Permit_IsOpen', 'false', 'trueorfalse'), (31, 'Site_Ip_NoAllow_Info', '', 'textarea'), (31, 'Site_Ip_DescriptionInfo', '', 'textarea'),
(31, 'Site_First_Key', '', 'textinput'), (31, 'Site_Second_Key', '', 'textinput'), (31, 'Site_LastCheckDate', '', 'datetime'),
(31, 'Site_XiaoXun', '', 'textarea'), (31, 'Site_LiNian', '', 'textarea'), (31, 'Site_YuRenMuBiao', '', 'textarea'),
(1059, 'FitUser', '', 'textinput'), (1059, 'FitUserPhone', '', 'textinput'), (1059, 'FitUserWeiXin', '', 'textinput'),
(1059, 'QyId', '', 'textinput'), (1059, 'QyKey', '', 'textinput'), (1059, 'QyEnterpriseId', '', 'textinput'),
(1059, 'QySendDomain', '', 'textinput'),
(1059, 'QyEnabled', 'false', 'trueorfalse'), (1059, 'Site_First_Key', '', 'textinput'), (1059, 'Site_Second_Key', '', 'textinput'),
(1059, 'Site_LastCheckDate', '', 'datetime'));
UPDATE T_KeyValue SET F_ItemCount = (SELECT count(*) FROM T_KeyValueItem i WHERE i.F_KeyValueId = T_KeyValue.F_Id);

-- The wage columns of T_WagesItems (label as its BindColumn): the month export writes and the import reads each one under
-- "{F_NameSystem}_{F_NameCn}".
INSERT INTO T_WagesFields (F_Guid, F_TypeId, F_TypeIds, F_Name, F_NameCn, F_NameSystem, F_MarkStatus, F_MarkName, F_MarkNameType, F_IsSystem, F_IsEnable, F_Info, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT lower(hex(randomblob(16))), 0, '', column1, column2, substr(column1, 3), 0, '', '', 1, 1, '', datetime('now','localtime'), 1, datetime('now','localtime'), 1 FROM (VALUES
('F_PayShouldbe', '应发工资'), ('F_PayAll', '全部工资'), ('F_PayBase', '基础工资'), ('F_PayAchievements', '绩效工资'),
('F_PayExt01', '收入扩展字段01'), ('F_PayExt02', '收入扩展字段02'), ('F_PayExt03', '收入扩展字段03'), ('F_PayExt04', '收入扩展字段04'),
('F_PayExt05', '收入扩展字段05'), ('F_PayExt06', '收入扩展字段06'), ('F_PayExt07', '收入扩展字段07'), ('F_PayExt08', '收入扩展字段08'),
('F_PayExt09', '收入扩展字段09'), ('F_PayExt10', '收入扩展字段10'), ('F_DeductionSocialInsurance', '扣费-社医保'),
('F_DeductionAccumulationFund', '扣费-公积金'), ('F_DeductionIndividualIncomeTax', '扣费-个人所得税'),
('F_DeductionExt01', '扣费-扩展01'), ('F_DeductionExt02', '扣费-扩展02'), ('F_DeductionExt03', '扣费-扩展03'), ('F_DeductionExt04', '扣费-扩展04'),
('F_DeductionExt05', '扣费-扩展05'), ('F_DeductionExt06', '扣费-扩展06'), ('F_DeductionExt07', '扣费-扩展07'), ('F_DeductionExt08', '扣费-扩展08'),
('F_DeductionExt09', '扣费-扩展09'), ('F_DeductionExt10', '扣费-扩展10'));

-- The ControlPanel pages that check WebAction.CheckUserPermission(RawUrl) (the URL must be one of the role's functions; a company
-- edits its own record through /Company/Edit?Action=Edit):
-- sub-functions (F_IsSystemShow = 0, no menu entry) of the administrator's role, in the ControlPanel groups.
INSERT INTO T_Function (F_Id, F_Guid, F_TypeId, F_Name, F_Logo, F_IsSystemShow, F_Url, F_MarkStatus, F_FatherId, F_Level, F_Path, F_SortOrder, F_AddUserId, F_AddDate, F_UpdateUserId, F_UpdateDate)
SELECT m.column1, lower(hex(randomblob(16))), 0, m.column3, '', 0, m.column3, 0, m.column2, 7, p.F_Path || ',' || m.column1 || ',,' || m.column1 || ',', m.column1, 1, datetime('now','localtime'), 1, datetime('now','localtime')
FROM T_Function p JOIN (VALUES
(3002, 20, '/OaNews/ListForSearch'), (3004, 20, '/OaFile/ListForSearch'), (3006, 20, '/OaHelp/ListForSearch'), (3008, 20, '/OaRemind/ListForSearch'),
(3010, 20, '/OaSchedule/ListForSearch'), (3012, 21, '/OaWorkFlow/ListForSearch'), (3014, 21, '/OaWorkFlowItem/ListForSearch'), (3016, 20, '/OaWorkLog/ListForSearch'),
(3018, 20, '/OaWorkPlan/ListForSearch'), (3020, 20, '/OaDiscussion/ListForAdmin'), (3022, 21, '/OaProject/ListForSearch'),
(3023, 21, '/OaProjectActionItem/ListForSearch'), (3024, 21, '/OaProjectFile/ListForSearch'), (3026, 20, '/OaTask/ListForSearch'),
(3028, 20, '/OaAttendance/ListForSearch'), (3029, 20, '/OaAttendance/ListForSearchMySelf'),
(3035, 23, '/Company/Edit?Action=Edit'), (3036, 23, '/Company/EditForPhoneSite?Action=Edit')
) m ON p.F_Id = m.column2;
-- The ControlPanel menu: the page a user opens first of each built ControlPanel controller whose list needs no id from another
-- page (City, Grade, HostelRoomBed, Result/List and the *Item lists are opened from a row of another list), named as the controller's
-- comments name it, else by the controller as the Manage pages are. A list that checks CheckUserPermission is shown under the id of
-- its check's row (3000-3034), so one row both lists the page and grants it; each page has a 列表 action, which the menu asks for.
INSERT INTO T_Function (F_Id, F_Guid, F_TypeId, F_Name, F_Logo, F_IsSystemShow, F_Url, F_MarkStatus, F_FatherId, F_Level, F_Path, F_SortOrder, F_AddUserId, F_AddDate, F_UpdateUserId, F_UpdateDate)
SELECT m.column1, lower(hex(randomblob(16))), 0, m.column3, '', 1, m.column4, 0, m.column2, 7, p.F_Path || ',' || m.column1 || ',,' || m.column1 || ',', m.column1, 1, datetime('now','localtime'), 1, datetime('now','localtime')
FROM T_Function p JOIN (VALUES
(3037, 17, 'YearNum', '/YearNum/List'), (3038, 17, '年届', '/YearIn/List'), (3039, 17, '学期', '/Term/List'), (3040, 17, 'Week', '/Week/List'),
(3041, 17, 'Day', '/Day/List'), (3042, 17, '每天课程', '/Lesson/List'), (3043, 17, 'Subject', '/Subject/List'), (3044, 17, 'Course', '/Course/List'),
(3045, 17, '年制课程', '/YearNumCourseRela/List'), (3046, 17, 'Class', '/Class/List'), (3047, 17, '科任教师配置', '/ClassTeacher/List'),
(3048, 17, 'ClassCourse', '/ClassCourse/List'), (3049, 17, '学生', '/Student/List'), (3050, 17, '家长', '/Parent/List'),
(3051, 17, '升级配置', '/UpgradeConfig/UpgradeConfig'), (3052, 18, 'CommonExam', '/CommonExam/List'), (3053, 18, 'Exam', '/Exam/List'),
(3054, 18, 'Result', '/Result/AllList'), (3055, 18, '学生报表', '/ReportChart/Student'), (3056, 18, '学生单科报表', '/ReportChart/StudentSubject'),
(3057, 18, '教师报表', '/ReportChart/Teacher'), (3058, 18, '校长报表', '/ReportChart/SchoolMaster'), (3059, 18, '年届报表', '/ReportChart/YearIn'),
(3060, 18, '班主任报表', '/ReportChart/HeadTeacher'), (3061, 19, 'ClassCourseLog', '/ClassCourseLog/List'),
(3062, 19, 'ClassTeacherLog', '/ClassTeacherLog/List'), (3063, 19, 'ClassMasterUserLog', '/ClassMasterUserLog/List'),
(3064, 19, 'MasterUserLog', '/MasterUserLog/List'), (3000, 20, 'News', '/News/List'), (3001, 20, 'OaNews', '/OaNews/List'),
(3003, 20, 'OaFile', '/OaFile/List'), (3005, 20, 'OaHelp', '/OaHelp/List'), (3007, 20, 'OaRemind', '/OaRemind/List'),
(3009, 20, 'OA日程安排', '/OaSchedule/List'), (3015, 20, 'OaWorkLog', '/OaWorkLog/List'), (3017, 20, 'OaWorkPlan', '/OaWorkPlan/List'),
(3019, 20, 'OaDiscussion', '/OaDiscussion/List'), (3025, 20, 'OaTask', '/OaTask/List'), (3027, 20, 'OaAttendance', '/OaAttendance/List'),
(3065, 20, '备忘录', '/Memorandum/List'), (3011, 21, 'OA工作流', '/OaWorkFlow/List'), (3013, 21, 'OaWorkFlowTemplate', '/OaWorkFlowTemplate/List'),
(3021, 21, 'OaProject', '/OaProject/List'), (3066, 22, 'Hostel', '/Hostel/List'), (3067, 22, 'HostelRoom', '/HostelRoom/List'),
(3068, 22, 'HostelYear', '/HostelYear/List'), (3069, 22, 'HostelChargeType', '/HostelChargeType/List'), (3070, 22, 'HostelChargeItem', '/HostelChargeItem/List'),
(3071, 22, 'HostelTermCharge', '/HostelTermCharge/List'), (3072, 22, 'HostelCheck', '/HostelCheck/List'), (3073, 22, 'HostelLog', '/HostelLog/List'),
(3030, 23, '省份', '/Province/List'), (3031, 23, '企业', '/Company/List'), (3032, 23, 'ProductRole', '/ProductRole/List'),
(3033, 23, 'ProductRoleFunctionRela', '/ProductRoleFunctionRela/List'), (3034, 23, '产品角色企业权限', '/CompanyProductRoleRela/List')
) m ON p.F_Id = m.column2;
INSERT INTO T_FunctionAction (F_Guid, F_TypeId, F_FunctionId, F_Name, F_Logo, F_MarkName, F_MarkStatus, F_Url, F_Info, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT lower(hex(randomblob(16))), 10427, F_Id, '列表', '', '操作', 0, substr(F_Url, 2, instr(substr(F_Url, 2), '/') - 1) || '_List', '列表', 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1
FROM T_Function WHERE F_Id >= 3000 AND F_IsSystemShow = 1;
INSERT INTO T_RoleFunctionActionRela (F_Guid, F_TypeId, F_Name, F_MarkName, F_MarkStatus, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId, F_RoleId, F_FunctionId, F_FunctionAcitonId)
SELECT lower(hex(randomblob(16))), 0, F_Name, F_MarkName, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1, 1, F_FunctionId, F_Id FROM T_FunctionAction WHERE F_FunctionId >= 3000;
INSERT INTO T_RoleFunctionRela (F_RoleId, F_FunctionId, F_IsView, F_Name, F_CreateDate, F_UserId)
SELECT 1, F_Id, 1, '', datetime('now','localtime'), 1 FROM T_Function WHERE F_Id >= 3000;
-- In their modules, so that a product role can grant them to the companies that have it (ProductRole/ProductRoleFunctionRela).
INSERT INTO T_ModuleFunctionRela (F_ModuleId, F_FunctionId, F_IsView, F_SortOrder, F_Name, F_CreateDate, F_UserId)
SELECT F_FatherId, F_Id, 1, F_Id, '', datetime('now','localtime'), 1 FROM T_Function WHERE F_Id >= 3000;
UPDATE T_Role SET F_ItemFunctionCount = (SELECT count(*) FROM T_RoleFunctionRela), F_ItemFunctionActionCount = (SELECT count(*) FROM T_RoleFunctionActionRela) WHERE F_Id = 1;

-- The type roots the ControlPanel edit forms pick from (T_Type.GetItemList(root): the types whose F_Path holds the root id) and
-- the lists show by name (News, OaNews, OaHelp, OaFile, OaDiscussion), F_Path and F_Level as T_Type.GetUpdatePath writes them;
-- the pages of a discussion, workflow, workflow template and project link their items with 1000010582, 1000010633, 1000010635,
-- 1000010623 and 1000010624 (e.g. /OaDiscussionItem/ListForEdit/1000010582/{discussion}); News/ForClient lists the news of 1000010172.
-- The settings row of T_SystemConfig sits under 10144, the type SystemConfigController.Edit gives it.
-- The base types the Manage type pages (TypeBaseController's subclasses, baseTypeId) add their types under, named as the pages.
INSERT INTO T_Type (F_Id, F_Guid, F_TypeId, F_Name, F_FatherId, F_Level, F_Path, F_IsView, F_MarkStatus, F_SortOrder, F_AddDate, F_AddUserId, F_UpdateDate, F_UpdateUserId)
SELECT column1, lower(hex(randomblob(16))), 0, column2, column3, column3 > 0, CASE WHEN column3 > 0 THEN ',' || printf('%08d', column3) || ',' ELSE '' END || ',' || printf('%08d', column1) || ',',
  1, 0, 0, datetime('now','localtime'), 1, datetime('now','localtime'), 1 FROM (VALUES
(1000010296, '新闻分类', 0), (1000010172, '客户端新闻', 1000010296), (1000010386, '办公新闻分类', 0), (1000010387, '帮助分类', 0),
(1000010388, '文件分类', 0), (1000010544, '讨论分类', 0), (1000010582, '讨论发言', 0), (1000010633, '流程审批', 0), (1000010635, '流程模版节点', 0),
(1000010623, '项目行动', 0), (1000010624, '项目文件', 0), (10144, '系统配置', 0),
(10007, 'Type', 0), (10172, 'CmsType', 0), (10405, 'CmsAdType', 0), (10181, 'CmsDownloadType', 0), (11446, 'CmsGuestBookType', 0), (10185, 'CmsHireType', 0),
(10188, 'CmsImgType', 0), (10191, 'CmsProductType', 0), (13924, 'CmsTagType', 0), (10410, 'CmsTeacherType', 0), (10183, 'CmsVedioType', 0),
(13983, 'CaiJiKeyWordType', 0));
