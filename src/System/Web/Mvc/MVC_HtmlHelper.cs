// ******************************************************************
// 概  述：MVC HtmlHelper扩展列表
// 说  明：此文件只包括一个类，HTMLHelper的扩展


using System;
using System.Linq;
using System.IO;
using System.Web.Configuration;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using MelteLio.Common.Expand;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Data;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using System.Web.Routing;
using System.Web.UI;

namespace System.Web.Mvc
{
    /// <summary>
    /// 自定义MVCHTML扩展类
    /// </summary>
    public static class MVC_HtmlHelper
    {

        /// <summary>
        /// 百度地图 输入框带定位
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="fieldname">输入框名字</param>
        /// <param name="jwd">经纬度</param>
        /// <param name="title">城市</param>
        /// <param name="message">当前位置/region</param>
        /// <param name="info">当前搜索信息</param>
        /// <param name="domain">config.domain值</param>
        /// <returns></returns>
        public static string BaiDuMap_KeyValue_Set(this HtmlHelper htmlHelper, string fieldname, string jwd, string title = "", string message = "", string info = "", string domain = "")
        {
            // The markup template holds two placeholders: {0} is the field name, used raw in the
            // div id, in the script variable name and as the subkeyvalueitemid value, so it must
            // be valid as part of a JavaScript identifier; {1} receives the block of config
            // assignments built below. The template has no other braces, so the single
            // string.Format at the end is enough to fill it.
            string tempScript = @"
<div id='Item_{0}' class='baidumap'></div>
<script>
var Item_{0} = new meltelio_baidumap.func();
Item_{0}.config.id = 'Item_{0}';
Item_{0}.config.ischangecity = false;
Item_{0}.config.issubkeyvalueitem = true;
Item_{0}.config.subkeyvalueitemid = {0};
{1}
Item_{0}.init();
</script>
";
            // Collects one JavaScript assignment per known setting, each on its own line and each
            // aimed at the Item_{fieldname} object. bljwd records whether a usable coordinate pair
            // was found, which decides whether the fixed fallback coordinates are written instead.
            string jwdstring = "";
            bool bljwd = false;
            if (!string.IsNullOrWhiteSpace(jwd))
            {
                // The coordinate pair is taken as longitude first and latitude second, separated
                // by a single comma. For example "120.5,30.2" yields lng '120.5' and lat '30.2'.
                // Both parts are encoded as JavaScript strings because they land inside single
                // quotes.
                string[] jwds = jwd.Split(',');
                // Only exactly two parts count as a coordinate pair. A value such as "1,2,3" or
                // one with no comma leaves bljwd false, so the fixed coordinates below are used
                // instead.
                if (jwds.Length == 2)
                {
                    jwdstring += string.Format(@"
Item_{0}.config.lng = '{1}';
", fieldname, HttpUtility.JavaScriptStringEncode(jwds[0]));
                    jwdstring += string.Format(@"
Item_{0}.config.lat = '{1}';
", fieldname, HttpUtility.JavaScriptStringEncode(jwds[1]));
                    bljwd = true;
                }
            }
            // Reached for an empty or whitespace jwd as well as for a malformed one. The map
            // therefore always gets both lng and lat set before init() runs.
            if (!bljwd)
            {
                //厦门
                jwdstring += string.Format(@"
Item_{0}.config.lng = '{1}';
", fieldname, "118.144208");
                jwdstring += string.Format(@"
Item_{0}.config.lat = '{1}';
", fieldname, "24.486084");
            }
            // title, message, info and domain are each written only when they hold non-whitespace
            // text, so an empty argument leaves that config property at whatever the map script
            // sets by default. Each value is JavaScript-string-encoded because it sits between
            // single quotes in the emitted script.
            if (!string.IsNullOrWhiteSpace(title))
            {
                jwdstring += string.Format(@"
Item_{0}.config.title = '{1}';
", fieldname, HttpUtility.JavaScriptStringEncode(title));
            }
            if (!string.IsNullOrWhiteSpace(message))
            {
                jwdstring += string.Format(@"
Item_{0}.config.message = '{1}';
", fieldname, HttpUtility.JavaScriptStringEncode(message));
            }
            if (!string.IsNullOrWhiteSpace(info))
            {
                jwdstring += string.Format(@"
Item_{0}.config.info = '{1}';
", fieldname, HttpUtility.JavaScriptStringEncode(info));
            }
            if (!string.IsNullOrWhiteSpace(domain))
            {
                jwdstring += string.Format(@"
Item_{0}.config.domain = '{1}';
", fieldname, HttpUtility.JavaScriptStringEncode(domain));
            }

            // jwdstring is passed as a format argument, not as part of the format string, so
            // braces inside the encoded user values cannot break the formatting.
            return string.Format(tempScript, fieldname, jwdstring);
        }



        /// <summary>
        /// 公共输入框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="minLength">minlength</param>
        /// <param name="maxLength">maxlength</param>
        /// <param name="max">max值</param>
        /// <param name="min">min值|</param>
        /// <returns></returns>
        public static string WebInput_Common(this HtmlHelper htmlHelper, string name, string cnName, string value, string isNull, string format, string minLength, string maxLength, string max, string min)
        {
            // The shortest overload passes "false" for isReadOnly, and the next one passes "false"
            // for isDisable. All three therefore end in the eleven-argument version, which holds
            // the real logic.
            return WebInput_Common(htmlHelper, name, cnName, value, isNull, format, minLength, maxLength, max, min, "false");
        }
        public static string WebInput_Common(this HtmlHelper htmlHelper, string name, string cnName, string value, string isNull, string format, string minLength, string maxLength, string max, string min, string isReadOnly)
        {
            return WebInput_Common(htmlHelper, name, cnName, value, isNull, format, minLength, maxLength, max, min, isReadOnly, "false");
        }
        public static string WebInput_Common(this HtmlHelper htmlHelper, string name, string cnName, string value, string isNull, string format, string minLength, string maxLength, string max, string min, string isReadOnly, string isDisable)
        {
            // The tag is built up piece by piece: the opening input with id, name, value, alt and
            // width, then optional disabled and length attributes, then the class, and finally the
            // closing " />". Every argument except value and cnName is trimmed or lowercased
            // before use, so a null minLength, maxLength, max, min, isNull or isDisable throws.
            StringBuilder tempsbExtend = new StringBuilder();
            // The comparison is exact and case-sensitive, so only the string "true" produces
            // readonly='true'; "True" or " true" give an editable box. The width comes from
            // ConfigHelper.Manage_inputwidth, and the id is Item_ plus the name, written without
            // quotes.
            if (isReadOnly == "true")
            {
                tempsbExtend.Append(string.Format("<input style='width:{5}px' type='text' id={4} name='{0}' value='{1}' alt='请输入{2}' {3} ", name, HttpUtility.HtmlEncode(value), cnName, "readonly='true'", "Item_" + name, ConfigHelper.Manage_inputwidth.ToString()));
            }
            else
            {
                tempsbExtend.Append(string.Format("<input style='width:{5}px' type='text' id={4} name='{0}' value='{1}' alt='请输入{2}' {3} ", name, HttpUtility.HtmlEncode(value), cnName, "", "Item_" + name, ConfigHelper.Manage_inputwidth.ToString()));
            }
            // Unlike isReadOnly, isDisable is trimmed and lowercased first, so " TRUE " also
            // disables the box.
            if (isDisable.Trim().ToLower() == "true")
            {
                tempsbExtend.Append(string.Format(" disabled=\"{0}\" ", "true"));
            }
            #region 长度处理

            // Each of the four numeric attributes is added only when its trimmed text is non-empty
            // and PageValidate.IsNumberSign accepts it. The untrimmed original is what gets
            // written into the attribute. Values that fail the check are dropped silently rather
            // than reported.
            if (minLength.Trim() != "" && PageValidate.IsNumberSign(minLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" minLength=\"{0}\" ", minLength));
            }
            if (maxLength.Trim() != "" && PageValidate.IsNumberSign(maxLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" maxLength=\"{0}\" ", maxLength));
            }
            if (max.Trim() != "" && PageValidate.IsNumberSign(max.Trim()))
            {
                tempsbExtend.Append(string.Format(" max=\"{0}\" ", max));
            }
            if (min.Trim() != "" && PageValidate.IsNumberSign(min.Trim()))
            {
                tempsbExtend.Append(string.Format(" min=\"{0}\" ", min));
            }
            #endregion

            #region 是否必填|验证类型
            // The class is chosen from isNull. When isNull is "true" in any letter case, the class
            // is just "required" and format is not used at all. Otherwise the class is the format
            // text followed by textInput; for example format "digits" gives class " digits
            // textInput".
            string classinput = "";
            if (isNull.ToLower() == "true")
            {
                classinput = "required ";
            }
            else
            {
                classinput = " " + format + " textInput";
            }
            // In the non-required branch the class always contains textInput, so this check never
            // drops the class attribute in either branch.
            if (classinput.Trim() != "")
            {
                tempsbExtend.Append(string.Format(" class=\"{0}\" ", classinput));
            }

            #endregion
            tempsbExtend.Append(" />");

            return tempsbExtend.ToString();
        }


        /// <summary>
        /// 公共输入框确认ID
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">列字段</param>
        /// <param name="value">默认值</param>
        /// <param name="minLength">最小长度</param>
        /// <param name="maxLength">最大长度</param>
        /// <param name="max">max值(填一个数字)</param>
        /// <param name="min">min值(填一个数字)</param>
        /// <returns></returns>
        public static string WebInput_CommonConfirmIdForListSearch(this HtmlHelper htmlHelper, string name, string cnName, string value, string isNull, string format, string minLength, string maxLength, string max, string min)
        {
            // This variant carries no name attribute, so a form submit does not post it; it is
            // reached only through its id Item_{name}. It also has no width style and no readonly
            // or disabled handling.
            StringBuilder tempsbExtend = new StringBuilder();
            // The literal "none" suppresses the label text. The alt is first formatted with an
            // empty name and then the prompt prefix is removed with Replace, which leaves alt=""
            // in the output.
            if (cnName == "none")
            {
                tempsbExtend.Append(string.Format("<input id=\"Item_{0}\" type=\"text\" value=\"{1}\" alt=\"请输入{2}\" ", name, HttpUtility.HtmlEncode(value), "").Replace("请输入", ""));
            }
            else
            {
                tempsbExtend.Append(string.Format("<input id=\"Item_{0}\" type=\"text\" value=\"{1}\" alt=\"请输入{2}\" ", name, HttpUtility.HtmlEncode(value), cnName));
            }


            #region 长度处理

            if (minLength.Trim() != "" && PageValidate.IsNumberSign(minLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" minLength=\"{0}\" ", minLength));
            }
            if (maxLength.Trim() != "" && PageValidate.IsNumberSign(maxLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" maxLength=\"{0}\" ", maxLength));
            }
            if (max.Trim() != "" && PageValidate.IsNumberSign(max.Trim()))
            {
                tempsbExtend.Append(string.Format(" max=\"{0}\" ", max));
            }
            if (min.Trim() != "" && PageValidate.IsNumberSign(min.Trim()))
            {
                tempsbExtend.Append(string.Format(" min=\"{0}\" ", min));
            }
            #endregion

            #region 是否必填|验证类型
            string classinput = "";
            // Here the sense of isNull is the reverse of WebInput_Common: the box is marked
            // required only when isNull is "false". In every case the format and textInput classes
            // are added afterwards.
            if (isNull.ToLower() == "false")
            {
                classinput = "required ";
            }
            else
            {
                classinput = "";
            }
            // For example isNull "false" with format "number" gives class "required  number
            // textInput". With any other isNull value the result is " number textInput".
            classinput = classinput + " " + format + " textInput";
            if (classinput.Trim() != "")
            {
                tempsbExtend.Append(string.Format(" class=\"{0}\" ", classinput));
            }
            #endregion
            tempsbExtend.Append(" />");
            return tempsbExtend.ToString();
        }


        /// <summary>
        /// 公共输入框返回值
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">列字段</param>
        /// <param name="lookupGroup">返回对象名</param>
        /// <param name="value">返回对象值</param>
        /// <param name="cnName">标题</param>
        /// <returns></returns>
        public static string WebInput_BackValue(this HtmlHelper htmlHelper, string name, string lookupGroup, string value, string cnName)
        {
            StringBuilder tempsbExtend = new StringBuilder();
            // The id strips ".name" from the field name, so a name of "dept.name" gives id
            // Item_dept while the posted name stays "dept.name". The length limits are fixed at 1
            // and 80, and cnName goes into alt without encoding.
            tempsbExtend.Append(string.Format("<input style='width:{4}px' type=\"text\" id=\"Item_{3}\" name=\"{0}\" value=\"{1}\" alt=\"{2}\" minlength=\"1\" maxlength=\"80\" class=\"textInput\"  />", name, HttpUtility.HtmlEncode(value), cnName, name.Replace(".name", ""), ConfigHelper.Manage_inputwidth.ToString()));
            return tempsbExtend.ToString();
        }


        /// <summary>
        /// 公共密码输入框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="minLength">minlength</param>
        /// <param name="maxLength">maxlength</param>
        /// <returns></returns>
        public static string WebInput_Password(this HtmlHelper htmlHelper, string name, string value, string minLength, string maxLength)
        {
            StringBuilder tempsbExtend = new StringBuilder();
            // The password box is always marked required and has no width style. Its current value
            // is HTML-encoded into the value attribute, so the existing password text is sent back
            // to the page in the markup.
            tempsbExtend.Append(string.Format("<input id='{2}' type=\"password\" class=\"required\" name=\"{0}\" value=\"{1}\" alt=\"请输入密码\" ", name, HttpUtility.HtmlEncode(value), "Item_" + name));
            // The same numeric check as the text inputs: a length limit is written only when
            // PageValidate.IsNumberSign accepts the trimmed text.
            if (minLength.Trim() != "" && PageValidate.IsNumberSign(minLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" minLength=\"{0}\" ", minLength));
            }
            if (maxLength.Trim() != "" && PageValidate.IsNumberSign(maxLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" maxLength=\"{0}\" ", maxLength));
            }

            tempsbExtend.Append(" class=\"required\" ");
            tempsbExtend.Append(" />");

            return tempsbExtend.ToString();
        }

        /// <summary>
        /// 公共密码输入框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="minLength">minlength</param>
        /// <param name="maxLength">maxlength</param>
        /// <returns></returns>
        public static string WebInput_PasswordCanNull(this HtmlHelper htmlHelper, string name, string value, string minLength, string maxLength)
        {
            StringBuilder tempsbExtend = new StringBuilder();
            // Same as WebInput_Password except that it has no required class and has a fixed width
            // of 300px, so leaving it blank passes client-side validation.
            tempsbExtend.Append(string.Format("<input id='{2}' style='width:300px;' type=\"password\" name=\"{0}\" value=\"{1}\" alt=\"请输入密码\" ", name, HttpUtility.HtmlEncode(value), "Item_" + name));
            if (minLength.Trim() != "" && PageValidate.IsNumberSign(minLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" minLength=\"{0}\" ", minLength));
            }
            if (maxLength.Trim() != "" && PageValidate.IsNumberSign(maxLength.Trim()))
            {
                tempsbExtend.Append(string.Format(" maxLength=\"{0}\" ", maxLength));
            }
            tempsbExtend.Append(" />");

            return tempsbExtend.ToString();
        }

        /// <summary>
        /// type=textMultiLine，多行文本框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="rows">行数</param>
        /// <param name="cols">列数</param>
        /// <returns></returns>
        public static string WebInput_MutiRow(this HtmlHelper htmlHelper, string name, string value, string rows, string cols)
        {
            StringBuilder tempsbExtend = new StringBuilder();
            // Rows and columns default to 5 and 100. They are replaced only when
            // PageValidate.IsNumber accepts the argument. The content is HTML-encoded between the
            // textarea tags, so markup in value shows as text.
            string tempRows = "5";
            string tempCols = "100";
            if (PageValidate.IsNumber(rows))
            {
                tempRows = rows;
            }
            if (PageValidate.IsNumber(cols))
            {
                tempCols = cols;
            }
            tempsbExtend.Append(string.Format("<textarea id='{4}' name=\"{0}\" cols=\"{2}\" rows=\"{3}\">{1}</textarea>", name, HttpUtility.HtmlEncode(value), tempCols, tempRows, "Item_" + name));

            return tempsbExtend.ToString();
        }

        /// <summary>
        /// type=textMultiLine，多行文本框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="rows">行数</param>
        /// <param name="cols">列数</param>
        /// <param name="isReadOnly">是否可写</param>
        /// <returns></returns>
        public static string WebInput_MutiRow(this HtmlHelper htmlHelper, string name, string value, string rows, string cols, string isReadOnly)
        {
            StringBuilder tempsbExtend = new StringBuilder();
            string tempRows = "5";
            string tempCols = "100";
            if (PageValidate.IsNumber(rows))
            {
                tempRows = rows;
            }
            if (PageValidate.IsNumber(cols))
            {
                tempCols = cols;
            }
            // isReadOnly is written into the readonly attribute unless it is "false", in which case
            // the attribute is left out, because the attribute's presence is what counts.
            string tempReadOnly = isReadOnly != null && isReadOnly.Trim().ToLower() == "false" ? "" : string.Format(" readonly=\"{0}\"", isReadOnly);
            // tempReadOnly already begins with a space when it is present, so the format places it
            // directly after the rows attribute without adding one.
            tempsbExtend.Append(string.Format("<textarea id='{5}' name=\"{0}\" cols=\"{2}\" rows=\"{3}\"{4}>{1}</textarea>", name, HttpUtility.HtmlEncode(value), tempCols, tempRows, tempReadOnly, "Item_" + name));

            return tempsbExtend.ToString();
        }

        /// <summary>
        /// 公共日期输入框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="format">日期格式化</param>
        /// <param name="yearStart">年份起始时间</param>
        /// <param name="yearEnd">年份结束时间</param>
        /// <param name="readOnly">只读</param>
        /// <returns></returns>
        public static string WebInput_Date(this HtmlHelper htmlHelper, string name, string value, string format, string yearStart, string yearEnd, string readOnly)
        {
            // Delegates with isDisable set to "false", so the date box stays enabled.
            return WebInput_Date(htmlHelper, name, value, format, yearStart, yearEnd, readOnly, "false");
        }
        public static string WebInput_Date(this HtmlHelper htmlHelper, string name, string value, string format, string yearStart, string yearEnd, string readOnly, string isDisable)
        {
            StringBuilder tempsbExtend = new StringBuilder();

            // Every date box gets class date, and the script on the page attaches the picker
            // through that class. The id Item_{name} and the configured width match the text
            // inputs.
            tempsbExtend.Append(string.Format("<input style='width:{3}px' id=\"{2}\" type=\"text\" name=\"{0}\" class=\"date\" value=\"{1}\" alt=\"请选择日期\" ", name, HttpUtility.HtmlEncode(value), "Item_" + name, ConfigHelper.Manage_inputwidth.ToString()));

            yearStart = System.DateTime.Now.Year.ToString();
            if (yearStart.Trim() != "" && PageValidate.IsNumberSign(yearStart.Trim()))
            {
                tempsbExtend.Append(string.Format(" yearstart=\"{0}\" ", yearStart.Trim()));
            }
            // isDisable is trimmed and lowercased, so any spelling of "true" disables the box; a
            // null isDisable throws here.
            if (isDisable.Trim().ToLower() == "true")
            {
                tempsbExtend.Append(string.Format(" disabled=\"{0}\" ", "true"));
            }
            // yearend, like yearstart, is written only when its trimmed text is non-empty and
            // passes PageValidate.IsNumberSign, and it is written trimmed.
            if (yearEnd.Trim() != "" && PageValidate.IsNumberSign(yearEnd.Trim()))
            {
                tempsbExtend.Append(string.Format(" yearend=\"{0}\" ", yearEnd.Trim()));
            }
            // An empty format writes no dateFmt attribute, which leaves the date format to
            // whatever the picker uses by default.
            if (format.Trim() != "")
            {
                tempsbExtend.Append(string.Format(" dateFmt=\"{0}\" ", format.Trim()));
            }
            // Only a trimmed, case-insensitive "true" adds readonly; any other text leaves the box
            // editable.
            if (readOnly.ToString().ToLower().Trim() == "true")
            {
                tempsbExtend.Append(" readonly=\"true\" ");
            }

            tempsbExtend.Append(" />");

            return tempsbExtend.ToString();
        }


        /// <summary>
        /// 公共日期输入框用于搜索
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="format">日期格式化</param>
        /// <param name="yearStart">年份起始时间</param>
        /// <param name="yearEnd">年份结束时间</param>
        /// <param name="readOnly">只读</param>
        /// <returns></returns>
        public static string WebInput_DateForListSearch(this HtmlHelper htmlHelper, string name, string value, string format, string yearStart, string yearEnd, string readOnly)
        {
            StringBuilder tempsbExtend = new StringBuilder();

            // The search version writes neither a name nor a width, has an empty alt, and skips
            // the disabled option. Unlike WebInput_Date it writes yearstart from the yearStart
            // argument.
            tempsbExtend.Append(string.Format("<input id=\"Item_{0}\" type=\"text\" class=\"date\" value=\"{1}\" alt=\"\" ", name, HttpUtility.HtmlEncode(value)));

            if (yearStart.Trim() != "" && PageValidate.IsNumberSign(yearStart.Trim()))
            {
                tempsbExtend.Append(string.Format(" yearstart=\"{0}\" ", yearStart.Trim()));
            }
            if (yearEnd.Trim() != "" && PageValidate.IsNumberSign(yearEnd.Trim()))
            {
                tempsbExtend.Append(string.Format(" yearend=\"{0}\" ", yearEnd.Trim()));
            }
            if (format.Trim() != "")
            {
                tempsbExtend.Append(string.Format(" dateFmt=\"{0}\" ", format.Trim()));
            }
            if (readOnly.ToString().ToLower().Trim() == "true")
            {
                tempsbExtend.Append(" readonly=\"true\" ");
            }

            tempsbExtend.Append(" />");

            return tempsbExtend.ToString();
        }

        /// <summary>
        /// 公共时间输入框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="readOnly">是否只读</param>
        /// <returns></returns>
        public static string WebInput_Time(this HtmlHelper htmlHelper, string name, string value, string readOnly)
        {
            // The readonly attribute is always written, with readOnly used as its value as given.
            // The time format is fixed to HH:mm:ss through dateFmt on the same date class.
            return string.Format("<input style='width:{3}px' id='Item_{0}'  type=\"text\" name=\"{0}\" value=\"{1}\" class=\"date\" dateFmt=\"HH:mm:ss\" readonly=\"{2}\"/>", name, HttpUtility.HtmlEncode(value), readOnly, ConfigHelper.Manage_inputwidth.ToString());
        }


        /// <summary>
        /// 图片上传 相册
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="isMore">是否可以上传多张,true;false</param>
        /// <returns></returns>
        public static string WebFile_Image(this HtmlHelper htmlHelper, string name, string value, string isMore)
        {
            // Delegates with canNull set to true, so the hidden value input carries no required
            // class.
            return WebFile_Image(htmlHelper, name, value, isMore, true);
        }
        public static string WebFile_Image(this HtmlHelper htmlHelper, string name, string value, string isMore, bool canNull)
        {
            // isMore is reduced to the literal true or false, because it is pasted unquoted into
            // the script as a JavaScript boolean. Only a trimmed, case-insensitive "true" allows
            // multiple uploads; any other text becomes false, and a null isMore throws at Trim.
            if (isMore.Trim() == "")
            {
                isMore = "false";
            }
            else if (isMore.ToLower().Trim() == "true")
            {
                isMore = "true";
            }
            else
            {
                isMore = "false";
            }
            // dateInfo is the current date as yyyyMMdd. It only replaces $dateInfo placeholders,
            // and the image script below contains none, so here the replacement changes nothing.
            string dateInfo = System.DateTime.Now.ToString("yyyyMMdd");

            StringBuilder sb = new StringBuilder();


            #region js部分


            // The script template uses $syh for a double quote, replaced at the end of the
            // literal, together with $F_Name and $F_IsMore, which are filled in when the script is
            // appended. $FileInfo is left as is and is replaced in the browser for each file. The
            // hidden input holds a pipe-separated list with a trailing pipe, for example
            // "a.jpg|b.jpg|". Splitting that gives ["a.jpg","b.jpg",""], which is why the last
            // real item sits at index length-2 and empty entries are skipped when the list is
            // drawn.
            string js_part = @"
<script type= 'text/javascript'>
        Item_initImgShow_$F_Name();
        // 文件临时存储
        var fileInfo_$F_Name = $syh$syh;
        var _$F_Namemulti=$F_IsMore;
        // 文件上传操作
        $(function () {
            $('#Item_$F_NameRemove').Huploadify({
                auto: true,
                fileTypeExts: '*.jpg;*.jpeg;*.png;*.gif;',
                multi: $F_IsMore,
                formData: { key: 123456, key2: 'vvvv' },
                fileSizeLimit: 9999,
                showUploadedPercent: true,//是否实时显示上传的百分比，如20%
                showUploadedSize: true,
                removeTimeout: 500,
                uploader: '/UploadNewHandler.ashx',
                onInit: function () {
                    //alert('初始化');
                },
                onUploadStart: function () {
                },
                onUploadComplete: function (file, data, response) {
                    $($syh#Item_$F_Name_Container$syh).html($syh$syh);
                    if($F_IsMore==true){
                        $($syh#$F_Name$syh).val($($syh#$F_Name$syh).val()+data + $syh|$syh);
                    }else{
                        $($syh#$F_Name$syh).val(data + $syh|$syh);
                    }
                },
                onAllComplete: function () {
                    Item_initImgShow_$F_Name();
                    alertMsg.correct($syh图片上传成功！$syh);
                },
                onDelete: function (file) {
                    console.log('删除的文件：' + file);
                    console.log(file);
                }
            });
        });

        function Item_$F_Name_Show(){
            console.log('showNewImage');
            console.log('Item_F_Imgs_Container>div>div>img');
            console.log($('#Item_F_Imgs_Container>div>div>img'));

            showNewImage('#Item_$F_Name_Container>div>div>img');
        }

        // 更换图片次序
        function Item_changeItemIndex_$F_Name(e, upordown) {
            var fileItem = $($syh#$F_Name$syh).val().split('|');
            var index = 0;
            var fileInfos = $syh$syh;
            for (var i = 0; i < fileItem.length; i++) {
                if (fileItem[i] == e) {
                    index = i;
                    break;
                }
            }
            if (upordown == $syh1$syh) {
                var syg = fileItem[i - 1];
                var dq = fileItem[i];
                fileItem[i - 1] = dq;
                fileItem[i] = syg;
            } else {
                var xyg = fileItem[i + 1];
                var dq = fileItem[i];
                fileItem[i + 1] = dq;
                fileItem[i] = xyg;
            }
            for (var i = 0; i < fileItem.length; i++) {
                fileInfos += fileItem[i] + $syh|$syh;
            }
            fileInfos = fileInfos.replace($syh||$syh, $syh|$syh);
            if (fileInfos == $syh|$syh) {
                $($syh#$F_Name$syh).val($syh$syh);
            } else {
                $($syh#$F_Name$syh).val(fileInfos);
            }
            Item_initImgShow_$F_Name();
        }


        // 删除图片
        function delItem_$F_Name(e) {
            var fileItem = $($syh#$F_Name$syh).val().split('|');
            var index = 0;
            var fileInfos = $syh$syh;
            for (var i = 0; i < fileItem.length; i++) {
                if (fileItem[i] == e) {
                    index = i;
                    break;
                }
            }
            fileItem.splice(index, 1);
            for (var i = 0; i < fileItem.length; i++) {
                fileInfos += fileItem[i] + $syh|$syh;
            }
            fileInfos = fileInfos.replace($syh||$syh, $syh|$syh);
            if (fileInfos == $syh|$syh) {
                $($syh#$F_Name$syh).val($syh$syh);
            } else {
                $($syh#$F_Name$syh).val(fileInfos);
            }
            Item_initImgShow_$F_Name();
        }


        // 初始化图片显示
        function Item_initImgShow_$F_Name() {
            console.log('展示结果');
            console.log($($syh#$F_Name$syh).val());
            var fileItem = $($syh#$F_Name$syh).val().split('|');
            var imgInfo = $syh$syh;
            for (var i = 0; i < fileItem.length; i++) {
                if(_$F_Namemulti==false){
                    if(i!=0){
                        continue;
                    }
                    $($syh#$F_Name$syh).val(fileItem[i]+$syh|$syh);
                }
                if (fileItem[i] != $syh$syh) {
                    imgInfo += $syh<div class=\$syhEdit_Container_Image\$syh>$syh;
                    imgInfo += $syh<div class=\$syhEdit_Container_Image_Info\$syh><img src=\$syh$FileInfo\$syh  onMouseOver=\$syhtoolTip('<img src=$FileInfo>')\$syh onMouseOut=\$syhtoolTip()\$syh class=\$syhEdit_View_Image\$syh ></div>$syh.replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]);
                    if (i == 0) {
                        imgInfo += $syh<div class=\$syhEdit_Container_Image_Bottom\$syh><span style=\$syhheight:30px;line-height:30px;\$syh>|[上移]<a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '0')\$syh>[下移]</a><a href='#this' onclick=\$syhdelItem_$F_Name('$FileInfo')\$syh>[删除]</a>|</span></div>$syh.replace($syh$FileInfo$syh, fileItem[i]);
                    } else {
                        if (i != fileItem.length - 2) {
                            imgInfo += $syh<div class=\$syhEdit_Container_Image_Bottom\$syh><span style=\$syhheight:30px;line-height:30px;\$syh>|<a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '1')\$syh>[上移]</a><a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '0')\$syh>[下移]</a><a href='#this' onclick=\$syhdelItem_$F_Name('$FileInfo')\$syh>[删除]</a>|</span></div>$syh.replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]);
                        } else {
                            imgInfo += $syh<div class=\$syhEdit_Container_Image_Bottom\$syh><span style=\$syhheight:30px;line-height:30px;\$syh>|<a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '1')\$syh>[上移]</a>[下移]<a href='#this' onclick=\$syhdelItem_$F_Name('$FileInfo')\$syh>[删除]</a>|</span></div>$syh.replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]);
                        }
                    }
                    imgInfo += $syh<div class=\$syhclear\$syh style=\$syhclear:both; height:0px; line-height:0px; font-size:0px;\$syh></div>$syh
                    imgInfo += $syh</div>$syh;
                }
            }
            $($syh#Item_fileQueue_$F_Name$syh).hide();
            $($syh#Item_$F_Name_Container$syh).html(imgInfo);
            $($syh#Item_$F_Name_Container$syh).show();

            // Photoswipe - 相册1
            var images = new meltelio_images.func();
            images.controls.$imgs = $('#Item_$F_Name_Container>div>div>img');
            images.config.bgOpacity = 1;
            images.init();
            console.log(images);
        }
</script>
".Replace("$syh", "\"");

            #endregion

            // The upload button host div gets id Item_{name}Remove, which is the element the
            // script's uploader plugin is attached to.
            sb.Append(@"<div style=""width: 100%;""><div type=""file"" name=""uploadify"" id=""Item_$F_NameRemove"" ></div></div>".Replace("$F_Name", name));
            // The hidden text input with id Item_{name} stores the pipe-separated file list and is
            // what the form posts under the field name. When canNull is false it also gets class
            // required, so an empty list fails validation. When canNull is true the preview
            // container instead gets a fixed width of 1200px.
            if (canNull)
            {
                sb.Append(@"<input id=""$IdF_Name"" type=""text"" value=""$F_Value"" name=""$F_Name"" maxlength=""3000"" style=""display:none;""><div id=""Item_fileQueue_$F_Name"" style=""display: none;""> </div><div id=""Item_$F_Name_Container"" style=""overflow: hidden; *display: inline-block;width:1200px;""> </div>".Replace("$IdF_Name", "Item_" + name).Replace("$F_Name", name).Replace("$F_Value", HttpUtility.HtmlEncode(value)));
            }
            else
            {
                sb.Append(@"<input id=""$IdF_Name"" class=""required"" type=""text"" value=""$F_Value"" name=""$F_Name"" maxlength=""3000"" style=""display:none;""><div id=""Item_fileQueue_$F_Name"" style=""display: none;""> </div><div id=""Item_$F_Name_Container"" style=""overflow: hidden; *display: inline-block;""> </div>".Replace("$IdF_Name", "Item_" + name).Replace("$F_Name", name).Replace("$F_Value", HttpUtility.HtmlEncode(value)));
            }
            // The markup must be appended before the script, because the script calls
            // Item_initImgShow_{name} immediately and that function reads the hidden input's
            // value. The double-quoted "#$F_Name" selectors are rewritten to "#Item_{name}" first,
            // before the general $F_Name replacement, so that they target the hidden input by its
            // id. The single-quoted selectors already carry their Item_ prefix in the template.
            sb.Append(js_part.Replace("\"#$F_Name\"", "\"#Item_" + name + "\"").Replace("$F_Name", name).Replace("$F_IsMore", isMore).Replace("$dateInfo", dateInfo));

            return sb.ToString();
        }


        /// <summary>
        /// 文件上传 附件
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">输入框名称,会字段.name</param>
        /// <param name="value">默认值,会字段.value</param>
        /// <param name="isMore">是否可以上传多张,true;false</param>
        /// <returns></returns>
        public static string WebFile_File(this HtmlHelper htmlHelper, string name, string value, string isMore)
        {
            // Delegates with canNull set to true, which leaves the hidden file list without a
            // required class.
            return WebFile_File(htmlHelper, name, value, isMore, true);
        }
        public static string WebFile_File(this HtmlHelper htmlHelper, string name, string value, string isMore, bool canNull)
        {
            if (isMore.Trim() == "")
            {
                isMore = "false";
            }
            else if (isMore.ToLower().Trim() == "true")
            {
                isMore = "true";
            }
            else
            {
                isMore = "false";
            }
            // In this method dateInfo matters: the file script removes '/upload/yyyyMMdd/' from
            // each stored path to form the displayed file name. Only paths under today's date
            // folder lose that prefix; files from other days show their full path.
            string dateInfo = System.DateTime.Now.ToString("yyyyMMdd");

            StringBuilder sb = new StringBuilder();

            #region js处理

            // This template has the same placeholder scheme and the same pipe-separated list as
            // the image template. Each entry is drawn as a name box with a download link instead
            // of an image. The delete handler passes the list through $.unique after splice, and
            // unlike the image version it does not collapse "||" afterwards. It also has no
            // single-item trimming in the display function.
            string js_part = @"
<script type='text/javascript'>
        Item_initImgShow_$F_Name();
        // 文件临时存储
        var fileInfo_$F_Name = $syh$syh;
        var _$F_Namemulti=$F_IsMore;
        // 文件上传操作
        // 文件上传操作
        $(function () {
            $('#Item_$F_NameRemove').Huploadify({
                auto: true,
                fileTypeExts: '*.jpg;*.png;*.txt;*.zip;*.rar;*.7z;*.doc;*.ppt;*.xls;*.pdf;*.docx;*.xlsx;*.mp4;',
                multi: $F_IsMore,
                formData: { key: 123456, key2: 'vvvv' },
                fileSizeLimit: 9999,
                showUploadedPercent: true,//是否实时显示上传的百分比，如20%
                showUploadedSize: true,
                removeTimeout: 500,
                uploader: '/UploadNewHandler.ashx',
                onInit: function () {
                    //alert('初始化');
                },
                onUploadStart: function () {
                },
                onUploadComplete: function (file, data, response) {
                    $($syh#Item_$F_Name_Container$syh).html($syh$syh);
                    if($F_IsMore==true){
                        $($syh#$F_Name$syh).val($($syh#$F_Name$syh).val()+data + $syh|$syh);
                    }else{
                        $($syh#$F_Name$syh).val(data + $syh|$syh);
                    }
                },
                onAllComplete: function () {
                    Item_initImgShow_$F_Name();
                    alertMsg.correct($syh图片上传成功！$syh);
                },
                onDelete: function (file) {
                    console.log('删除的文件：' + file);
                    console.log(file);
                }
            });
        });
        // 更换图片次序
        function Item_changeItemIndex_$F_Name(e, upordown) {
            var fileItem = $($syh#$F_Name$syh).val().split('|');
            var index = 0;
            var fileInfos = $syh$syh;
            for (var i = 0; i < fileItem.length; i++) {
                if (fileItem[i] == e) {
                    index = i;
                    break;
                }
            }
            if (upordown == $syh1$syh) {
                var syg = fileItem[i - 1];
                var dq = fileItem[i];
                fileItem[i - 1] = dq;
                fileItem[i] = syg;
            } else {
                var xyg = fileItem[i + 1];
                var dq = fileItem[i];
                fileItem[i + 1] = dq;
                fileItem[i] = xyg;
            }
            for (var i = 0; i < fileItem.length; i++) {
                fileInfos += fileItem[i] + $syh|$syh;
            }
            fileInfos = fileInfos.replace($syh||$syh, $syh|$syh);
            if (fileInfos == $syh|$syh) {
                $($syh#$F_Name$syh).val($syh$syh);
            } else {
                $($syh#$F_Name$syh).val(fileInfos);
            }
            Item_initImgShow_$F_Name();
        }
        // 删除图片
        function delItem_$F_Name(e) {
            var fileItem = $($syh#$F_Name$syh).val().split('|');
            var index = 0;
            var fileInfos = $syh$syh;
            for (var i = 0; i < fileItem.length; i++) {
                if (fileItem[i] == e) {
                    index = i;
                    break;
                }
            }
            fileItem.splice(index, 1);
            $.unique(fileItem);
            for (var i = 0; i < fileItem.length; i++) {
                fileInfos += fileItem[i] + $syh|$syh;
            }
            if (fileInfos == $syh|$syh) {
                $($syh#$F_Name$syh).val($syh$syh);
            } else {
                $($syh#$F_Name$syh).val(fileInfos);
            }
            Item_initImgShow_$F_Name();
        }
        // 初始化图片显示
        function Item_initImgShow_$F_Name() {
            var fileItem = $($syh#$F_Name$syh).val().split('|');
            var imgInfo = $syh$syh;
            for (var i = 0; i < fileItem.length; i++) {
                if (fileItem[i] != $syh$syh) {
                    imgInfo += $syh<div style=\$syhwidth: 160px; text-align: center;float:left;margin: 5px;border: 1px solid gray;padding: 2px;\$syh>$syh;
                    imgInfo += $syh<div style=\$syhwidth: 160px;height:40px;margin-bottom: 3px;word-break: break-all;\$syh><span style=\$syhheight:40px;line-height:20px;\$syh>$FileName</span></div>$syh.replace($syh$FileName$syh, fileItem[i].replace('/upload/$dateInfo/', ''));
                    imgInfo += $syh<div style=\$syhwidth: 160px; height: 20px;\$syh><a target='_blank' href='$FileInfo' style='color:green;font-weight:bold;'>下载</a></div>$syh.replace($syh$FileInfo$syh, fileItem[i]);
                    if (i == 0) {
                        imgInfo += $syh<div style=\$syhwidth: 160px; height: 15px;margin-top: 3px;\$syh><span style=\$syhmargin-top: 5px;\$syh>[上移]<a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '0')\$syh>[下移]</a><a href='#this' onclick=\$syhdelItem_$F_Name('$FileInfo')\$syh>[删除]</a></span></div>$syh.replace($syh$FileInfo$syh, fileItem[i]);
                    } else {
                        if (i != fileItem.length - 2) {
                            imgInfo += $syh<div style=\$syhwidth: 160px; height: 15px;margin-top: 3px;\$syh><span style=\$syhmargin-top: 5px;\$syh><a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '1')\$syh>[上移]</a><a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '0')\$syh>[下移]</a><a href='#this' onclick=\$syhdelItem_$F_Name('$FileInfo')\$syh>[删除]</a></span></div>$syh.replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]);
                        } else {
                            imgInfo += $syh<div style=\$syhwidth: 160px; height: 15px;margin-top: 3px;\$syh><span style=\$syhmargin-top: 5px;\$syh><a href='#this' onclick=\$syhItem_changeItemIndex_$F_Name('$FileInfo', '1')\$syh>[上移]</a>[下移]<a href='#this' onclick=\$syhdelItem_$F_Name('$FileInfo')\$syh>[删除]</a></span></div>$syh.replace($syh$FileInfo$syh, fileItem[i]).replace($syh$FileInfo$syh, fileItem[i]);
                        }
                    }
                    imgInfo += $syh<div class=\$syhclear\$syh style=\$syhclear:both; height:0px; line-height:0px; font-size:0px;\$syh></div>$syh
                    imgInfo += $syh</div>$syh;
                }
            }
            $($syh#Item_fileQueue_$F_Name$syh).hide();
            $($syh#Item_$F_Name_Container$syh).html(imgInfo);
            $($syh#Item_$F_Name_Container$syh).show();
        }
</script>
".Replace("$syh", "\"");
            #endregion


            // Same host div as the image uploader; the script attaches the uploader plugin to
            // Item_{name}Remove.
            sb.Append(@"<div style=""width: 100%;""><div type=""file"" name=""uploadify"" id=""Item_$F_NameRemove"" ></div></div>".Replace("$F_Name", name));
            // The hidden input has no maxlength here, unlike the image version. canNull false adds
            // the required class, and canNull true adds a fixed 1200px container width.
            if (canNull)
            {
                sb.Append(@"<input id=""$IdF_Name"" type=""text"" value=""$F_Value"" name=""$F_Name"" style=""display:none;""><div id=""Item_fileQueue_$F_Name"" style=""display: none;""> </div><div id=""Item_$F_Name_Container"" style=""overflow: hidden; display:inline-block;width:1200px;""> </div>".Replace("$IdF_Name", "Item_" + name).Replace("$F_Name", name).Replace("$F_Value", HttpUtility.HtmlEncode(value)));
            }
            else
            {
                sb.Append(@"<input id=""$IdF_Name"" class=""required"" type=""text"" value=""$F_Value"" name=""$F_Name"" style=""display:none;""><div id=""Item_fileQueue_$F_Name"" style=""display: none;""> </div><div id=""Item_$F_Name_Container"" style=""overflow: hidden; display:inline-block;""> </div>".Replace("$IdF_Name", "Item_" + name).Replace("$F_Name", name).Replace("$F_Value", HttpUtility.HtmlEncode(value)));
            }
            // The same replacement order as the image uploader: quoted "#$F_Name" selectors become
            // "#Item_{name}" before the remaining $F_Name tokens are filled. Here $dateInfo does
            // occur in the template and is replaced with today's date.
            sb.Append(js_part.Replace("\"#$F_Name\"", "\"#Item_" + name + "\"").Replace("$F_Name", name).Replace("$F_IsMore", isMore).Replace("$dateInfo", dateInfo));

            return sb.ToString();
        }


        /// <summary>
        /// 公共编辑框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">编辑框名称,会字段.name</param>
        /// <param name="value">编辑框默认值,会字段.value</param>
        /// <param name="rows">行数值</param>
        /// <param name="cols">列数值</param>
        /// <returns></returns>
        public static string WebEditor(this HtmlHelper htmlHelper, string name, string value, string rows, string cols)
        {
            // Minus signs are removed before the numeric test, so "-12" becomes 12 rather than
            // falling back to the default. Empty or non-numeric rows fall back to 8, and a null
            // rows throws at Replace.
            rows = rows.Replace("-", "");
            if (rows.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(rows.Trim()))
                {//如果不为数字
                    rows = "8";
                }
            }
            else
            {
                rows = "8";
            }

            // cols follows the same rule with a fallback of 100. For example "abc" gives 100 and
            // "-40" gives 40.
            cols = cols.Replace("-", "");
            if (cols.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(cols.Trim()))
                {
                    cols = "100";
                }
            }
            else
            {
                cols = "100";
            }

            StringBuilder sb = new StringBuilder();
            // The editor script on the page attaches through the editor class. The four upload URL
            // and extension pairs tell it where links, images, flash and media are sent. The
            // content is HTML-encoded inside the textarea.
            sb.Append(string.Format(@"
<textarea 
    id='Item_{0}'
    class='editor' 
    name='{0}' 
    rows='{2}' 
    cols='{3}'
    uplinkurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    uplinkext='zip,rar,txt'
    upimgurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upimgext='jpg,jpeg,gif,png' 
    upflashurl='/Resource/App_Themes/xheditor/upload/upload.aspx'
    upflashext='swf' 
    upmediaurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upmediaext='avi'>{1}
</textarea>", name, HttpUtility.HtmlEncode(value), rows.Trim(), cols.Trim()));

            return sb.ToString();
        }

        /// <summary>
        /// 公共编辑框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">编辑框名称,会字段.name</param>
        /// <param name="value">编辑框默认值,会字段.value</param>
        /// <param name="rows">行数值</param>
        /// <param name="cols">列数值</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        public static string WebEditor_Width(this HtmlHelper htmlHelper, string name, string value, string rows, string cols, string width)
        {
            // width is passed through StringExpand.DefaultIsNullOrEmpty with "800" as the
            // fallback. It is written into style='width:...' exactly as given, so any unit must be
            // part of the value.
            width = StringExpand.DefaultIsNullOrEmpty(width, "800");

            // Rows and cols are normalised exactly as in WebEditor: minus signs are stripped, and
            // empty or non-numeric values become 8 and 100.
            rows = rows.Replace("-", "");
            if (rows.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(rows.Trim()))
                {//如果不为数字
                    rows = "8";
                }
            }
            else
            {
                rows = "8";
            }

            cols = cols.Replace("-", "");
            if (cols.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(cols.Trim()))
                {
                    cols = "100";
                }
            }
            else
            {
                cols = "100";
            }

            StringBuilder sb = new StringBuilder();
            // Identical to the WebEditor markup apart from the trailing style attribute that
            // carries the width.
            sb.Append(string.Format(@"
<textarea 
    id='Item_{0}'
    class='editor' 
    name='{0}' 
    rows='{2}' 
    cols='{3}'
    uplinkurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    uplinkext='zip,rar,txt'
    upimgurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upimgext='jpg,jpeg,gif,png' 
    upflashurl='/Resource/App_Themes/xheditor/upload/upload.aspx'
    upflashext='swf' 
    upmediaurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upmediaext='avi'
    style='width:{4}'>{1}
</textarea>", name, HttpUtility.HtmlEncode(value), rows.Trim(), cols.Trim(), width));

            return sb.ToString();
        }


        /// <summary>
        /// 公共编辑框
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">编辑框名称,会字段.name</param>
        /// <param name="value">编辑框默认值,会字段.value</param>
        /// <param name="rows">行数值</param>
        /// <param name="cols">列数值</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <returns></returns>
        public static string WebEditor_WidthHeight(this HtmlHelper htmlHelper, string name, string value, string rows, string cols, string width, string height)
        {
            // Both size values go through StringExpand.DefaultIsNullOrEmpty with fallbacks that
            // already include px. They are written unchanged into the style attribute.
            width = StringExpand.DefaultIsNullOrEmpty(width, "900px");
            height = StringExpand.DefaultIsNullOrEmpty(height, "500px");

            rows = rows.Replace("-", "");
            if (rows.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(rows.Trim()))
                {//如果不为数字
                    rows = "8";
                }
            }
            else
            {
                rows = "8";
            }

            cols = cols.Replace("-", "");
            if (cols.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(cols.Trim()))
                {
                    cols = "100";
                }
            }
            else
            {
                cols = "100";
            }

            StringBuilder sb = new StringBuilder();
            // This is the WebEditor markup with a style holding both width and height; rows and
            // cols keep their attributes alongside it.
            sb.Append(string.Format(@"
<textarea 
    id='Item_{0}'
    class='editor' 
    name='{0}' 
    rows='{2}' 
    cols='{3}'
    uplinkurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    uplinkext='zip,rar,txt'
    upimgurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upimgext='jpg,jpeg,gif,png' 
    upflashurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upflashext='swf' 
    upmediaurl='/Resource/App_Themes/xheditor/upload/upload.aspx' 
    upmediaext='avi'
    style='width:{4};height:{5};'>{1}
</textarea>", name, HttpUtility.HtmlEncode(value), rows.Trim(), cols.Trim(), width, height));

            return sb.ToString();
        }



        /// <summary>
        /// 公共编辑框带工具栏
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="name">编辑框名称,会字段.name</param>
        /// <param name="value">编辑框默认值,会字段.value</param>
        /// <param name="rows">行数值</param>
        /// <param name="cols">列数值</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="tools">工具栏 None,Full,Flash,Media,Img,File,Cut,Copy,Paste,Pastetext,Blocktag,Fontface,FontSize,FontColor,Bold,Italic,Underline,Strikethrough,FontBorder,Subscripted,Superscripted,Align,List,Outdent,Indent,Positioning,Removeformat,Table,Date,Time,Link,Anchor,Unlink,Blockquote,Code,Map,Source,Help,special,Emot,Advanced,Preview,Fullscreen,Print,Top</param>
        /// <returns></returns>
        public static string WebEditor_WidthHeightTools(this HtmlHelper htmlHelper, string name, string value, string rows, string cols, string width, string height, string tools)
        {
            // The fallbacks here are "800" and "600" with no unit. Like the other editor variants,
            // the text is written into the style as given.
            width = StringExpand.DefaultIsNullOrEmpty(width, "800");
            height = StringExpand.DefaultIsNullOrEmpty(height, "600");

            rows = rows.Replace("-", "");
            if (rows.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(rows.Trim()))
                {//如果不为数字
                    rows = "8";
                }
            }
            else
            {
                rows = "8";
            }

            cols = cols.Replace("-", "");
            if (cols.Trim() != "")
            {
                if (!PageValidate.IsNumberSign(cols.Trim()))
                {
                    cols = "100";
                }
            }
            else
            {
                cols = "100";
            }

            StringBuilder sb = new StringBuilder();
            // This variant writes no upload URLs or extensions, only a tools attribute, which is
            // passed through unencoded.
            sb.Append(string.Format(@"
<textarea 
    id='Item_{0}'
    class='editor' 
    name='{0}'
    rows='{2}' 
    cols='{3}'
    style='width:{4};height:{5};'
    tools='{6}'>{1}
</textarea>", name, HttpUtility.HtmlEncode(value), rows.Trim(), cols.Trim(), width, height, tools));

            return sb.ToString();
        }




        /// <summary>
        /// 显示在店铺详细和公共联系位置QQ列表
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="qqString"></param>
        /// <returns></returns>
        public static string Get_Web_ShopsDetail_QQ(this HtmlHelper helper, string qqString)
        {
            // Split always returns at least one element, so info[0] is always present. An empty
            // input gives [""], and the method returns an empty string at once.
            string[] info = qqString.DefaultIsNullOrEmpty("").Split(',');
            if (string.IsNullOrEmpty(info[0]))
                return "";
            StringBuilder str = new StringBuilder();
            // The first row shows only the first number, HTML-encoded.
            str.Append(string.Format(@"
            <tr>
                <td class='leftInfo'><span>QQ【信息修正】：</span></td>
                <td class='rightInfo'><span>{0}</span></td>
            </tr>
", HttpUtility.HtmlEncode(info[0])));

            // The second row lists every entry, including the first again, each in a span followed
            // by a line break. For example "111,222" yields a first row with 111 and a second row
            // with 111 and 222 stacked.
            StringBuilder qqStr = new StringBuilder();
            foreach (var i in info)
            {
                qqStr.Append(string.Format(@"<span>{0}</span><br />", HttpUtility.HtmlEncode(i)));
            }
            str.Append(string.Format(@"
            <tr>
                <td class='leftInfo'><span>QQ【信息修正】：</span></td>
                <td class='rightInfo'>{0}</td>
            </tr>
", qqStr.ToString()));
            return str.ToString();

        }

        public static string Get_Logo(this HtmlHelper helper, string logo)
        {
            // Any logo text containing "http" anywhere is returned unchanged. All other text,
            // including an empty value, is prefixed with the fixed site address, so a relative
            // path such as "/img/a.png" becomes an absolute URL.
            if (StringExpand.DefaultIsNullOrEmpty(logo, "").IndexOf("http") >= 0)
            {
                return logo;
            }
            else
            {
                return "http://www.photoalbum.example" + logo;
            }
        }
        public static object Response { get; private set; }

        #region 网站的分页组件
        /// <summary>
        /// 分页数字导航
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="url">需要用到"{page}"</param>
        /// <param name="isSimple"></param>
        /// <param name="isSimple">简单显示，如果一页显示不到10条数据或者该列表不显示层数等情况</param>
        /// <returns></returns>
        public static MvcHtmlString GetPager(this HtmlHelper helper, PagerInfo pageInfo, string url, bool isSimple = false, string cssClass = "common")
        {
            // The URL is lowercased so that the encoded page placeholder can be matched as
            // "%7bpage%7d" whatever case the encoding used; "{page}" becomes %7B...%7D once
            // encoded. As a side effect the whole URL, including query values, is lowercased in
            // every link.
            url = url.ToLower();
            // The window spans up to 8 page numbers, or 6 when isSimple is true. This value is
            // both the threshold for showing every page and the window end near the start.
            int _showCount = 8;
            if (isSimple)
            {
                _showCount = 6;
            }
            // Zero or one page produces no pager at all. This check comes before the index check,
            // so a bad index on a single-page list does not throw.
            if (pageInfo.PageCount <= 1)//当总数为0，或者只有一页时，隐藏页面
                return MvcHtmlString.Create("");

            // An index outside 1..PageCount throws an Exception with the message "404" for the
            // caller to turn into a not-found response.
            if (pageInfo.CurrentPageIndex < 1 || pageInfo.CurrentPageIndex > pageInfo.PageCount)//页码不正确
            {
                throw new Exception("404");
            }

            #region 页码导航
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@"<div class=""pagination {0}""><ul>", cssClass);
            if (!isSimple)
            {
                //当前为第一页不显示
                if (pageInfo.CurrentPageIndex != 1)
                {
                    // In both modes the previous link appears whenever the current page is not the
                    // first, and it points at the current page minus one.
                    sb.AppendFormat(@"<li class=""prev-page""><a href=""{0}"">上一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
                }
            }
            else
            {
                //当前为第一页不显示
                if (pageInfo.CurrentPageIndex != 1)
                {
                    sb.AppendFormat(@"<li class=""prev-page""><a href=""{0}"">上一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
                }
            }

            int startNumber = 1;
            int endNumber = _showCount;
            // Four cases choose the numbered window. If all pages fit within _showCount, every
            // page is shown. Near the end, the last five pages are shown. Within the first three
            // pages, pages 1 to _showCount are shown. Otherwise two pages either side of the
            // current one are shown. For example, with 20 pages and current page 10 the window is
            // 8..12.
            if (pageInfo.PageCount <= endNumber)
            {//当前显示的最大页数小于总页数
                startNumber = 1;
                endNumber = pageInfo.PageCount;
            }
            else if (pageInfo.CurrentPageIndex > pageInfo.PageCount - 3)
            {
                // For example, with 20 pages and current page 19, the window is 16..20.
                endNumber = pageInfo.PageCount;
                startNumber = pageInfo.PageCount - 4;
            }
            else if (pageInfo.CurrentPageIndex <= 3)
            {
                startNumber = 1;
                endNumber = _showCount;
            }
            else
            {
                // This is the middle case, a five-page window centred on the current page.
                startNumber = pageInfo.CurrentPageIndex - 2;
                endNumber = pageInfo.CurrentPageIndex + 2;
            }
            // From page 4 onward a link to page 1 and an ellipsis lead the window. For 20 pages at
            // page 10 the output is 1 … 8 9 10 11 12 … 20.
            if (pageInfo.CurrentPageIndex > 3)
            {
                sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", "1".ToString()), 1);
                sb.AppendFormat(@"<li><span>...</span></li>");
            }
            for (int i = startNumber; i <= endNumber; i++)
            {
                // The current page is drawn as an active span rather than a link, so it cannot be
                // clicked.
                if (i == pageInfo.CurrentPageIndex)
                {
                    sb.AppendFormat(@"<li class=""active""><span>{0}</span></li>", i);
                }
                else
                {
                    sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", i.ToString()), i);
                }
            }
            // The trailing ellipsis and a link to the last page appear only when the window stops
            // short of PageCount.
            if (endNumber < pageInfo.PageCount)
            {
                sb.AppendFormat(@"<li><span>...</span></li>");
                sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", pageInfo.PageCount.ToString()), pageInfo.PageCount);
            }

            // In full mode the next item is always drawn, as plain text on the last page or as a
            // link otherwise, followed by a total-pages item. Simple mode draws the next link only
            // when a later page exists and shows no total.
            if (!isSimple)
            {
                if (pageInfo.CurrentPageIndex == pageInfo.PageCount)
                {
                    sb.AppendFormat(@"<li class=""next-page""><span >下一页</span> ", "javascript:void(0);");
                }
                else
                {
                    sb.AppendFormat(@"<li class=""next-page""><a href=""{0}"">下一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
                }
                sb.AppendFormat(@"<li><span>共 {0} 页</span>", pageInfo.PageCount);
            }
            else
            {
                if (pageInfo.CurrentPageIndex != pageInfo.PageCount)
                {
                    sb.AppendFormat(@"<li class=""next-page"" ><a href=""{0}"">下一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
                }
            }
            sb.Append(@"</ul></div>");
            #endregion
            return MvcHtmlString.Create(sb.ToString());
        }

        /// <summary>
        /// 分页数字导航
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="url">需要用到"{page}"</param>
        /// <param name="isSimple"></param>
        /// <param name="isSimple">简单显示，如果一页显示不到10条数据或者该列表不显示层数等情况</param>
        /// <returns></returns>
        public static MvcHtmlString GetPagerPtRalvebex(this HtmlHelper helper, PagerInfo pageInfo, string url, bool isSimple = false, string cssClass = "common")
        {
            // Same paging logic as GetPager. This variant differs in the wrapper class and the
            // closing total-rows item.
            url = url.ToLower();
            int _showCount = 8;
            if (isSimple)
            {
                _showCount = 6;
            }
            if (pageInfo.PageCount <= 1)//当总数为0，或者只有一页时，隐藏页面
                return MvcHtmlString.Create("");

            if (pageInfo.CurrentPageIndex < 1 || pageInfo.CurrentPageIndex > pageInfo.PageCount)//页码不正确
            {
                throw new Exception("404");
            }

            #region 页码导航
            StringBuilder sb = new StringBuilder();
            // There is no space before cssClass here, so the default produces class
            // "paginationcommon" rather than the two classes that GetPager writes.
            sb.AppendFormat(@"<div class=""pagination{0}""><ul>", cssClass);
            if (!isSimple)
            {
                //当前为第一页不显示
                if (pageInfo.CurrentPageIndex != 1)
                {
                    sb.AppendFormat(@"<li class=""prev-page""><a href=""{0}"">上一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
                }
            }
            else
            {
                //当前为第一页不显示
                if (pageInfo.CurrentPageIndex != 1)
                {
                    sb.AppendFormat(@"<li class=""prev-page""><a href=""{0}"">上一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
                }
            }

            int startNumber = 1;
            int endNumber = _showCount;
            if (pageInfo.PageCount <= endNumber)
            {//当前显示的最大页数小于总页数
                startNumber = 1;
                endNumber = pageInfo.PageCount;
            }
            else if (pageInfo.CurrentPageIndex > pageInfo.PageCount - 3)
            {
                endNumber = pageInfo.PageCount;
                startNumber = pageInfo.PageCount - 4;
            }
            else if (pageInfo.CurrentPageIndex <= 3)
            {
                startNumber = 1;
                endNumber = _showCount;
            }
            else
            {
                startNumber = pageInfo.CurrentPageIndex - 2;
                endNumber = pageInfo.CurrentPageIndex + 2;
            }
            if (pageInfo.CurrentPageIndex > 3)
            {
                sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", "1".ToString()), 1);
                sb.AppendFormat(@"<li><span>...</span></li>");
            }
            for (int i = startNumber; i <= endNumber; i++)
            {
                if (i == pageInfo.CurrentPageIndex)
                {
                    sb.AppendFormat(@"<li class=""active""><span>{0}</span></li>", i);
                }
                else
                {
                    sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", i.ToString()), i);
                }
            }
            if (endNumber < pageInfo.PageCount)
            {
                sb.AppendFormat(@"<li><span>...</span></li>");
                sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", pageInfo.PageCount.ToString()), pageInfo.PageCount);
            }

            if (!isSimple)
            {
                if (pageInfo.CurrentPageIndex == pageInfo.PageCount)
                {
                    sb.AppendFormat(@"<li class=""next-page""><span >下一页</span> ", "javascript:void(0);");
                }
                else
                {
                    sb.AppendFormat(@"<li class=""next-page""><a href=""{0}"">下一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
                }
                sb.AppendFormat(@"<li><span>共 {0} 页</span>", pageInfo.PageCount);
            }
            else
            {
                if (pageInfo.CurrentPageIndex != pageInfo.PageCount)
                {
                    sb.AppendFormat(@"<li class=""next-page"" ><a href=""{0}"">下一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
                }
            }
            // The total row count from PagerInfo.RowCount is appended after the page items in both
            // modes.
            sb.AppendFormat(@"<li><span>共 {0} 条</span></li>", pageInfo.RowCount);

            sb.Append(@"</ul></div>");
            #endregion
            return MvcHtmlString.Create(sb.ToString());
        }
        /// <summary>
        /// 分页数字导航
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="url">需要用到"{page}"</param>
        /// <returns></returns>
        public static MvcHtmlString GetAjaxPager(this HtmlHelper helper, PagerInfo pageInfo, string url, string AppendDom = "item-list", string cssClass = "common")
        {
            // The placeholder is matched in its lowercased, URL-encoded form "%7bpage%7d", as in
            // GetPager.
            url = url.ToLower();

            // "NO" marks that there is no next page. The value is worked out before the early
            // returns, but the load-more link is only used once those checks pass.
            string nextPage = "NO";
            if (pageInfo.CurrentPageIndex < pageInfo.PageCount)
            {
                nextPage = url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString());
            }

            // As in GetPager, one page or none gives empty output, and an out-of-range index
            // throws "404".
            if (pageInfo.PageCount <= 1)//当总数为0，或者只有一页时，隐藏页面
                return MvcHtmlString.Create("");

            if (pageInfo.CurrentPageIndex < 1 || pageInfo.CurrentPageIndex > pageInfo.PageCount)//页码不正确
            {
                throw new Exception("404");
            }

            #region 页码导航
            StringBuilder sb = new StringBuilder();

            if (!nextPage.Equals("NO"))
            {
                // The next-page URL is URL-decoded before it is put inside a javascript: string in
                // single quotes. It is encoded as a JavaScript string and then for the attribute,
                // so quotes in the URL stay inside the string. The AJAX call
                // receives both the URL and AppendDom, and AppendDom also prefixes the element ids
                // and class here.
                sb.AppendFormat(@"<div class=""load-more " + AppendDom + "-load-more" + @"""><a href=""javascript:AjaxList('{0}','{1}');"" id =""" + AppendDom + "-ajax-more" + @""">点击加载更多<i>&gt;&gt;</i></a></div>", System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlDecode(nextPage)).Replace("%", "\\u0025")), AppendDom);
            }

            // AppendDom and cssClass are joined straight into the format strings, so the ids and
            // classes read, for example, item-list-this-Page and common_pages. Any brace in those
            // values would be read by AppendFormat.
            sb.AppendFormat(@"<div id=""" + AppendDom + "-this-Page" + @""">" + @"<div class=""{0}_pages"">", cssClass);
            //当前为第一页不显示
            if (pageInfo.CurrentPageIndex == 1)
            {
                sb.AppendFormat(@"<span class=""" + cssClass + @"_pre"">上一页</span> ", "javascript:void(0);");
            }
            else
            {
                sb.AppendFormat(@"<a class=""" + cssClass + @"_pre"" href=""{0}"">上一页</a> ",
                                url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
            }
            // The window is fixed at 8 here, with no simple mode; the four cases match GetPager
            // with _showCount set to 8.
            int startNumber = 1;
            int endNumber = 8;
            if (pageInfo.PageCount <= 8)
            {//当前显示的最大页数小于总页数
                startNumber = 1;
                endNumber = pageInfo.PageCount;
            }
            else if (pageInfo.CurrentPageIndex > pageInfo.PageCount - 3)
            {
                endNumber = pageInfo.PageCount;
                startNumber = pageInfo.PageCount - 4;
            }
            else if (pageInfo.CurrentPageIndex <= 3)
            {
                startNumber = 1;
                endNumber = 8;
            }
            else
            {
                startNumber = pageInfo.CurrentPageIndex - 2;
                endNumber = pageInfo.CurrentPageIndex + 2;
            }
            // This is the same page-1 shortcut and ellipsis as GetPager, written as anchors and i
            // elements with cssClass-based classes instead of list items.
            if (pageInfo.CurrentPageIndex > 3)
            {
                sb.AppendFormat(@"<a class=""" + cssClass + @"_btn"" href=""{0}"" >{1}</a> ", url.Replace("%7bpage%7d", "1".ToString()), 1);
                sb.AppendFormat(@"<i>...</i>");
            }
            for (int i = startNumber; i <= endNumber; i++)
            {
                if (i == pageInfo.CurrentPageIndex)
                {
                    sb.AppendFormat(@"<span class=""" + cssClass + @"_cur"">{0}</span>", i);
                }
                else
                {
                    sb.AppendFormat(@"<a class=""" + cssClass + @"_btn"" href=""{0}"" >{1}</a> ", url.Replace("%7bpage%7d", i.ToString()), i);
                }
            }
            if (endNumber < pageInfo.PageCount)
            {
                sb.AppendFormat(@"<i>...</i>");
                sb.AppendFormat(@"<a class=""" + cssClass + @"_btn"" href=""{0}"" >{1}</a> ", url.Replace("%7bpage%7d", pageInfo.PageCount.ToString()), pageInfo.PageCount);
            }
            //当前为最后一页不显示
            if (pageInfo.CurrentPageIndex == pageInfo.PageCount)
            {
                // On the last page the next item is a plain span, so no link leads past PageCount.
                sb.AppendFormat(@"<span class=""next-page"">下一页</span> ", "javascript:void(0);");
            }
            else
            {
                sb.AppendFormat(@"<a class=""next-page"" href=""{0}"">下一页</a> ",
                                url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
            }
            sb.AppendFormat(@"<i>共 {0} 页</i>", pageInfo.PageCount);
            sb.Append(@"</div></div>");
            #endregion
            return MvcHtmlString.Create(sb.ToString());
        }
        /// <summary>
        /// 分页数字导航
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="url">需要用到"{page}"</param>
        /// <returns></returns>
        public static MvcHtmlString GetAjaxPagerPtRalvebex(this HtmlHelper helper, PagerInfo pageInfo, string url, string AppendDom = "item-list", string cssClass = "common")
        {
            // Same behaviour as GetAjaxPager, but the wrappers are spans instead of divs, so the
            // pager can sit inside inline content.
            url = url.ToLower();

            string nextPage = "NO";
            if (pageInfo.CurrentPageIndex < pageInfo.PageCount)
            {
                nextPage = url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString());
            }

            if (pageInfo.PageCount <= 1)//当总数为0，或者只有一页时，隐藏页面
                return MvcHtmlString.Create("");

            if (pageInfo.CurrentPageIndex < 1 || pageInfo.CurrentPageIndex > pageInfo.PageCount)//页码不正确
            {
                throw new Exception("404");
            }

            #region 页码导航
            StringBuilder sb = new StringBuilder();

            if (!nextPage.Equals("NO"))
            {
                sb.AppendFormat(@"<span class=""load-more " + AppendDom + "-load-more" + @"""><a href=""javascript:AjaxList('{0}','{1}');"" id =""" + AppendDom + "-ajax-more" + @""">点击加载更多<i>&gt;&gt;</i></a></span>", System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlDecode(nextPage)).Replace("%", "\\u0025")), AppendDom);
            }

            sb.AppendFormat(@"<span id=""" + AppendDom + "-this-Page" + @""">" + @"<span class=""{0}_pages"">", cssClass);
            //当前为第一页不显示
            if (pageInfo.CurrentPageIndex == 1)
            {
                sb.AppendFormat(@"<span class=""" + cssClass + @"_pre"">上一页</span> ", "javascript:void(0);");
            }
            else
            {
                sb.AppendFormat(@"<a class=""" + cssClass + @"_pre"" href=""{0}"">上一页</a> ",
                                url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
            }
            int startNumber = 1;
            int endNumber = 8;
            if (pageInfo.PageCount <= 8)
            {//当前显示的最大页数小于总页数
                startNumber = 1;
                endNumber = pageInfo.PageCount;
            }
            else if (pageInfo.CurrentPageIndex > pageInfo.PageCount - 3)
            {
                endNumber = pageInfo.PageCount;
                startNumber = pageInfo.PageCount - 4;
            }
            else if (pageInfo.CurrentPageIndex <= 3)
            {
                startNumber = 1;
                endNumber = 8;
            }
            else
            {
                startNumber = pageInfo.CurrentPageIndex - 2;
                endNumber = pageInfo.CurrentPageIndex + 2;
            }
            if (pageInfo.CurrentPageIndex > 3)
            {
                sb.AppendFormat(@"<a class=""" + cssClass + @"_btn"" href=""{0}"" >{1}</a> ", url.Replace("%7bpage%7d", "1".ToString()), 1);
                sb.AppendFormat(@"<i>...</i>");
            }
            for (int i = startNumber; i <= endNumber; i++)
            {
                if (i == pageInfo.CurrentPageIndex)
                {
                    sb.AppendFormat(@"<span class=""" + cssClass + @"_cur"">{0}</span>", i);
                }
                else
                {
                    sb.AppendFormat(@"<a class=""" + cssClass + @"_btn"" href=""{0}"" >{1}</a> ", url.Replace("%7bpage%7d", i.ToString()), i);
                }
            }
            if (endNumber < pageInfo.PageCount)
            {
                sb.AppendFormat(@"<i>...</i>");
                sb.AppendFormat(@"<a class=""" + cssClass + @"_btn"" href=""{0}"" >{1}</a> ", url.Replace("%7bpage%7d", pageInfo.PageCount.ToString()), pageInfo.PageCount);
            }
            //当前为最后一页不显示
            if (pageInfo.CurrentPageIndex == pageInfo.PageCount)
            {
                sb.AppendFormat(@"<span class=""next-page"">下一页</span> ", "javascript:void(0);");
            }
            else
            {
                sb.AppendFormat(@"<a class=""next-page"" href=""{0}"">下一页</a> ",
                                url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
            }
            sb.AppendFormat(@"<i>共 {0} 页</i>", pageInfo.PageCount);
            // This closes the two spans opened for the page wrapper and its pages container.
            sb.Append(@"</span></span>");
            #endregion
            return MvcHtmlString.Create(sb.ToString());
        }

        /// <summary>
        /// 分页数字导航
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="url">需要用到"{page}"</param>
        /// <param name="isSimple"></param>
        /// <param name="isSimple">简单显示，如果一页显示不到10条数据或者该列表不显示层数等情况</param>
        /// <returns></returns>
        public static MvcHtmlString GetPagerQyyShop(this HtmlHelper helper, PagerInfo pageInfo, string url, bool isSimple = false, string cssClass = "common")
        {
            // Same window logic and isSimple handling as GetPager, with the total row count at the
            // end.
            url = url.ToLower();
            int _showCount = 8;
            if (isSimple)
            {
                _showCount = 6;
            }
            if (pageInfo.PageCount <= 1)//当总数为0，或者只有一页时，隐藏页面
                return MvcHtmlString.Create("");

            if (pageInfo.CurrentPageIndex < 1 || pageInfo.CurrentPageIndex > pageInfo.PageCount)//页码不正确
            {
                throw new Exception("404");
            }

            #region 页码导航
            // This builder writes only li items; no enclosing ul or div is emitted here.
            StringBuilder sb = new StringBuilder();
            if (!isSimple)
            {
                //当前为第一页不显示
                if (pageInfo.CurrentPageIndex != 1)
                {
                    sb.AppendFormat(@"<li class=""prev-page""><a href=""{0}"">上一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
                }
            }
            else
            {
                //当前为第一页不显示
                if (pageInfo.CurrentPageIndex != 1)
                {
                    sb.AppendFormat(@"<li class=""prev-page""><a href=""{0}"">上一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex - 1).ToString()));
                }
            }

            int startNumber = 1;
            int endNumber = _showCount;
            if (pageInfo.PageCount <= endNumber)
            {//当前显示的最大页数小于总页数
                startNumber = 1;
                endNumber = pageInfo.PageCount;
            }
            else if (pageInfo.CurrentPageIndex > pageInfo.PageCount - 3)
            {
                endNumber = pageInfo.PageCount;
                startNumber = pageInfo.PageCount - 4;
            }
            else if (pageInfo.CurrentPageIndex <= 3)
            {
                startNumber = 1;
                endNumber = _showCount;
            }
            else
            {
                startNumber = pageInfo.CurrentPageIndex - 2;
                endNumber = pageInfo.CurrentPageIndex + 2;
            }
            if (pageInfo.CurrentPageIndex > 3)
            {
                sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", "1".ToString()), 1);
                sb.AppendFormat(@"<li><span>...</span></li>");
            }
            for (int i = startNumber; i <= endNumber; i++)
            {
                if (i == pageInfo.CurrentPageIndex)
                {
                    sb.AppendFormat(@"<li class=""active""><span>{0}</span></li>", i);
                }
                else
                {
                    sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", i.ToString()), i);
                }
            }
            if (endNumber < pageInfo.PageCount)
            {
                sb.AppendFormat(@"<li><span>...</span></li>");
                sb.AppendFormat(@"<li><a href=""{0}"" >{1}</a></li>", url.Replace("%7bpage%7d", pageInfo.PageCount.ToString()), pageInfo.PageCount);
            }

            if (!isSimple)
            {
                if (pageInfo.CurrentPageIndex == pageInfo.PageCount)
                {
                    sb.AppendFormat(@"<li class=""next-page""><span >下一页</span> ", "javascript:void(0);");
                }
                else
                {
                    sb.AppendFormat(@"<li class=""next-page""><a href=""{0}"">下一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
                }
                sb.AppendFormat(@"<li><span>共 {0} 页</span>", pageInfo.PageCount);
            }
            else
            {
                if (pageInfo.CurrentPageIndex != pageInfo.PageCount)
                {
                    sb.AppendFormat(@"<li class=""next-page"" ><a href=""{0}"">下一页</a></li>",
                                    url.Replace("%7bpage%7d", (pageInfo.CurrentPageIndex + 1).ToString()));
                }
            }
            // The row total is the last item written, in both modes.
            sb.AppendFormat(@"<li><span>共 {0} 条</span></li>", pageInfo.RowCount);

            #endregion
            return MvcHtmlString.Create(sb.ToString());
        }
        #endregion

        /// <summary>
        /// MVC分页转换
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageCount"></param>
        /// <param name="pageSize"></param>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        public static PagerInfo TranPager(this HtmlHelper helper, int pageIndex, int pageCount, int pageSize, int rowCount)
        {
            // The caller's values are copied into a new PagerInfo as given, with IsPage true and
            // the three timeout fields set to zero. No range check happens here; the pager methods
            // above do that when they render.
            return new PagerInfo
            {
                CurrentPageIndex = pageIndex,
                IsPage = true,
                PageCount = pageCount,
                PageSize = pageSize,
                RowCount = rowCount,
                TimeOut = 0,
                TimeOut_Sw = 0,
                TimeOut_Web = 0
            };
        }

        /// <summary>
        /// 反射路由访问
        /// </summary>
        public static string RouteLinkEx(this UrlHelper helper, string action, object routeValues)
        {
            // routeValues may be null, which starts an empty dictionary. Otherwise its public
            // properties become route values.
            RouteValueDictionary data = routeValues == null ? new RouteValueDictionary() : new RouteValueDictionary(routeValues);

            // Add throws ArgumentException if routeValues already has an action or controller key,
            // so callers must not pass either.
            data.Add("action", action);
            // The controller is always taken from the current request's route data, so the link
            // stays within the controller that is rendering the page.
            data.Add("controller", helper.RequestContext.RouteData.Values["controller"]);

            // Only the virtual path of the first route that matches is returned. GetPath throws
            // when no route matches, and no null is returned.
            return GetPath(helper.RouteCollection, helper.RequestContext, data).VirtualPath;
        }

        /// <summary>
        /// 遍历路由规则，返回匹配的VirtualPathData
        /// </summary>
        private static VirtualPathData GetPath(this RouteCollection routes, RequestContext requestContext, RouteValueDictionary values)
        {
            // Routes are tried in the order they were registered, and the first non-null path
            // wins. Registration order therefore decides which URL form is produced.
            foreach (var route in routes)
            {
                var path = route.GetVirtualPath(requestContext, values);
                if (path != null) return path;
            }
            // The loop ended without a match, which can also mean the collection is empty.
            throw new ArgumentException("Invalid values for building URL.");
        }


        #region 配置信息，用于角色,用户组
        /// <summary>
        /// 配置信息，用于角色,用户组
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="RelaInfos"></param>
        /// <param name="isViewSelected">值为TRUE时显示右边已选择界面,反之不显示</param>
        /// <returns></returns>
        public static string WebRela_Config(this HtmlHelper htmlHelper, List<RelaInfo> RelaInfos, bool isViewSelected = true)
        {
            StringBuilder sb = new StringBuilder();


            // The two-panel template has a selected-items list on the left, filled through
            // $F_InfoItems, and the checkbox groups on the right, filled through $F_RelaInfo.
            string scriptInfo = @"
<div id='UserRoleRela_MidTree' layouth='45' style='float: left; display: block; overflow: auto;
    width: 227px; border: solid 1px #CCC; line-height: 21px; background: #fff; margin-right: 3px;'>
    <div class='toggleCollapseForAction' id='Page_toggleCollapseMid' style='border-style: none;
        border-width: 0px;'>
        <h2>
            已选信息</h2>
    </div>
    <div class='InfoItems' style='padding-left:5px;line-height:25px;'>
        $F_InfoItems
    </div>
</div>
<div id='jbsxBox' layouth='65' class='pageFormContent' style='border: solid 1px #CCC;
    margin-left: 29px; display: block; overflow: auto;'>
    $F_RelaInfo
</div>
";
            // Without the selected panel the template has no $F_InfoItems placeholder. The
            // selected names are still collected below but do not appear in the output.
            if (!isViewSelected)
            {
                scriptInfo = @"
<div id='jbsxBox' layouth='65' class='pageFormContent' style='border: solid 1px #CCC; display: block; overflow: auto;'>
    $F_RelaInfo
</div>
";
            }
            string StrSelectedInfos = "";
            string StrRelaInfos = "";


            // For each module a label div is written, then an indented div holding one checkbox
            // per item, then a divider.
            for (int i = 0; i < RelaInfos.Count; i++)
            {
                StrRelaInfos = StrRelaInfos + "<div>" + HttpUtility.HtmlEncode(RelaInfos[i].F_ModuleName) + "：</div><div style='margin-left:150px;'>";
                for (int j = 0; j < RelaInfos[i].F_Items.Count; j++)
                {
                    // All item checkboxes share the name c1, with the item id as value. $F_Name
                    // fills both the Info attribute and the visible label, HTML-encoded. An item
                    // marked F_IsCheck is rendered pre-checked.
                    StrRelaInfos += "<label><input type='checkbox' name='c1' Info='$F_Name' value='$F_Id' $F_IsCheck />$F_Name</label>"
                        .Replace("$F_Id", RelaInfos[i].F_Items[j].F_Id.ToString())
                        .Replace("$F_Name", HttpUtility.HtmlEncode(RelaInfos[i].F_Items[j].F_ItemName.ToString()))
                        .Replace("$F_IsCheck", RelaInfos[i].F_Items[j].F_IsCheck ? " checked='checked' " : "");
                    // Checked items are also listed by name, one per line, for the selected-items
                    // panel.
                    if (RelaInfos[i].F_Items[j].F_IsCheck)
                    {
                        StrSelectedInfos = StrSelectedInfos + HttpUtility.HtmlEncode(RelaInfos[i].F_Items[j].F_ItemName) + "<br />";
                    }
                }
                StrRelaInfos += "</div>" + "<div class='divider'></div><br />";
            }
            // The two placeholders are filled in a single pass over the template.
            scriptInfo = scriptInfo.Replace("$F_InfoItems", StrSelectedInfos).Replace("$F_RelaInfo", StrRelaInfos);
            return scriptInfo;
        }
        #endregion

        #region 配置信息，用于角色,用户组
        /// <summary>
        /// 配置信息，用于角色,用户组
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="RelaInfos"></param>
        /// <param name="isViewSelected">值为TRUE时显示右边已选择界面,反之不显示</param>
        /// <returns></returns>
        public static string WebRela_Config_New(this HtmlHelper htmlHelper, List<RelaInfo> RelaInfos, bool isViewSelected = true)
        {
            StringBuilder sb = new StringBuilder();


            // This is the same two-panel layout as WebRela_Config, with the template written more
            // compactly.
            string scriptInfo = @"
<div id='UserRoleRela_MidTree' layouth='45' style='float: left; display: block; overflow: auto;width: 227px; border: solid 1px #CCC; line-height: 21px; background: #fff; margin-right: 3px;'>
    <div class='toggleCollapseForAction' id='Page_toggleCollapseMid' style='border-style: none;border-width: 0px;'>
        <h2>
            已选信息</h2>
    </div>
    <div class='InfoItems' style='padding-left:5px;line-height:25px;'>
        $F_InfoItems
    </div>
</div>
<div id='jbsxBox' layouth='65' class='pageFormContent' style='border: solid 1px #CCC;margin-left: 29px; display: block; overflow: auto;'>
    $F_RelaInfo
</div>
";
            if (!isViewSelected)
            {
                scriptInfo = @"
<div id='jbsxBox' layouth='65' class='pageFormContent' style='border: solid 1px #CCC; display: block; overflow: auto;'>
    $F_RelaInfo
</div>
";
            }
            string strSelectedInfos = "";
            string strRelaInfos = "";




            for (int i = 0; i < RelaInfos.Count; i++)
            {
                // Modules flagged F_IsFunction get a module-level checkbox named functions, with
                // value equal to the module id, and a select-all box that calls Item_CheckAll with
                // that id. Other modules get only a name label.
                if (RelaInfos[i].F_IsFunction)
                {
                    strRelaInfos = strRelaInfos + string.Format(@"
<div class='moduleName'>
{0}：
<span>
<input id='item_cb_{2}' type='checkbox' name='functions' title='{1}' value='{2}' {3}>
<input id='item_cb_all_{2}' type='checkbox' onclick='Item_CheckAll({2})'/>全选
</span>
</div>
<div style='width: calc(100% - 350px);float:right;'>", HttpUtility.HtmlEncode(RelaInfos[i].F_ModuleName), HttpUtility.HtmlEncode(RelaInfos[i].F_ModuleName), RelaInfos[i].F_Id.ToString(), RelaInfos[i].F_IsCheck ? " checked='checked' " : "");
                }
                else
                {
                    strRelaInfos = strRelaInfos + string.Format(@"
<div class='moduleName'>
{0}：
</div>
<div style='width: calc(100% - 350px);float:right;'>", HttpUtility.HtmlEncode(RelaInfos[i].F_ModuleName));
                }
                for (int j = 0; j < RelaInfos[i].F_Items.Count; j++)
                {
                    // Each item checkbox also carries moduleid, which ties it to its module's id;
                    // the page's select-all can find a module's items through it.
                    strRelaInfos += @"
<label>
<input type='checkbox' name='c1' Info='$F_Name' moduleid='$F_ModuleId' value='$F_Id' $F_IsCheck />$F_Name
</label>"
                        .Replace("$F_Id", RelaInfos[i].F_Items[j].F_Id.ToString())
                        .Replace("$F_ModuleId", RelaInfos[i].F_Id.ToString())
                        .Replace("$F_Name", HttpUtility.HtmlEncode(RelaInfos[i].F_Items[j].F_ItemName.ToString()))
                        .Replace("$F_IsCheck", RelaInfos[i].F_Items[j].F_IsCheck ? " checked='checked' " : "");
                    if (RelaInfos[i].F_Items[j].F_IsCheck)
                    {
                        strSelectedInfos = strSelectedInfos + HttpUtility.HtmlEncode(RelaInfos[i].F_Items[j].F_ItemName) + "<br />";
                    }
                }
                strRelaInfos += "</div>" + "<div class='divider'></div><br />";
            }
            // When isViewSelected is false, only the relation panel is filled, as in
            // WebRela_Config.
            scriptInfo = scriptInfo.Replace("$F_InfoItems", strSelectedInfos).Replace("$F_RelaInfo", strRelaInfos);
            return scriptInfo;
        }
        #endregion


        #region 按钮选项

        /// <summary>
        /// 获取按钮
        /// </summary>
        /// <param name="htmlHelper"></param>
        /// <param name="table"></param>
        /// <param name="requests"></param>
        /// <param name="permits"></param>
        /// <param name="links"></param>
        /// <returns></returns>
        public static string GetButtons(this HtmlHelper htmlHelper, string table, string requests, string permits, Dictionary<string, string> links)
        {
            // The matching link snippets are joined in the order the requests are listed, with
            // nothing between them.
            string links_select = "";
            string[] requests_values = requests.Split(',');

            for (int i = 0; i < requests_values.Length; i++)
            {
                // permits must hold comma-wrapped entries in the form table_request, compared
                // case-insensitively. For example, with table "user", requests "add,edit" and
                // permits ",user_add,user_view,", only "user_add" matches. Entries at the very
                // start or end of permits match only if a leading or trailing comma is present.
                if (permits.ToLower().IndexOf("," + (table + "_" + requests_values[i]).ToLower() + ",") >= 0)
                {
                    // The links key is the request name as written in requests. A permitted
                    // request with no entry in links throws KeyNotFoundException.
                    links_select += links[requests_values[i]];
                }
            }
            return links_select;
        }
        #endregion
    }
}
