using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace MelteLio.Common.Helper
{
    /// <summary>
    /// The drop-down lists of the ControlPanel (OA) pages: Utils.DroupInfo's lists and those only they use.
    /// A list whose first entry has the value "0" means "all" when searching.
    /// </summary>
    public class DroupInfoNoUse : MelteLio.Common.Utils.DroupInfo
    {
        static List<SelectListItem> Items(string placeholder, params string[] pairs)
        {
            var list = placeholder == null ? new List<SelectListItem>() : Get_NullUserInfo(placeholder);
            for (int i = 0; i < pairs.Length; i += 2) list.Add(new SelectListItem { Value = pairs[i], Text = pairs[i + 1] });
            return list;
        }

        /// <summary>"Choose ... first" of a school list's dependent select: "all", which those lists read as no filter.</summary>
        public static List<SelectListItem> Get_NullInfo(string text) { return Items(null, "all", text); }
        public static List<SelectListItem> Get_NullInfoNew(string text) { return Get_NullUserInfo(text); }
        public static List<SelectListItem> Get_NullInfoWithNoInfo(string text) { return Get_NullUserInfo(text); }

        /// <summary>Clock-in or clock-out (T_OaAttendance.F_Type holds the text).</summary>
        public static List<SelectListItem> Get_OaAttendanceType() { return Items("请选择类型", "上班", "上班", "下班", "下班"); }

        static readonly string[] WorkPlanTypes = { "日计划", "日计划", "周计划", "周计划", "月计划", "月计划", "年计划", "年计划" };
        public static List<SelectListItem> Get_WorkPlanType() { return Items(null, WorkPlanTypes); }
        public static List<SelectListItem> Get_WorkPlanTypeAll() { return Items("全部类型", WorkPlanTypes); }

        /// <summary>Who acts at a workflow node (T_OaWorkFlowTemplateItem.GetActionUserInfo reads "1".."3").</summary>
        static readonly string[] NodeTypes = { "1", "部门", "2", "部门岗位", "3", "部门人员" };
        public static List<SelectListItem> Get_NodeType(bool withPlaceholder) { return Items(withPlaceholder ? "请选择节点类型" : null, NodeTypes); }

        public static string Get_NodeName(string nodeType)
        {
            var item = Items(null, NodeTypes).FirstOrDefault(i => i.Value == nodeType);
            return item == null ? nodeType : item.Text;
        }
    }
}
