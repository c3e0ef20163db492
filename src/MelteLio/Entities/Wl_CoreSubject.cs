namespace MelteLio.Entities
{
    public class T_CoreSubject_Show
    {
        public T_CoreSubject_Show(T_CoreSubject model)
        {
            // A null model is skipped rather than dereferenced, so the result keeps the default
            // Id, Guid and Name.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; }
        public System.Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }

    public class T_CoreSubjectParams
    {
        /// <summary>
        /// String filters start as empty strings rather than null, and every flag starts false.
        /// </summary>
        public T_CoreSubjectParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // The mark status starts at -100 rather than 0.
            this.F_MarkStatus = -100;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }

        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The date bounds are nullable and are not set by the constructor, so they start null.
        /// </summary>
        public System.DateTime? F_DateBegin { get; set; }
        public System.DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// The personal user id is not set by the constructor and so starts at 0.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

    public class T_CoreSubjectPager
    {
        /// <summary>
        /// Only Data, rowCount, resultPage and pageSize are set here; currentPage and timeUse keep
        /// their int default of 0.
        /// </summary>
        public T_CoreSubjectPager()
        {
            // Data starts as an empty list, so a page with no rows can be enumerated without a
            // null check.
            Data = new System.Collections.Generic.List<T_CoreSubject> { };
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public System.Collections.Generic.List<T_CoreSubject> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
