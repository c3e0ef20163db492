/*
 * Builds the option lists for HTML drop-down lists in an ASP.NET MVC application, and turns stored
 * codes back into display text. Each list method creates a new List<SelectListItem> on every call
 * and fills it in a fixed order, so a view may set Selected on the items without changing what
 * later callers get. Several lists pair with an Info method that takes the same Value codes and
 * returns a colored HTML span or a plain label; any code it does not know yields an empty string.
 * First placeholder entries use different values ("all", "0", "-1"), and code that reads the
 * posted value must match them.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// Every member is static and keeps no state, so no instance is needed and the methods can be
    /// called in any order.
    /// </summary>
    public class DroupInfo
    {
        /// <summary>
        /// Returns one item per entry of a fixed comma-separated literal, keeping the literal's
        /// order.
        /// </summary>
        public static List<SelectListItem> Get_HrMinZu()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // Split(',') gives one array element per name, and nothing trims or filters them. A
            // space or an empty field added to the literal would become part of an item or an
            // empty item.
            string[] ModelIsStart = "汉族,蒙古族,回族,藏族,维吾尔族,苗族,彝族,壮族,布依族,朝鲜族,满族,侗族,瑶族,白族,土家族,哈尼族,哈萨克族,傣族,黎族,傈僳族,佤族,畲族,高山族,拉祜族,水族,东乡族,纳西族,景颇族,柯尔克孜族,土族,达斡尔族,仫佬族,羌族,布朗族,撒拉族,毛南族,仡佬族,锡伯族,阿昌族,普米族,塔吉克族,怒族,乌孜别克族,俄罗斯族,鄂温克族,德昂族,保安族,裕固族,京族,塔塔尔族,独龙族,鄂伦春族,赫哲族,门巴族,珞巴族,基诺族,其他".Split(',');
            for (int u = 0; u < ModelIsStart.Length; u++)
            {
                SelectListItem list = new SelectListItem();
                list.Text = ModelIsStart[u];
                // Text and Value are the same string, so the label itself is what gets posted and
                // saved. Renaming an entry stops old records from matching that option.
                list.Value = ModelIsStart[u];
                selectList.Add(list);
            }
            return selectList;
        }
        /// <summary>
        /// 微信企业号永久素材是否显示
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Get_WxQyForeverNewsResourceItemIsIndexInfo(string value)
        {
            // Starts empty so that any value outside the cases comes back as an empty string
            // rather than markup. That includes null, since a switch on a null string matches no
            // case.
            string info = "";
            switch (value)
            {
                // The codes "0" and "1" are the Value strings built by
                // Get_WxQyForeverNewsResourceItemIsIndex, so the two methods must change together.
                case "0":
                    // The result is raw HTML. A Razor view encodes strings by default, so it must
                    // write this without encoding, or the tags appear as text.
                    info = "<span style='color:red;'>不显示</span>";
                    break;
                case "1":
                    info = "<span style='color:green;'>显示</span>";
                    break;
            }
            return info;
        }
        public static List<SelectListItem> Get_WxQyForeverNewsResourceItemIsIndex()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // The hide option comes first and no item is marked Selected, so an HTML select shows
            // the first option unless the view selects another.
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "不显示";
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "显示";
            list_Yes.Value = "1";
            selectList.Add(list_Yes);
            return selectList;
        }

        /// <summary>        
        /// 微信企业应用是否接收用户进入应用的事件推送显示
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Get_WxQyAppIsReportEnterInfo(string value)
        {
            // Same shape as the resource display helper. "0" gives a red 不接收 span, "1" a green 接收
            // span, and anything else, including null, an empty string.
            string info = "";
            switch (value)
            {
                case "0":
                    info = "<span style='color:red;'>不接收</span>";
                    break;
                case "1":
                    info = "<span style='color:green;'>接收</span>";
                    break;
            }
            return info;
        }
        public static List<SelectListItem> Get_WxQyAppIsReportEnter()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // The values "0" and "1" must stay in step with the cases in
            // Get_WxQyAppIsReportEnterInfo.
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "不接收";
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "接收";
            list_Yes.Value = "1";
            selectList.Add(list_Yes);
            return selectList;
        }

        /// <summary>        
        /// 微信企业应用是否接收成员变更推送显示
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Get_WxQyAppIsReportUserInfo(string value)
        {
            // Uses the same texts, colors and codes as Get_WxQyAppIsReportEnterInfo, but as a
            // separate method, so editing one does not change the other.
            string info = "";
            switch (value)
            {
                case "0":
                    info = "<span style='color:red;'>不接收</span>";
                    break;
                case "1":
                    info = "<span style='color:green;'>接收</span>";
                    break;
            }
            return info;
        }
        public static List<SelectListItem> Get_WxQyAppIsReportUser()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // The values "0" and "1" match the cases in Get_WxQyAppIsReportUserInfo.
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "不接收";
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "接收";
            list_Yes.Value = "1";
            selectList.Add(list_Yes);
            return selectList;
        }

        /// <summary>        
        /// 微信企业应用上报用户地理位置方式显示
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Get_WxQyAppReport_Location_FlagInfo(string value)
        {
            // Covers three states. "0" is red while "1" and "2" are both green, so only the off
            // state stands out. For example, "2" returns the green 持续上报 span and "3" returns an
            // empty string.
            string info = "";
            switch (value)
            {
                case "0":
                    info = "<span style='color:red;'>不上报</span>";
                    break;
                case "1":
                    info = "<span style='color:green;'>进入会话上报</span>";
                    break;
                case "2":
                    info = "<span style='color:green;'>持续上报</span>";
                    break;
            }
            return info;
        }
        public static List<SelectListItem> Get_WxQyAppReport_Location_Flag()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // The values run "0", "1", "2" in list order, matching the three cases in
            // Get_WxQyAppReport_Location_FlagInfo.
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "不上报";
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_EnterAgent = new SelectListItem();
            list_EnterAgent.Text = "进入会话上报";
            list_EnterAgent.Value = "1";
            selectList.Add(list_EnterAgent);
            SelectListItem list_Continuous = new SelectListItem();
            list_Continuous.Text = "持续上报";
            list_Continuous.Value = "2";
            selectList.Add(list_Continuous);
            return selectList;
        }

        /// <summary>        
        /// 微信企业应用临时素材文件类型显示
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Get_WxQyTemplateResourceTypeInfo(string value)
        {
            // Unlike the other Info methods, this returns plain text with no span. String switch
            // matching is case-sensitive, so "Image" falls through and returns an empty string.
            string info = "";
            switch (value)
            {
                case "image":
                    info = "图片";
                    break;
                case "voice":
                    info = "语音";
                    break;
                case "video":
                    info = "视频";
                    break;
                case "file":
                    info = "普通文件";
                    break;
            }
            return info;
        }
        public static List<SelectListItem> Get_WxQyTemplateResourceType()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // Each Value is a lowercase English key that Get_WxQyTemplateResourceTypeInfo
            // recognises, and each Text is the matching Chinese label.
            SelectListItem list_image = new SelectListItem();
            list_image.Text = "图片";
            list_image.Value = "image";
            selectList.Add(list_image);
            SelectListItem list_Voice = new SelectListItem();
            list_Voice.Text = "语音";
            list_Voice.Value = "voice";
            selectList.Add(list_Voice);
            SelectListItem list_Vedio = new SelectListItem();
            list_Vedio.Text = "视频";
            list_Vedio.Value = "video";
            selectList.Add(list_Vedio);
            SelectListItem list_file = new SelectListItem();
            list_file.Text = "普通文件";
            list_file.Value = "file";
            selectList.Add(list_file);
            return selectList;
        }

        /// <summary>
        /// 微信企业用户状态
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Get_WxQyUserStatusInfo(string value)
        {
            // The codes are "4", "1" and "2", not a contiguous range. For example, "0" or "3"
            // match no case and return an empty string.
            string info = "";
            switch (value)
            {
                case "4":
                    info = "<span style='color:red;'>未关注</span>";
                    break;
                case "1":
                    info = "<span style='color:green;'>已关注</span>";
                    break;
                case "2":
                    info = "<span style='color:red;'>已冻结</span>";
                    break;
            }
            return info;
        }
        public static List<SelectListItem> Get_WxQyUserStatus()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // The list order 4, 1, 2 is only the display order and does not follow the numbers. It
            // mirrors the order of the cases in Get_WxQyUserStatusInfo.
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "未关注";
            list_No.Value = "4";
            selectList.Add(list_No);

            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "已关注";
            list_Yes.Value = "1";
            selectList.Add(list_Yes);

            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "已冻结";
            list_Yes2.Value = "2";
            selectList.Add(list_Yes2);
            return selectList;
        }

        /// <summary>
        /// 微信公众号菜单信息
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> WX_MenuType()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // The first item has an empty Value, so posting it sends an empty string to mean no
            // menu type. Any code that reads the field must accept that.
            SelectListItem list = new SelectListItem();
            list.Text = "无";
            list.Value = "";
            selectList.Add(list);

            SelectListItem list_All = new SelectListItem();
            // Each Value is the identifier that gets posted and stored, while Text is only an
            // explanatory label. Changing a Value changes what is saved; changing a Text does not.
            list_All.Text = "点击事件（传回服务器）";
            list_All.Value = "click";
            selectList.Add(list_All);

            SelectListItem list_All1 = new SelectListItem();
            list_All1.Text = "访问网页（直接跳转）";
            list_All1.Value = "view";
            selectList.Add(list_All1);

            SelectListItem list_All2 = new SelectListItem();
            list_All2.Text = "弹出地理位置选择器";
            list_All2.Value = "location_Select";
            selectList.Add(list_All2);
            SelectListItem list_All21 = new SelectListItem();
            list_All21.Text = "弹出拍照或者相册发图";
            list_All21.Value = "pic_photo_or_album";
            selectList.Add(list_All21);

            SelectListItem list_All22 = new SelectListItem();
            list_All22.Text = "弹出系统拍照发图";
            list_All22.Value = "pic_sysphoto";
            selectList.Add(list_All22);

            SelectListItem list_All221 = new SelectListItem();
            list_All221.Text = "弹出微信相册发图器";
            list_All221.Value = "pic_weixin";
            selectList.Add(list_All221);

            SelectListItem list_All2212 = new SelectListItem();
            list_All2212.Text = "扫码推事件";
            list_All2212.Value = "scancode_push";
            selectList.Add(list_All2212);

            SelectListItem list_All221y = new SelectListItem();
            list_All221y.Text = "扫码推事件且弹出“消息接收中”提示框";
            list_All221y.Value = "scancode_waitmsg";
            selectList.Add(list_All221y);

           
            return selectList;
        }

        public static List<SelectListItem> Get_None(string name)
        {
            // Returns only a placeholder, with Selected set so a filter form starts on it. Its
            // text is 请选择 followed by name: "年级" gives 请选择年级, and a null name gives just 请选择,
            // because concatenation treats null as empty.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "请选择" + name;
            // The value "all" means no filter. Callers that compare against this value must use
            // the same string.
            list_No.Value = "all";
            list_No.Selected = true;
            selectList.Add(list_No);

            return selectList;
        }

        public static List<SelectListItem> Get_TrueFalseWithName(string name)
        {
            // Uses the same placeholder as Get_None, plus yes and no items whose values are the
            // strings "true" and "false". A filter therefore receives one of three strings.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "请选择" + name;
            list_No.Value = "all";
            list_No.Selected = true;
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "是";
            list_Yes.Value = "true";
            selectList.Add(list_Yes);
            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "否";
            list_Yes2.Value = "false";
            selectList.Add(list_Yes2);
            return selectList;
        }

        public static List<SelectListItem> Get_TrueFalse()
        {
            // The values are the lowercase strings "true" and "false", which bool.Parse accepts
            // when the posted value is read back.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "是";
            list_Yes.Value = "true";
            selectList.Add(list_Yes);
            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "否";
            list_Yes2.Value = "false";
            selectList.Add(list_Yes2);
            return selectList;
        }

        public static List<SelectListItem> Get_TrueFalseMore()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "请选择";
            // This placeholder's value is "0", not "all", so code reading the posted value must
            // treat "0" as no choice rather than as a boolean.
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "是";
            list_Yes.Value = "true";
            selectList.Add(list_Yes);
            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "否";
            list_Yes2.Value = "false";
            selectList.Add(list_Yes2);
            return selectList;
        }

        /// <summary>
        /// Same as Get_TrueFalseMore, except the caller supplies the placeholder text; its value
        /// stays "0".
        /// </summary>
        public static List<SelectListItem> Get_TrueFalseMoreUserInfo(string userInfo)
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_No = new SelectListItem();
            list_No.Text = userInfo;
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "是";
            list_Yes.Value = "true";
            selectList.Add(list_Yes);
            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "否";
            list_Yes2.Value = "false";
            selectList.Add(list_Yes2);
            return selectList;
        }
        

        public static List<SelectListItem> Get_AccountType()
        {
            // The account codes are "0", "1" and "2" in list order. Get_AccountTypeMore reuses the
            // same codes after its placeholder.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "教师";
            list_No.Value = "0";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "家长";
            list_Yes.Value = "1";
            selectList.Add(list_Yes);
            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "学生";
            list_Yes2.Value = "2";
            selectList.Add(list_Yes2);
            return selectList;
        }

        public static List<SelectListItem> Get_AccountTypeMore()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_No = new SelectListItem();
            list_No.Text = "请选择账户类型";
            // The placeholder uses "-1" because "0" already belongs to a real account type. A
            // filter can then tell no choice apart from the first type.
            list_No.Value = "-1";
            selectList.Add(list_No);
            SelectListItem list_Yes = new SelectListItem();
            list_Yes.Text = "教师";
            list_Yes.Value = "0";
            selectList.Add(list_Yes);
            SelectListItem list_Yes2 = new SelectListItem();
            list_Yes2.Text = "家长";
            list_Yes2.Value = "1";
            selectList.Add(list_Yes2);
            SelectListItem list_Yes3 = new SelectListItem();
            list_Yes3.Text = "学生";
            list_Yes3.Value = "2";
            selectList.Add(list_Yes3);
            return selectList;
        }

        public static List<SelectListItem> Get_Grade(int GradeNum)
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // Counts from 1 up to and including GradeNum. For GradeNum 3 the items are 1年级, 2年级
            // and 3年级, with values "1", "2" and "3". Zero or a negative number gives an empty
            // list.
            for (int i = 1; i <= GradeNum; i++)
            {
                SelectListItem list_No = new SelectListItem();
                list_No.Text = i.ToString() + "年级";
                list_No.Value = i.ToString();
                selectList.Add(list_No);
            }
            return selectList;
        }

        public static List<SelectListItem> Get_FirstLevel()
        {
            // Text and Value are the same Chinese word, so the saved value is the label. Renaming
            // an entry breaks matching for data already stored.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_一 = new SelectListItem();
            list_一.Text = "优先";
            list_一.Value = "优先";
            selectList.Add(list_一);
            SelectListItem list_二 = new SelectListItem();
            list_二.Text = "一般";
            list_二.Value = "一般";
            selectList.Add(list_二);
            SelectListItem list_三 = new SelectListItem();
            list_三.Text = "放缓";
            list_三.Value = "放缓";
            selectList.Add(list_三);
            SelectListItem list_scsv = new SelectListItem();
            list_scsv.Text = "暂不考虑";
            list_scsv.Value = "暂不考虑";
            selectList.Add(list_scsv);
            return selectList;
        }

        public static List<SelectListItem> Get_Sex()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // Male maps to "1" and female to "0". Get_SexWithName and Get_SexMore use the same
            // codes, so any change must be made in all three.
            SelectListItem list_male = new SelectListItem();
            list_male.Text = "男";
            list_male.Value = "1";
            selectList.Add(list_male);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "女";
            list_female.Value = "0";
            selectList.Add(list_female);

            return selectList;
        }

        public static List<SelectListItem> Get_SexWithName(string name)
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // name becomes the whole placeholder text, with no 请选择 prefix. Unlike Get_None, the
            // item is not marked Selected; its value is "all".
            SelectListItem list_allName = new SelectListItem();
            list_allName.Text = name;
            list_allName.Value = "all";            
            selectList.Add(list_allName);
            SelectListItem list_male = new SelectListItem();
            list_male.Text = "男";
            list_male.Value = "1";
            selectList.Add(list_male);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "女";
            list_female.Value = "0";
            selectList.Add(list_female);

            return selectList;
        }

        public static List<SelectListItem> Get_SexMore()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // Same as Get_SexWithName, but with the fixed placeholder text 请选择性别.
            SelectListItem list_all = new SelectListItem();
            list_all.Text = "请选择性别";
            list_all.Value = "all";
            selectList.Add(list_all);
            SelectListItem list_male = new SelectListItem();
            list_male.Text = "男";
            list_male.Value = "1";
            selectList.Add(list_male);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "女";
            list_female.Value = "0";
            selectList.Add(list_female);

            return selectList;
        }

        public static List<SelectListItem> Get_TimePlace()
        {
            // Text equals Value, so the time-of-day word itself is posted and stored.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_male = new SelectListItem();
            list_male.Text = "上午";
            list_male.Value = "上午";
            selectList.Add(list_male);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "下午";
            list_female.Value = "下午";
            selectList.Add(list_female);
            SelectListItem list_scsv = new SelectListItem();
            list_scsv.Text = "晚上";
            list_scsv.Value = "晚上";
            selectList.Add(list_scsv);
            return selectList;
        }

        public static List<SelectListItem> Get_Null()
        {
            // Returns only a placeholder with value "0" and no real options. Each call makes a new
            // list, so a caller may append its own items after it.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_NullID = new SelectListItem();
            list_NullID.Text = "请选择";
            list_NullID.Value = "0";
            selectList.Add(list_NullID);
            return selectList;
        }

        public static List<SelectListItem> Get_NullUserInfo(string userInfo)
        {
            // Same as Get_Null, but the caller supplies the placeholder text; the value stays "0".
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_NullID = new SelectListItem();
            list_NullID.Text = userInfo;
            list_NullID.Value = "0";
            selectList.Add(list_NullID);
            return selectList;
        }

        public static List<SelectListItem> Get_SystemType()
        {
            // Text equals Value; the slash in C/S is part of the value and is posted as is.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_male = new SelectListItem();
            list_male.Text = "Web";
            list_male.Value = "Web";
            selectList.Add(list_male);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "C/S";
            list_female.Value = "C/S";
            selectList.Add(list_female);
            return selectList;
        }

        public static List<SelectListItem> Get_DegreeType()
        {
            // Text equals Value. The third item, 很难, differs from the 很大 in Get_Need_DegreeType,
            // so values saved through one list may not appear in the other.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_l = new SelectListItem();
            list_l.Text = "一般";
            list_l.Value = "一般";
            selectList.Add(list_l);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "中等";
            list_female.Value = "中等";
            selectList.Add(list_female);
            SelectListItem list_scsv = new SelectListItem();
            list_scsv.Text = "很难";
            list_scsv.Value = "很难";
            selectList.Add(list_scsv);
            return selectList;
        }
        public static List<SelectListItem> Get_Need_DegreeType()
        {
            // Shares its first two values with Get_DegreeType; only the third value differs.
            List<SelectListItem> selectList = new List<SelectListItem>();
            SelectListItem list_l = new SelectListItem();
            list_l.Text = "一般";
            list_l.Value = "一般";
            selectList.Add(list_l);
            SelectListItem list_female = new SelectListItem();
            list_female.Text = "中等";
            list_female.Value = "中等";
            selectList.Add(list_female);
            SelectListItem list_scsv = new SelectListItem();
            list_scsv.Text = "很大";
            list_scsv.Value = "很大";
            selectList.Add(list_scsv);
            return selectList;
        }

        public static List<SelectListItem> Get_YearMonth()
        {
            List<SelectListItem> selectList = new List<SelectListItem>();
            // Adds the "0" placeholder first, then months 1 to 12, for thirteen items in all.
            SelectListItem list_NullID = new SelectListItem();
            list_NullID.Text = "请选择月份";
            list_NullID.Value = "0";
            selectList.Add(list_NullID);
            // The loop bound is inclusive, so December is included. For i = 5 the item shows 5月份
            // and posts "5".
            for (int i = 1; i <= 12; i++)
            {
                SelectListItem list_No = new SelectListItem();
                list_No.Text = i.ToString() + "月份";
                list_No.Value = i.ToString();
                selectList.Add(list_No);
            }
            return selectList;
        }
    }
}
