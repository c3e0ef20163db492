/*
 * Reduces a customer-service entity to its id, GUID and name for display, copying those three
 * values once in the constructor.
 */
using System;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;
using MelteLio.Common;
using System.CodeDom;
using MelteLio.Entities;
namespace MelteLio.Entities
{
    public class T_CmsCustomerService_Show
    {
        public T_CmsCustomerService_Show(T_CmsCustomerService model)
        {
            // A null model leaves F_Id at 0, F_Guid at Guid.Empty and F_Name null instead of
            // throwing.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        public Int32 F_Id { get; set; }

        /// <summary>
        /// GUID
        /// 唯一识别码
        /// ADF7475E-D008-46C5-BAE8-45E3E8E7F89E
        /// </summary>
        public Guid F_Guid { get; set; }

        /// <summary>
        /// 名称
        /// </summary>		
        public String F_Name { get; set; }

    }
}
