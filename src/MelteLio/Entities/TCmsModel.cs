/*
 * Holds the view, query and paging shapes for CMS model records, and builds the grouped content
 * lists for an app index page. T_CmsModel_Show copies a small subset of an entity, and
 * T_CmsModelParams and T_CmsModelPager carry search input and a page of results with their
 * defaults. Get_App_Index walks five content modules in a fixed order. For each type listed under
 * a module, it gathers that type's top items into indexModel entries, grouped per module in
 * indexModels.
 */
using MelteLio.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
    public class T_CmsModel_Show
    {
        /// <summary>
        /// Copies only the id, guid and name from the entity. A null model leaves all three
        /// properties at their type defaults instead of throwing.
        /// </summary>
        public T_CmsModel_Show(T_CmsModel model) {
            if (model != null) {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }

    public class T_CmsModelParams
    {
        /// <summary>
        /// Strings start empty rather than null, the flags start false, and the nullable date
        /// bounds and F_PersonalUserId keep their defaults. F_MarkStatus starts at 9999 rather than
        /// 0, so an unset status can be told apart from a status of 0.
        /// </summary>
        public T_CmsModelParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }

    public class T_CmsModelPager
    {
        /// <summary>
        /// Data starts as an empty list, so a pager with no results still serializes a non-null
        /// collection. pageSize defaults to 10, while currentPage and timeUse stay 0 until set.
        /// </summary>
        public T_CmsModelPager()
        {
            Data = new List<T_CmsModel>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_CmsModel> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }

    public class CmsCommon
    {
        /// <summary>
        /// The output list has one indexModels per module in this order: cmsnews, cmsimgs,
        /// cmsteachers, cmsdownloads, cmsvedios. A module with no types still appears, with an
        /// empty models list. For example, if news has 3 types, cmsnews.models gets 3 entries, each
        /// holding that type's Get_Type_TopNum(type.F_Id, 5) result.
        /// </summary>
        public static List<indexModels> Get_App_Index()
        {
            List<indexModels> modelss = new List<indexModels>();
            indexModels cmsnews = new indexModels();
            cmsnews.moduleName = "cmsnews";
            foreach (T_Type type in T_Type.Get_Page_Index_Types(10172))
            {
                indexModel temp = new indexModel();
                temp.type = type;
                // ConvertAll boxes each entity as object so news, images, teachers, downloads and
                // videos can share the same indexModel.models type. News asks for 5 items per
                // type; the other modules ask for 6.
                temp.models = T_CmsNews.Get_Type_TopNum(type.F_Id, 5).ConvertAll(s=>(object)s);
                cmsnews.models.Add(temp);
            }
            modelss.Add(cmsnews);
            indexModels cmsimgs = new indexModels();
            cmsimgs.moduleName = "cmsimgs";
            foreach (T_Type type in T_Type.Get_Page_Index_Types(10188))
            {
                indexModel temp = new indexModel();
                temp.type = type;
                temp.models = T_CmsImg.Get_Type_TopNum(type.F_Id, 6).ConvertAll(s => (object)s);
                cmsimgs.models.Add(temp);
            }
            modelss.Add(cmsimgs);

            indexModels cmsteachers = new indexModels();
            cmsteachers.moduleName = "cmsteachers";
            foreach (T_Type type in T_Type.Get_Page_Index_Types(10410))
            {
                indexModel temp = new indexModel();
                temp.type = type;
                temp.models = T_CmsTeacher.Get_Type_TopNum(type.F_Id, 6).ConvertAll(s => (object)s);
                cmsteachers.models.Add(temp);
            }
            modelss.Add(cmsteachers);

            indexModels cmsdownloads = new indexModels();
            cmsdownloads.moduleName = "cmsdownloads";
            foreach (T_Type type in T_Type.Get_Page_Index_Types(10181))
            {
                indexModel temp = new indexModel();
                temp.type = type;
                temp.models = T_CmsDownload.Get_Type_TopNum(type.F_Id, 6).ConvertAll(s => (object)s);
                cmsdownloads.models.Add(temp);
            }
            modelss.Add(cmsdownloads);

            indexModels cmsvedios = new indexModels();
            cmsvedios.moduleName = "cmsvedios";
            foreach (T_Type type in T_Type.Get_Page_Index_Types(10183))
            {
                indexModel temp = new indexModel();
                temp.type = type;
                temp.models = T_CmsVedio.Get_Type_TopNum(type.F_Id, 6).ConvertAll(s => (object)s);
                cmsvedios.models.Add(temp);
            }
            modelss.Add(cmsvedios);

            return modelss;
        }
    }

    public class indexModels
    {
        /// <summary>
        /// Created at construction so Get_App_Index can Add to it without a null check.
        /// </summary>
        public List<indexModel> models = new List<indexModel>();
        public string moduleName = "";
    }

    public class indexModel
    {
        public T_Type type { get; set; }
        /// <summary>
        /// Holds whatever entity type the owning module produced, so consumers must know moduleName
        /// to interpret the items.
        /// </summary>
        public List<object> models { get; set; }
    }
}
