/*
 * Shared page helpers. GetRelaNumInfo runs a row-count query on the "MelteLio" DAL connection,
 * after SqlIdentifier checks the table and field names and SqlLiteral renders the value. A set of
 * builders turns comma- or pipe-separated path lists into links, img tags and table cells that
 * call the client functions showImage, showNewImage and toolTip. Other helpers read the session
 * and request of the current HttpContext, and SetExcelSheet styles GemBox header cells.
 */
using System;
using System.Web;
using GemBox.ExcelLite;
using XCode.DataAccessLayer;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MelteLio.Common.Utils
{
    public class WebAction
    {
        public static string GetRelaNumInfo(string tableName, string fieldName, string value)
        {
            // Counts rows whose field equals the value. The count is read from the first cell of
            // the first returned table and comes back as text, e.g. "3".
            return DAL.Create("MelteLio").Select(string.Format("select count(F_Id) from {0} where {1}={2}", SqlIdentifier(tableName), SqlIdentifier(fieldName), SqlLiteral(value))).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Only word characters, dots and square brackets pass, so a name like dbo.[Users] is
        /// accepted. Null or any other character throws ArgumentException before a query is built.
        /// </summary>
        private static string SqlIdentifier(string name)
        {
            if (name == null || !Regex.IsMatch(name, @"^[\w\.\[\]]+$"))
                throw new ArgumentException("Invalid identifier.");
            return name;
        }

        private static string SqlLiteral(string value)
        {
            decimal d;
            // Integer or decimal text such as "12", "-3.5" or " 7 " parses under the invariant
            // culture and is emitted bare after trimming. Anything else, null included, is quoted
            // with each single quote doubled, e.g. O'Neil becomes 'O''Neil' and null becomes ''.
            if (value != null && decimal.TryParse(value, NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
                return value.Trim();
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        public static bool boolCheck(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return false;
            // Reports whether the text is a boolean word at all, not its value. Both "TRUE" and "
            // false " return true.
            return str.ToLower().Trim() == "true" || str.ToLower().Trim() == "false";
        }

        public static string GetFileInfoByString(string fileInfo)
        {
            string result = "";
            if (fileInfo == null)
                return result;
            if (fileInfo.Trim() == "")
                return result;
            // Entries are used as they stand, neither trimmed nor skipped. So "a.pdf,,b.pdf"
            // yields three links, the middle one with an empty href.
            string[] fileList = fileInfo.Split(',');
            for (int i = 0; i < fileList.Length; i++)
            {
                result += string.Format("<a href='{0}' target='_blank'>{0}</a></br>", fileList[i]);
            }
            return result;
        }


        public void showRegErrorPage()
        {
            // Response.Redirect with one argument ends the current response, so code after this
            // call in the caller does not run.
            HttpContext.Current.Response.Redirect("/SystemError.aspx");
            return;
        }

        public static void SetExcelSheet(ExcelWorksheet sheet, int i, string title)
        {
            // Every call restyles row 0, the header row, so calling once per column index i gives
            // each header the same height and alignment.
            sheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            sheet.Columns[i].Width = 20 * 300;
            sheet.Rows[0].Height = 20 * 18;
            sheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
            sheet.Cells[0, i].Value = title;
            sheet.Cells[0, i].Style.Font.Size = 210;
            sheet.Cells[0, i].Style.Font.Color = Color.White;
            sheet.Cells[0, i].Style.FillPattern.SetPattern((FillPatternStyle)18, Color.Gray, Color.Gray);
        }

        public static int GetUserId()
        {
            // Callers need a logged-in session. A missing "UserId" entry throws on ToString, and
            // non-numeric text makes int.Parse throw FormatException.
            return int.Parse(HttpContext.Current.Session["UserId"].ToString().Trim());
        }

        public static string GetSessionInfo(string sessionName)
        {
            // A missing session key makes ToString throw instead of returning an empty string.
            return HttpContext.Current.Session[sessionName].ToString();
        }


        /// <summary>
        /// 获取ip地址
        /// </summary>
        /// <returns></returns>
        public static string GetIp()
        {
            string result = "";
            if (HttpContext.Current.Request.ServerVariables.Get("HTTP_X_FORWARDED_FOR") != null)
            {
                result = HttpContext.Current.Request.ServerVariables.Get("HTTP_X_FORWARDED_FOR").ToString().Trim();
            }
            else
            {
                result = HttpContext.Current.Request.ServerVariables.Get("Remote_Addr").ToString().Trim();
            }
            return result;
        }

        public static string GetImg(string value, int width, int height)
        {
            // value must not be null, since Trim is called on it. The src has every '|' removed,
            // while showImage receives the untouched value.
            if (value.Trim() == "")
                return "";
            return string.Format("<img src='{0}' style='width:{1}px;height:{2}px;' onclick=\"showImage('{3}')\" />", value.Replace("|", ""), width, height, value);
        }

        public static string GetListImage1(string value, int width, int height)
        {
            if (value == null)
                return "";
            if (value.Trim() == "")
                return "";
            // Only the first non-blank pipe-separated entry is drawn, e.g. "|a.jpg|b.jpg" shows
            // a.jpg. The whole string still goes to showImage.
            string[] fileList = value.Split('|');
            string imagePath = "";
            for (int i = 0; i < fileList.Length; i++)//先判断是否有图片，不管有几张图片
            {
                if (fileList[i].Trim() != "")
                {
                    imagePath = fileList[i].Trim();
                    break;
                }
            }
            // All-blank input such as "||" finds no path and returns an empty string.
            if (imagePath != "")//如果有图
            {
                return string.Format("<img src='{0}' style='max-width:{1}px;max-height:{2}px;padding:2px;margin:2px;' onMouseOver=\"toolTip('<img src={0}>')\" onMouseOut=\"toolTip()\" onclick=\"showImage('{3}')\"/>", imagePath, width, height, value);
            }
            else
                return "";
        }

        public static string GetListImage(string fieldName, string value, int width, int height)
        {
            if (value == null)
                return "";
            if (value.Trim() == "")
                return "";
            string[] fileList = value.Split('|');
            string imagePath = "";
            for (int i = 0; i < fileList.Length; i++)//先判断是否有图片，不管有几张图片
            {
                if (fileList[i].Trim() != "")
                {
                    imagePath = fileList[i].Trim();
                    break;
                }
            }
            // The img gets the field name as its class. showNewImage receives a selector, not the
            // paths: for fieldName "Photo" it is
            // "#Item_TableInfo>div>div>div>table>tbody>tr>td>div>.Photo".
            if (imagePath != "")
                return string.Format("<img src='{0}' class='{4}' style='max-width:{1}px;max-height:{2}px;padding:2px;margin:2px;' onMouseOver=\"toolTip('<img src={0}>')\" onMouseOut=\"toolTip()\" onclick=\"showNewImage('{3}')\"/>", imagePath, width, height, "#Item_TableInfo>div>div>div>table>tbody>tr>td>div>." + fieldName, fieldName);
            else
                return "";
        }

        public static string GetViewImage(string value, int width, int height)
        {
            if (value == null)
                return "";
            if (value.Trim() == "")
                return "";
            StringBuilder sb = new StringBuilder();
            // Pipes and commas both separate paths, and blank entries are skipped. Each image sits
            // in a box 4px larger than its maximum size, e.g. 80×60 gives 84×64.
            string[] fileList = value.Replace("|", ",").Split(',');
            sb.Append(string.Format("<div onClick=\"showImage('{0}');\" class='detail-images'>", value));
            for (int i = 0; i < fileList.Length; i++)
            {
                if (fileList[i].Trim() != "")
                {
                    sb.Append(string.Format("<div style='width:{3}px;height:{4}px;'><img src='{0}' style='max-width:{1}px;max-height:{2}px;' onMouseOver=\"toolTip('<img src={0}>')\" onMouseOut=\"toolTip()\"/></div>", fileList[i].Trim(), width, height, width + 4, height + 4));
                }
            }
            sb.Append("</div>");
            return sb.ToString();
        }
        //视图不需要共享，如果需要请打开上方方法中onclick事件
        public static string GetViewImage_V2(string name, string value, int width, int height)
        {
            if (value == null)
                return "";
            if (value.Trim() == "")
                return "";
            StringBuilder sb = new StringBuilder();
            string[] fileList = value.Replace("|", ",").Split(',');
            // The outer div takes the given id and has no click or tooltip handlers. The inner
            // layout matches GetViewImage.
            sb.Append(string.Format("<div id='{0}' class='detail-images'>", name));
            for (int i = 0; i < fileList.Length; i++)
            {
                if (fileList[i].Trim() != "")
                {
                    sb.Append(string.Format("<div style='width:{3}px;height:{4}px;'><img src='{0}' style='max-width:{1}px;max-height:{2}px;'/></div>", fileList[i].Trim(), width, height, width + 4, height + 4));
                }
            }
            sb.Append("</div>");
            return sb.ToString();
        }

        public static string GetViewFile(string value)
        {
            if (value == null)
                return "";
            StringBuilder sb = new StringBuilder();
            // An empty string is not rejected here, so it still yields an empty fileContainer div.
            string[] fileList = value.Replace("|", ",").Split(',');
            sb.Append("<div class='fileContainer'>");
            for (int i = 0; i < fileList.Length; i++)
            {
                if (fileList[i].Trim() != "")
                {
                    // The link text is whatever follows the last '/', e.g. "/up/doc/a.pdf" gives
                    // "a.pdf". With no slash, LastIndexOf returns -1 and the whole entry is used.
                    string path = fileList[i].Substring(fileList[i].LastIndexOf("/") + 1, fileList[i].Length - fileList[i].LastIndexOf("/") - 1);
                    sb.Append(string.Format("<a href='{0}' target='_blank' title='{1}' style='margin-right:10px;'>{1}</a><br/>", fileList[i].Trim(), path));
                }
            }
            sb.Append("</div>");
            return sb.ToString();
        }

        public static string GetImg_Logo(string value)
        {
            // Null or empty returns at once. Whitespace-only text goes on and is handled by
            // GetImg, which draws a fixed 100×100 image.
            if (string.IsNullOrEmpty(value))
                return "";
            return GetImg(value, 100, 100);
        }

        public static string GetTableTdInfoTitle(string info)
        {
            // A title cell is left-aligned, green and bold.
            return GetTableTdInfo(info, "left", "green", "bold");
        }

        public static string GetTableTdInfoLeft(string info)
        {
            return GetTableTdInfo(info, "left");
        }

        /// <summary>
        /// Each non-empty option adds one CSS declaration, and width is added only when it is not
        /// -1. With no options the style attribute is left out. For example, ("x", "left") gives
        /// &lt;td style='text-align:left;'&gt;x&lt;/td&gt; wrapped in CRLFs.
        /// </summary>
        public static string GetTableTdInfo(string info, string floatTye = "", string color = "", string bold = "", int width = -1)
        {
            StringBuilder sb = new StringBuilder();
            if (floatTye != "")
                sb.Append("text-align:" + floatTye + ";");
            if (color != "")
                sb.Append("color:" + color + ";");
            if (bold != "")
                sb.Append("font-weight:" + bold + ";");
            if (width != -1)
                sb.Append("width:" + width + "px;");
            return string.Format("\r\n<td {1}>{0}</td>\r\n", info, sb.ToString() == "" ? "" : "style='" + sb.ToString() + "'");
        }
        /// <summary>
        /// Public and static, so a single value is shared by every caller in the process. Nothing
        /// in this class changes it.
        /// </summary>
        public static int count = 1;
    }
}
